/*
 * Runs a four-entry vertical menu. The up and down arrows cycle an index from 0 to 3 with
 * wraparound and play a select sound. Each frame the index picks a fixed local y for the pointer
 * object. Z acts on the current index by loading the TITLE, INFORMATION or CREDIT scene, or by
 * quitting the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MENU : MonoBehaviour
{
    public GameObject pointer;
    /// <summary>
    /// Selected entry, kept in 0 to 3 because both arrow branches wrap at the ends.
    /// </summary>
    int num;
    Vector2 pointer_np;

    public AudioClip select;
    AudioSource select_s;

    void Start()
    {
        num = 0;
        // x is set once here, and Update only rewrites y for each selection.
        pointer_np.x = -240; pointer_np.y = 40;
        select_s = GetComponent<AudioSource>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            select_s.PlayOneShot(select);
            if (num == 3)
            {
                num = 0;
            }
            else
            {
                num++;
            }
        }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            select_s.PlayOneShot(select);
            if(num == 0)
            {
                num = 3;
            }
            else
            {
                num--;
            }
        }
        if(num == 1)
        {
            pointer_np.y = -50;
        }
        else if(num == 2)
        {
            pointer_np.y = -140;
        }
        else if(num == 3)
        {
            pointer_np.y = -280;
        }
        else
        {
            pointer_np.y = 40;
        }
        pointer.transform.localPosition = pointer_np;

        if (Input.GetKeyDown(KeyCode.Z))
        {
            if(num == 0)
            {
                SceneManager.LoadScene("TITLE");
            }
            if(num == 1)
            {
                SceneManager.LoadScene("INFORMATION");
            }
            if(num == 2)
            {
                SceneManager.LoadScene("CREDIT");
            }
            if(num == 3)
            {
                Application.Quit();
            }
        }
    }
}
