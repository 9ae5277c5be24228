/*
 * Fires an enemy's bullet patterns. Update reads GM.instance.bl_pattern and, while
 * GM.instance.result_flag is 0, calls one of eighteen enemy_bulletN methods, several pattern
 * numbers sharing enemy_bullet1. Each method times its volleys against the shared
 * GM.instance.count, firing nothing before 180, and picks fire rates and bullet counts from
 * GM.instance.enemyHP or GM.instance.stage. Bullets come either from object pools built in Start,
 * whose new objects receive a component holding their pool, or from plain Instantiate of prefabs
 * and laser objects. Rotations are staged in the shared GM.instance.e_bl_angle, which the pools'
 * createFunc also reads, and fields such as vangle, rnd_num and pattern_hp are scratch values
 * rewritten by whichever pattern runs.
 */
using UnityEngine;
using UnityEngine.Pool;
using System;

public class blshoot_enemy : MonoBehaviour
{

    /// <summary>
    /// Prefab slots set in the Inspector. bullet_enemy_1, 3, 4, 6, 10, 11, 13, 14, 15 and 16 seed
    /// the pools built in Start, while bullet_enemy_2, 5, 7, 8 and 9 are instantiated directly by
    /// patterns 2, 5, 7 and 8.
    /// </summary>
    public GameObject bullet_enemy_1;
    public GameObject bullet_enemy_2;
    public GameObject bullet_enemy_3;
    public GameObject bullet_enemy_4;
    public GameObject bullet_enemy_5;
    public GameObject bullet_enemy_6;
    public GameObject bullet_enemy_7;
    public GameObject bullet_enemy_8;
    public GameObject bullet_enemy_9;
    public GameObject bullet_enemy_10;
    public GameObject bullet_enemy_11;
    public GameObject bullet_enemy_12;
    public GameObject bullet_enemy_13;
    public GameObject bullet_enemy_14;
    public GameObject bullet_enemy_15;
    public GameObject bullet_enemy_16;
    public GameObject bullet_enemy_17;
    public GameObject bullet_enemy_18;
    public GameObject bullet_enemy_19;
    public GameObject bullet_enemy_20;
    /// <summary>
    /// Laser objects spawned only by enemy_bullet15 and enemy_bullet18. In enemy_bullet18 the two
    /// _line_ objects are fired for the first two shots of each HP band, and lz_enemy_1/2 for every
    /// repeat after that.
    /// </summary>
    public GameObject lz_enemy_1;
    public GameObject lz_enemy_2;
    public GameObject lz_enemy_line_1;
    public GameObject lz_enemy_line_2;

