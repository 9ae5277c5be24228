/*
 * Acts on a frame counter chosen by GM.instance.bl_pattern. In pattern 3 it becomes an lz_main_1
 * at its own position and rotation. In pattern 6 it turns with the same timing and -1 degree step
 * as bullet_lz_B1, then destroys itself.
 */
using UnityEngine;

//第4面 壁模倣攻撃人形【壁】
//第7面


public class bullet_lz_W : MonoBehaviour
{

    public GameObject lz_main_1;

    int cnt, max;
    Vector3 rotate_1;


    // Start is called before the first frame update
    void Start()
    {
        cnt = 0;
        max = 0;

        // The same HP rule as bullet_lz_B1 sets the turn at spawn to 105 or 90 frames.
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

    // Update is called once per frame
    void Update()
    {


        if (GM.instance.bl_pattern == 3)
        {

            //ここから
            if (cnt > 60)
            {
                // This runs on the frame cnt reaches 61, after which this object is gone.
                Instantiate(lz_main_1, gameObject.transform.position, gameObject.transform.rotation);
                Destroy(gameObject);
            }
            //ここまでは第4面
        }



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
