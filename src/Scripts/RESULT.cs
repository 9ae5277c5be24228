/*
 * Result screen. Start writes the chosen stage label and the score, then shows one of two objects
 * by GM.instance.result_flag: 1 shows result_c, 2 shows result_g, and any other value leaves both
 * as they are. Update waits for Return or X, resets the shared GM.instance play state, and loads
 * MAIN to retry or TITLE to quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RESULT : MonoBehaviour {
    public Text selected_stage;
    public Text score_tex;
    public GameObject result_c;
    public GameObject result_g;

    void Start () {
        // Turns the 1-based bl_pattern into level-stage in groups of six: bl_pattern 8 gives
        // (8-1)/6+1 = 2 and (8-1)%6+1 = 2, so STAGE 2-2, and bl_pattern 6 gives (6-5)/6+1 = 1 and
        // 6, so STAGE 1-6.
        selected_stage.text = "選択ステージ: STAGE " + ((GM.instance.bl_pattern - (GM.instance.bl_pattern - 1) % 6) / 6 + 1) + "-" + ((GM.instance.bl_pattern - 1) % 6 + 1);
        score_tex.text = "SCORE : " + GM.instance.score.ToString();

        if (GM.instance.result_flag == 2)
        {
            result_c.SetActive(false);
            result_g.SetActive(true);
        }

        if (GM.instance.result_flag == 1)
        {
            result_c.SetActive(true);
            result_g.SetActive(false);
        }
    }

    void Update () {
        //Retryボタン
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // Retry resets the play values but leaves bl_pattern untouched, so the selected
            // pattern is still in GM.instance when MAIN loads.
            GM.instance.stage = 80;
            GM.instance.count = 0;
            GM.instance.enemyHP = 1000;
            GM.instance.char_num = 0;
            GM.instance.char_bomb = 0;
            GM.instance.graze = 0;
            GM.instance.e_bl_angle = Quaternion.identity;
            GM.instance.e_bl_spd = 0;
            GM.instance.e_bl_num = 0;
            GM.instance.char_muteki_cnt = 0;
            GM.instance.char_bomb_cnt = 0;
            GM.instance.char_sleep = 0;
            GM.instance.result_flag = 0;
            GM.instance.score = 0;

            SceneManager.LoadScene("MAIN");
        }

        //終了ボタン
        if (Input.GetKeyDown(KeyCode.X))
        {
            // Quitting resets the same values as retry and also sets bl_pattern back to 1, the
            // value Title.Start uses.
            GM.instance.stage = 80;
            GM.instance.count = 0;
            GM.instance.enemyHP = 1000;
            GM.instance.char_num = 0;
            GM.instance.graze = 0;
            GM.instance.char_bomb = 0;
            GM.instance.e_bl_angle = Quaternion.identity;
            GM.instance.e_bl_spd = 0;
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
