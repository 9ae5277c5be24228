/*
 * Checks the stage patterns: each one's first bullet after frame 180, the reuse of pooled bullets
 * and lasers, grazing, bombs, warning lines, and the speed of the densest stage. Bullets are found
 * by clone name and counted on the field through Game.EnemyBullets. Tests that must not be hit
 * hold LeftArrow and DownArrow throughout; the others move or place the player on purpose.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PatternTests : Play
{
    // The player waits off the field, out of every bullet's reach, while the stage fires.
    [Theory]
    [InlineData(1, 1, "bullet_enemy_13(Clone)")]
    [InlineData(1, 2, "bullet_enemy_6(Clone)")]
    [InlineData(1, 3, "lz_enemy_1(Clone)")]
    [InlineData(1, 4, "bullet_enemy_15(Clone)")]
    [InlineData(1, 5, "b4_4(Clone)")]
    [InlineData(1, 6, "lz_enemy_2(Clone)")]
    [InlineData(2, 1, "bullet_enemy_1(Clone)")]
    [InlineData(2, 2, "bullet_enemy_6(Clone)")]
    [InlineData(2, 3, "bullet_enemy_4(Clone)")]
    [InlineData(2, 4, "bullet_enemy_1(Clone)")]
    [InlineData(3, 1, "sub_bullet(Clone)")]
    [InlineData(3, 2, "bullet_enemy_3(Clone)")]
    [InlineData(3, 3, "bullet_enemy_5(Clone)")]
    [InlineData(3, 4, "bullet_enemy_8(Clone)")]
    [InlineData(3, 5, "bullet_enemy_11(Clone)")]
    [InlineData(4, 1, "bullet_enemy_9(Clone)")]
    [InlineData(4, 2, "bullet_enemy_1(Clone)")]
    [InlineData(5, 1, "b4_0(Clone)")]
    public void EachStageFiresItsPatternFromFrame180(int level, int stage, string bullet)
    {
        PlayStage(level, stage);
        Run("179 LeftArrow DownArrow");
        Assert.Empty(Game.EnemyBullets());
        // After 179 quiet frames this waits up to 1000 frames for the named bullet. A frame later
        // its position, angle or scale must have changed, which covers lasers that grow or turn as
        // well as bullets that fly.
        RunUntil(() => GameObject.Find(bullet) != null, "LeftArrow DownArrow", 1000);
        var shot = GameObject.Find(bullet).transform;
        var before = (shot.position, shot.eulerAngles, shot.localScale);
        Run("1 LeftArrow DownArrow");
        Assert.NotEqual(before, (shot.position, shot.eulerAngles, shot.localScale));
        Assert.NotEmpty(Game.EnemyBullets());
        Assert.Equal(0, GM.instance.result_flag);
    }

    [Fact]
    public void PooledBulletsReturnToTheirPoolsAndComeBack()
    {
        PlayStage(2, 1);
        Run("800 LeftArrow DownArrow");
        var made = Engine.Objects.Where(o => o.name == "bullet_enemy_1(Clone)").ToList();
        Assert.Contains(made, o => !o.activeSelf);
        // At 32 bullets every 30 frames from frame 180, 800 frames fire (800 - 180) / 30 * 32 = 20
        // * 32 = 640. Fewer than 320 objects means most were reused.
        var fired = (800 - 180) / 30 * 32;
        Assert.True(made.Count < fired / 2);

        // A bullet that comes back flies along its new angle (twice its z, as Translate turns it).
        PlayStage(1, 4);
        Run("800 LeftArrow DownArrow");
        for (int i = 0; i < 100; i++)
        {
            var flying = Engine.Objects.Where(o => o.activeSelf && o.name == "bullet_enemy_14(Clone)")
                .Select(o => (o, o.transform.position, o.transform.eulerAngles.z)).ToList();
            Run("1 LeftArrow DownArrow");
            foreach (var (bullet, from, z) in flying.Where(f => f.o.activeSelf))
            {
                var to = bullet.transform.position;
                var length = System.MathF.Sqrt((to.x - from.x) * (to.x - from.x) + (to.y - from.y) * (to.y - from.y));
                // z * PI / 90 is 2z degrees in radians, so a bullet at z 30 should fly at 60
                // degrees, with cos 0.5 and sin 0.87.
                Assert.Equal(Mathf.Cos(z * Mathf.PI / 90), (to.x - from.x) / length, 2);
                Assert.Equal(Mathf.Sin(z * Mathf.PI / 90), (to.y - from.y) / length, 2);
            }
        }

        // A laser that comes back turns away from 45° again: down from below it, up from above it.
        PlayStage(3, 5);
        Run("179 LeftArrow DownArrow");
        var back = new List<(Transform, float)>();
        int comebacks = 0;
        for (int i = 0; i < 1500; i++)
        {
            // Lasers that are inactive before a frame and active after it have just come back. The
            // next frame checks that each turned away from 45, so one back at 30 must then read
            // below 30.
            var kept = Engine.Objects.Where(o => o.name == "bullet_enemy_11(Clone)" && !o.activeSelf).ToList();
            Run("1");
            foreach (var (laser, z) in back) Assert.Equal(z < 45, laser.eulerAngles.z < z);
            back = kept.Where(o => o.activeSelf).Select(o => (o.transform, o.transform.eulerAngles.z)).ToList();
            comebacks += back.Count;
        }
        Assert.True(comebacks > 5);
    }

    [Fact]
    public void ABulletPassingNearThePlayerGrazesOnce()
    {
        PlayStage(1, 2);
        RunUntil(() => GM.instance.count > 181);
        Run("5 RightArrow");
        Run("1");
        // After a short dash right into the stream, this waits for the first graze. Twenty more
        // frames must add none and cause no hit, and the text shows the graze a frame later.
        RunUntil(() => GM.instance.graze > 0, "", 150);
        Run("20");
        Assert.Equal(1, GM.instance.graze);
        Assert.Equal(0, GM.instance.result_flag);
        Run("1");
        Assert.Equal("グレイズ：1", Text("graze_tex"));
    }

    [Fact]
    public void ABombTakesOneBombAndClearsTheBulletsWhileInvincible()
    {
        PlayStage(2, 1);
        GM.instance.char_bomb = 3;
        RunUntil(() => GM.instance.count > 200);
        Assert.NotEmpty(Game.EnemyBullets());
        var screen = System.Console.Out;
        var effects = new System.IO.StringWriter();
        System.Console.SetOut(effects);
        Run("2 X");
        System.Console.SetOut(screen);
        Assert.Equal(2, GM.instance.char_bomb);
        Assert.Empty(Game.EnemyBullets());
        Assert.Contains("(effect: Particle_player plays)", effects.ToString());
        // Holding X during invincibility spends no more bombs. Once invincibility ends the bullets
        // return, and the next X spends one.
        Run("100 X");
        Assert.Equal(2, GM.instance.char_bomb);
        Assert.Empty(Game.EnemyBullets());
        Run("30");
        Assert.Equal(0, GM.instance.char_muteki_cnt);
        Assert.NotEmpty(Game.EnemyBullets());
        Run("1 X");
        Assert.Equal(1, GM.instance.char_bomb);
    }

    // The player stands on the first warning line, 800 units out where no other bullet goes.
    [Fact]
    public void AWarningLineHitsNobodyAndItsLaserHitsAlongItsLength()
    {
        PlayStage(1, 3);
        Run("179 LeftArrow DownArrow");
        RunUntil(() => GameObject.Find("lz_enemy_line_1(Clone)") != null, "", 400);
        var line = GameObject.Find("lz_enemy_line_1(Clone)").transform;
        var z = line.eulerAngles.z * Mathf.PI / 180;
        // Places the player 800 units along the line's rotated downward axis: at z 0 that is
        // straight below it, at 90 degrees 800 units to its right.
        GameObject.Find("player").transform.position = new Vector2(line.position.x + 800 * Mathf.Sin(z), line.position.y - 800 * Mathf.Cos(z));
        Run("40");
        Assert.Equal(0, GM.instance.result_flag);
        // The warning line alone must not hit in 40 frames; the laser that follows must, ending
        // the game two frames after it appears.
        RunUntil(() => GameObject.Find("lz_enemy_1(Clone)") != null, "", 30);
        Run("2");
        Assert.Equal(2, GM.instance.result_flag);
    }

    [Fact]
    public void TheDensestStageKeepsUpWithSixtyFramesASecond()
    {
        PlayStage(5, 1);
        Run("400 LeftArrow DownArrow");
        Assert.True(Game.EnemyBullets().Count() > 100);
        var start = Time.realtimeSinceStartup;
        // Play.Begin sets Frame_rate to infinity, so this measures work per frame: 120 frames must
        // take less than the 2 seconds they would take at 60 a second.
        Run("120");
        Assert.True(Time.realtimeSinceStartup - start < 2);
    }
}
