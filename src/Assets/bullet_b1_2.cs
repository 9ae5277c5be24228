/*
 * Enemy bullet that flies in a straight line at a stage-scaled speed. It adds one graze when near
 * the player and destroys itself when it leaves the play area or when GM signals a clear.
 */
using UnityEngine;
public class bullet_b1_2 : MonoBehaviour
{
    float speed;
    Vector2 move_delta;
    int graze_flag;
    void Start()
    {
        graze_flag = 1;
        // At stage 60 the factor is 0.5 + 60/300 = 0.7 times the base speed.
        speed = GM.instance.e_bl_base_spd * (0.5f + GM.instance.stage / 300f);
        // The step is computed once from the starting rotation, so it never changes later.
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                              speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
    }

    void Update()
    {
        transform.Translate(move_delta);
        graze_add();

        if (transform.position.x > 900 || transform.position.x < -100 || transform.position.y > 900 || transform.position.y < -100
            || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0)
        {
            Destroy(this.gameObject);
        }
    }
    void graze_add()
    {
        // A squared distance of 900 or less means within 30 units of the player, and it counts
        // only once.
        if ((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) +
            (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y) <= 900 && graze_flag == 1)
        {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
