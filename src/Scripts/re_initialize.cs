/*
 * Holding Space for more than 120 consecutive frames resets the shared GM.instance state to
 * starting values and loads TITLE.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class re_initialize : MonoBehaviour
{
    int cnt;

    void Start ()
    {

	}
	
	void Update ()
    {
        if (Input.GetKey(KeyCode.Space))
        {
            // Any frame without Space sets the count back to zero, so only an unbroken hold
            // reaches the threshold.
            cnt++;
        }
        else
        {
            cnt = 0;
        }

        if (cnt > 120)
        {
            // Unlike the RESULT resets, this one sets char_num to 1, char_bomb to 3 and enemyHP to
            // 0.
            GM.instance.stage = 80;
            GM.instance.count = 0;
            GM.instance.enemyHP = 0;
            GM.instance.char_num = 1;
            GM.instance.char_bomb = 3;
            GM.instance.graze = 0;
            GM.instance.e_bl_angle = Quaternion.identity;
            GM.instance.e_bl_spd = 0;
            GM.instance.e_bl_num = 0;
            GM.instance.char_muteki_cnt = 0;
            GM.instance.char_bomb_cnt = 0;
            GM.instance.char_sleep = 0;
            GM.instance.bl_pattern = 1;
            GM.instance.result_flag = 0;

            SceneManager.LoadScene("TITLE");
        }
	}
}
