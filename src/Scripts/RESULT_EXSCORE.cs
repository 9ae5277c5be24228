/*
 * Shows the extra score, char_num times 4 plus char_bomb, once stage has reached 101, and a dash
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class RESULT_EXSCORE : MonoBehaviour {
    Text exscore;

	void Start ()
    {
        exscore = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(GM.instance.stage >= 101)
        {
            // For example, char_num 1 and char_bomb 3 give 7.
            exscore.text = (GM.instance.char_num * 4 + GM.instance.char_bomb).ToString();
        }
        else
        {
            exscore.text = "-";
        }
	}
}
