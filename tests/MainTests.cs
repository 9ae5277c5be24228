/*
 * Plays the MAIN scene and the screens around it: moving, shooting the boss, the standby opening,
 * clearing with its score and hiscore, losing bombs and lives, unfinished stages and the result
 * screen. Each test starts through Play.PlayStage, drives frames with Run and RunUntil, and reads
 * GM.instance fields alongside named objects through Place and Text. Screen text is often read
 * only after one more Run, because a changed field is expected to show a frame later. The frame
 * counts given are therefore part of what is checked.
 */
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine;
using Xunit;

public class MainTests : Play
{
    static GameObject Player => GameObject.Find("player");

    // How far the player goes in a second of holding the keys (the first frame sets the speed).
    static Vector2 Moved(string keys)
    {
        Run("1 " + keys);
        var start = Place("player");
        Run("60 " + keys);
        return new Vector2(Place("player").x - start.x, Place("player").y - start.y);
    }

    [Fact]
    public void ArrowsMoveThePlayerSlowerWithShiftAndOnADiagonal()
    {
        PlayStage(1, 1);
        // Over 60 frames the player covers 238 units. Shift divides that by 1.7, and two arrows
        // give about 168.3 on each axis (238 divided by the square root of 2). DownArrow gives a
        // negative y, so y grows upward.
        Assert.Equal(238, Moved("RightArrow").x, 2);
        Assert.Equal(-238 / 1.7f, Moved("LeftArrow LeftShift").x, 2);
        var diagonal = Moved("DownArrow RightArrow");
        Assert.Equal(238 / 1.41421356f, diagonal.x, 2);
        Assert.Equal(-238 / 1.41421356f, diagonal.y, 2);
        Assert.Equal(Place("player").x, GM.instance.char_position.x, 2);
        Assert.Equal(Place("player").y, GM.instance.char_position.y, 2);
        Assert.Contains("player: (", Game.Screen());
    }

    [Fact]
    public void ZFiresAFanThatTakesTheBossHpAndTheBarFollows()
    {
        PlayStage(1, 1);
        RunUntil(() => GM.instance.count > 180);
        Run("2 Z");
        var fan = Engine.Objects.Where(o => o.activeSelf && o.tag == "char_bullet").Select(o => o.transform.eulerAngles.z).OrderBy(z => z).ToList();
        // Five shots at 90 degrees and at 7 and 14 either side; with LeftShift the step narrows to
        // 4, giving 82 to 98.
        Assert.Equal(new float[] { 76, 83, 90, 97, 104 }, fan);
        var before = Place("ch_bullet(Clone)").y;
        Run("1");
        Assert.True(Place("ch_bullet(Clone)").y > before + 14);
        Run("40");
        // After 40 frames the boss has lost 1 to 5 HP, and the bar scales from 82000 at 3000 HP:
        // 2997 HP gives 82000 * 2997 / 3000 = 81918.
        Assert.InRange(GM.instance.enemyHP, 3000 - 5, 3000 - 1);
        Assert.Equal(82000 * GM.instance.enemyHP / 3000, GameObject.Find("HP").transform.localScale.x);

        Run("2 Z LeftShift");
        fan = Engine.Objects.Where(o => o.activeSelf && o.tag == "char_bullet").Select(o => o.transform.eulerAngles.z).OrderBy(z => z).ToList();
        Assert.Equal(new float[] { 82, 86, 90, 94, 98 }, fan);
    }

