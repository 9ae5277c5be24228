/*
 * Loads the ranking the same way name_rank does: it reads sixteen SCORE, EX_SCORE and NAME entries
 * from PlayerPrefs in Start, with 0 and RANDOMER as defaults. It then writes extra scores 0
 * through 14 into the attached Text, one per line. The rows use the same index order and line
 * count as the name list.
 */
using UnityEngine;
using UnityEngine.UI;

public class score_ex_rank : MonoBehaviour {
    Text TEXT;
    int maxrank = 16;
    int[] rank_score;
    int[] rank_exscore;
    string[] rank_name;

    // Use this for initialization
    void Start () {

        rank_score = new int[maxrank];
        rank_exscore = new int[maxrank];
        rank_name = new string[maxrank];

        // Missing keys read as 0, so ranking slots that were never stored show 0.
        for (int i = 0; i < maxrank; i++)
        {
            rank_score[i] = PlayerPrefs.GetInt("SCORE" + i.ToString(), 0);
            rank_exscore[i] = PlayerPrefs.GetInt("EX_SCORE" + i.ToString(), 0);
            rank_name[i] = PlayerPrefs.GetString("NAME" + i.ToString(), "RANDOMER");
        }

        TEXT = GetComponent<Text>();

        // Each line is one entry's extra score in stored index order, with no sorting here.
        TEXT.text = rank_exscore[0].ToString() + "\n" +
            rank_exscore[1].ToString() + "\n" +
            rank_exscore[2].ToString() + "\n" +
            rank_exscore[3].ToString() + "\n" +
            rank_exscore[4].ToString() + "\n" +
            rank_exscore[5].ToString() + "\n" +
            rank_exscore[6].ToString() + "\n" +
            rank_exscore[7].ToString() + "\n" +
            rank_exscore[8].ToString() + "\n" +
            rank_exscore[9].ToString() + "\n" +
            rank_exscore[10].ToString() + "\n" +
            rank_exscore[11].ToString() + "\n" +
            rank_exscore[12].ToString() + "\n" +
            rank_exscore[13].ToString() + "\n" +
            rank_exscore[14].ToString();

    }

    // Update is called once per frame
    void Update () {

    }
}
