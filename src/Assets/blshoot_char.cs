/*
 * Fires the player's shots from a pool of bullet objects and triggers bombs, reading and updating
 * shared state in GM.instance. Start builds the pool. Each Update, while result_flag is 0 and Z is
 * held, it fires a five-bullet fan on every other frame: a wide fan without LeftShift and a narrow
 * one with it.
 */
using UnityEngine;
using UnityEngine.Pool;

public class blshoot_char : MonoBehaviour
{
    public GameObject ch_bullet;
    public ObjectPool<GameObject> ch_bl_pool;
    private int count;
    void Start()
    {
        // Collection checking is on, and the default capacity and maximum size are both 500.
        ch_bl_pool = new ObjectPool<GameObject>(create_ch_bl, take_ch_bl, return_ch_bl, destroy_ch_bl, true, 500, 500);
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (GM.instance.result_flag == 0)  //UŒ‚’†‚¾‚Á‚½‚çUŒ‚‚Å‚«‚é
        {
            if (Input.GetKey(KeyCode.Z) && !Input.GetKey(KeyCode.LeftShift) && count % 2 == 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    GameObject bullet = ch_bl_pool.Get();
                    bullet.transform.position = transform.position;
                    // Angles are 76, 83, 90, 97 and 104 degrees, a 28-degree spread centred on 90.
                    bullet.transform.eulerAngles = new Vector3(0, 0, 76 + i * 7);
                }
            }

            if (Input.GetKey(KeyCode.Z) && Input.GetKey(KeyCode.LeftShift) && count % 2 == 0)
            {
                for (int i = 0; i < 5; i++)
                {
                    GameObject bullet = ch_bl_pool.Get();
                    bullet.transform.position = transform.position;
                    // With Shift the angles are 82 to 98 in steps of 4, for a tighter fan.
                    bullet.transform.eulerAngles = new Vector3(0, 0, 82 + i * 4);
                }
            }
        }
        // Because this raises char_muteki_cnt above zero, holding X spends no further bomb until
        // that counter returns to zero.
        if (GM.instance.char_bomb >= 1 && Input.GetKey(KeyCode.X) && GM.instance.char_muteki_cnt == 0)
        {
            GM.instance.char_muteki_cnt++;
            GM.instance.char_bomb_cnt++;
            GM.instance.char_bomb--;
        }

       
        count++;
    }

    private GameObject create_ch_bl()
    {
        GameObject ch_bl = Instantiate(ch_bullet, GM.instance.char_position, Quaternion.identity);
        // Each new bullet gets a bullet_char component holding a reference to this pool.
        ch_bl.AddComponent<bullet_char>().ch_bl_pool = ch_bl_pool;
        return ch_bl;
    }

    private void take_ch_bl(GameObject ch_bl_pooled)
    {
        ch_bl_pooled.gameObject.SetActive(true);
    }

    private void return_ch_bl(GameObject ch_bl_pooled)
    {
        ch_bl_pooled.gameObject.SetActive(false);
    }

    private void destroy_ch_bl(GameObject ch_bl_pooled)
    {
        Destroy(ch_bl_pooled.gameObject);
    }
}
