/*
 * Shows the game-over menu whenever GM.instance.result_flag is 2 and hides it otherwise. Up or
 * Down toggles between retry and retire, moving the pointer between two heights, and Z applies the
 * choice by resetting GM's shared fields. Retry restarts in place without loading a scene, while
 * retire also returns bl_pattern to 1 and loads the title scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


//ゲーム終了時に出るUI

public class go_system : MonoBehaviour
{
    public GameObject back;
    public GameObject pointer;
    public Text text1;
    public Text text2;
    public Text text3;

    //trueならリトライ
    //falseならリタイヤ
    bool select;

    Vector2 posit;

    public AudioClip decide;
    private AudioSource decide_s;

    void Start()
    {
        back.SetActive(false);
        pointer.SetActive(false);
        text1.text = "";
        text2.text = "";
        text3.text = "";

        select = true;

        // Pointer positions are local coordinates: y -120 marks RETRY and -160 marks RETIRE.
        posit.x = -180;
        posit.y = -120;

        //サウンドコンポーネント
        decide_s = GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void Update()
    {

        if (GM.instance.result_flag == 2)
        {
            back.SetActive(true);
            pointer.SetActive(true);
            text1.text = "GAMEOVER";
            text2.text = "RETRY";
            text3.text = "RETIRE";

            //ポインター移動
            if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.DownArrow))
            {
                if (select == true)
                {
                    select = false;
                }
                else
                {
                    select = true;
                }
            }

            if (select == true)
            {
                posit.y = -120;
            }
            else
            {
                posit.y = -160;
            }

            pointer.transform.localPosition = posit;

            if (Input.GetKeyDown(KeyCode.Z))
            {

                //リトライを選んで実行
                if (select == true)
                {

                    decide_s.PlayOneShot(decide);

                    //ステージ情報を80年代東方からのオマージュに
                    GM.instance.stage = 80;
                    // No scene is loaded, so the current enemy_pattern keeps running. With count
                    // back at 0, it sets HP to twice the table value at count 1, increments stage
                    // again, and sets the table value at 180, replacing the 1000 here.
                    GM.instance.count = 0;
                    GM.instance.enemyHP = 1000; //defalt 1000
                    GM.instance.char_num = 0;
                    GM.instance.char_bomb = 0;
                    GM.instance.graze = 0;
                    GM.instance.e_bl_angle = Quaternion.identity;
                    GM.instance.e_bl_spd = 0f;
                    GM.instance.e_bl_num = 0;
                    GM.instance.char_muteki_cnt = 0;
                    GM.instance.char_bomb_cnt = 0;
                    GM.instance.char_sleep = 0;
                    // result_flag is cleared last, which hides this menu on the next frame and
                    // lets bullets and movement run again.
                    GM.instance.result_flag = 0;
                    GM.instance.score = 0;
                }
                else
                {
                    // GM survives scene loads, so its fields are reset here before the title
                    // loads. Fields left out here and above, such as e_bl_base_spd and ch_bl_num,
                    // keep their values.
                    GM.instance.stage = 80;
                    GM.instance.count = 0;
                    GM.instance.enemyHP = 1000; //defalt 1000
                    GM.instance.char_num = 0;
                    GM.instance.char_bomb = 0;
                    GM.instance.graze = 0;
                    GM.instance.e_bl_angle = Quaternion.identity;
                    GM.instance.e_bl_spd = 0f;
                    GM.instance.e_bl_num = 0;
                    GM.instance.char_muteki_cnt = 0;
                    GM.instance.char_bomb_cnt = 0;
                    GM.instance.char_sleep = 0;
                    GM.instance.score = 0;
                    GM.instance.bl_pattern = 1;
                    GM.instance.result_flag = 0;
                    SceneManager.LoadScene("TITLE");
                }
            }

        }
        else
        {
            back.SetActive(false);
            pointer.SetActive(false);
            text1.text = "";
            text2.text = "";
            text3.text = "";
        }

    }
}
