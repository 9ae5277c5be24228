using UnityEngine;
using UnityEngine.SceneManagement;

public class RANKING : MonoBehaviour
{
    bool WselectBlock = true;

    // Use this for initialization
    void Start () {

        WselectBlock = true;
    }

    // Update is called once per frame
    void Update () {

        WselectBlock = true;
        if (Input.GetKey(KeyCode.LeftShift) && WselectBlock == true)
        {
            SceneManager.LoadScene("TITLE");
           WselectBlock = false;
        }
    }
}
