/*
 * Shows a star after the player label only while GM.instance.char_num is exactly 1, refreshed
 * every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class player_NUM : MonoBehaviour
{
    Text player_num;
    void Start ()
    {
        player_num = GetComponent<Text>();
    }

    void Update () {
        if (GM.instance.char_num == 1)
        {
            player_num.text = "PLAYER   ★";
        }
        else
        {
            player_num.text = "PLAYER   ";
        }
	}
}
