/*
 * A short-lived pooled bullet that can count one graze, then returns to e11_sub_bl_pool after 31
 * frames or once a result is set.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_lz_1_sub : MonoBehaviour
{

    public ObjectPool<GameObject> e11_sub_bl_pool;

    int cnt;

    int graze_flag;

    void Start()
    {
        cnt = 0;
        graze_flag = 1;
    }

    void Update()
    {
        graze_add();

        if (cnt > 30 || GM.instance.result_flag != 0)
        {
            // The counter is set back to 0 before release because Start does not run again when
            // the pool reuses the object.
            cnt = 0;
            graze_flag = 1;
            e11_sub_bl_pool.Release(gameObject);
        }

        cnt++;
    }

    void graze_add()
    {
        if ((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) + (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y) <= 30 * 30 && graze_flag == 1)
        {
            GM.instance.graze += 1;
            graze_flag = 0;
        }
    }
}
