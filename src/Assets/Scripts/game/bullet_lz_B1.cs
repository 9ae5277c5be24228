/*
 * Scales and rotates a laser object by a frame counter, with timing chosen by
 * GM.instance.bl_pattern, and destroys it when its sequence ends or any result is set.
 */
using UnityEngine;

//第4面 壁模倣攻撃人形【壁】
//第7面


public class bullet_lz_B1 : MonoBehaviour
{

    int cnt, max;
    Vector3 rotate_1;

    void Start()
    {
        cnt = 0;
        max = 0;

        // max is read once at spawn from enemy HP: 105 frames, and so degrees, of turn when HP is
        // in 5001..7500 or at most 2500 (e.g. 6000); otherwise 90 (e.g. 4000).
        if (GM.instance.bl_pattern == 6)
        {
            if ((GM.instance.enemyHP <= 7500 && GM.instance.enemyHP > 5000)
            || (GM.instance.enemyHP <= 2500))
            {
                max = 105;
            }
            else
            {
                max = 90;
            }

            rotate_1.x = 0;
            rotate_1.y = 0;
            rotate_1.z = -1;
        }
    }

    void Update()
    {
        if (GM.instance.bl_pattern == 3)
        {
            if (cnt < 50)
            {
                gameObject.transform.localScale = new Vector3(cnt + 1, 90, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(50, 90, 1);
            }

            // This overrides the held width of 50 in the same frame, shrinking from 49 down to 1
            // before destruction at 360.
            if (cnt > 310 && cnt < 360)
            {
                gameObject.transform.localScale = new Vector3(360 - cnt, 90, 1);
            }

            if (cnt >= 360)
            {
                Destroy(gameObject);
            }
        }

        if (GM.instance.bl_pattern == 6)
        {
            if (cnt < 60)
            {
                gameObject.transform.localScale = new Vector3(cnt + 1, 90, 1);
            }
            else
            {
                gameObject.transform.localScale = new Vector3(60, 90, 1);
            }

            if (cnt >= 120 && cnt < 120 + max)
            {
                gameObject.transform.Rotate(rotate_1);
            }

            // The last 10 turning frames narrow the width from 60 by 6 per frame, down to 6. With
            // max 90 that is counts 200 to 209, and the object is destroyed at 210.
            if (cnt >= 110 + max && cnt < 120 + max)
            {
                gameObject.transform.localScale = new Vector3(60 - (cnt - 110 - max) * 6, 90, 1);
            }

            if (cnt == 120 + max)
            {
                Destroy(gameObject);
            }
        }


        if (GM.instance.result_flag != 0)
        {
            Destroy(gameObject);
        }

        cnt++;
    }
}
