/*
 * Reads sixteen ranking entries from PlayerPrefs into arrays on Start. The keys are SCORE,
 * EX_SCORE and NAME followed by the index, and missing keys default to 0 or RANDOMER.
 */
using UnityEngine;

public class SAVEDETA_LOAD : MonoBehaviour {
    int maxrank = 16;

    int[] rank_score;
    int[] rank_exscore;
    string[] rank_name;

    void Start () {
        rank_score = new int[maxrank];
        rank_exscore = new int[maxrank];
        rank_name = new string[maxrank];

        for (int i = 0; i < maxrank; i++)
        {
            rank_score[i] = PlayerPrefs.GetInt("SCORE" + i, 0);
            rank_exscore[i] = PlayerPrefs.GetInt("EX_SCORE" + i, 0);
            rank_name[i] = PlayerPrefs.GetString("NAME" + i, "RANDOMER");
        }
    }

    void Update () {

    }
}
