using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Stage select screen. Start loads per-stage high scores from PlayerPrefs, precomputes per-level
/// and overall totals, and sets GM.instance.bl_pattern to 1. Update moves bl_pattern with the arrow
/// keys through a grid of five levels by six stages, wrapping within each axis. It then redraws the
/// stage labels, level heading, high-score lines, pointer position and the description for that
/// pattern. Z loads MAIN and X loads MENU, both leaving the selection in GM.instance.
/// </summary>
public class Title : MonoBehaviour {
    public Text STAGE_X_1;
    public Text STAGE_X_2;
    public Text STAGE_X_3;
    public Text STAGE_X_4;
    public Text STAGE_X_5;
    public Text STAGE_X_6;

    public Text LEVEL;
    public Text Comment;
    public Text Hiscore_tex;
    public Text Hiscore_LvTotal_tex;
    public Text Hiscore_AllTotal_tex;

    public GameObject pointer;

    public AudioClip select;
    AudioSource select_s;

    /// <summary>
    /// Per-stage high scores, indexed by bl_pattern minus one.
    /// </summary>
    int[] hiscore;
    /// <summary>
    /// Sum of each level's six stage high scores, indexed by level minus one.
    /// </summary>
    int[] hiscore_lv;
    int hiscore_all;
    /// <summary>
    /// Number of HISCORE keys read, which also sets how many level totals are built.
    /// </summary>
    int stage_num = 50;
    public Vector2 pointer_position;

    // Use this for initialization
    void Start () {

        hiscore = new int[stage_num + 1];

        for (int i = 0; i < stage_num; i++)
        {
            hiscore[i] = PlayerPrefs.GetInt("HISCORE" + i, 0);
        }

        // (50 - 50%6)/6 = 8 full groups of six, so the array gets 9 entries and the loop below
        // fills the first 8.
        hiscore_lv = new int[((stage_num - stage_num % 6) / 6) + 1];

        for (int i = 0; i < ((stage_num - stage_num % 6) / 6); i++)
        {
            // Level i sums stages 6i through 6i+5, so for i = 1 that is hiscore[6] to hiscore[11].
            hiscore_lv[i] = hiscore[(i * 6) + 0] + hiscore[(i * 6) + 1] + hiscore[(i * 6) + 2] + hiscore[(i * 6) + 3] + hiscore[(i * 6) + 4] + hiscore[(i * 6) + 5];
        }

        hiscore_all = 0;

        for (int i = 0; i < stage_num; i++)
        {
            hiscore_all += hiscore[i];
        }

        // The selection starts at STAGE 1-1 each time this scene starts.
        GM.instance.bl_pattern = 1;
        pointer_position.x = -390;
        pointer_position.y = 100;

        select_s = GetComponent<AudioSource>();
	}

	// Update is called once per frame
	void Update () {

        // Neither Z nor X changes bl_pattern, so the current selection stays in GM.instance for
        // the next scene.
        if (Input.GetKeyDown(KeyCode.Z))
        {
            SceneManager.LoadScene("MAIN");
        }
        if (Input.GetKeyDown(KeyCode.X))
        {
            SceneManager.LoadScene("MENU");
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            // Down stays within the level's six stages: a multiple of six wraps back five, so 12
            // becomes 7, and anything else steps up one.
            if(GM.instance.bl_pattern % 6 == 0) {
                GM.instance.bl_pattern -= 5;
            }
            else
            {
                GM.instance.bl_pattern++;
            }
            select_s.PlayOneShot(select);
        }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            // Up mirrors Down: a remainder of 1 jumps ahead five, so 7 becomes 12, and anything
            // else steps back one.
            if (GM.instance.bl_pattern % 6 == 1)
            {
                GM.instance.bl_pattern += 5;
            }
            else
            {
                GM.instance.bl_pattern--;
            }
            select_s.PlayOneShot(select);
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            // Right adds six to move one level, wrapping level 5 back to level 1: 26 becomes 2,
            // and 20 becomes 26.
            if (GM.instance.bl_pattern > 24)
            {
                GM.instance.bl_pattern -= 24;
            }
            else
            {
                GM.instance.bl_pattern += 6;
            }
            select_s.PlayOneShot(select);
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            // Left mirrors Right: 3 becomes 27, and 15 becomes 9.
            if (GM.instance.bl_pattern < 7)
            {
                GM.instance.bl_pattern += 24;
            }
            else
            {
                GM.instance.bl_pattern -= 6;
            }
            select_s.PlayOneShot(select);
        }

