/*
 * Moves a pooled enemy bullet along its own rotation every frame, counts one graze when it passes
 * near the player, and returns itself to e1_bl_pool when it leaves the field or the round state
 * clears bullets.
 */
using UnityEngine;
using UnityEngine.Pool;
//第2面　深弾【魔球＝無限】

public class bullet_e_b1_1 : MonoBehaviour
{

    float speed;
    Vector2 move_delta;

    public ObjectPool<GameObject> e1_bl_pool;

    int graze_flag;

    void Start()
    {
        //速度はステージ数に変化なし
        speed = GM.instance.e_bl_base_spd * 1.4f;
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180), speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
        graze_flag = 1;
    }

    void Update()
    {
        // The step is recomputed each frame so rotation changes take effect; with the default base
        // speed it is 2.0 × 1.4 = 2.8 units, applied on the object's local axes.
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180), speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);

        //グレイズ加算
        graze_add();

        //画面外に出たらプールに戻す
        if (transform.position.x > 700 || transform.position.x < 0
           || transform.position.y > 720 || transform.position.y < 0
           || GM.instance.count < 180
            || GM.instance.char_muteki_cnt > 0
            || GM.instance.result_flag != 0)
        {
            // Start runs once per object, not on each reuse from the pool, so the graze flag is
            // re-armed here before release.
            graze_flag = 1;
            e1_bl_pool.Release(gameObject);
        }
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
