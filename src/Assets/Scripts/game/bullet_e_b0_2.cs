/*
 * Moves a bullet in a straight line along its spawn rotation and, on a fixed frame rhythm, splits
 * off two sub-bullets angled 30 degrees to either side. It counts at most one graze when it passes
 * near the player, and destroys itself when it leaves the area or when the shared GM state says
 * the round is not running.
 */
using UnityEngine;

//第1面　東方里【和風】

public class bullet_e_b0_2 : MonoBehaviour
{

    public GameObject sub_bullet;

    float speed;

    Vector2 move_delta;

    int graze_flag;

    void Start()
    {
        graze_flag = 1;
        //速度はステージ数に合わせて変化
        speed = GM.instance.e_bl_base_spd * (0.6f + GM.instance.stage / 200.0f);
        // The per-frame step is worked out once from the spawn angle converted to radians, so
        // speed and heading stay fixed for the bullet's whole life.
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180), speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(move_delta);


        //一定フレームごとに子弾を生成
        //ステージ数が多いほど発射間隔が短くなる
        if (GM.instance.count >= 180 && GM.instance.count % (60 - ((GM.instance.stage - GM.instance.stage % 10) / 5)) == 0)
        {

            //角度を30°傾けて生成
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, transform.rotation.eulerAngles.z + 30);
            // GM.instance.e_bl_angle is shared, so it is set right before each Instantiate. The
            // spawn interval is 60 minus a tenth of the stage rounded down to a multiple of 10,
            // times two; stage 37 gives 60 - 6 = 54 frames.
            Instantiate(sub_bullet, transform.position, GM.instance.e_bl_angle);
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, transform.rotation.eulerAngles.z - 30);
            Instantiate(sub_bullet, transform.position, GM.instance.e_bl_angle);

        }

        //グレイズ加算
        graze_add();


        // Bullets also vanish before frame 180, while the player is invincible, and once a result
        // is shown.
        if (transform.position.x > 900 || transform.position.x < -100
            || transform.position.y > 900 || transform.position.y < -100
            || GM.instance.count < 180
            || GM.instance.char_muteki_cnt > 0
            || GM.instance.result_flag != 0)
        {
            Destroy(gameObject);
        }

    }

    void graze_add()
    {
        // The squared distance is compared with 30 * 30 to avoid a square root. graze_flag limits
        // each bullet to one graze.
        if ((transform.position.x - GM.instance.char_position.x) * (transform.position.x - GM.instance.char_position.x) + (transform.position.y - GM.instance.char_position.y) * (transform.position.y - GM.instance.char_position.y) <= 30 * 30 && graze_flag == 1)
        {
            GM.instance.graze += 1;
            graze_flag = 0;
        }
    }

}