        // The level is (bl_pattern-1) rounded down to a multiple of six, divided by six, plus one:
        // bl_pattern 14 gives (13-1)/6+1 = 3.
        STAGE_X_1.text = "STAGE" + (((GM.instance.bl_pattern - 1) - (GM.instance.bl_pattern - 1) % 6) / 6 + 1) + "-" + "1";
        STAGE_X_2.text = "STAGE" + (((GM.instance.bl_pattern - 1) - (GM.instance.bl_pattern - 1) % 6) / 6 + 1) + "-" + "2";
        STAGE_X_3.text = "STAGE" + (((GM.instance.bl_pattern - 1) - (GM.instance.bl_pattern - 1) % 6) / 6 + 1) + "-" + "3";
        STAGE_X_4.text = "STAGE" + (((GM.instance.bl_pattern - 1) - (GM.instance.bl_pattern - 1) % 6) / 6 + 1) + "-" + "4";
        STAGE_X_5.text = "STAGE" + (((GM.instance.bl_pattern - 1) - (GM.instance.bl_pattern - 1) % 6) / 6 + 1) + "-" + "5";
        STAGE_X_6.text = "STAGE" + (((GM.instance.bl_pattern - 1) - (GM.instance.bl_pattern - 1) % 6) / 6 + 1) + "-" + "6";

        LEVEL.text = "← LEVEL " + ((((GM.instance.bl_pattern - 1) - (GM.instance.bl_pattern - 1) % 6) / 6 + 1)) + " →";

        // The arrow handling above keeps bl_pattern between 1 and 30, so index bl_pattern-1 stays
        // within the array.
        Hiscore_tex.text = "HISCORE : " + hiscore[GM.instance.bl_pattern - 1];
        // The level total uses the level index without the +1, so bl_pattern 14 reads
        // hiscore_lv[2].
        Hiscore_LvTotal_tex.text = "Lv." + (((GM.instance.bl_pattern - 1) - (GM.instance.bl_pattern - 1) % 6) / 6 + 1) + " TOTAL : " + (hiscore_lv[((GM.instance.bl_pattern - 1) - (GM.instance.bl_pattern - 1) % 6) / 6]);
        Hiscore_AllTotal_tex.text = "ALL TOTAL : " + (hiscore_all);


        // The pointer moves down 50 units per stage within the level: stage 4 (remainder 3) sits
        // at y = 100 - 150 = -50.
        pointer_position.y = 100 - (((GM.instance.bl_pattern - 1)) % 6) * 50;
        pointer.transform.localPosition = pointer_position;

