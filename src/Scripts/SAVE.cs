/*
 * Builds and saves a 16-entry high score table kept in PlayerPrefs under numbered SCORE, EX_SCORE
 * and NAME keys. Start loads the table and takes this run's score and bonus from GM. Once Space
 * has been held long enough, Update has ranker insert the run, resets the run fields on GM, writes
 * the table back and loads the TITLE scene. The name entered into the table is the text of the
 * Text on the same object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SAVE : MonoBehaviour {
    Text name_text;
    /// <summary>
    /// Lets ranker insert the run at one position only; it is set true just before ranker runs and
    /// false after the first insertion.
    /// </summary>
    bool dbl_brock = true;
    int cnt;
    int score;
    int ex_score;
    int bined_i;
    int maxrank = 16;

    int[] rank_score;
    int[] rank_exscore;
    string[] rank_name;

    // Use this for initialization
    void Start () {
        //現在完全制覇= 100no main stage クリア
        score = GM.instance.stage - 1;
        // Bonus value: each remaining life counts four and each bomb one, so 3 bombs and 2 lives
        // give 3 + 2 * 4 = 11.
        ex_score = GM.instance.char_bomb + GM.instance.char_num * 4;

        name_text = GetComponent<Text>();

        // One spare slot past maxrank gives ranker's shift room to push the last entry out; that
        // slot is never saved.
        rank_score = new int[maxrank+1];
        rank_exscore = new int[maxrank+1];
        rank_name= new string[maxrank+1];

        for (int i = 0; i < maxrank; i++)
        {
            rank_score[i] = PlayerPrefs.GetInt("SCORE"+i.ToString(), 0);
            rank_exscore[i] = PlayerPrefs.GetInt("EX_SCORE" + i.ToString(), 0);
            rank_name[i] = PlayerPrefs.GetString("NAME"+i.ToString(), "RANDOMER");
        }

    }

    // Update is called once per frame
    void Update () {
        if(Input.GetKey(KeyCode.Space))
        {
            cnt++;
        }
        else
        {
            cnt = 0;
        }
        // Fires on the 121st consecutive frame with Space held, because releasing the key resets
        // the count to 0.
        if (cnt > 120)
        {
            dbl_brock = true;
            ranker();

            GM.instance.stage = 0;
            GM.instance.count = 0;
            GM.instance.enemyHP = 0;
            GM.instance.char_num = 1;
            GM.instance.char_bomb = 3;
            GM.instance.e_bl_angle = Quaternion.identity;
            GM.instance.e_bl_spd = 0;
            GM.instance.e_bl_num = 0;
            GM.instance.char_muteki_cnt = 0;
            GM.instance.char_bomb_cnt = 0;
            GM.instance.char_sleep = 0;
            GM.instance.score = 0;

            Random.InitState(System.DateTime.Now.Millisecond);
            for (int i = 0; i < maxrank; i++)
            {
                PlayerPrefs.SetInt("SCORE" + i.ToString(), rank_score[i]);
                PlayerPrefs.SetInt("EX_SCORE" + i.ToString(), rank_exscore[i]);
                PlayerPrefs.SetString("NAME" + i.ToString(), rank_name[i]);
            }

            PlayerPrefs.Save();
            SceneManager.LoadScene("TITLE");
        }
    }

    int ranker()
    {
        if(score >= 100){
            for(int i = 0; i < maxrank; i++)
            {
                // A run of 100 or more goes in front of the first entry it beats on either score
                // or bonus, and the entries after it move down one place.
                if ((ex_score > rank_exscore[i] || score > rank_score[i]) && dbl_brock == true)
                {
                    for (int d = maxrank; d > i; d--)
                    {
                        rank_score[d] = rank_score[d - 1];
                        rank_exscore[d] = rank_exscore[d - 1];
                        rank_name[d] = rank_name[d - 1];
                    }
                    rank_score[i] = score;
                    rank_exscore[i] = ex_score;
                    rank_name[i] = name_text.text;
                    dbl_brock = false;
                }
            }
        }
        else
        {
            for (int i = 0; i < maxrank; i++)
            {
                // Below 100 only the score is compared, and the bonus is stored as 0.
                if (score > rank_score[i] && dbl_brock == true)
                {
                    for (int d = maxrank; d > i; d--)
                    {
                        rank_score[d] = rank_score[d - 1];
                        rank_exscore[d] = rank_exscore[d - 1];
                        rank_name[d] = rank_name[d - 1];
                    }
                    rank_score[i] = score;
                    rank_exscore[i] = 0;
                    rank_name[i] = name_text.text;
                    dbl_brock = false;
                }
            }
        }
        return 0;
    }
}
