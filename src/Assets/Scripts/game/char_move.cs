/*
 * Turns arrow-key input into a Rigidbody2D velocity for the player and writes the resulting
 * position to GM.instance.char_position, which the bullets use for their graze checks.
 */
using UnityEngine;

//プレイヤーの移動処理

public class char_move : MonoBehaviour
{

    Rigidbody2D rb2d;

    public float speed = 238;

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

        //移動入力
        float x = 0;
        float y = 0;

        // Holding both opposite keys leaves that axis at 0.
        if (Input.GetKey(KeyCode.RightArrow) && !Input.GetKey(KeyCode.LeftArrow))
        {
            x = speed;
        }

        if (Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow))
        {
            x = -speed;
        }

        if (Input.GetKey(KeyCode.UpArrow) && !Input.GetKey(KeyCode.DownArrow))
        {
            y = speed;
        }

        if (Input.GetKey(KeyCode.DownArrow) && !Input.GetKey(KeyCode.UpArrow))
        {
            y = -speed;
        }

        //低速移動
        if (Input.GetKey(KeyCode.LeftShift))
        {
            // Slow movement: 238 / 1.7 = 140 units per second.
            x /= 1.7f;
            y /= 1.7f;
        }

        //斜め移動の時に少し遅くする
        if ((Input.GetKey(KeyCode.RightArrow) && Input.GetKey(KeyCode.UpArrow))
            || (Input.GetKey(KeyCode.LeftArrow) && Input.GetKey(KeyCode.UpArrow))
            || (Input.GetKey(KeyCode.RightArrow) && Input.GetKey(KeyCode.DownArrow))
            || (Input.GetKey(KeyCode.LeftArrow) && Input.GetKey(KeyCode.DownArrow)))
        {
            // Dividing by √2 keeps diagonal speed equal to straight speed: 238 becomes about 168.3
            // on each axis, and √(2 × 168.3²) ≈ 238.
            x /= 1.41421356f;
            y /= 1.41421356f;
        }

        if (GM.instance.char_sleep > 0)
        {
            // While char_sleep runs, the player is pinned to (395, 150) every frame.
            transform.position = new Vector2(395, 150);
        }

        //ゲームが終わっていたら移動できなくする
        if (GM.instance.result_flag == 2)
        {
            x = 0;
            y = 0;
            transform.position = new Vector2(395, 150);
        }

        //移動入力に合わせて移動する
        rb2d.velocity = new Vector2(x, y);

        GM.instance.char_position = new Vector2(transform.position.x, transform.position.y);

    }
}
