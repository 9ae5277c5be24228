using UnityEngine;
using UnityEngine.SceneManagement;

public class CREDIT : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        //メニュー画面に返る入力
        if (Input.GetKeyDown(KeyCode.X))
        {
            // X returns to the menu; a scene named MENU must be in the build.
            SceneManager.LoadScene("MENU");
        }

    }
}
