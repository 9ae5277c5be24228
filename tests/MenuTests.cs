/*
 * Starts the menu, information and credit scenes directly and presses one key a frame, with a
 * keyless frame between presses. On MENU the pointer starts at y 40 and steps down to -50 and
 * -140. UpArrow from the first place wraps to -280, where Z ends the run.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MenuPointerWrapsBothWaysAndZOpensTheChosenScreen()
    {
        Begin("MENU");
        Run("1");
        Assert.Equal(40, Place("pointer").y);
        Run("1 UpArrow");
        Assert.Equal(-280, Place("pointer").y);
        Run("1");
        Run("1 DownArrow");
        Assert.Equal(40, Place("pointer").y);
        Run("1");
        Run("1 DownArrow");
        Assert.Equal(-50, Place("pointer").y);
        Run("1");
        Run("1 DownArrow");
        Assert.Equal(-140, Place("pointer").y);
        Run("1 Z");
        Assert.Equal("CREDIT", Engine.Scene);
    }

    [Fact]
    public void ZOnTheFirstPlacesOpensTitleAndInformationAndOnTheLastEndsTheRun()
    {
        Begin("MENU");
        Run("1 Z");
        Assert.Equal("TITLE", Engine.Scene);

        Begin("MENU");
        Run("1 DownArrow");
        Run("1 Z");
        Assert.Equal("INFORMATION", Engine.Scene);

        Begin("MENU");
        Run("1 UpArrow");
        Run("1 Z");
        Assert.True(Engine.Quitting);
        // Game.Run stops at Engine.Quitting, so none of these five frames play and the count stays
        // 2.
        Run("5");
        Assert.Equal(2, Engine.FrameCount);
    }

    [Fact]
    public void InformationSwitchesPagesAndXGoesBack()
    {
        Begin("INFORMATION");
        Run("1");
        Assert.Equal("← PAGE 1 / 2 →", Text("page_num"));
        Assert.Null(GameObject.Find("page2"));
        Run("1 RightArrow");
        Assert.Equal("← PAGE 2 / 2 →", Text("page_num"));
        Assert.NotNull(GameObject.Find("page2"));
        Run("1 LeftArrow");
        Assert.Equal("← PAGE 1 / 2 →", Text("page_num"));
        Run("1");
        Run("1 LeftArrow");
        Assert.Equal("← PAGE 2 / 2 →", Text("page_num"));
        Run("1 X");
        Assert.Equal("MENU", Engine.Scene);
    }

    [Fact]
    public void CreditXGoesBackToMenu()
    {
        Begin("CREDIT");
        Run("3");
        Assert.Equal("CREDIT", Engine.Scene);
        Run("1 X");
        Assert.Equal("MENU", Engine.Scene);
    }

    [Fact]
    public void GmKeepsSixtyFramesASecond()
    {
        // Calls Game.Begin directly, skipping Play.Begin's unlimited Frame_rate, so frames are
        // paced and 60 of them should take about a second.
        Game.Begin("CREDIT");
        Run("1");
        var start = Time.realtimeSinceStartup;
        Run("60");
        var seconds = Time.realtimeSinceStartup - start;
        Assert.InRange(seconds, 0.95f, 1.3f);
    }
}