    [Fact]
    public void TheStageStartsWithAStandbyAndTheBossHpSetTwice()
    {
        PlayStage(1, 1);
        Run("2");
        Assert.Equal("STANDBY...   3", Text("NEXTSTAGE_timer"));
        // During standby the boss HP reads 6000; once the countdown ends it is set again to 3000,
        // with the bar at its full 82000.
        Assert.Equal(6000, GM.instance.enemyHP);
        Assert.Equal("80ステージ突破!!", Text("STAGE_CLEAR"));
        Assert.Equal("1-1", Text("stage_tex"));
        Assert.Equal("BOMB   ", Text("bomb_NUM"));
        Assert.Equal("PLAYER   ", Text("player_NUM"));
        Assert.Equal("グレイズ：0", Text("graze_tex"));
        Run("60");
        Assert.Equal("STANDBY...   2", Text("NEXTSTAGE_timer"));
        // After 62 frames the clock reads 3600 - 61 frames in seconds: 3539 / 60 gives "58.98".
        Assert.Equal(((3600 - 61) / 60.0).ToString("F2"), Text("time"));
        Run("60");
        Assert.Equal("STANDBY...   1", Text("NEXTSTAGE_timer"));
        Run("60");
        Assert.Null(Text("NEXTSTAGE_timer"));
        Assert.Null(Text("STAGE_CLEAR"));
        Assert.Equal(3000, GM.instance.enemyHP);
        Assert.Equal(82000, GameObject.Find("HP").transform.localScale.x);
        GM.instance.char_bomb = 3;
        GM.instance.char_num = 1;
        Run("1");
        Assert.Equal("BOMB   ★★★", Text("bomb_NUM"));
        Assert.Equal("PLAYER   ★", Text("player_NUM"));

        var backs = Engine.Objects.Where(o => o.name == "back" && o.GetComponent<back>() != null).ToList();
        var y = backs[0].transform.position.y;
        Run("1");
        Assert.Equal(y - 1, backs[0].transform.position.y);
        // The backgrounds scroll down one unit a frame. The first is expected to jump to exactly
        // 1330, since it cannot rise there by scrolling, and the second then sits at 490, 840
        // below.
        RunUntil(() => backs[0].transform.position.y > 1000);
        Assert.Equal(1330, backs[0].transform.position.y);
        Assert.Equal(490, backs[1].transform.position.y, 0);
    }

    [Fact]
    public void ClearingScoresKeepsTheHiscoreAndOpensResult()
    {
        PlayerPrefs.SetInt("HISCORE0", 5);
        PlayerPrefs.Save();
        PlayStage(1, 1);
        RunUntil(() => GM.instance.count > 181);
        GM.instance.enemyHP = 1;
        GM.instance.graze = 2;
        RunUntil(() => GM.instance.result_flag == 1, "Z");
        var cleared = GM.instance.count - 1;
        // The clear frame is count - 1, and the score is 10 per frame left of 3600 plus 100 per
        // graze: clearing at frame 300 with 2 grazes gives 3300 * 10 + 200 = 33200.
        Assert.Equal((3600 - cleared) * 10 + 2 * 100, GM.instance.score);
        Assert.Equal(0, GameObject.Find("HP").transform.localScale.x);
        var score = GM.instance.score;
        // The scene stays MAIN for 178 frames after the clear is flagged and turns to RESULT on
        // the next one.
        Run("178");
        Assert.Equal("MAIN", Engine.Scene);
        Run("1");
        Assert.Equal("RESULT", Engine.Scene);
        Run("1");
        Assert.Equal("選択ステージ: STAGE 1-1", Text("selected_stage"));
        Assert.Equal("SCORE : " + score, Text("score_tex"));
        Assert.NotNull(GameObject.Find("result_c"));
        Assert.Null(GameObject.Find("result_g"));
        Run("1 X");
        Run("1");
        Assert.Equal("HISCORE : " + score, Text("Hiscore_tex"));

        // A new Begin reads the hiscore back from PlayerPrefs under HISCORE0, the key for stage
        // 1-1.
        Begin("TITLE");
        Run("1");
        Assert.Equal("HISCORE : " + score, Text("Hiscore_tex"));
    }

