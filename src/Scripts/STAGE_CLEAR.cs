/*
 * Shows a stage-cleared message while GM.count is 1 to 180 on stages 11, 21 and so on up to 91; on
 * stage 21 it names 20, and at all other times the text is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class STAGE_CLEAR : MonoBehaviour {
    Text text_stageCL;

    // Use this for initialization
    void Start ()
    {
        text_stageCL = GetComponent<Text>();
        text_stageCL.text = null;

    }

    // Update is called once per frame
    void Update () {
        if (GM.instance.count >= 1 && GM.instance.count <= 180 && GM.instance.stage % 10 == 1 && GM.instance.stage != 1 && GM.instance.stage < 99)
        {
            text_stageCL.text = (GM.instance.stage -1) + "ステージ突破!!";
        }
        else
        {
            text_stageCL.text = null;
        }
    }
}
