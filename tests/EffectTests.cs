/*
 * Checks visible effects and side systems in full runs. Each test starts a fresh game with
 * Play.Start, which takes an optional starting level and a setup callback. It drives the game with
 * Play.Do text commands such as spawn, wait, touch, slow and pause. It then asserts on found
 * objects, sprite names, sprite scales and the names in Play.Sounds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Steamworks;
using UnityEngine;
using Xunit;

public class EffectTests
{
    [Fact]
    public void EachAchievementMethodStoresItsOwnAchievement()
    {
        Play.Start();
        var achievements = Play.Game<AchievementManager>();
        var names = new HashSet<string>();
        foreach (var method in typeof(AchievementManager).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            // The stats are reset before each call, so StoredAchievements holds only what this one
            // method stored.
            SteamUserStats.ResetAllStats(true);
            method.Invoke(achievements, null);
            // Assert.Single fails unless exactly one achievement was stored. Add returns false
            // when two methods share one, which fails the test.
            Assert.True(names.Add(Assert.Single(SteamUserStats.StoredAchievements)));
        }
        // DeclaredOnly limits the count to the 29 public instance methods that AchievementManager
        // itself declares.
        Assert.Equal(29, names.Count);
    }

    [Fact]
    public void SavedVolumesSetTheMusicAndEverySoundAndAMenuChangeReachesTheMusic()
    {
        Play.Start(1, () =>
        {
            // These preferences are written in the setup callback, so the saved volumes are in
            // place for the scene to read.
            PlayerPrefs.SetFloat("Music Volume", 0.3f);
            PlayerPrefs.SetFloat("Sound Volume", 0.6f);
        });
        var music = Play.Find("Music").GetComponent<AudioSource>();
        var sounds = Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().Where(s => s != music).ToList();

        Assert.Equal(0.3f, music.volume);
        // The count is ten: nine AudioManager sources plus the bomb meter's MeterMaxed source.
        Assert.Equal(10, sounds.Count);
        Assert.All(sounds, s => Assert.Equal(0.6f, s.volume));

        PlayerPrefs.SetFloat("Music Volume", 0.8f);
        // After the saved value changes, the test expects this call to apply the new 0.8 to the
        // music.
        Play.Find("Music").GetComponent<AdjustMusicVolume>().adjustMenuMusic();
        Assert.Equal(0.8f, music.volume);
    }

    [Fact]
    public void EnemyExplosionGrowsToSixteenThenSpinsShrinksAndFadesAway()
    {
        Play.Start();
        Play.Do("spawn EnemyExplosion 0 0");
        var explosion = Play.Find("EnemyExplosion(Clone)");
        float largest = 0f;
        // One frame a step, for up to two seconds.
        for (float seconds = 0f; seconds < 2f && explosion != null; seconds += Time.deltaTime)
        {
            // The scale is sampled before each step. The test needs the largest sample to be at
            // least 16.
            largest = System.Math.Max(largest, explosion.transform.localScale.x);
            Play.Do("wait 0.01");
        }

        Assert.True(largest >= 16f);
        // A non-zero z angle shows that it spun, and an alpha of 0 or below shows that it faded.
        Assert.NotEqual(0f, explosion.transform.eulerAngles.z);
        Assert.True(explosion.GetComponent<SpriteRenderer>().color.a <= 0f);
        Assert.Null(Play.Find("EnemyExplosion(Clone)"));
        Assert.Contains("EnemyExplosion", Play.Sounds());
    }

    [Fact]
    public void PlayerExplosionPlaysTheSoundOfThePowerUpStateDrawsAboveTheLastAndFades()
    {
        Play.Start();
        // Clearing the list drops the start-up LayoutChange, so only the explosion sounds are
        // compared.
        Engine.Played.Clear();
        Play.Do("spawn PlayerExplosion 0 0", "wait 0.02");
        // Powering up between the two player explosions makes the second one play
        // PlayerBigExplosion.
        Play.Find("Player").GetComponent<SelfExplode>().poweredUp = true;
        Play.Do("spawn SmallExplosion 1 1", "spawn PlayerExplosion 2 2", "wait 0.02");

        Assert.Equal(new[] { "PlayerExplosion", "EnemySmallExplosion", "PlayerBigExplosion" }, Play.Sounds());
        var orders = new[] { "PlayerExplosion(Clone)", "SmallExplosion(Clone)" }.SelectMany(Play.All)
            .Select(o => o.GetComponent<SpriteRenderer>().sortingOrder).OrderBy(o => o);
        // The three explosions get sorting orders 0, 1 and 2 in the order they spawn, so each
        // draws above the one before.
        Assert.Equal(new[] { 0, 1, 2 }, orders);

        Play.Do("wait 0.5");
        // The 12 matches the maxSize that GameScene gives the player explosion.
        Assert.All(Play.All("PlayerExplosion(Clone)"), e => Assert.True(e.transform.localScale.x >= 12f));
        Play.Do("wait 0.5");
        Assert.Empty(Play.All("PlayerExplosion(Clone)"));
        // The small explosion outlives the player explosions and grows to at least 10.
        Assert.True(Play.Find("SmallExplosion(Clone)").transform.localScale.x >= 10f);
        Play.Do("wait 0.3");
        Assert.Null(Play.Find("SmallExplosion(Clone)"));
    }

    [Fact]
    public void PlayerExplosionTouchingAWarpSpawnBurstsIntoDebris()
    {
        Play.Start();
        Play.Do("wait 0.5", "spawn PlayerExplosion 0 0", "touch PlayerExplosion(Clone) WarpSpawn(Clone)");

        Assert.Null(Play.Find("PlayerExplosion(Clone)"));
        // One burst gives 8 pieces of debris, the same count per warp-in as the 80 for ten
        // warp-ins below.
        Assert.Equal(8, Play.All("Debris(Clone)").Length);
    }

    [Fact]
    public void SlowMotionRunsExplosionsAtPointFourAndPauseFreezesTheEnemyOne()
    {
        Play.Start();
        Play.Do("slow on", "spawn EnemyExplosion 0 0", "wait 0.5");
        // 20 per second at 0.4 speed over half a second, from a scale of 1.
        Assert.InRange(Play.Find("EnemyExplosion(Clone)").transform.localScale.x, 4.8f, 5.2f);

        // With the game paused the scale must not change over half a second.
        Play.Do("pause on");
        float scale = Play.Find("EnemyExplosion(Clone)").transform.localScale.x;
        Play.Do("wait 0.5");
        Assert.Equal(scale, Play.Find("EnemyExplosion(Clone)").transform.localScale.x);
    }

    [Fact]
    public void PowerUpAppearsWhenItsTimeRunsOutAndPowersUpThePlayer()
    {
        Play.Start();
        // The first power-up is expected between 9.8 and 10.1 s, inside x ±8.5 and y ±4.5.
        Play.Do("wait 9.8");
        Assert.Null(Play.Find("PowerUp(Clone)"));
        Play.Do("wait 0.3");
        var position = Play.Find("PowerUp(Clone)").transform.position;
        Assert.InRange(position.x, -8.5f, 8.5f);
        Assert.InRange(position.y, -4.5f, 4.5f);

        Play.Do("touch Player PowerUp(Clone)");
        Assert.True(Play.Find("Player").GetComponent<SelfExplode>().poweredUp);
    }

    [Fact]
    public void PowerUpTouchingABumperBurstsIntoDebrisAndTheNextComesAfterOneSecond()
    {
        Play.Start();
        // A nextSpawnTime of 0 brings a power-up at once. The next one is then expected between
        // 0.9 and 1.1 s after the burst.
        Play.Game<PowerUpManager>().nextSpawnTime = 0f;
        Play.Do("wait 0.02", "spawn Bumper 0 0", "touch PowerUp(Clone) Bumper(Clone)");

        Assert.Null(Play.Find("PowerUp(Clone)"));
        Assert.Equal(8, Play.All("Debris(Clone)").Length);
        Play.Do("wait 0.9");
        Assert.Null(Play.Find("PowerUp(Clone)"));
        Play.Do("wait 0.2");
        Assert.NotNull(Play.Find("PowerUp(Clone)"));
    }

    [Fact]
    public void MineThePlayerTouchesIsKnockedOffInAnArc()
    {
        Play.Start();
        // Waiting 3.1 s outlasts the start-up invulnerability. During that invulnerability
        // GameOverTests find a touched mine unmoved.
        Play.Do("wait 3.1", "spawn LevelMine 2 2", "wait 0.05", "touch Player LevelMine(Clone)");
        var mine = Play.Find("LevelMine(Clone)");
        Assert.False(mine.GetComponent<BoxCollider2D>().enabled);

        var heights = new List<float>();
        for (int i = 0; i < 20; i++)
        {
            Play.Do("wait 0.1");
            heights.Add(mine.transform.position.y);
        }
        // Over 2 s the mine must rise more than 0.5 above its start at y 2, then fall back below
        // its peak and move sideways.
        Assert.True(heights.Max() > 2f + 0.5f);
        Assert.True(heights.Last() < heights.Max());
        Assert.NotEqual(2f, mine.transform.position.x);
    }

    [Fact]
    public void WarpDebrisFliesOutAndIsDestroyedOnceOffScreen()
    {
        Play.Start();
        Play.Do("wait 4");
        var debris = Play.All("Debris(Clone)");
        // After 4 s the ten warp-ins have each burst into 8 pieces.
        Assert.Equal(80, debris.Length);

        Play.Do("wait 9");
        Assert.Empty(Play.All("Debris(Clone)"));
    }

    [Fact]
    public void BumperFlashesForATenthOfASecondWhenAnEnemyTouchesIt()
    {
        Play.Start();
        Play.Do("spawn Bumper 5 0", "spawn EnemyChaser 5 0", "wait 0.05");
        var renderer = Play.Find("Bumper(Clone)").GetComponent<SpriteRenderer>();

        // A SpawnTestObject, though GameScene tags it Enemy, leaves the bumper sprite unchanged.
        Play.Do("touch Bumper(Clone) SpawnTestObject(Clone)", "wait 0.02");
        Assert.Equal("Bumper", renderer.sprite.name);
        Play.Do("touch Bumper(Clone) EnemyChaser(Clone)");
        Assert.Equal("BumperBumped", renderer.sprite.name);
        Play.Do("wait 0.1");
        Assert.Equal("Bumper", renderer.sprite.name);

        // In slow motion the flash lasts 0.25 s.
        Play.Do("slow on", "touch Bumper(Clone) EnemyChaser(Clone)", "wait 0.2");
        Assert.Equal("BumperBumped", renderer.sprite.name);
        Play.Do("wait 0.1");
        Assert.Equal("Bumper", renderer.sprite.name);
    }

    [Fact]
    public void FlowerLoopsItsFramesEveryPointFourSecondsAndStopsWhilePaused()
    {
        Play.Start();
        var renderer = Play.Find("Flower").GetComponent<SpriteRenderer>();
        var frames = new List<string>();
        Play.Do("wait 0.2");
        for (int i = 0; i < 5; i++)
        {
            frames.Add(renderer.sprite.name);
            Play.Do("wait 0.4");
        }
        // The frames are sampled at 0.2, 0.6, 1.0, 1.4 and 1.8 s. The sequence bounces back
        // instead of wrapping to Flower1.
        Assert.Equal(new[] { "Flower1", "Flower2", "Flower3", "Flower2", "Flower1" }, frames);

        Play.Do("pause on", "wait 1");
        Assert.Equal("Flower2", renderer.sprite.name);
        Play.Do("pause off", "slow on", "wait 0.3");
        // At 0.4 speed, 0.3 s of real time is 0.12 s of game time and 0.7 s is 0.28 s. The next
        // frame change falls between the two.
        Assert.Equal("Flower2", renderer.sprite.name);
        Play.Do("wait 0.4");
        Assert.Equal("Flower3", renderer.sprite.name);
    }
}