    [Fact]
    public void ALowerScoreLeavesTheHiscore()
    {
        PlayerPrefs.SetInt("HISCORE0", 1000000);
        PlayerPrefs.Save();
        PlayStage(1, 1);
        RunUntil(() => GM.instance.count > 181);
        GM.instance.enemyHP = 0;
        RunUntil(() => GM.instance.result_flag == 1);
        Assert.Equal(1000000, PlayerPrefs.GetInt("HISCORE0", 0));
    }

    [Fact]
    public void HitsTakeTwoBombsThenALifeThenEndTheGame()
    {
        PlayStage(1, 1);
        GM.instance.char_bomb = 2;
        GM.instance.char_num = 1;
        // The player flies up into the pattern with two bombs and a life. By the time
        // invincibility starts both bombs are gone and the life remains; losing the life refills
        // bombs to 3 and puts the player back at (395, 150).
        Run("87 UpArrow");
        RunUntil(() => GM.instance.char_muteki_cnt > 0);
        Assert.Equal(0, GM.instance.char_bomb);
        Assert.Equal(1, GM.instance.char_num);
        RunUntil(() => GM.instance.char_num == 0);
        Assert.Equal(3, GM.instance.char_bomb);
        Run("1 UpArrow");
        Assert.Equal(new Vector3(395, 150, 0), Place("player"));
        RunUntil(() => GM.instance.char_sleep == 0);
        GM.instance.char_bomb = 0;
        Run("88 UpArrow");
        RunUntil(() => GM.instance.result_flag == 2);
        Run("1");
        Assert.Equal("GAMEOVER", Text("text1"));
        Assert.Empty(Game.EnemyBullets());
        Assert.Equal(new Vector3(395, 150, 0), Place("player"));
    }

    [Fact]
    public void AStageUnderConstructionIsOverAtOnceAndRetryOrRetireFollow()
    {
        PlayStage(2, 5);
        Run("3");
        Assert.Equal("TIME UP!", Text("time"));
        Assert.Equal(2, GM.instance.result_flag);
        Assert.Equal("RETRY", Text("text2"));
        Assert.Equal("RETIRE", Text("text3"));
        // The pointer is at y -120 on RETRY and -160 on RETIRE, and a further DownArrow keeps it
        // on RETIRE.
        Assert.Equal(-120, Place("pointer").y);
        Run("1 DownArrow");
        Assert.Equal(-160, Place("pointer").y);
        Run("1 DownArrow");
        Assert.Equal(-160, Place("pointer").y);
        Run("1");
        Run("1 UpArrow");
        Assert.Equal(-120, Place("pointer").y);
        // Z on RETRY restarts MAIN from frame 0. RETIRE goes to TITLE with bl_pattern back to 1
        // from stage 2-5's 11.
        Run("1 Z");
        Assert.Equal(0, GM.instance.result_flag);
        Assert.Equal(0, GM.instance.count);
        Assert.Equal("MAIN", Engine.Scene);
        Run("3");
        Assert.Equal(2, GM.instance.result_flag);
        Run("1 DownArrow");
        Run("1 Z");
        Assert.Equal("TITLE", Engine.Scene);
        Assert.Equal(1, GM.instance.bl_pattern);
    }

    [Fact]
    public void ResultReturnPlaysAgainAndXOpensTitle()
    {
        PlayStage(1, 2);
        Run("1");
        GM.instance.result_flag = 2;
        GM.instance.score = 70;
        SceneManager.LoadScene("RESULT");
        Run("2");
        Assert.Equal("選択ステージ: STAGE 1-2", Text("selected_stage"));
        Assert.NotNull(GameObject.Find("result_g"));
        Assert.Null(GameObject.Find("result_c"));
        Run("1 Return");
        Assert.Equal("MAIN", Engine.Scene);
        Assert.Equal(0, GM.instance.result_flag);
        Assert.Equal(0, GM.instance.score);
        // Return replays the same stage (bl_pattern 2 for stage 1-2) with result_flag and score
        // cleared.
        Assert.Equal(2, GM.instance.bl_pattern);
    }
}