        // Only the patterns listed below get their own description; any other value, such as 11,
        // 12, 18, 21 to 24 or 26 to 30, falls through to the final else.
        if (GM.instance.bl_pattern == 1)
        {
            Comment.text = "LEVEL1は弾幕STG初プレイ～初心者向けの難易度だ。このレベルでは弾幕の避け方の基礎についても説明するぞ。\n\nまずは簡単な弾幕で操作に慣れよう。できるだけ必要最低限の動きで避けるのがコツだぞ!\n後半は弾数が一気に多くなるが、自機方向に飛んでくる弾数は変わらないから見た目に騙されるな!";
        }
        else if (GM.instance.bl_pattern == 2)
        {
            Comment.text = "次はズレのない自機狙いの弾を避けよう。\nズレのない自機狙いは少しずつ左右どちらか一方に動けば避けられるぞ(通称チョン避け)。画面端に追い詰められそうになったら、一気に進行方向に移動してからすぐに反対方向に切り返して抜け道を作ろう。\n後半はランダム弾も追加される。チョン避けで避けられる自機狙いよりランダム弾に意識を集中するのがコツだ!";
        }
        else if (GM.instance.bl_pattern == 3)
        {
            Comment.text = "次はレーザーを避ける練習をしよう。\n\nレーザーは予告線が出た後に放たれるぞ。\n当たり判定が出現する前に線から離れよう。\nレーザーが存在すると移動可能な範囲がかなり制限される！\n小弾は低速移動を使って小回りで避けよう。\nレーザーにさえ気を付ければ難しい弾幕ではないが、敵がかなり硬く集中力が試されるぞ。";
        }
        else if (GM.instance.bl_pattern == 4)
        {
            Comment.text = "さてさてお次は曲がった軌道を描く弾幕だ。\n\n変わった軌道を描く弾幕も弾幕STGの醍醐味。軌道が読みづらく難易度高めだが、軌道を予想しながら避けよう。";
        }
        else if (GM.instance.bl_pattern == 5)
        {
            Comment.text = "次は画面端で炸裂する弾幕。\n\n大弾が画面端に達すると、炸裂して複数の小弾を放つぞ!小弾は加速するので要注意！\nこちらも難易度高めだが、運も絡むのであきらめず挑戦してみよう。";
        }
        else if (GM.instance.bl_pattern == 6)
        {
            Comment.text = "最後に動くレーザーを避ける練習をしよう。\n\n大きな動きが強制されるから、勢い余って小弾に当たらないように注意しよう。\nレーザーが自機付近に来るまでに小弾を避ける大まかなルートを見極めるのがコツだ!";
        }
        else if (GM.instance.bl_pattern == 7)
        {
            Comment.text = "LEVEL2は初心者～中級者向けの難易度だ。ここからは詳しい説明はナシだ。自分の力で避け方を見つけよう！\nここからは繰り返し挑戦して攻略を目指すゲーム性にしているから、難易度目安は書いたが全体的に難易度高めだぞ。\nまずはシンプルな弾幕で小手調べだ!";
        }
        else if (GM.instance.bl_pattern == 8)
        {
            Comment.text = "STAGE1-2の強化版弾幕。\nズレのない自機狙い弾の発射間隔がかなり短くなっている。うまく切り返せるかな?";
        }
        else if (GM.instance.bl_pattern == 9)
        {
            Comment.text = "一定間隔で進行方向がランダムに切り替わる弾幕。\n停止した弾は急にランダムな方向に動き出すから近寄らないように!\n\n(まあ、ほとんど運ゲーですが...)";
        }
        else if (GM.instance.bl_pattern == 10)
        {
            Comment.text = "上から降り注ぐ弾幕。\n角度が付いた弾幕に要注意!";
        }
        else if (GM.instance.bl_pattern == 13)
        {
            Comment.text = "LEVEL3は中級者～上級者向けの難易度だ。\n自機狙いの大弾と大弾から左右に発射される小弾。\n大弾から発射される小弾に注意!切り返しも難しいぞ!";
        }
        else if (GM.instance.bl_pattern == 14)
        {
            Comment.text = "加速する弾幕。\n最終的な弾速はかなり速いから、「弾」を見るよりも自機上を広く見て空白を見つけるのがいいかも?";
        }
        else if (GM.instance.bl_pattern == 15)
        {
            Comment.text = "ゆらゆらと動く大弾。\n流れに乗っているだけだと画面端に追い詰められやすいぞ!";
        }
        else if (GM.instance.bl_pattern == 16)
        {
            Comment.text = "星形に発射される弾幕。\n完全固定弾なので弾幕研究がものを言うぞ!";
        }
        else if (GM.instance.bl_pattern == 17)
        {
            Comment.text = "しつこく自機を追尾する極太へにょりレーザー(これはへにょりレーザーなのか?)。\nレーザーは一定時間経過後自機を追尾しなくなるぞ。\n\n(え?このレーザーどこかで見覚えがあるって?)";
        }
        else if (GM.instance.bl_pattern == 19)
        {
            Comment.text = "LEVEL4は上級者～熟練者向けの難易度だ。\nSTAGE2-1と同じ弾幕...と思いきや、自機に接近した弾から低速弾が分離するぞ。\n速度の違う弾幕を同時に避けることになるぞ!";
        }
        else if (GM.instance.bl_pattern == 20)
        {
            Comment.text = "どこかで見たことがある弾幕。(隠す気ナシ)\n弾が円形のせいでより避けづらくなっている!?";
        }
        else if (GM.instance.bl_pattern == 25)
        {
            Comment.text = "LEVEL5は人智を超えた悪夢的難易度だ。\nリサージュ曲線を描く弾幕...が破裂して粒弾をまき散らす。\n細かい弾が高密度で様々な角度から襲い掛かる!";
        }
        else
        {
            Comment.text = "※※※工事中※※※\n後日ランダム公式サイトにて完全版を公開予定です!\n\n※このステージを選択しても開始直後にゲームオーバーになります。";
        }
    }
}
