/*
 * Checks SAVE, which stores a typed name in the ranking, and RANKING, which reads it back. Names
 * are typed through Game.Run's type line. Only Space held unbroken for 121 frames commits; 120
 * frames stays put. Preset entries go into PlayerPrefs before Begin.
 */
using UnityEngine;
using Xunit;

public class RankingTests : Play
{
    [Fact]
    public void HoldingSpaceSavesTheTypedNameAndALaterRunRanksIt()
    {
        Begin("SAVE");
        Run("1");
        Assert.Equal("79", Text("RESULT_SCORE"));
        Assert.Equal("-", Text("RESULT_EXSCORE"));
        Assert.Equal("弾幕STGうま", Text("TEXT_syougou"));
        Run("type ACE");
        // A frame without Space breaks the hold, so the 120 frames after it still leave SAVE open.
        // The 121st returns to TITLE with 1 life and 3 bombs.
        Run("100 Space");
        Run("1");
        Run("120 Space");
        Assert.Equal("SAVE", Engine.Scene);
        Run("1 Space");
        Assert.Equal("TITLE", Engine.Scene);
        Assert.Equal(1, GM.instance.char_num);
        Assert.Equal(3, GM.instance.char_bomb);

        Begin("RANKING");
        Run("1");
        Assert.Equal("ACE", Text("name_rank").Split('\n')[0]);
        Assert.Equal("RANDOMER", Text("name_rank").Split('\n')[14]);
        // A single saved entry still gives 15 rows, with RANDOMER in the last.
        Assert.Equal(15, Text("name_rank").Split('\n').Length);
        Assert.Equal("79", Text("STAGE_rank").Split('\n')[0]);
        Assert.Equal("0", Text("score_ex_rank").Split('\n')[0]);
        Run("1 LeftShift");
        Assert.Equal("TITLE", Engine.Scene);
    }

    [Fact]
    public void TheNameGoesInAtItsPlaceByStageAndPastStage100ByExScore()
    {
        PlayerPrefs.SetInt("SCORE0", 90);
        PlayerPrefs.SetString("NAME0", "FIRST");
        PlayerPrefs.SetInt("SCORE1", 50);
        PlayerPrefs.SetString("NAME1", "SECOND");
        PlayerPrefs.SetInt("EX_SCORE0", 5);
        PlayerPrefs.Save();
        Begin("SAVE");
        Run("1");
        Run("type MID");
        Run("121 Space");

        Begin("SAVE");
        GM.instance.stage = 105;
        GM.instance.char_num = 1;
        GM.instance.char_bomb = 3;
        Run("1");
        Assert.Equal("100", Text("RESULT_SCORE"));
        Assert.Equal("7", Text("RESULT_EXSCORE"));
        Assert.Equal("神の領域", Text("TEXT_syougou"));
        Run("type TOP");
        Run("121 Space");

        Begin("SAVE");
        GM.instance.stage = 101;
        GM.instance.char_num = 0;
        GM.instance.char_bomb = 0;
        Run("1");
        Run("type NONE");
        Run("121 Space");

        Begin("RANKING");
        Run("1");
        // Rows go by stored stage, one less than the stage reached: 105 stores 104 and 101 stores
        // 100, above the preset 90, the default 79 and 50. The ex score column reads 7, 0, 5, 0,
        // 0.
        Assert.StartsWith("TOP\nNONE\nFIRST\nMID\nSECOND\nRANDOMER", Text("name_rank"));
        Assert.StartsWith("104\n100\n90\n79\n50\n0", Text("STAGE_rank"));
        Assert.StartsWith("7\n0\n5\n0\n0", Text("score_ex_rank"));
    }

    [Fact]
    public void HoldingSpaceOnRankingResetsTheGame()
    {
        Begin("RANKING");
        GM.instance.char_num = 0;
        GM.instance.char_bomb = 0;
        Run("120 Space");
        Assert.Equal("RANKING", Engine.Scene);
        Run("1 Space");
        Assert.Equal("TITLE", Engine.Scene);
        Assert.Equal(1, GM.instance.char_num);
        Assert.Equal(3, GM.instance.char_bomb);
        Assert.Equal(80, GM.instance.stage);
    }
}
