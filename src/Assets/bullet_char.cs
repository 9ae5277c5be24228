/*
 * Each frame, moves a pooled player shot at 15 units per frame by a velocity built from its z
 * rotation. It releases the shot to ch_bl_pool once it leaves the play area.
 */
using UnityEngine;
using UnityEngine.Pool;

public class bullet_char : MonoBehaviour
{
    public float blchar_speed;
    public ObjectPool<GameObject> ch_bl_pool;
    Vector2 chbl_move_delta;
    public int ch_bl_order;
    int count;
    void Start()
    {
        blchar_speed = 15f;

        // Each 8 degrees of rotation shifts the angle by 1 degree. For example, z of 180 gives
        // 12.5 degrees and z of 260 gives 22.5 degrees.
        chbl_move_delta = new Vector2(blchar_speed * Mathf.Cos((12.5f + (transform.rotation.eulerAngles.z - 180) / 8) * Mathf.PI / 180),
                                              blchar_speed * Mathf.Sin((12.5f + (transform.rotation.eulerAngles.z - 180) / 8) * Mathf.PI / 180));
    }

    void Update()
    {
        // Recomputed every frame, so a rotation set after Start, such as on reuse, still takes
        // effect.
        chbl_move_delta = new Vector2(blchar_speed * Mathf.Cos((12.5f + (transform.rotation.eulerAngles.z - 180) / 8) * Mathf.PI / 180),
                                              blchar_speed * Mathf.Sin((12.5f + (transform.rotation.eulerAngles.z - 180) / 8) * Mathf.PI / 180));
        transform.Translate(chbl_move_delta);
        if (transform.position.x > 620 || transform.position.x < -50 || transform.position.y > 700 || transform.position.y < -50)
        {
            ch_bl_pool.Release(this.gameObject);
        }
        count++;
    }
}
