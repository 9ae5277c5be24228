/*
 * Moves a pooled enemy bullet at the base bullet speed by a velocity built from its z rotation. It
 * counts one graze within 30 units of the player. It returns to e13_bl_pool when it leaves a 700
 * by 720 area, when GM.instance.count is under 180, while the player is invincible, or when
 * result_flag is set.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_e_1_1_2 : MonoBehaviour
{
    float speed;
    Vector2 move_delta;

    public ObjectPool<GameObject> e13_bl_pool;
    int graze_flag;
    void Start()
    {
        speed = GM.instance.e_bl_base_spd * 1f;
        graze_flag = 1;
    }

    void Update()
    {
        // The rotation is read every frame, so rotating a reused bullet changes its path without
        // Start running again.
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                              speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);

        graze_add();
        if (transform.position.x > 700 || transform.position.x < 0 || transform.position.y > 720 || transform.position.y < 0
            || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0)
        {
            // Re-arming graze_flag before release lets the same object count a graze on its next
            // use.
            graze_flag = 1;
            e13_bl_pool.Release(this.gameObject);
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
