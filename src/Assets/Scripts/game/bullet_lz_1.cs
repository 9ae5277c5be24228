/*
 * A pooled bullet that turns 1.2 degrees per frame for its first 60 frames, then aims at the
 * player until frame 180. It drops a trail piece from its own pool every frame. When it leaves the
 * area or the round stops, it resets its counters and returns itself to e11_bl_pool.
 */
using UnityEngine;
using UnityEngine.Pool;
//第1面　レーザー模倣撃ち【光＝レーザー】

public class bullet_lz_1 : MonoBehaviour
{

    public GameObject sub_lz;

    int cnt;
    int ptn;
    float speed;

    Vector2 move_delta;
    Vector2 vangle;

    int graze_flag;

    /// <summary>
    /// Must be set by whoever creates this bullet, since Release uses it.
    /// </summary>
    public ObjectPool<GameObject> e11_bl_pool;

    /// <summary>
    /// Each new trail piece gets this pool, so the piece can release itself.
    /// </summary>
    ObjectPool<GameObject> e11_sub_bl_pool;


    void Start()
    {
        ptn = 0;
        graze_flag = 1;
        // Replaces any inspector value with the scene object of this name, used as the prefab for
        // trail pieces.
        sub_lz = GameObject.Find("bl_laz_Y_sub");
        //速度はステージ数に変化なし
        speed = GM.instance.e_bl_base_spd * 1.4f;


        e11_sub_bl_pool = new ObjectPool<GameObject>(() =>
        {
            var bl_lz_sub_bl = Instantiate(sub_lz, GM.instance.char_position, GM.instance.e_bl_angle);
            bl_lz_sub_bl.AddComponent<bullet_lz_1_sub>().e11_sub_bl_pool = e11_sub_bl_pool;
            return bl_lz_sub_bl;
        },
        actionOnGet: (target) => target.SetActive(true),
        actionOnRelease: (target) => target.SetActive(false),
        actionOnDestroy: (target) => Destroy(target),
        collectionCheck: true,
        defaultCapacity: 1000,
        maxSize: 1000);
    }

    void Update()
    {

        vangle.x = -transform.position.x + GM.instance.char_position.x;
        vangle.y = -transform.position.y + GM.instance.char_position.y;

        //45°軸を境に回転方向が変化する．
        if (cnt <= 60)
        {
            // ptn stays 0 until set, so the turn direction is chosen once. An angle of exactly 45
            // leaves ptn at 0 and no turn happens.
            if (transform.eulerAngles.z < 45 && ptn == 0)
            {
                ptn = 1;
            }

            if (transform.eulerAngles.z > 45 && ptn == 0)
            {
                ptn = 2;
            }

            if (ptn == 1)
            {
                transform.Rotate(new Vector3(0, 0, -1.2f));
            }

            if (ptn == 2)
            {
                transform.Rotate(new Vector3(0, 0, 1.2f));
            }

        }

        //Atan2で角度をプレイヤーの方に向ける。
        if (cnt > 60 && cnt < 180)
        {
            // Atan2 returns radians, and the 90 / PI factor gives half that angle in degrees. With
            // the player straight above, Atan2 is PI / 2, so z becomes 45.
            transform.eulerAngles = new Vector3(0, 0, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
        }

        //_sub_bを追加
        GameObject bl_lz_sub_bl = e11_sub_bl_pool.Get();
        // The piece is placed at the current position before this frame's move.
        bl_lz_sub_bl.transform.position = gameObject.transform.position;
        bl_lz_sub_bl.transform.eulerAngles = new Vector3(0, 0, 0);

        // Recomputed every frame because the rotation keeps changing.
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
            // Start does not run again when a pooled object is reused, so the frame count, turn
            // choice and graze flag are reset here.
            cnt = 0;
            ptn = 0;
            graze_flag = 1;
            e11_bl_pool.Release(gameObject);
        }

        // Frames since spawn or since the last reuse.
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
