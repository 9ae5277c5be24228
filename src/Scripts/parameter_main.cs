/*
 * Shows GM.instance.graze in the graze label, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class parameter_main : MonoBehaviour {
    public Text graze_tex;

	void Start () {
    }

	void Update () {
        graze_tex.text = "グレイズ：" + GM.instance.graze.ToString();
    }
}
