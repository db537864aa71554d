/*
 * Covers level start-up, enemy waves, level layouts, saved levels, the time bonus and the death
 * chaser. Play.Start takes the starting level, which the tests check against "LEVEL n". The tests
 * then advance time with "wait" and clear a wave with "kill", and inspect objects by name or tag,
 * labels and PlayerPrefs.
 */
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void GameStartsAtLevelOneWithFiveLivesTenBombsAndThreeSecondsOfInvulnerability()
    {
        Play.Start();

        Assert.Equal("LEVEL 1", Play.Text("LevelDisplay"));
        Assert.Equal("LIVES: 5", Play.Text("LifeDisplay"));
        Assert.Equal("FARTS: 10", Play.Text("BombDisplay"));
        Assert.Contains("LayoutChange", Play.Sounds());
        // Starting the game stores the GAME_STARTED achievement.
        Assert.True(SteamUserStats.GetAchievement("GAME_STARTED", out bool achieved) && achieved);
        var killPlayer = Play.Find("Player").GetComponent<KillPlayer>();
        // Invulnerability lasts about 3 s: it is still on at 2.9 s and off by 3.1 s.
        Play.Do("wait 2.9");
        Assert.True(killPlayer.invincable);
        Play.Do("wait 0.2");
        Assert.False(killPlayer.invincable);
    }

    [Fact]
    public void StartingOnALevelWithoutALayoutChangePlaysTheNewLevelSoundOnly()
    {
        // Level 3 plays NewLevel instead of LayoutChange and gives no invulnerability.
        Play.Start(3);

        Assert.Equal("LEVEL 3", Play.Text("LevelDisplay"));
        Assert.Contains("NewLevel", Play.Sounds());
        Assert.DoesNotContain("LayoutChange", Play.Sounds());
        Assert.False(Play.Find("Player").GetComponent<KillPlayer>().invincable);
    }

    [Fact]
    public void WaveWarpsInTenEnemiesAndClearingItAdvancesTheLevel()
    {
        Play.Start();
        Play.Do("wait 3.2");
        Assert.Equal(10, Play.All("WarpSpawn(Clone)").Length);

        Play.Do("wait 1");
        Assert.Empty(Play.All("WarpSpawn(Clone)"));
        Assert.Equal(10, Play.All("EnemyPatroller(Clone)").Length);
        // By 4.2 s all ten warp-ins are patrollers, and each has left 8 pieces of debris.
        Assert.Equal(80, Play.All("Debris(Clone)").Length);

        Engine.Played.Clear();
        Play.Do("kill", "wait 0.1");
        Assert.Equal("LEVEL 2", Play.Text("LevelDisplay"));
        // Clearing a level adds one bomb, from 10 to 11.
        Assert.Equal("FARTS: 11", Play.Text("BombDisplay"));
        Assert.Contains("LayoutChange", Play.Sounds());
        Assert.NotNull(Play.Find("LevelChangeFlash"));
    }

    [Fact]
    public void BlockedSpawnSpotHoldsTheWaveUntilItClears()
    {
        Play.Start();
        // While the spawn-check object touches the player, no warp-in appears for 2 s. Ending the
        // contact with "part" lets one appear within 0.1 s.
        Play.Do("touch SpawnTestObject(Clone) Player", "wait 2");
        Assert.Empty(Play.All("WarpSpawn(Clone)"));

        Play.Do("part SpawnTestObject(Clone) Player", "wait 0.1");
        Assert.Single(Play.All("WarpSpawn(Clone)"));
    }

    [Fact]
    public void FromLevelFortyFiveAWaveHasTwentyEnemies()
    {
        Play.Start(45);
        Play.Do("wait 7");

        Assert.Equal(20, GameObject.FindGameObjectsWithTag("Enemy").Length);
        // GameScene also tags WarpSpawn as Enemy, so this check makes sure the 20 are all real
        // enemies.
        Assert.Empty(Play.All("WarpSpawn(Clone)"));
    }

    [Fact]
    public void LevelTenBuildsFourSmallBumpersTheCircleZoneAndFiveMinesAndSavesTheLevel()
    {
        Play.Start(10);
        Play.Do("wait 1");

        var bumpers = Play.All("Bumper(Clone)");
        Assert.Equal(4, bumpers.Length);
        // The four small bumpers on level 10 are scaled to 1.7.
        Assert.All(bumpers, b => Assert.Equal(1.7f, b.transform.localScale.x));
        Assert.Single(Play.All("ExplosionZoneCircle(Clone)"));
        Assert.Equal(5, Play.All("LevelMine(Clone)").Length);
        // Reaching level 10 saves it as the highest level.
        Assert.Equal(10, PlayerPrefs.GetInt("Highest Level"));
        Assert.NotNull(Play.Find("LeftWall"));
        Assert.Null(Play.Find("LeftWallWarp"));
    }

    [Fact]
    public void BigBumperLevelsPlaceThePlayerBelowIt()
    {
        Play.Start(5);
        Play.Do("wait 0.5");

        Assert.Equal(0f, Play.Find("BigBumper(Clone)").transform.position.y);
        // The big bumper sits at y 0 and the player is placed below it at -5.25.
        Assert.Equal(-5.25f, Play.Find("Player").transform.position.y);
    }

    [Fact]
    public void WormholeLevelsMoveFourWormholesThatTurnAtTheirTargets()
    {
        Play.Start(15);
        Play.Do("wait 0.5");
        Assert.Equal(4, Play.All("Wormhole(Clone)").Length);
        Assert.Single(Play.All("ExplosionZoneSquare(Clone)"));

        // The left wormhole, at x below -13, first moves up at 2 units per second. Within 3 s it
        // is below 3.75 again with movingDown set, so it has turned.
        var left = Play.All("Wormhole(Clone)").Single(w => w.transform.position.x < -13f);
        float before = left.transform.position.y;
        Play.Do("wait 1");
        Assert.True(left.transform.position.y > before);
        Play.Do("wait 2");
        Assert.True(left.transform.position.y < 3.75f);
        Assert.True(left.GetComponent<WormHoleBehaviour>().movingDown);
    }

    [Fact]
    public void WrapWallsReplaceTheSolidOnesFromLevelThirtyAndTheHighestLevelIsNeverLowered()
    {
        Play.Start(30, () => PlayerPrefs.SetInt("Highest Level", 40));

        Assert.NotNull(Play.Find("LeftWallWarp"));
        Assert.Null(Play.Find("LeftWall"));
        // A saved 40 stays after a start at level 30.
        Assert.Equal(40, PlayerPrefs.GetInt("Highest Level"));
    }

    [Fact]
    public void EachClearedLevelPaysTheTimeLeftAsABonusWhoseLabelClearsAfterThreeSeconds()
    {
        Play.Start();
        for (int level = 2; level <= 3; level++)
        {
            int before = Play.Game<PointsManager>().totalPoints;
            Play.Do("wait 8", "kill", "wait 0.1");

            string label = Play.Text("TimeBonusLabel");
            Assert.StartsWith("TIME BONUS: ", label);
            // The label is "TIME BONUS: " (12 characters) followed by the points that were added
            // to the total.
            Assert.Equal(before + int.Parse(label.Substring(12)), Play.Game<PointsManager>().totalPoints);
            Play.Do("wait 2.8");
            // The label stays for 3 s: unchanged at 2.8 s and empty at 3.0 s.
            Assert.Equal(label, Play.Text("TimeBonusLabel"));
            Play.Do("wait 0.2");
            Assert.Equal("", Play.Text("TimeBonusLabel"));
        }
    }

    [Fact]
    public void TimeBonusComesInFiveSecondBands()
    {
        // The cases map time left to label and points: 0 gives "NO TIME BONUS" and 0, 4.9 gives
        // 25, 12.5 gives 100, and 119.5 gives an empty label and 0.
        foreach (var (timeLeft, label, points) in new[] { (0f, "NO TIME BONUS", 0), (4.9f, "TIME BONUS: 25", 25), (12.5f, "TIME BONUS: 100", 100), (119.5f, "", 0) })
        {
            Play.Start();
            Play.Do("wait 4");
            // The timer is overwritten after the wave, just before the kill.
            Play.Game<LevelTimer>().levelTimer = timeLeft;
            Play.Do("kill", "wait 0.02");

            Assert.Equal(label, Play.Text("TimeBonusLabel"));
            Assert.Equal(points, Play.Game<PointsManager>().totalPoints);
        }
    }

    [Fact]
    public void DeathChaserAppearsAtAnEdgeChasesThePlayerCostsALifeAndANewLevelRemovesIt()
    {
        Play.Start();
        // The warp-ins end at about 3.75 s; the 10 s count waits for them.
        Play.Do("wait 13.5");
        Assert.Null(Play.Find("DeathChaser(Clone)"));

        Play.Do("wait 0.5");
        var chaser = Play.Find("DeathChaser(Clone)").transform;
        // The chaser appears beyond 18 on x or 10 on y, off the edge of the play area.
        Assert.True(System.Math.Abs(chaser.position.x) > 18f || System.Math.Abs(chaser.position.y) > 10f);
        float distance = System.Math.Abs(chaser.position.x) + System.Math.Abs(chaser.position.y);
        Play.Do("wait 1");
        // The sum of |x| and |y| serves as a rough distance from the centre and must shrink over
        // one second.
        Assert.True(System.Math.Abs(chaser.position.x) + System.Math.Abs(chaser.position.y) < distance);

        Play.Do("touch Player DeathChaser(Clone)", "wait 0.02");
        Assert.Equal("LIVES: 4", Play.Text("LifeDisplay"));
        // No enemy: the player's attacks leave it, and it does not hold the level.
        Play.Do("kill");
        Assert.NotNull(Play.Find("DeathChaser(Clone)"));
        Play.Do("wait 0.1");
        Assert.Equal("LEVEL 2", Play.Text("LevelDisplay"));
        Assert.Null(Play.Find("DeathChaser(Clone)"));
    }

    [Fact]
    public void ExplosionCountersAreZeroedInBlocksAndLevelManagerMirrorsTheLevel()
    {
        Play.Start(7);
        var explosions = Play.Game<ExplosionManager>();
        for (int i = 0; i < explosions.explosionNumber.Length; i++)
        {
            // Every counter starts at 1, so any counter the manager zeroes stands out.
            explosions.explosionNumber[i] = 1;
        }

        explosions.lastExplosionID = 20;
        Play.Do("wait 0.02");
        // With lastExplosionID at 20, indices 0 to 10 are zeroed one frame later and the rest stay
        // 1.
        Assert.All(explosions.explosionNumber.Take(11), n => Assert.Equal(0, n));
        Assert.All(explosions.explosionNumber.Skip(11), n => Assert.Equal(1, n));

        explosions.lastExplosionID = 10;
        Play.Do("wait 0.02");
        Assert.All(explosions.explosionNumber.Skip(41), n => Assert.Equal(0, n));
        // With lastExplosionID at 10, everything from index 41 is zeroed while index 40 stays 1.
        Assert.Equal(1, explosions.explosionNumber[40]);
        // LevelManager holds the starting level of 7.
        Assert.Equal(7, Play.Game<LevelManager>().levelNumber);
    }
}
