/*
 * Shows stage minus one as the score each frame, first clamping GM.instance.stage to 101 so the
 * shown value tops out at 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class RESULT_SCORE : MonoBehaviour {
    Text score;

	void Start ()
    {
        score = GetComponent<Text>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (GM.instance.stage > 101)
        {
            GM.instance.stage = 101;
        }
        score.text = ((GM.instance.stage) - 1).ToString();
    }
}
