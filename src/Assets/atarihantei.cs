/*
 * Handles the player being hit by an enemy bullet, using shared state in GM.instance: two bombs
 * are spent first, then a life that refills three bombs, and once neither remains result_flag is
 * set to 2.
 */
using UnityEngine;


public class atarihantei : MonoBehaviour
{
    private string e_bl_tag = "enemy_bullet";
    public AudioClip damaged;

    private AudioSource damaged_s;

    private Rigidbody2D rb2D;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (GM.instance.char_muteki_cnt == 0 && collision.tag == e_bl_tag) //¶•¨‚É”»’è‚ ‚è && —×‚É“–‚½‚é‚à‚Ì‚ª“G’e
        {
            // Example: with 3 bombs a hit leaves 1; with 1 bomb the hit falls through to the life
            // branch.
            if (GM.instance.char_bomb >= 2)
            {
                GM.instance.char_bomb -= 2;
                GM.instance.char_muteki_cnt++;
                GM.instance.char_bomb_cnt++;
            }
            else if (GM.instance.char_num >= 1)
            {
                GM.instance.char_num -= 1;
                GM.instance.char_bomb += 3;
                GM.instance.char_muteki_cnt++;
                GM.instance.char_sleep++;
            }
            else
            {
                // The sound plays only on the hit that moves result_flag away from 0, so later
                // hits stay silent.
                if(GM.instance.result_flag == 0)
                {
                    damaged_s.PlayOneShot(damaged);
                }
                GM.instance.result_flag = 2;
            }
        }
    }

    void OnTriggerStay2D(Collider2D collision)
    {
    }
    // Start is called before the first frame update
    void Start()
    {
        rb2D = GetComponent<Rigidbody2D>();
        damaged_s = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
