/*
 * Pooled enemy bullet that moves along its current rotation each frame. It adds one graze when
 * near the player and returns to e6_bl_pool instead of being destroyed. Its speed is set from the
 * stage when first created, but while bl_pattern is 8 it is overridden each frame according to the
 * enemy's HP.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_b1_3 : MonoBehaviour
{
    float speed;
    Vector2 move_delta;
    int graze_flag;
    public ObjectPool<GameObject> e6_bl_pool;
    void Start()
    {
        speed = GM.instance.e_bl_base_spd * (1 + GM.instance.stage / 160f);
        graze_flag = 1;
    }

    void Update()
    {
        // The override is written into the speed field, so the pattern-8 speed stays in effect
        // after bl_pattern changes, until the component runs Start again.
        if (GM.instance.bl_pattern == 8)
        {
            // The HP threshold sets the speed: at 2000 or more the bullet moves at 1.6 times base,
            // and below 2000 at 2 times base.
            if (GM.instance.enemyHP >= 2000)
            {
                speed = GM.instance.e_bl_base_spd * 1.6f;
            }
            else
            {
                speed = GM.instance.e_bl_base_spd * 2f;
            }
        }
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                              speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);
        graze_add();

        if (transform.position.x > 900 || transform.position.x < -100 || transform.position.y > 900 || transform.position.y < -100
            || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0)
        {
            // graze_flag is reset before release because Start does not run again when a pooled
            // object is reused.
            graze_flag = 1;
            e6_bl_pool.Release(this.gameObject);
        }
    }
    void graze_add()
    {
        if ((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) +
            (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y) <= 900 && graze_flag == 1)
        {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
