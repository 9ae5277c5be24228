/*
 * Turns in pattern 6 by +1 degree per frame, the opposite direction to bullet_lz_W and
 * bullet_lz_B1, for 90 or 105 frames from count 120, then destroys itself; any result also
 * destroys it.
 */
using UnityEngine;

//第4面 壁模倣攻撃人形を召喚スロットの中に入れて生成するもの
//第7


public class bullet_lz_W_1 : MonoBehaviour
{

    int cnt, max;
    Vector3 rotate_1;

    void Start()
    {
        // cnt is not set here and starts at the int default of 0.
        max = 0;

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
            rotate_1.z = 1;
        }
    }

    // Update is called once per frame
    void Update()
    {

        if (GM.instance.bl_pattern == 6)
        {
            if (cnt >= 120 && cnt < 120 + max)
            {
                gameObject.transform.Rotate(rotate_1);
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
