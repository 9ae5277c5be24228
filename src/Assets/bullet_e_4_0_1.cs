/*
 * Pooled bullet that keeps its heading in rotate_z instead of rotating its transform. Under
 * bl_pattern 25 it curves for its first 120 frames, and under bl_pattern 10 it is forced to 1.8
 * times the base speed. It grazes once and returns to e16_1_bl_pool when outside x 0–700, y 0–720,
 * or when GM signals a clear.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_e_4_0_1 : MonoBehaviour
{
    float speed;
    Vector2 move_delta;
    float rotate_z;
    int cnt;
    public ObjectPool<GameObject> e16_1_bl_pool;
    int graze_flag;
    void Start()
    {
        speed = GM.instance.e_bl_base_spd * 1.2f;
        cnt = 0;
        rotate_z = transform.rotation.eulerAngles.z;
        graze_flag = 1;
    }

    void Update()
    {
        // graze_add is a local function of Update, so it can only be called from inside this
        // method.
        void graze_add()
        {
            if ((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) +
                (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y) <= 900 && graze_flag == 1)
            {
                GM.instance.graze++;
                graze_flag = 0;
            }
        }

        if (GM.instance.bl_pattern == 10)
        {
            // The speed field keeps this value after the pattern changes, until Start runs again.
            speed = GM.instance.e_bl_base_spd * 1.8f;
        }

        // Re-reading the heading when cnt is 0 lets a reused bullet pick up the rotation its
        // spawner just set, since Start's read happens only once per component.
        if (cnt == 0)
        {
            rotate_z = transform.rotation.eulerAngles.z;
        }
        if (GM.instance.bl_pattern == 25)
        {
            if (cnt < 120)
            {
                // 120 frames at -0.6 degrees each turn the heading by -72 degrees in total.
                rotate_z -= 0.6f;
            }
        }
        move_delta = new Vector2(speed * Mathf.Cos(rotate_z * Mathf.PI / 180),
                                              speed * Mathf.Sin(rotate_z * Mathf.PI / 180));
        transform.Translate(move_delta);

        graze_add();
        cnt++;
        if (transform.position.x > 700 || transform.position.x < 0 || transform.position.y > 720 || transform.position.y < 0
            || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0)
        {
            graze_flag = 1;

            // cnt is reset so that the next reuse re-reads its heading and repeats the 120-frame
            // curve.
            cnt = 0;
            e16_1_bl_pool.Release(this.gameObject);
        }

    }
}
