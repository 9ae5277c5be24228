/*
 * Shows a standby countdown while GM.instance.count is between 1 and 180, and clears the text
 * otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class NEXTSTAGE_timer : MonoBehaviour {
　　 Text nexttime;

    void Start () {
        nexttime = GetComponent<Text>();
        nexttime.text = null;
    }

    void Update () {
        if(GM.instance.count >= 1 && GM.instance.count <= 180)
        {
            // Remaining counts in blocks of 60, rounded up: count 1 gives 179/60+1 = 3, and count
            // 121 gives 59/60+1 = 1.
            nexttime.text = "STANDBY...   " + (((180 - GM.instance.count) / 60) + 1);
        }
        else
        {
            nexttime.text = null;
        }
	}
}
