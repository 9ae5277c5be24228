/*
 * Fills the attached Text once in Start with ranking names, one per line. It reads sixteen SCORE,
 * EX_SCORE and NAME entries from PlayerPrefs by index, with RANDOMER as the default name, and
 * writes names 0 through 14 in index order.
 */
using UnityEngine;
using UnityEngine.UI;

public class name_rank : MonoBehaviour {
    Text TEXT;
    /// <summary>
    /// Number of entries read, with keys formed as the prefix plus the index, such as NAME0 to
    /// NAME15.
    /// </summary>
    int maxrank = 16;
    int[] rank_score;
    int[] rank_exscore;
    string[] rank_name;

    // Use this for initialization
    void Start () {

        rank_score = new int[maxrank];
        rank_exscore = new int[maxrank];
        rank_name = new string[maxrank];

        for (int i = 0; i < maxrank; i++)
        {
            rank_score[i] = PlayerPrefs.GetInt("SCORE" + i.ToString(), 0);
            rank_exscore[i] = PlayerPrefs.GetInt("EX_SCORE" + i.ToString(), 0);
            rank_name[i] = PlayerPrefs.GetString("NAME" + i.ToString(), "RANDOMER");
        }

        TEXT = GetComponent<Text>();

        // Names appear in stored index order with no sorting, so the list order is whatever the
        // keys hold.
        TEXT.text = rank_name[0] + "\n" +
            rank_name[1] + "\n" +
            rank_name[2] + "\n" +
            rank_name[3] + "\n" +
            rank_name[4] + "\n" +
            rank_name[5] + "\n" +
            rank_name[6] + "\n" +
            rank_name[7] + "\n" +
            rank_name[8] + "\n" +
            rank_name[9] + "\n" +
            rank_name[10] + "\n" +
            rank_name[11] + "\n" +
            rank_name[12] + "\n" +
            rank_name[13] + "\n" +
            rank_name[14];

    }

    // Update is called once per frame
    void Update () {

    }
}
