/*
 * Pooled carrier bullet that sits where it was placed and can be grazed once. After 60 frames it
 * bursts into a fan of bullet_b4_0 sub-bullets drawn from its own pool, then returns itself to
 * e10_bl_pool. The e10_bl_pool reference must be set from outside before the burst.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_b1_1_1 : MonoBehaviour
{
    public GameObject sub_bullet;
    int rnd_num;
    public ObjectPool<GameObject> e10_bl_pool;
    ObjectPool<GameObject> e10_sub_bl_pool;
    int cnt;
    int graze_flag;
    void Start()
    {
        graze_flag = 1;
        sub_bullet = GameObject.Find("b4_0");
        // The pool is built once per component, because Start runs only once even when the object
        // is reused. Each new clone gets a reference to this pool so it can release itself back
        // into it.
        e10_sub_bl_pool = new ObjectPool<GameObject>(
        createFunc: () =>
        {
            // The clone takes GM's e_bl_angle as its starting rotation, which is why Update sets
            // that angle before each Get.
            GameObject e10_tmp = Instantiate(sub_bullet, GM.instance.char_position, GM.instance.e_bl_angle);
            var e10_mvScript = e10_tmp.AddComponent<bullet_b4_0>();
            e10_mvScript.e10_sub_bl_pool = e10_sub_bl_pool;
            return e10_tmp;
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
        cnt++;

        graze_add();

        if (cnt >= 60)
        {
            rnd_num = Random.Range(0, 180);
            // The bullet count is 2 + floor(stage/40). At stage 85 that is 2 + 80/40 = 4 bullets,
            // at angles rnd_num + 0, 45, 90 and 135, so the fan always spans less than 180 degrees
            // from a random start between 0 and 179.
            for(int i = 0; i < 2 + (GM.instance.stage - GM.instance.stage % 40) / 40; i++)
            {
                GM.instance.e_bl_angle.eulerAngles = new Vector3(0, 0, rnd_num + 180 * i / (2 + (GM.instance.stage - GM.instance.stage % 40) / 40));
                GameObject sub_bl = e10_sub_bl_pool.Get();
                sub_bl.transform.position = gameObject.transform.position;
                // The angle is set again here because a reused pooled object keeps its old
                // rotation.
                sub_bl.transform.eulerAngles = new Vector3(0, 0, rnd_num + 180 * i / (2 + (GM.instance.stage - GM.instance.stage % 40) / 40));
            }
            // cnt and graze_flag are reset before release so the next reuse starts a fresh
            // 60-frame timer and can be grazed again.
            cnt = 0;
            graze_flag = 1;
            e10_bl_pool.Release(this.gameObject);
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
