/*
 * Writes the level-stage label for GM.instance.bl_pattern in Start and again every frame, so a
 * change to bl_pattern shows up at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class STAGE_ap : MonoBehaviour {
    public Text stage_tex;

    void Start () {
        stage_tex.text = ((GM.instance.bl_pattern - (GM.instance.bl_pattern - 1) % 6) / 6 + 1) + "-" + ((GM.instance.bl_pattern - 1) % 6 +1);
	}

	void Update () {
        stage_tex.text = ((GM.instance.bl_pattern - (GM.instance.bl_pattern - 1) % 6) / 6 + 1) + "-" + ((GM.instance.bl_pattern - 1) % 6 + 1);
    }
}
