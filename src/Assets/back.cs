using JetBrains.Annotations;
using UnityEngine.UI;
using UnityEngine;

public class back : MonoBehaviour
{
    Vector2 move;
    Vector2 ini_posit;
    public GameObject back_next;
    // Start is called before the first frame update
    void Start()
    {
        move = new Vector2(0.0f, -1.0f);
        ini_posit = new Vector2(400.0f, 1330.0f);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(move);
        if(transform.position.y <= -350.0f)
        {
            transform.position = ini_posit;
        }
    }
}
