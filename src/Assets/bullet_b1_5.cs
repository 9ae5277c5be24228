/*
 * Moves a pooled enemy bullet whose speed drops each frame. When the speed reaches zero, it
 * restarts at half the base bullet speed with a random rotation between 110 and 160 degrees. It
 * counts one graze per life when near the player. It returns itself to e4_bl_pool after leaving
 * the area, after 900 frames, or when GM state clears bullets.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_b1_5 : MonoBehaviour
{
    public ObjectPool<GameObject> e4_bl_pool;
    float speed;
    Vector2 move_delta;
    int cnt;
    int graze_flag;
    void Start()
    {
        graze_flag = 1;
        speed = GM.instance.e_bl_base_spd * 0.5f;
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                              speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
    }

    void Update()
    {
        cnt++;
        // If half the base speed were 3, losing 0.006 per frame would reach zero after 500 frames
        // and trigger a new heading.
        speed -= 0.006f;
        if (speed <= 0)
        {
            speed = GM.instance.e_bl_base_spd * 0.5f;
            transform.eulerAngles = new Vector3(0,0,Random.Range(110, 160));
        }
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                              speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);
        graze_add();

        if (transform.position.x > 900 || transform.position.x < -100 || transform.position.y > 900 || transform.position.y < -100
            || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || cnt >= 900  || GM.instance.result_flag != 0)
        {
            // Start runs only once per component, so these resets prepare the object for its next
            // use from the pool.
            graze_flag = 1;
            cnt = 0;
            speed = GM.instance.e_bl_base_spd * 0.5f;
            e4_bl_pool.Release(this.gameObject);
        }

    }
    void graze_add()
    {
        // Squared distance against 900 avoids a square root, so the graze radius is 30 units.
        // graze_flag limits this to one graze until the bullet is released.
        if ((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) +
            (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y) <= 900 && graze_flag == 1)
        {
            GM.instance.graze++;
            graze_flag = 0;
        }
    }
}
