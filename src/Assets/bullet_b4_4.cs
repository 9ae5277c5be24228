/*
 * Pooled bullet that starts at rest and speeds up in two phases: a gentle ramp with a lower cap,
 * then a sharper ramp with a higher cap. The phase boundary is cnt 90 under bl_pattern 5, and
 * otherwise a stage-dependent maxcnt. It grazes once and returns to e3_bl_pool off-screen or when
 * GM signals a clear, resetting its motion state so reuse starts from rest.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_b4_4 : MonoBehaviour
{
    public ObjectPool<GameObject> e3_bl_pool;
    public float speed;
    Vector2 move_delta;
    public int cnt;
    int maxcnt;
    int graze_flag;
    void Start()
    {
        speed = 0;
        graze_flag = 1;
        // These ranges pick the first-phase length by stage: below 30 it is 60 frames, 30–49 gives
        // 50, 50–69 gives 42, 70–84 gives 60, and 85 or above gives 26. Since Start runs once per
        // component, maxcnt keeps the stage value from when this object was first created.
        if(GM.instance.stage < 30)
        {
            maxcnt = 60;
        }
        if (GM.instance.stage >= 30 && GM.instance.stage < 50)
        {
            maxcnt = 50;
        }
        if (GM.instance.stage >= 50 && GM.instance.stage < 70)
        {
            maxcnt = 42;
        }
        if (GM.instance.stage >= 70 && GM.instance.stage < 85)
        {
            maxcnt = 60;
        }
        if (GM.instance.stage >= 85)
        {
            maxcnt = 26;
        }
    }

    void Update()
    {
        if (GM.instance.bl_pattern == 5)
        {
            if (cnt < 90)
            {
                // Under pattern 5 the first phase adds 0.005 × base per frame up to (0.6 +
                // stage/160) × base, and after that 0.015 per frame up to (1 + stage/160) × base.
                speed += GM.instance.e_bl_base_spd * 0.005f;
                if (speed >= GM.instance.e_bl_base_spd * (0.6f + GM.instance.stage / 160f))
                {
                    speed = GM.instance.e_bl_base_spd * (0.6f + GM.instance.stage / 160f);
                }
            }
            else
            {
                speed += GM.instance.e_bl_base_spd * 0.015f;
                if (speed >= GM.instance.e_bl_base_spd * (1 + GM.instance.stage / 160f))
                {
                    speed = GM.instance.e_bl_base_spd * (1 + GM.instance.stage / 160f);
                }
            }
        }
        else
        {
            if (cnt < maxcnt)
            {
                // Worked example at stage 40: the cap is 1.3 × base, but maxcnt is 50. The bullet
                // reaches only 0.5 × base after 50 frames, then gains 0.03 per frame up to (1.5 +
                // 0.5) × base = 2.0 × base, which takes another 50 frames.
                speed += GM.instance.e_bl_base_spd * 0.01f;
                if (speed >= GM.instance.e_bl_base_spd * (0.8f + GM.instance.stage / 80f))
                {
                    speed = GM.instance.e_bl_base_spd * (0.8f + GM.instance.stage / 80f);
                }
            }
            else
            {
                speed += GM.instance.e_bl_base_spd * 0.03f;
                if (speed >= GM.instance.e_bl_base_spd * (1.5f + GM.instance.stage / 80f))
                {
                    speed = GM.instance.e_bl_base_spd * (1.5f + GM.instance.stage / 80f);
                }
            }
        }
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                              speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);
        graze_add();

        if (transform.position.x > 900 || transform.position.x < -100 || transform.position.y > 900 || transform.position.y < -100
            || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0)
        {
            // speed, cnt, move_delta and graze_flag are cleared here because Start's reset runs
            // only once. Without this, a reused bullet would launch at its old top speed in its
            // second phase.
            cnt = 0;
            speed = 0;
            graze_flag = 1;
            move_delta = new Vector2(0, 0);
            e3_bl_pool.Release(this.gameObject);
        }
        cnt++;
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
