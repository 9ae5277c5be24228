/*
 * Shows a two-page help screen: either arrow key flips between the pages, page 2 appears by
 * activating its object, and X returns to the menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//ゲーム説明画面

public class Information : MonoBehaviour
{

    int info_page;

    public GameObject page2;

    public Text page_num;

    // Start is called before the first frame update
    void Start()
    {
        info_page = 0;
    }

    // Update is called once per frame
    void Update()
    {

        // With only two pages, both arrow keys simply toggle between 0 and 1, wrapping in either
        // direction.
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            if (info_page == 0)
            {
                info_page = 1;
            }
            else
            {
                info_page = 0;
            }
        }

        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            if (info_page == 1)
            {
                info_page = 0;
            }
            else
            {
                info_page = 1;
            }
        }

        if (info_page == 1)
        {
            page2.SetActive(true);
        }
        else
        {
            page2.SetActive(false);
        }

        // info_page is zero-based, so it is shown as 1 or 2.
        page_num.text = "← PAGE " + (info_page + 1) + " / 2 →";

        //メニュー画面に返る入力
        if (Input.GetKeyDown(KeyCode.X))
        {
            SceneManager.LoadScene("MENU");
        }

    }
}