    /// <summary>
    /// Random rolls. Each pattern that reads them assigns them earlier in the same call, so no
    /// value carries meaning from one frame to the next.
    /// </summary>
    private int rnd_num;
    private int rnd_num_2;
    /// <summary>
    /// Base angle offset used only by enemy_bullet2: 45 below stage 50 and 42 from stage 50 on.
    /// </summary>
    private int delta;
    /// <summary>
    /// Radius in world units for the point layouts of patterns 7 and 10 (80), and swing amplitude
    /// in radians for pattern 12 (8).
    /// </summary>
    private int size;
    /// <summary>
    /// Counts the _line_ laser shots fired by enemy_bullet18. It starts at 0 and is only
    /// incremented, and its ranges 0–1, 2–3 and 4–5 gate the opening shots of the three HP bands at
    /// or below 7500.
    /// </summary>
    private int pt_flag;
    /// <summary>
    /// Direction vector fed to Mathf.Atan2. Its sign differs by pattern: enemy minus character in
    /// the fans of patterns 2, 13, 14, 15 and 18, and character minus enemy for the aimed shots of
    /// patterns 6 and 14. In pattern 7 it runs from GM.instance.enemy_position to each spawn point.
    /// </summary>
    private Vector2 vangle;
    /// <summary>
    /// Rigidbody2D on this object, fetched in Start. Its position is the spawn point for the
    /// Instantiate shots and for pattern 3, and the centre of the layouts in patterns 7 and 10.
    /// </summary>
    private Rigidbody2D rb2d_e;
    /// <summary>
    /// Scratch spawn point for patterns 7, 9 and 10. It is rewritten before every use.
    /// </summary>
    private Vector2 b_position;
    /// <summary>
    /// Per-pattern tuning slots. Each pattern writes the ones it reads from enemyHP before using
    /// them, and only indices 0–4 are ever written. The initial 1s mean an unwritten slot used as a
    /// modulus would match every tick.
    /// </summary>
    private int[] pattern_hp = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };

    /// <summary>
    /// Every pool created in Start pairs one prefab with one bullet component. The e16_1, e16_2 and
    /// e17 pools are built from bullet_enemy_14, 15 and 16 respectively.
    /// </summary>
    private ObjectPool<GameObject> e1_bl_pool;
    public IObjectPool<GameObject> e2_bl_pool;
    private ObjectPool<GameObject> e3_bl_pool;
    private ObjectPool<GameObject> e4_bl_pool;
    public IObjectPool<GameObject> e5_bl_pool;
    private ObjectPool<GameObject> e6_bl_pool;
    public IObjectPool<GameObject> e7_bl_pool;
    public IObjectPool<GameObject> e8_bl_pool;
    public IObjectPool<GameObject> e9_bl_pool;
    private ObjectPool<GameObject> e10_bl_pool;
    private ObjectPool<GameObject> e11_bl_pool;
    private ObjectPool<GameObject> e13_bl_pool;
    private ObjectPool<GameObject> e16_1_bl_pool;
    private ObjectPool<GameObject> e16_2_bl_pool;
    private ObjectPool<GameObject> e17_bl_pool;

    private void Start()
    {
        // Pool for the common bullet, shared by patterns 1, 6, 8, 9, 11, 12, 13, 15, 16 and 18.
        // Get reactivates a stored object or calls createFunc when none is stored, and Release
        // deactivates it. With collectionCheck on, releasing an object already in the pool throws.
        // maxSize 1000 caps how many inactive objects are kept, and extra releases go to
        // actionOnDestroy. The other pools below use the same settings.
        e1_bl_pool = new ObjectPool<GameObject>(
            createFunc: () => {
                // A new bullet is spawned at the character's position with the current shared
                // rotation. Every caller overwrites position and rotation right after Get, so
                // these values last only until then.
                GameObject x = GameObject.Instantiate(bullet_enemy_1, GM.instance.char_position, GM.instance.e_bl_angle );
                // The lambda reads the e1_bl_pool field when it runs, not when the lambda is
                // built. createFunc only runs inside Get, after the constructor's result has been
                // stored, so the field is assigned by then. The component is added only on
                // creation, so a reused object never gets a second one.
                x.AddComponent<bullet_e_b1_1>().e1_bl_pool = e1_bl_pool;
                return x;},
            actionOnGet: (target) => target.SetActive(true),
            actionOnRelease: (target) => target.SetActive(false),
            actionOnDestroy: (target) => Destroy(target),
            collectionCheck: true,
            defaultCapacity: 1000,
            maxSize: 1000
        );

        // Objects carry bullet_b4_4 and serve enemy_bullet3.
        e3_bl_pool = new ObjectPool<GameObject>(
            createFunc: () => {
                GameObject x = GameObject.Instantiate(bullet_enemy_3, GM.instance.char_position, GM.instance.e_bl_angle );
                x.AddComponent<bullet_b4_4>().e3_bl_pool = e3_bl_pool;
                return x;},
            actionOnGet: (target) => target.SetActive(true),
            actionOnRelease: (target) => target.SetActive(false),
            actionOnDestroy: (target) => Destroy(target),
            collectionCheck: true,
            defaultCapacity: 1000,
            maxSize: 1000
        );

        // Objects carry bullet_b1_5 and serve enemy_bullet4.
        e4_bl_pool = new ObjectPool<GameObject>(
            createFunc: () => {
                GameObject x = GameObject.Instantiate(bullet_enemy_4, GM.instance.char_position, GM.instance.e_bl_angle );
                x.AddComponent<bullet_b1_5>().e4_bl_pool = e4_bl_pool;
                return x;},
            actionOnGet: (target) => target.SetActive(true),
            actionOnRelease: (target) => target.SetActive(false),
            actionOnDestroy: (target) => Destroy(target),
            collectionCheck: true,
            defaultCapacity: 1000,
            maxSize: 1000
        );

        // Objects carry bullet_b1_3 and serve the single aimed shots of enemy_bullet6 and
        // enemy_bullet14.
        e6_bl_pool = new ObjectPool<GameObject>(
            createFunc: () => {
                GameObject x = GameObject.Instantiate(bullet_enemy_6, GM.instance.char_position, GM.instance.e_bl_angle );
                x.AddComponent<bullet_b1_3>().e6_bl_pool = e6_bl_pool;
                return x;},
            actionOnGet: (target) => target.SetActive(true),
            actionOnRelease: (target) => target.SetActive(false),
            actionOnDestroy: (target) => Destroy(target),
            collectionCheck: true,
            defaultCapacity: 1000,
            maxSize: 1000
        );

        // Objects carry bullet_b1_1_1 and serve enemy_bullet10, one per call once count reaches
        // 180.
        e10_bl_pool = new ObjectPool<GameObject>(
            createFunc: () => {
                GameObject x = GameObject.Instantiate(bullet_enemy_10, GM.instance.char_position, GM.instance.e_bl_angle );
                x.AddComponent<bullet_b1_1_1>().e10_bl_pool = e10_bl_pool;
                return x;},
            actionOnGet: (target) => target.SetActive(true),
            actionOnRelease: (target) => target.SetActive(false),
            actionOnDestroy: (target) => Destroy(target),
            collectionCheck: true,
            defaultCapacity: 1000,
            maxSize: 1000
        );

        // Objects carry bullet_lz_1 and serve the single angled shots of enemy_bullet11.
        e11_bl_pool = new ObjectPool<GameObject>(
            createFunc: () => {
                GameObject x = GameObject.Instantiate(bullet_enemy_11, GM.instance.char_position, GM.instance.e_bl_angle );
                x.AddComponent<bullet_lz_1>().e11_bl_pool = e11_bl_pool;
                return x;},
            actionOnGet: (target) => target.SetActive(true),
            actionOnRelease: (target) => target.SetActive(false),
            actionOnDestroy: (target) => Destroy(target),
            collectionCheck: true,
            defaultCapacity: 1000,
            maxSize: 1000
        );

        // Objects carry bullet_e_1_1_2 and serve the five-bullet fans of patterns 13, 14, 15 and
        // 18.
        e13_bl_pool = new ObjectPool<GameObject>(
            createFunc: () => {
                GameObject x = GameObject.Instantiate(bullet_enemy_13, GM.instance.char_position, GM.instance.e_bl_angle );
                x.AddComponent<bullet_e_1_1_2>().e13_bl_pool = e13_bl_pool;
                return x;},
            actionOnGet: (target) => target.SetActive(true),
            actionOnRelease: (target) => target.SetActive(false),
            actionOnDestroy: (target) => Destroy(target),
            collectionCheck: true,
            defaultCapacity: 1000,
            maxSize: 1000
        );

        // Built from bullet_enemy_14 with bullet_e_4_0_1; used by enemy_bullet9's second stream
        // and enemy_bullet16's first stream.
        e16_1_bl_pool = new ObjectPool<GameObject>(
            createFunc: () => {
                GameObject x = GameObject.Instantiate(bullet_enemy_14, GM.instance.char_position, GM.instance.e_bl_angle );
                x.AddComponent<bullet_e_4_0_1>().e16_1_bl_pool = e16_1_bl_pool;
                return x;},
            actionOnGet: (target) => target.SetActive(true),
            actionOnRelease: (target) => target.SetActive(false),
            actionOnDestroy: (target) => Destroy(target),
            collectionCheck: true,
            defaultCapacity: 1000,
            maxSize: 1000
        );

        // Built from bullet_enemy_15 with bullet_e_4_4_1; used only by enemy_bullet16's half-phase
        // stream.
        e16_2_bl_pool = new ObjectPool<GameObject>(
            createFunc: () => {
                GameObject x = GameObject.Instantiate(bullet_enemy_15, GM.instance.char_position, GM.instance.e_bl_angle );
                x.AddComponent<bullet_e_4_4_1>().e16_2_bl_pool = e16_2_bl_pool;
                return x;},
            actionOnGet: (target) => target.SetActive(true),
            actionOnRelease: (target) => target.SetActive(false),
            actionOnDestroy: (target) => Destroy(target),
            collectionCheck: true,
            defaultCapacity: 1000,
            maxSize: 1000
        );

        // Built from bullet_enemy_16 with bullet_e_0_1; used only by enemy_bullet17.
        e17_bl_pool = new ObjectPool<GameObject>(
            createFunc: () => {
                GameObject x = GameObject.Instantiate(bullet_enemy_16, GM.instance.char_position, GM.instance.e_bl_angle );
                x.AddComponent<bullet_e_0_1>().e17_bl_pool = e17_bl_pool;
                return x;},
            actionOnGet: (target) => target.SetActive(true),
            actionOnRelease: (target) => target.SetActive(false),
            actionOnDestroy: (target) => Destroy(target),
            collectionCheck: true,
            defaultCapacity: 1000,
            maxSize: 1000
        );

        // Patterns read rb2d_e.position, so a Rigidbody2D must sit on this same object. The seed
        // set next comes from the current millisecond, 0–999, so a run starts from one of at most
        // 1000 random sequences.
        rb2d_e = GetComponent<Rigidbody2D>();

        // Random 시드값 초기화
        UnityEngine.Random.InitState(System.DateTime.Now.Millisecond);
    }

    void Update()
    {

        // While result_flag is non-zero no pattern runs. Timing against count is left to each
        // pattern, and most wait until count reaches 180.
        if (GM.instance.result_flag == 0)
        {
            // Pattern numbers are checked one by one. None of the methods here writes bl_pattern,
            // so at most one branch matches per frame, and values outside 1–30 fire nothing.
            if (GM.instance.bl_pattern == 1)
            {
                enemy_bullet13();
            }
            if (GM.instance.bl_pattern == 2)
            {
                enemy_bullet14();
            }
            if (GM.instance.bl_pattern == 3)
            {
                enemy_bullet15();
            }
            if (GM.instance.bl_pattern == 4)
            {
                enemy_bullet16();
            }
            if (GM.instance.bl_pattern == 5)
            {
                enemy_bullet17();
            }
            if (GM.instance.bl_pattern == 6)
            {
                enemy_bullet18();
            }
            if (GM.instance.bl_pattern == 7)
            {
                // enemy_bullet1 is reused for pattern numbers 7, 11, 12, 18, 21–24 and 26–30.
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 8)
            {
                enemy_bullet6();
            }
            if (GM.instance.bl_pattern == 9)
            {
                enemy_bullet4();
            }
            if (GM.instance.bl_pattern == 10)
            {
                enemy_bullet9();
            }
            if (GM.instance.bl_pattern == 11)
            {
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 12)
            {
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 13)
            {
                enemy_bullet2();
            }
            if (GM.instance.bl_pattern == 14)
            {
                enemy_bullet3();
            }
            if (GM.instance.bl_pattern == 15)
            {
                enemy_bullet5();
            }
            if (GM.instance.bl_pattern == 16)
            {
                enemy_bullet7();
            }
            if (GM.instance.bl_pattern == 17)
            {
                enemy_bullet11();
            }
            if (GM.instance.bl_pattern == 18)
            {
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 19)
            {
                enemy_bullet8();
            }
            if (GM.instance.bl_pattern == 20)
            {
                enemy_bullet12();
            }
            if (GM.instance.bl_pattern == 21)
            {
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 22)
            {
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 23)
            {
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 24)
            {
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 25)
            {
                enemy_bullet10();
            }
            if (GM.instance.bl_pattern == 26)
            {
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 27)
            {
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 28)
            {
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 29)
            {
                enemy_bullet1();
            }
            if (GM.instance.bl_pattern == 30)
            {
                enemy_bullet1();
            }
        }
    }

    //슈팅 패턴 1
    void enemy_bullet1()
    {
        // The fire interval shortens as HP falls. For example, HP 3500 sets 24, so volleys fire at
        // count 192, 216, 240 and so on.
        if (GM.instance.enemyHP >= 5000) { pattern_hp[0] = 30; }
        else if (GM.instance.enemyHP >= 4000) { pattern_hp[0] = 27; }
        else if (GM.instance.enemyHP >= 3000) { pattern_hp[0] = 24; }
        else if (GM.instance.enemyHP >= 2000) { pattern_hp[0] = 20; }
        else if (GM.instance.enemyHP >= 1000) { pattern_hp[0] = 15; }
        else { pattern_hp[0] = 12; }
        // count must be at least 180 and an exact multiple of the interval, so each volley fires
        // only on the ticks where that holds.
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
        {
            // Integer roll from 0 to 179 that rotates the whole half ring each volley.
            rnd_num = UnityEngine.Random.Range(0, 180);
            for (int i = 0; i < 32; i++)
            {
                // Thirty-two bullets fan over 180 degrees using integer division. With rnd_num
                // 100, i=1 gives 100+5=105 and i=31 gives 100+174=274, so the steps are 5 or 6
                // degrees. The shared rotation is set before Get so that a newly created object
                // also starts facing that way.
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + (180 * i / 32)));
                var obj = e1_bl_pool.Get();
                // The position is overwritten because createFunc spawned the object at the
                // character.
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + (180 * i / 32)));
            }
        }
    }

    //슈팅 패턴 2
    void enemy_bullet2()
    {
        // The interval is 90 minus half of stage rounded down to a multiple of 10. Stage 37 gives
        // 90−15=75, so higher stages fire more often.
        if (GM.instance.count >= 180 && GM.instance.count % (90 - ((GM.instance.stage - GM.instance.stage % 10) / 2)) == 0)
        {
            // Integer jitter from −5 to 4, since the upper bound of Random.Range is excluded for
            // ints.
            rnd_num = UnityEngine.Random.Range(-5, 5);
            if (GM.instance.stage < 50) { delta = 45; }
            else { delta = 42; }
            // Vector from the character to this enemy, recomputed once per volley.
            vangle.x = transform.position.x - GM.instance.char_position.x;
            vangle.y = transform.position.y - GM.instance.char_position.y;
            // Bullet count is 4 plus one per full 50 stages, so stage 120 gives 4+2=6.
            for (int i = 0; i < 4 + ((GM.instance.stage - GM.instance.stage % 50) / 50); i++)
            {
                // Worked case: stage 10 gives n=4 and delta 45, with rnd_num 0 and the enemy
                // straight above the character, so Atan2 is π/2 and ×90/π gives 45. Then i=0 gives
                // 0+45+0+45+0=90, i=1 gives 45+20+45+10=120, and i=3 gives 45+60+45+30=180.
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + delta + ((80 * i) / (4 + ((GM.instance.stage - GM.instance.stage % 50) / 50))) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI + (40 * i / (4 + ((GM.instance.stage - GM.instance.stage % 50) / 50)))));
                // Plain Instantiate: these bullets do not come from a pool.
                Instantiate(bullet_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
    }

    //슈팅 패턴 3
    void enemy_bullet3()
    {
        // The interval is 8 minus one per full 20 stages, so stage 45 gives 6. The bullet count is
        // 6 plus one per full 10 stages, so stage 45 gives 10.
        if (GM.instance.count >= 180 && GM.instance.count % (8 - ((GM.instance.stage - GM.instance.stage % 20) / 20)) == 0)
        {
            rnd_num = UnityEngine.Random.Range(0, 180);
            for (int i = 0; i < 6 + ((GM.instance.stage - GM.instance.stage % 10) / 10); i++)
            {
                // Spread of 180i/n on top of a 0–179 roll. With 10 bullets the steps are 18
                // degrees.
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + ((180 * i) / (6 + ((GM.instance.stage - GM.instance.stage % 10) / 10)))));
                var obj = e3_bl_pool.Get();
                obj.transform.position = rb2d_e.position;
                // The rotation is copied from the shared quaternion, so it matches what createFunc
                // would use for a new object.
                obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
            }
        }
    }

    //슈팅 패턴 4
    void enemy_bullet4()
    {
        // Slot 0 is the interval and slot 1 the bullet count. Below 800 HP the interval drops
        // sharply, so HP 500 gives 6 bullets every 10 ticks.
        if (GM.instance.enemyHP >= 3000)
        {
            pattern_hp[0] = 90;
            pattern_hp[1] = 12;
        }
        else if (GM.instance.enemyHP >= 2000)
        {
            pattern_hp[0] = 75;
            pattern_hp[1] = 14;
        }
        else if (GM.instance.enemyHP >= 1500)
        {
            pattern_hp[0] = 60;
            pattern_hp[1] = 14;
        }
        else if (GM.instance.enemyHP >= 800)
        {
            pattern_hp[0] = 45;
            pattern_hp[1] = 16;
        }
        else if (GM.instance.enemyHP >= 400)
        {
            pattern_hp[0] = 10;
            pattern_hp[1] = 6;
        }
        else
        {
            pattern_hp[0] = 5;
            pattern_hp[1] = 4;
        }
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
        {
            // Roll from 0 to 59 that offsets the fan.
            rnd_num = UnityEngine.Random.Range(0, 60);
            for (int i = 0; i < pattern_hp[1]; i++)
            {
                // A 180-degree spread in integer steps. For example, 12 bullets step by 15 degrees
                // starting at the roll.
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + ((180 * i) / pattern_hp[1])));
                var obj = e4_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
            }
        }
    }

    //슈팅 패턴 5
    void enemy_bullet5()
    {
        // The interval is 50 minus a quarter of stage rounded down to a multiple of 10. Stage 25
        // gives 50−5=45 ticks, and the count 10 plus one per full 15 stages gives 11.
        if (GM.instance.count >= 180 && GM.instance.count % (50 - ((GM.instance.stage - GM.instance.stage % 10) / 4)) == 0)
        {
            rnd_num = UnityEngine.Random.Range(0, 180);
            for (int i = 0; i < 10 + ((GM.instance.stage - GM.instance.stage % 15) / 15); i++)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + ((180 * i) / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15)))));
                // Plain Instantiate at the rigidbody position, with no pool.
                Instantiate(bullet_enemy_5, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
    }

    //슈팅 패턴 6
    void enemy_bullet6()
    {
        // Slot 0 is the ring interval and slot 1 the ring size. Slots 2–4 are extra ticks within
        // each 30-tick cycle on which an aimed shot also fires.
        if (GM.instance.enemyHP >= 3000)
        {
            pattern_hp[0] = 30;
            pattern_hp[1] = 16;
            pattern_hp[2] = 0;
            pattern_hp[3] = 0;
            pattern_hp[4] = 0;
        }
        else if (GM.instance.enemyHP >= 2000)
        {
            pattern_hp[0] = 30;
            pattern_hp[1] = 20;
            pattern_hp[2] = 0;
            pattern_hp[3] = 15;
            pattern_hp[4] = 0;
        }
        else if (GM.instance.enemyHP >= 1000)
        {
            pattern_hp[0] = 20;
            pattern_hp[1] = 20;
            pattern_hp[2] = 7;
            pattern_hp[3] = 15;
            pattern_hp[4] = 0;
        }
        else
        {
            pattern_hp[0] = 20;
            pattern_hp[1] = 24;
            pattern_hp[2] = 7;
            pattern_hp[3] = 15;
            pattern_hp[4] = 22;
        }
        // 원형 탄막
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
        {
            // Half ring from the common pool, spread evenly over 180 degrees from a 0–179 roll.
            rnd_num = UnityEngine.Random.Range(0, 180);
            for (int i = 0; i < pattern_hp[1]; i++)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + ((180 * i) / pattern_hp[1])));
                var obj = e1_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + ((180 * i) / pattern_hp[1])));
            }
        }
        // 추적 탄막
        vangle.x = -transform.position.x + GM.instance.char_position.x;
        vangle.y = -transform.position.y + GM.instance.char_position.y;

        if (GM.instance.count >= 180)
        {
            // A zero slot coincides with the count%30==0 case and adds nothing. So HP≥3000 gives 1
            // shot per 30 ticks, 2000–2999 gives 2 (offsets 0 and 15), 1000–1999 gives 3 (0, 7,
            // 15), and below 1000 gives 4 (0, 7, 15, 22).
            if (GM.instance.count % 30 == 0 || GM.instance.count % 30 == pattern_hp[2] || GM.instance.count % 30 == pattern_hp[3] || GM.instance.count % 30 == pattern_hp[4])
            {
                // Uses the same ×90/π scale as the fans. A character directly to the right gives
                // Atan2 0 and an angle of 0.
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                var obj = e6_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
            }
        }
    }

    //슈팅 패턴 7
    void enemy_bullet7()
    {
        // The period is 120 minus a fifth of stage rounded down to a multiple of 10, so stage 30
        // gives 114. Each of the five segments gets 10 plus one per full 15 stages of bullets.
        if (GM.instance.count >= 180 && GM.instance.count % (120 - ((GM.instance.stage - GM.instance.stage % 10) / 5)) == 0)
        {
            size = 80;
            for (int i = 0; i < 10 + ((GM.instance.stage - GM.instance.stage % 15) / 15); i++)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                // Five points on a radius-80 circle around rb2d_e.position, at 0.1π, 0.9π, 1.7π,
                // 0.5π and 1.4π, are chained in that order and back to 0.1π. Bullet i sits at
                // fraction i/n along each segment, so the end point is left to the next segment's
                // start. This first segment keeps y fixed because sin 0.1π equals sin 0.9π. With
                // n=10 and i=5, x is offset 80·0=0 and y about 24.7.
                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(0.1f * Mathf.PI) + (Mathf.Cos(0.9f * Mathf.PI) - Mathf.Cos(0.1f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))), rb2d_e.position.y + size * Mathf.Sin(0.1f * Mathf.PI));
                // The vector runs from GM.instance.enemy_position to the spawn point, so each
                // bullet's rotation follows the line from that position out to its spawn point.
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(0.1f * Mathf.PI) + (Mathf.Cos(0.9f * Mathf.PI) - Mathf.Cos(0.1f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * Mathf.Sin(0.1f * Mathf.PI) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_7, b_position, GM.instance.e_bl_angle);

                // Second segment, from the 0.9π point to the 1.7π point, with both x and y
                // interpolated.
                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(0.9f * Mathf.PI) + (Mathf.Cos(1.7f * Mathf.PI) - Mathf.Cos(0.9f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))), rb2d_e.position.y + size * (Mathf.Sin(0.9f * Mathf.PI) + (Mathf.Sin(1.7f * Mathf.PI) - Mathf.Sin(0.9f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(0.9f * Mathf.PI) + (Mathf.Cos(1.7f * Mathf.PI) - Mathf.Cos(0.9f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(0.9f * Mathf.PI) + (Mathf.Sin(1.7f * Mathf.PI) - Mathf.Sin(0.9f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_7, b_position, GM.instance.e_bl_angle);

                // Third segment, from 1.7π to 0.5π.
                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(1.7f * Mathf.PI) + (Mathf.Cos(0.5f * Mathf.PI) - Mathf.Cos(1.7f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))), rb2d_e.position.y + size * (Mathf.Sin(1.7f * Mathf.PI) + (Mathf.Sin(0.5f * Mathf.PI) - Mathf.Sin(1.7f * Mathf.PI)) * (i) / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(1.7f * Mathf.PI) + (Mathf.Cos(0.5f * Mathf.PI) - Mathf.Cos(1.7f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(1.7f * Mathf.PI) + (Mathf.Sin(0.5f * Mathf.PI) - Mathf.Sin(1.7f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_7, b_position, GM.instance.e_bl_angle);

                // Fourth segment, from 0.5π to 1.4π.
                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(0.5f * Mathf.PI) + (Mathf.Cos(1.4f * Mathf.PI) - Mathf.Cos(0.5f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))), rb2d_e.position.y + size * (Mathf.Sin(0.5f * Mathf.PI) + (Mathf.Sin(1.4f * Mathf.PI) - Mathf.Sin(0.5f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(0.5f * Mathf.PI) + (Mathf.Cos(1.4f * Mathf.PI) - Mathf.Cos(0.5f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(0.5f * Mathf.PI) + (Mathf.Sin(1.4f * Mathf.PI) - Mathf.Sin(0.5f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_7, b_position, GM.instance.e_bl_angle);

                // Fifth segment, from 1.4π back to the 0.1π start, which closes the chain.
                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(1.4f * Mathf.PI) + (Mathf.Cos(0.1f * Mathf.PI) - Mathf.Cos(1.4f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))), rb2d_e.position.y + size * (Mathf.Sin(1.4f * Mathf.PI) + (Mathf.Sin(0.1f * Mathf.PI) - Mathf.Sin(1.4f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(1.4f * Mathf.PI) + (Mathf.Cos(0.1f * Mathf.PI) - Mathf.Cos(1.4f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(1.4f * Mathf.PI) + (Mathf.Sin(0.1f * Mathf.PI) - Mathf.Sin(1.4f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_7, b_position, GM.instance.e_bl_angle);
            }
        }
        // Same layout shifted by half a period, using bullet_enemy_8. With a period of 114 it
        // fires when count%114 is 57.
        if (GM.instance.count >= 180 && GM.instance.count % (120 - ((GM.instance.stage - GM.instance.stage % 10) / 5)) == (120 - ((GM.instance.stage - GM.instance.stage % 10) / 5)) / 2)
        {
            size = 80;
            for (int i = 0; i < 10 + ((GM.instance.stage - GM.instance.stage % 15) / 15); i++)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(0.1f * Mathf.PI) + (Mathf.Cos(0.9f * Mathf.PI) - Mathf.Cos(0.1f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))), rb2d_e.position.y + size * Mathf.Sin(0.1f * Mathf.PI));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(0.1f * Mathf.PI) + (Mathf.Cos(0.9f * Mathf.PI) - Mathf.Cos(0.1f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * Mathf.Sin(0.1f * Mathf.PI) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_8, b_position, GM.instance.e_bl_angle);

                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(0.9f * Mathf.PI) + (Mathf.Cos(1.7f * Mathf.PI) - Mathf.Cos(0.9f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))), rb2d_e.position.y + size * (Mathf.Sin(0.9f * Mathf.PI) + (Mathf.Sin(1.7f * Mathf.PI) - Mathf.Sin(0.9f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(0.9f * Mathf.PI) + (Mathf.Cos(1.7f * Mathf.PI) - Mathf.Cos(0.9f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(0.9f * Mathf.PI) + (Mathf.Sin(1.7f * Mathf.PI) - Mathf.Sin(0.9f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_8, b_position, GM.instance.e_bl_angle);

                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(1.7f * Mathf.PI) + (Mathf.Cos(0.5f * Mathf.PI) - Mathf.Cos(1.7f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))), rb2d_e.position.y + size * (Mathf.Sin(1.7f * Mathf.PI) + (Mathf.Sin(0.5f * Mathf.PI) - Mathf.Sin(1.7f * Mathf.PI)) * (i) / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(1.7f * Mathf.PI) + (Mathf.Cos(0.5f * Mathf.PI) - Mathf.Cos(1.7f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(1.7f * Mathf.PI) + (Mathf.Sin(0.5f * Mathf.PI) - Mathf.Sin(1.7f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_8, b_position, GM.instance.e_bl_angle);

                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(0.5f * Mathf.PI) + (Mathf.Cos(1.4f * Mathf.PI) - Mathf.Cos(0.5f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))), rb2d_e.position.y + size * (Mathf.Sin(0.5f * Mathf.PI) + (Mathf.Sin(1.4f * Mathf.PI) - Mathf.Sin(0.5f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(0.5f * Mathf.PI) + (Mathf.Cos(1.4f * Mathf.PI) - Mathf.Cos(0.5f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(0.5f * Mathf.PI) + (Mathf.Sin(1.4f * Mathf.PI) - Mathf.Sin(0.5f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_8, b_position, GM.instance.e_bl_angle);

                b_position = new Vector2(rb2d_e.position.x + size * (Mathf.Cos(1.4f * Mathf.PI) + (Mathf.Cos(0.1f * Mathf.PI) - Mathf.Cos(1.4f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))), rb2d_e.position.y + size * (Mathf.Sin(1.4f * Mathf.PI) + (Mathf.Sin(0.1f * Mathf.PI) - Mathf.Sin(1.4f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))));
                vangle.x = rb2d_e.position.x + size * (Mathf.Cos(1.4f * Mathf.PI) + (Mathf.Cos(0.1f * Mathf.PI) - Mathf.Cos(1.4f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.x;
                vangle.y = rb2d_e.position.y + size * (Mathf.Sin(1.4f * Mathf.PI) + (Mathf.Sin(0.1f * Mathf.PI) - Mathf.Sin(1.4f * Mathf.PI)) * i / (10 + ((GM.instance.stage - GM.instance.stage % 15) / 15))) - GM.instance.enemy_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
                Instantiate(bullet_enemy_8, b_position, GM.instance.e_bl_angle);
            }
        }
    }

    //슈팅 패턴 8
    void enemy_bullet8()
    {
        // Fixed 20-tick interval. The bullet count is 16 plus one per full 10 stages.
        if (GM.instance.count >= 180 && GM.instance.count % 20 == 0)
        {
            rnd_num = UnityEngine.Random.Range(0, 180);
            for (int i = 0; i < 16 + ((GM.instance.stage - GM.instance.stage % 10) / 10); i++)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + ((180 * i) / (16 + ((GM.instance.stage - GM.instance.stage % 10) / 10)))));
                var obj = e1_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + ((180 * i) / (16 + ((GM.instance.stage - GM.instance.stage % 10) / 10)))));
                // Each direction also gets a plain bullet_enemy_9 at the rigidbody position with
                // the same rotation, so every direction carries two bullets.
                Instantiate(bullet_enemy_9, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
    }

    //슈팅 패턴 9
    void enemy_bullet9()
    {

        // Slot 0 is the rain interval and slot 1 the second stream's interval. At HP≥4500 only
        // slot 0 is written, but the second stream is gated on HP below 4500, so a stale slot 1 is
        // never used.
        if (GM.instance.enemyHP >= 4500)
        {
            pattern_hp[0] = 5;
        }
        else if (GM.instance.enemyHP >= 3000)
        {
            pattern_hp[0] = 4;
            pattern_hp[1] = 8;
        }
        else if (GM.instance.enemyHP >= 1500)
        {
            pattern_hp[0] = 3;
            pattern_hp[1] = 8;
        }
        else if (GM.instance.enemyHP >= 600)
        {
            pattern_hp[0] = 3;
            pattern_hp[1] = 5;
        }
        else
        {
            pattern_hp[0] = 2;
            pattern_hp[1] = 3;
        }
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
        {
            rnd_num = UnityEngine.Random.Range(0, 10);
            // The spawn point is absolute, not relative to the enemy: x is an integer from 200 to
            // 579 and y is 650, with a heading of 130–139 degrees.
            rnd_num_2 = UnityEngine.Random.Range(200, 580);
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (130 + rnd_num));
            b_position.x = rnd_num_2;
            b_position.y = 650;
            var obj = e1_bl_pool.Get();
            obj.transform.position = b_position;
            obj.transform.eulerAngles = new Vector3(0.0f, 0.0f, (130 + rnd_num));
        }
        // Second stream from the e16_1 pool, using the same random placement and heading rules.
        if (GM.instance.count >= 180 && GM.instance.enemyHP < 4500 && GM.instance.count % pattern_hp[1] == 0)
        {
            rnd_num = UnityEngine.Random.Range(0, 10);
            rnd_num_2 = UnityEngine.Random.Range(200, 580);
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (130 + rnd_num));
            b_position.x = rnd_num_2;
            b_position.y = 650;
            var obj = e16_1_bl_pool.Get();
            obj.transform.position = b_position;
            obj.transform.eulerAngles = new Vector3(0.0f, 0.0f, (130 + rnd_num));
        }
    }

    //슈팅 패턴 10
    void enemy_bullet10()
    {
        // Traces a Lissajous curve of radius 80 around the rigidbody, one pooled bullet per call
        // once count reaches 180, with no interval gate.
        size = 80;
        if (GM.instance.count >= 180)
        {
            rnd_num = UnityEngine.Random.Range(0, 10);
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (130 + rnd_num));
            // θ = (count·4) mod 360 degrees, which repeats every 90 ticks. x uses sin 2θ and y
            // uses sin 3θ. For example, count 200 gives θ 80, an x offset of 80·sin160°≈27.4 and a
            // y offset of 80·sin240°≈−69.3.
            b_position.x = rb2d_e.position.x + size * Mathf.Sin((2 * (GM.instance.count * 4 % 360)) * Mathf.PI / 180);
            b_position.y = rb2d_e.position.y + size * Mathf.Sin((3 * (GM.instance.count * 4 % 360)) * Mathf.PI / 180);
            var obj = e10_bl_pool.Get();
            obj.transform.position = b_position;
            // The rotation is always zero, whatever was just written to the shared angle.
            obj.transform.eulerAngles =new Vector3(0.0f, 0.0f, 0);
        }
    }

    //슈팅 패턴 11
    void enemy_bullet11()
    {
        // Uses a strict >180 gate. On odd multiples of 60 (300, 420, …) one shot fires at
        // (60−rnd)/2 in integer math, which is 25 to 30 degrees.
        if (GM.instance.count > 180 && GM.instance.count % 60 == 0 && GM.instance.count % 120 != 0)
        {
            rnd_num = UnityEngine.Random.Range(0, 10);
            var obj = e11_bl_pool.Get();
            obj.transform.position = this.gameObject.transform.position;
            obj.transform.eulerAngles = new Vector3(0.0f, 0.0f, ((60 - rnd_num) / 2));
        }
        // On multiples of 120 the shot uses (120+rnd)/2, which is 60 to 64 degrees.
        if (GM.instance.count > 180 && GM.instance.count % 120 == 0)
        {
            rnd_num = UnityEngine.Random.Range(0, 10);
            var obj = e11_bl_pool.Get();
            obj.transform.position = this.gameObject.transform.position;
            obj.transform.eulerAngles = new Vector3(0.0f, 0.0f, ((120 + rnd_num) / 2));
        }
        // Every multiple of 60 also fires a 12-bullet half ring in 15-degree steps. Its rotation
        // is set directly without touching the shared angle.
        if (GM.instance.count > 180 && GM.instance.count % 60 == 0)
        {
            rnd_num = UnityEngine.Random.Range(0, 180);
            for (int i = 0; i < 12; i++)
            {
                var obj = e1_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + ((180 * i) / 12)));
            }
        }
    }

    //슈팅 패턴 12
    void enemy_bullet12()
    {
        // Five bullets every 2 ticks.
        if (GM.instance.count >= 180 && GM.instance.count % 2 == 0)
        {
            size = 8;
            for (int i = 0; i < 5; i++)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, ((180 * i) / 5));
                var obj = e1_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                // Base angles 0, 36, 72, 108 and 144 all get the same swing,
                // size·sin(π/600·count+π) radians converted to degrees. That swing repeats every
                // 1200 ticks with an amplitude of about 458 degrees. At count 300 the sine is −1,
                // giving about −458.4.
                obj.transform.eulerAngles = new Vector3(0.0f, 0.0f, (size * Mathf.Sin(Mathf.PI / 600 * GM.instance.count + Mathf.PI)) * 180 / Mathf.PI + ((180 * i) / 5));
            }
        }
    }
    //슈팅 패턴 13
    void enemy_bullet13()
    {
        // Fan interval: 45 ticks at HP≥1000, 30 below.
        if (GM.instance.enemyHP >= 1000)
        {
            pattern_hp[0] = 45;
        }
        else
        {
            pattern_hp[0] = 30;
        }
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
        {

            // Jitter from −5 to 4, and the vector from the character to the enemy.
            rnd_num = UnityEngine.Random.Range(-5, 5);
            vangle.x = transform.position.x - GM.instance.char_position.x;
            vangle.y = transform.position.y - GM.instance.char_position.y;
            for (int i = 0; i < 5; i++)
            {
                // The offsets 65, 77, 89, 101 and 113 are added to the aim term. With the enemy
                // straight above the character that term is 45, so rnd_num 0 gives 110 to 158.
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + 65 + ((60 * i) / 5) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
                var obj = e13_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
            }
        }
        // Below 2000 HP, every 5 ticks adds 12 bullets at 125 to 235 in 10-degree steps plus the
        // aim term.
        if (GM.instance.count >= 180 && GM.instance.count % 5 == 0)
        {
            if (GM.instance.enemyHP < 2000)
            {
                for (int i = 0; i < 12; i++)
                {
                    vangle.x = transform.position.x - GM.instance.char_position.x;
                    vangle.y = transform.position.y - GM.instance.char_position.y;
                    GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (125 + ((120 * i) / 12) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
                    var obj = e1_bl_pool.Get();
                    obj.transform.position = this.gameObject.transform.position;
                    obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
                }
            }
        }
    }

    //슈팅 패턴 14
    void enemy_bullet14()
    {
        // Slot 0 is the fan interval and slot 1 the aimed-shot interval, both tightening below
        // 1000 HP.
        if (GM.instance.enemyHP >= 1000)
        {
            pattern_hp[0] = 60;
            pattern_hp[1] = 30;
        }
        else
        {
            pattern_hp[0] = 45;
            pattern_hp[1] = 20;
        }
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
        {
            // The fan is further gated on HP below 2000, so from 2000 up only the aimed shot
            // fires.
            if (GM.instance.enemyHP < 2000)
            {
                rnd_num = UnityEngine.Random.Range(-5, 5);
                for (int i = 0; i < 5; i++)
                {
                    vangle.x = transform.position.x - GM.instance.char_position.x;
                    vangle.y = transform.position.y - GM.instance.char_position.y;
                    GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + 65 + ((60 * i) / 5) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
                    var obj = e13_bl_pool.Get();
                    obj.transform.position = this.gameObject.transform.position;
                    obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
                }
            }
        }
        // Reversed vector toward the character for the single aimed shot, assigned on every call.
        vangle.x = -transform.position.x + GM.instance.char_position.x;
        vangle.y = -transform.position.y + GM.instance.char_position.y;
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[1] == 0)
        {
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI);
            var obj = e6_bl_pool.Get();
            obj.transform.position = this.gameObject.transform.position;
            obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
        }
    }

    //슈팅 패턴 15
    void enemy_bullet15()
    {
        // Slot 0 is the fan interval, split at 2000 HP, and slot 1 is the laser interval, split at
        // 4000 HP.
        if (GM.instance.enemyHP >= 2000)
        {
            pattern_hp[0] = 60;
        }
        else
        {
            pattern_hp[0] = 45;
        }
        if (GM.instance.enemyHP >= 4000)
        {
            pattern_hp[1] = 480;
        }
        else
        {
            pattern_hp[1] = 300;
        }
        // Same 12-bullet spread as pattern 13, but every 10 ticks and at any HP.
        if (GM.instance.count >= 180 && GM.instance.count % 10 == 0)
        {
            for (int i = 0; i < 12; i++)
            {
                vangle.x = transform.position.x - GM.instance.char_position.x;
                vangle.y = transform.position.y - GM.instance.char_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (125 + ((120 * i) / 12) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
                var obj = e1_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
            }
        }
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
        {

            rnd_num = UnityEngine.Random.Range(-5, 5);
            vangle.x = transform.position.x - GM.instance.char_position.x;
            vangle.y = transform.position.y - GM.instance.char_position.y;
            for (int i = 0; i < 5; i++)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + 65 + ((60 * i) / 5) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
                var obj = e13_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
            }
        }
        // Laser spread. HP of 6000 or more always falls in the 480-tick interval.
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[1] == 0)
        {

            rnd_num = UnityEngine.Random.Range(-10, 10);
            // With jitter from −10 to 9, high HP gives 4 lasers at roll+45, +15, −15 and −45.
            // Below 6000 HP the next branch gives 5 at roll+50, +25, 0, −25 and −50.
            if (GM.instance.enemyHP >= 6000)
            {
                for (int i = 0; i < 4; i++)
                {
                    GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + 45 - (30 * i)));
                    Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
                }
            }
            else
            {
                for (int i = 0; i < 5; i++)
                {
                    GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + 50 - (25 * i)));
                    Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
                }
            }
        }
    }
    //슈팅 패턴 16
    void enemy_bullet16()
    {
        // Interval of 20, 15 or 10 ticks by HP.
        if (GM.instance.enemyHP >= 2400)
        {
            pattern_hp[0] = 20;
        }
        else if (GM.instance.enemyHP >= 1200)
        {
            pattern_hp[0] = 15;
        }
        else
        {
            pattern_hp[0] = 10;
        }
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
        {
            // A roll from −27 to 26 minus 10 gives a heading of −37 to 16.
            rnd_num = UnityEngine.Random.Range(-27, 27);
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num - 10));
            var obj = e16_1_bl_pool.Get();
            obj.transform.position = this.gameObject.transform.position;
            obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
        }
        // The second stream fires half a period later, using integer halves: 20 gives 10, 15 gives
        // 7 and 10 gives 5. This way the two pools alternate.
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == pattern_hp[0] / 2)
        {
            rnd_num = UnityEngine.Random.Range(-27, 27);
            // Heading from 73 to 126.
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + 100));
            var obj = e16_2_bl_pool.Get();
            obj.transform.position = this.gameObject.transform.position;
            obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
        }
        // Every 5 ticks, 12 bullets in 10-degree steps starting from −20 to −1, so the spread
        // reaches about 109 at the far end.
        if (GM.instance.count >= 180 && GM.instance.count % 5 == 0)
        {
            rnd_num = UnityEngine.Random.Range(-10, 10);
            for (int i = 0; i < 12; i++)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num - 10 + ((120 * i) / 12)));
                var obj = e1_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
            }
        }
    }
    //슈팅 패턴 17
    void enemy_bullet17()
    {
        // Interval of 30, 20, 15, 12 or 6 ticks as HP falls.
        if (GM.instance.enemyHP >= 3200)
        {
            pattern_hp[0] = 30;
        }
        else if (GM.instance.enemyHP >= 2200)
        {
            pattern_hp[0] = 20;
        }
        else if (GM.instance.enemyHP >= 1000)
        {
            pattern_hp[0] = 15;
        }
        else if (GM.instance.enemyHP >= 400)
        {
            pattern_hp[0] = 12;
        }
        else
        {
            pattern_hp[0] = 6;
        }
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
        {
            // A single bullet per interval at a heading from 0 to 179.
            rnd_num = UnityEngine.Random.Range(0, 180);
            GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, rnd_num);
            var obj = e17_bl_pool.Get();
            obj.transform.position = this.gameObject.transform.position;
            obj.transform.eulerAngles = new Vector3(0.0f, 0.0f, rnd_num);
        }
    }
    //슈팅 패턴 18
    void enemy_bullet18()
    {
        // Fan interval: 60 at HP≥5000, 45 below.
        if (GM.instance.enemyHP >= 5000)
        {
            pattern_hp[0] = 60;
        }
        else
        {
            pattern_hp[0] = 45;
        }
        // The 12-bullet spread every 10 ticks and the fan follow the same rules as pattern 15.
        if (GM.instance.count >= 180 && GM.instance.count % 10 == 0)
        {
            for (int i = 0; i < 12; i++)
            {
                vangle.x = transform.position.x - GM.instance.char_position.x;
                vangle.y = transform.position.y - GM.instance.char_position.y;
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (125 + ((120 * i) / 12) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
                var obj = e1_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
            }
        }
        if (GM.instance.count >= 180 && GM.instance.count % pattern_hp[0] == 0)
        {

            rnd_num = UnityEngine.Random.Range(-5, 5);
            vangle.x = transform.position.x - GM.instance.char_position.x;
            vangle.y = transform.position.y - GM.instance.char_position.y;
            for (int i = 0; i < 5; i++)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, (rnd_num + 65 + ((60 * i) / 5) + Mathf.Atan2(vangle.y, vangle.x) * 90 / Mathf.PI));
                var obj = e13_bl_pool.Get();
                obj.transform.position = this.gameObject.transform.position;
                obj.transform.eulerAngles = GM.instance.e_bl_angle.eulerAngles;
            }
        }
        // Above 7500 HP the else-if chain fires at most one laser per tick. count 240 gives line_2
        // at −90, count 480 gives line_1 at 90, and later counts with remainder 0 or 240 against
        // 480 give lz_enemy_1 at 90 or lz_enemy_2 at −90.
        if (GM.instance.enemyHP > 7500)
        {
            // Exact comparisons: these two openers fire only if count passes 240 and 480 while HP
            // is above 7500.
            if (GM.instance.count == 240)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, -90);
                Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
            }
            else if (GM.instance.count == 480)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 90);
                Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
            }
            else if (GM.instance.count > 480 && GM.instance.count % 480 == 0)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 90);
                Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
            }
            else if (GM.instance.count > 480 && GM.instance.count % 480 == 240)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, -90);
                Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
        // From 7500 down to 5001, while pt_flag is 0 or 1, the next tick with remainder 0 or 240
        // against 480 fires a line object and advances the flag. Example: flag 0 at count 1440
        // gives line_1 and flag 1, count 1680 gives line_2 and flag 2, and count 1920 gives
        // lz_enemy_1.
        if (GM.instance.enemyHP <= 7500 && GM.instance.enemyHP > 5000)
        {
            if (((pt_flag == 0) || (pt_flag == 1)) && GM.instance.count % 480 == 0)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 90);
                Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
                pt_flag = pt_flag + 1;
            }
            else if (((pt_flag == 0) || (pt_flag == 1)) && GM.instance.count % 480 == 240)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, -90);
                Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
                pt_flag = pt_flag + 1;
            }
            else if (GM.instance.count > 480 && GM.instance.count % 480 == 0)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 90);
                Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
            }
            else if (GM.instance.count > 480 && GM.instance.count % 480 == 240)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, -90);
                Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
        // From 5000 down to 2501, the same two-shot opening runs while pt_flag is 2 or 3, firing
        // pairs instead. Remainder 0 gives rotations 0 and 90, and remainder 240 gives 0 and −90.
        if (GM.instance.enemyHP <= 5000 && GM.instance.enemyHP > 2500)
        {
            if (((pt_flag == 2) || (pt_flag == 3)) && GM.instance.count % 480 == 0)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 0);
                Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 90);
                Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
                pt_flag = pt_flag + 1;
            }
            else if (((pt_flag == 2) || (pt_flag == 3)) && GM.instance.count % 480 == 240)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 0);
                Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, -90);
                Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
                pt_flag = pt_flag + 1;
            }
            else if (GM.instance.count > 480 && GM.instance.count % 480 == 0)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 0);
                Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 90);
                Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
            }
            else if (GM.instance.count > 480 && GM.instance.count % 480 == 240)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 0);
                Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, -90);
                Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
            }
        }
        // At 2500 or below, pt_flag 4 or 5 plays the paired line openers, then lz pairs follow.
        // Each firing branch returns, so only one pair goes out per tick.
        if (GM.instance.enemyHP <= 2500)
        {
            if ((pt_flag == 4) || (pt_flag == 5))
            {
                if (GM.instance.count % 480 == 0)
                {
                    GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 0);
                    Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
                    GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 90);
                    Instantiate(lz_enemy_line_1, rb2d_e.position, GM.instance.e_bl_angle);
                    pt_flag = pt_flag + 1;
                    return;
                }
            }
            if ((pt_flag == 4) || (pt_flag == 5))
            {
                if (GM.instance.count % 480 == 240)
                {
                    GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 0);
                    Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
                    GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, -90);
                    Instantiate(lz_enemy_line_2, rb2d_e.position, GM.instance.e_bl_angle);
                    pt_flag = pt_flag + 1;
                    return;
                }
            }
            // Once the flag has passed 5, the full and half phases of each 480-tick cycle
            // alternate between lz_enemy_1 pairs and lz_enemy_2 pairs.
            if (GM.instance.count > 480 && GM.instance.count % 480 == 0)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 0);
                Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 90);
                Instantiate(lz_enemy_1, rb2d_e.position, GM.instance.e_bl_angle);
                return;
            }
            else if (GM.instance.count > 480 && GM.instance.count % 480 == 240)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, 0);
                Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0.0f, 0.0f, -90);
                Instantiate(lz_enemy_2, rb2d_e.position, GM.instance.e_bl_angle);
                return;
            }
        }

    }
}
