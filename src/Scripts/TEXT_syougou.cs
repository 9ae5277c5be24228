/*
 * Picks a rank-title string from GM.instance.stage each frame through a chain of independent range
 * tests. Once stage is 101 or more, the extra score decides between the two highest titles. That
 * score is computed once in Start, so later changes to char_num or char_bomb do not affect it.
 */
using UnityEngine;
using UnityEngine.UI;

public class TEXT_syougou : MonoBehaviour {
    Text syougou;
    int exscore;

    // Use this for initialization
    void Start () {
        syougou = GetComponent<Text>();
        // Same formula as RESULT_EXSCORE, for example char_num 1 and char_bomb 3 give 7, the only
        // value that selects the last title.
        exscore = GM.instance.char_num * 4 + GM.instance.char_bomb;
    }

    // Update is called once per frame
    void Update () {
        // Ranges step by ten (up to 11, 12 to 21, up to 92 to 99), then exactly 100. A stage of
        // 101 or more with exscore above 7 matches no branch and keeps the text from an earlier
        // frame.
        if (GM.instance.stage <= 11)
        {
            syougou.text = "千里の道も一歩より...頑張れ!";
        }
        if (GM.instance.stage > 11 && GM.instance.stage <= 21)
        {
            syougou.text = "駆け出しシューター";
        }
        if (GM.instance.stage > 21 && GM.instance.stage <= 31)
        {
            syougou.text = "伸びしろの塊";
        }
        if (GM.instance.stage > 31 && GM.instance.stage <= 41)
        {
            syougou.text = "まずまずの腕前";
        }
        if (GM.instance.stage > 41 && GM.instance.stage <= 51)
        {
            syougou.text = "中級シューター";
        }
        if (GM.instance.stage > 51 && GM.instance.stage <= 61)
        {
            syougou.text = "なかなかの腕前";
        }
        if (GM.instance.stage > 61 && GM.instance.stage <= 71)
        {
            syougou.text = "上級シューター";
        }
        if (GM.instance.stage > 71 && GM.instance.stage <= 81)
        {
            syougou.text = "弾幕STGうま";
        }
        if (GM.instance.stage > 81 && GM.instance.stage <= 91)
        {
            syougou.text = "君弾幕STG上手いねぇ!";
        }
        if (GM.instance.stage > 91 && GM.instance.stage <= 99)
        {
            syougou.text = "限界への挑戦";
        }
        if (GM.instance.stage == 100)
        {
            syougou.text = "実質完全制覇でしょ(笑)";
        }
        if (GM.instance.stage >= 101 && exscore <= 6)
        {
            syougou.text = "祝完全制覇、祝人間卒業";
        }
        if (GM.instance.stage >= 101 && exscore == 7)
        {
            syougou.text = "神の領域";
        }
    }
}
