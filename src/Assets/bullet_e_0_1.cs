/*
 * Pooled bullet that flies straight at 1.2 times the base speed. When it leaves an inner box (x
 * 190–600, y 95–655), or GM signals a clear, it bursts into five bullet_b4_4 sub-bullets taken
 * from its own pool and returns itself to e17_bl_pool.
 */
using UnityEngine;
using UnityEngine.Pool;


public class bullet_e_0_1: MonoBehaviour
{
    float speed;
    Vector2 move_delta;
    public GameObject sub_bullet;
    int rnd_num;
    public ObjectPool<GameObject> e17_bl_pool;
    ObjectPool<GameObject> e17_sub_bl_pool;
    int graze_flag;
    void Start()
    {
        speed = GM.instance.e_bl_base_spd * 1.2f;
        graze_flag = 1;
        sub_bullet = GameObject.Find("b4_4");
        // The sub-pool is created once per component and clones the "b4_4" object. Each clone is
        // handed this pool as its e3_bl_pool, so sub-bullets release back here.
        e17_sub_bl_pool = new ObjectPool<GameObject>(
        createFunc: () =>
        {
            GameObject e17_tmp = Instantiate(sub_bullet, GM.instance.char_position, GM.instance.e_bl_angle);
            var e17_mvScript = e17_tmp.AddComponent<bullet_b4_4>();
            e17_mvScript.e3_bl_pool = e17_sub_bl_pool;
            return e17_tmp;
        },
        actionOnGet: (target) => target.SetActive(true),
        actionOnRelease: (target) => target.SetActive(false),
        actionOnDestroy: (target) => Destroy(target),
        collectionCheck: true,
        defaultCapacity: 2000,
        maxSize: 2000
       );
}

    void Update()
    {
        move_delta = new Vector2(speed * Mathf.Cos(transform.rotation.eulerAngles.z * Mathf.PI / 180),
                                              speed * Mathf.Sin(transform.rotation.eulerAngles.z * Mathf.PI / 180));
        transform.Translate(move_delta);

        graze_add();
        // The burst shares its condition with the clear checks, so sub-bullets are also spawned
        // during a clear. Those sub-bullets then meet their own clear check and release on their
        // first update.
        if (transform.position.x > 600 || transform.position.x < 190 || transform.position.y > 655 || transform.position.y < 95 || GM.instance.count < 180 || GM.instance.char_muteki_cnt > 0 || GM.instance.result_flag != 0)
        {
            rnd_num = Random.Range(0, 180);
            // The five angles are rnd_num + 0, 36, 72, 108 and 144, a half-circle fan starting at
            // a random angle from 0 to 179.
            for (int i = 0; i < 5; i++)
            {
                // GM's e_bl_angle is set first because the pool's createFunc uses it as the
                // rotation for newly instantiated clones.
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0,0,rnd_num + 180 * i / 5);
                GameObject sub_bl = e17_sub_bl_pool.Get();
                sub_bl.transform.position = gameObject.transform.position;
                sub_bl.transform.eulerAngles = new Vector3(0, 0, rnd_num + 180 * i / 5);
            }
            graze_flag = 1;
            e17_bl_pool.Release(this.gameObject);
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
