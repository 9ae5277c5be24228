/*
 * Runs one boss fight: it takes HP from player-bullet hits, advances GM.instance.count, and ends
 * in either a clear, with score and saved high scores, or a time-out. Max HP and time limit come
 * from the two tables, indexed by bl_pattern - 1. A clear loads RESULT about 180 frames later,
 * while go_system handles the game-over state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class enemy_pattern : MonoBehaviour
{
    string charbulletTag = "char_bullet";

    //第1面=0
    int[] enemyHP_max_lib = new int[] { 3000, 3000, 8000, 3600, 4200, 10000, 6000, 4000, 4000, 6000, 3600, 3600, 3000, 4500, 3000, 4000, 3000, 3600, 5000, 5000, 3600, 3600, 3600, 3600, 5000, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600, 3600 };

    /// <summary>
    /// Time limits are in frames, and the timer text divides them by 60.
    /// </summary>
    int[] timelimit_lib = new int[] { 3600, 5400, 8000, 3600, 4800, 10200, 6000, 4800, 3600, 4800, 1, 1, 5400, 4200, 5400, 6000, 6000, 1, 5400, 6000, 1, 1, 1, 1, 5400, 1, 1, 1, 1, 1, 6000, 6000, 6000, 6000, 6000, 6000, 6000, 6000, 6000, 6000 };

    int HPMAX;
    double timelimit;

    Rigidbody2D rb2d;

    public Text time;

    //サウンドコンポーネント（効果音）
    public AudioClip defeat_c;
    private AudioSource defeat_s;

    //被弾時に残りHPに応じて高音と低音を出力
    public AudioClip shot_h;
    public AudioClip shot_l;

    int[] hiscore;

    int stage_num = 50;

    int clearcount;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == charbulletTag)
        {
            GM.instance.enemyHP -= 1;

            // The high-pitched hit sound plays while HP is at least a tenth of the table max, e.g.
            // 300 or more for 3000; the low-pitched one plays below that.
            if (GM.instance.enemyHP >= enemyHP_max_lib[GM.instance.bl_pattern - 1] / 10)
            {
                defeat_s.PlayOneShot(shot_h);
            }
            else
            {
                defeat_s.PlayOneShot(shot_l);
            }

        }
    }

    void Start()
    {
        /*
         * ハイスコアセーブ機能
         */

        hiscore = new int[stage_num + 1];

        for (int i = 0; i < stage_num; i++)
        {
            hiscore[i] = PlayerPrefs.GetInt("HISCORE" + i.ToString(), 0);
        }

        rb2d = GetComponent<Rigidbody2D>();

        defeat_s = GetComponent<AudioSource>();

        // This starting HP is replaced at count 1 by twice the table value and at count 180 by the
        // table value, before clearing is ever checked.
        GM.instance.enemyHP = GM.instance.enemyHP_max * 5;

        //ステージ情報を80年代東方からのオマージュに
        GM.instance.stage = 80;
        GM.instance.count = 0;

        clearcount = 0;

        HPMAX = enemyHP_max_lib[GM.instance.bl_pattern - 1];
        timelimit = timelimit_lib[GM.instance.bl_pattern - 1];

    }

    // Update is called once per frame
    void Update()
    {

        if (GM.instance.count == 1)
        {
            GM.instance.stage++;
            GM.instance.enemyHP = HPMAX * 2;
        }

        if (GM.instance.count == 180)
        {
            GM.instance.enemyHP = HPMAX;
        }

        //enemyHPが0以下になったら(撃破されたら)クリア演出を入れていく
        if ((GM.instance.count > 180 && GM.instance.enemyHP <= 0 && GM.instance.result_flag != 2) && clearcount == 0)
        {
            defeat_s.PlayOneShot(defeat_c);
            GM.instance.result_flag = 1;

            // Marking clearcount stops this block from repeating and starts the delay. The score
            // is then frames left × 10 plus graze × 100; for example, limit 3600, cleared at count
            // 2400 with 50 grazes gives 12000 + 5000 = 17000.
            clearcount += 1;

            /*
             * ハイスコアセーブ機能
             */

            //経過した時間を計算(スコアリング①)
            GM.instance.score = ((int)timelimit - GM.instance.count) * 10;

            //グレイズ数計算(スコアリング②)
            GM.instance.score += GM.instance.graze * 100;

            //スコア計算結果が過去ハイスコアを超えているならば
            if (GM.instance.score > hiscore[GM.instance.bl_pattern - 1])
            {
                //過去ハイスコアを置き換え
                hiscore[GM.instance.bl_pattern - 1] = GM.instance.score;
            }

            //ハイスコアを保存
            for (int i = 0; i < stage_num; i++)
            {
                // Every slot is written back, not only the current pattern's, under keys HISCORE0
                // to HISCORE49.
                PlayerPrefs.SetInt("HISCORE" + i.ToString(), hiscore[i]);
            }

            PlayerPrefs.Save();

        }

        // This check runs after the clear check, so a kill on the frame the limit passes still
        // counts as a clear, because result_flag is already 1 here.
        if (GM.instance.count > timelimit
            && GM.instance.result_flag == 0)
        {
            GM.instance.result_flag = 2;
        }

        if (clearcount > 0)
        {
            clearcount += 1;
        }

        if (clearcount > 180)
        {
            clearcount = 0;
            SceneManager.LoadScene("RESULT");
        }

        if (GM.instance.count <= timelimit)
        {
            // Frames left are shown as seconds; for example, 3000 frames gives 50.00.
            time.text = ((timelimit - GM.instance.count) / 60.0).ToString("F2");
        }
        else
        {
            time.text = "TIME UP!";
        }

        //経過フレーム数をカウント
        GM.instance.count += 1;
    }

}
