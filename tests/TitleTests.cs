/*
 * Checks the stage select on TITLE and its hiscores. bl_pattern is (level - 1) * 6 + stage, so 1-6
 * is 6, 2-5 is 11 and 5-1 is 25, and both arrow pairs wrap. The pointer steps 50 down per stage
 * from y 100. Hiscores are kept under HISCORE plus bl_pattern - 1.
 */
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
    [Fact]
    public void StagesAndLevelsWrapAndTheScreenFollows()
    {
        Begin("TITLE");
        Run("1 UpArrow");
        Assert.Equal(6, GM.instance.bl_pattern);
        Assert.Equal(-150, Place("pointer").y);
        Assert.Equal("最後に動くレーザーを避ける練習をしよう。", Text("Comment").Split('\n')[0]);
        Run("1 DownArrow");
        Assert.Equal(1, GM.instance.bl_pattern);
        Assert.Equal(100, Place("pointer").y);
        Run("1 LeftArrow");
        Assert.Equal(25, GM.instance.bl_pattern);
        Assert.Equal("STAGE5-1", Text("STAGE_X_1"));
        Assert.Equal("STAGE5-6", Text("STAGE_X_6"));
        Assert.Equal("← LEVEL 5 →", Text("LEVEL"));
        Run("1 RightArrow");
        Assert.Equal(1, GM.instance.bl_pattern);
        Run("1");
        Run("1 RightArrow");
        Run("1");
        Run("1 DownArrow");
        Run("1");
        Run("1 DownArrow");
        Run("1");
        Run("1 DownArrow");
        Run("1");
        Run("1 DownArrow");
        Assert.Equal(11, GM.instance.bl_pattern);
        Assert.Equal("STAGE2-5", Text("STAGE_X_5"));
        Assert.Equal(-100, Place("pointer").y);
        Assert.StartsWith("※※※工事中※※※", Text("Comment"));
        Run("1 X");
        Assert.Equal("MENU", Engine.Scene);
    }

    [Fact]
    public void ZAsksForTheStage()
    {
        Begin("TITLE");
        Run("1 Z");
        Assert.Equal("MAIN", Engine.Scene);
    }

    [Fact]
    public void HiscoresSavedInAnEarlierRunShow()
    {
        Begin("TITLE");
        PlayerPrefs.SetInt("HISCORE0", 100);
        PlayerPrefs.SetInt("HISCORE1", 20);
        PlayerPrefs.SetInt("HISCORE7", 3);
        PlayerPrefs.Save();

        // Values saved after the first Begin show only from the next one.
        Begin("TITLE");
        Run("1");
        Assert.Equal("HISCORE : 100", Text("Hiscore_tex"));
        // The level 1 total sums HISCORE0 and HISCORE1 to 120. The all total adds HISCORE7 for
        // 123, which is the 3 that stage 2-2 shows.
        Assert.Equal("Lv.1 TOTAL : 120", Text("Hiscore_LvTotal_tex"));
        Assert.Equal("ALL TOTAL : 123", Text("Hiscore_AllTotal_tex"));
        Run("1 RightArrow");
        Run("1");
        Run("1 DownArrow");
        Assert.Equal("HISCORE : 3", Text("Hiscore_tex"));
        Assert.Equal("Lv.2 TOTAL : 3", Text("Hiscore_LvTotal_tex"));
    }
}
