/*
 * Covers losing lives, extra lives, the bomb meter, the game-over menu and high-score submission.
 * Tests set manager fields directly, such as the life count or total points, to reach a state.
 * They then read label texts, played sounds, loaded scenes and the leaderboard entry.
 */
using EasySteamLeaderboard;
using UnityEngine;
using Xunit;

public class GameOverTests
{
    [Fact]
    public void TouchingAnEnemyOrMineCostsALifeOnlyOnceInvulnerabilityEnds()
    {
        Play.Start();
        Play.Do("spawn EnemyChaser 3 3", "spawn LevelMine -3 3", "wait 0.1");
        // Both touches come inside the three-second invulnerability. The lives stay at 5, the mine
        // stays at y 3, and no Death sound plays.
        Play.Do("touch Player EnemyChaser(Clone)", "touch Player LevelMine(Clone)", "wait 0.5");
        Assert.Equal("LIVES: 5", Play.Text("LifeDisplay"));
        Assert.Equal(3f, Play.Find("LevelMine(Clone)").transform.position.y);
        Assert.DoesNotContain("Death", Play.Sounds());

        // The wait ends at 3.6 s, past the invulnerability, so the enemy touch costs a life and
        // plays Death.
        Play.Do("wait 3", "touch Player EnemyChaser(Clone)", "wait 0.02");
        Assert.Equal("LIVES: 4", Play.Text("LifeDisplay"));
        Assert.Contains("Death", Play.Sounds());
        // The test expects a death to bring no new invulnerability here: the mine touch 0.02 s
        // later costs another life.
        Play.Do("touch Player LevelMine(Clone)", "wait 0.02");
        Assert.Equal("LIVES: 3", Play.Text("LifeDisplay"));
    }

    [Fact]
    public void LosingTheLastLifeEndsTheGame()
    {
        Play.Start();
        // With one life left, a single hit drops the count to 0 and shows GAME OVER.
        Play.Game<LiveManager>().numberOfLives = 1;
        Play.Do("wait 3.1", "spawn EnemyChaser 3 3", "touch Player EnemyChaser(Clone)", "wait 0.02");

        Assert.Equal("GAME OVER!", Play.Text("GameOverDisplay"));
        Assert.Equal("LIVES: 0", Play.Text("LifeDisplay"));
    }

    [Fact]
    public void ClearingLevelFiftyWinsTheGameAndRemovesThePlayer()
    {
        Play.Start(50);
        // The game starts at level 50, the enemies are killed after the wave, and the winner
        // message is expected.
        Play.Do("wait 7", "kill", "wait 0.1");

        Assert.Equal("CONGRATULATIONS!\nA WINNER IS MOO!", Play.Text("GameOverDisplay"));
        Assert.Null(Play.Find("Player"));
    }

    [Fact]
    public void FiveThousandPointsGiveAnExtraLifeWhoseMessageClearsAfterTwoSeconds()
    {
        Play.Start();
        Play.Do("points 5200", "wait 0.1");

        Assert.Equal("LIVES: 6", Play.Text("LifeDisplay"));
        Assert.Equal("EXTRA LIFE!", Play.Text("PowerUpDisplay"));
        Assert.Contains("Powerup", Play.Sounds());
        // The message must still show at 1.9 s and be gone by 2.1 s.
        Play.Do("wait 1.8");
        Assert.Equal("EXTRA LIFE!", Play.Text("PowerUpDisplay"));
        Play.Do("wait 0.2");
        Assert.Equal("", Play.Text("PowerUpDisplay"));
    }

    [Fact]
    public void LifeGoalsKeepTheOvershootAndRiseAfterSixAndElevenAwards()
    {
        Play.Start();
        var lives = Play.Game<LiveManager>();
        // The total is 9999. The first goal was 5000, and the next is 5000 on from it rather than
        // from 5200, so it is 10000 and not yet met.
        Play.Do("points 5200", "points 4799", "wait 0.1");
        Assert.Equal(6, lives.numberOfLives);
        Play.Do("points 1", "wait 0.1");
        Assert.Equal(7, lives.numberOfLives);

        // Four more 5000 goals make six awards; then the goal is 10000.
        Play.Do("points 20000", "wait 0.1", "points 9999", "wait 0.1");
        // The total is now 39999 points, one short of the 40000 goal.
        Assert.Equal(11, lives.numberOfLives);
        Play.Do("points 1", "wait 0.1");
        Assert.Equal(12, lives.numberOfLives);

        // Four more 10000 goals make eleven; then the goal is 20000.
        Play.Do("points 40000", "wait 0.1", "points 19999", "wait 0.1");
        // 40000 more makes 80000 and four more awards; 19999 more reaches 99999, one short of
        // 100000.
        Assert.Equal(16, lives.numberOfLives);
        Play.Do("points 1", "wait 0.1");
        Assert.Equal(17, lives.numberOfLives);
    }

    [Fact]
    public void StartingPastLevelOneTheFirstLifeGoalIsTenThousand()
    {
        Play.Start(3);
        // Starting on level 3 sets the first goal at 10000, so 9999 gives nothing.
        Play.Do("points 9999", "wait 0.1");
        Assert.Equal(5, Play.Game<LiveManager>().numberOfLives);
        Play.Do("points 1", "wait 0.1");
        Assert.Equal(6, Play.Game<LiveManager>().numberOfLives);
    }

    [Fact]
    public void BombMeterFillsOverTimeAndFromCombosAndAFullOneGivesABombKeepingTheOvershoot()
    {
        Play.Start();
        var meter = Play.Find("BombMeter");
        Play.Do("wait 1");
        Assert.InRange(meter.transform.localScale.x, 0.19f, 0.21f);

        // The test expects the bomb count to rise from 10 to 11. The meter keeps its overshoot,
        // 1.5 to 1.52, instead of dropping to 0.
        meter.transform.localScale = new Vector3(10.5f, 1f, 1f);
        meter.GetComponent<BombMeterManager>().comboIncrement = 3f;
        Play.Do("wait 0.05");
        Assert.Equal("FARTS: 11", Play.Text("BombDisplay"));
        Assert.Contains("MeterMaxed", Play.Sounds());
        Assert.InRange(meter.transform.localScale.x, 1.5f, 1.52f);

        // With the game over, the meter is expected back at 0.
        Play.Game<LiveManager>().numberOfLives = 0;
        Play.Do("wait 0.05");
        Assert.Equal(0f, meter.transform.localScale.x);
    }

    [Fact]
    public void GameOverMenuWaitsThreeSecondsThenRestartReloadsTheGame()
    {
        Play.Start();
        Play.Game<LiveManager>().numberOfLives = 0;
        // Return before 3 s is ignored: the menu texts stay empty and no scene loads.
        Play.Do("wait 2.9", "key Return");
        Assert.Equal("", Play.Text("RestartText"));
        Assert.Empty(Engine.LoadedScenes);

        Play.Do("wait 0.1");
        Assert.Equal("RESTART", Play.Text("RestartText"));
        Assert.Equal("EXIT", Play.Text("ExitText"));
        Assert.Equal("", Play.Text("SubmitText"));
        Assert.Equal("LEVEL 1", Play.Text("PauseText"));
        Assert.Equal("HIGH SCORE: 0", Play.Text("HighscoreText"));

        // The default choice, RESTART, loads "GameScene" again through the builder that
        // GameScene.Load registered, so the lives are back at 5.
        Play.Do("key Return", "wait 0.02");
        Assert.Equal(new[] { "GameScene" }, Engine.LoadedScenes);
        Assert.Equal("LIVES: 5", Play.Text("LifeDisplay"));
    }

    [Fact]
    public void MenuSelectionWrapsAndTheStickMovesItOncePerPush()
    {
        Play.Start();
        Play.Game<LiveManager>().numberOfLives = 0;
        Play.Do("wait 3.1");

        // Down to EXIT, down wraps to RESTART, up wraps to EXIT.
        Play.Do("key DownArrow", "key DownArrow", "key UpArrow");
        // A held stick moves once: EXIT wraps to RESTART; pushed up again, back to EXIT.
        Play.Do("axis Move Vertical -1", "wait 0.5", "axis Move Vertical 0", "axis Move Vertical 1", "wait 0.5");
        // Confirm on EXIT loads the menu scene.
        Play.Do("button Confirm", "wait 0.02");

        Assert.Equal(new[] { "MenuScene" }, Engine.LoadedScenes);
    }

    [Fact]
    public void NewHighScoreIsSavedAndSubmitScoreUploadsIt()
    {
        Play.Start();
        // 300 beats the stored high score, which another test shows as 0 at the start.
        Play.Game<PointsManager>().totalPoints = 300;
        Play.Game<LiveManager>().numberOfLives = 0;
        Play.Do("wait 3.1");

        Assert.Equal("NEW HIGH SCORE!", Play.Text("HighscoreText"));
        Assert.Equal("SUBMIT SCORE", Play.Text("SubmitText"));
        Assert.Equal(300f, PlayerPrefs.GetFloat("High Score"));

        // With SUBMIT SCORE present the menu runs RESTART, EXIT, SUBMIT SCORE, so two downs reach
        // it.
        Play.Do("key DownArrow", "key DownArrow", "key Return");
        Assert.Equal("Score submitted!", Play.Text("SubmittingText"));
        Assert.Equal("300", UserEntry());
    }

    [Fact]
    public void SubmitScoreUploadsNothingUnlessItBeatsTheStoredEntry()
    {
        Play.Start();
        // An entry of 500 already exists, so submitting 300 leaves the status empty and the entry
        // at 500.
        RFG_ESL_Singleton<EasySteamLeaderboards>.Instance.UploadScoreToLeaderboard("HIGH_SCORES", 500, result => { });
        Play.Game<PointsManager>().totalPoints = 300;
        Play.Game<LiveManager>().numberOfLives = 0;
        // One up from RESTART wraps to SUBMIT SCORE, the last item.
        Play.Do("wait 3.1", "key UpArrow", "key Return");

        Assert.Equal("", Play.Text("SubmittingText"));
        Assert.Equal("500", UserEntry());
    }

    [Fact]
    public void SubmitScoreReportsAFailedFetch()
    {
        Play.Start();
        // A leaderboard service that has no HIGH_SCORES board.
        RFG_ESL_Singleton<EasySteamLeaderboards>.Instance = new EasySteamLeaderboards();
        Play.Game<PointsManager>().totalPoints = 300;
        Play.Game<LiveManager>().numberOfLives = 0;
        Play.Do("wait 3.1", "key UpArrow", "key Return");

        Assert.Equal("Failed to submit. Error code: LeaderboardNotFound", Play.Text("SubmittingText"));
    }

    static string UserEntry()
    {
        string score = null;
        // The local receives the score only if the callback runs before GetLeaderboard returns.
        // Otherwise, or when the user has no entry, the result is null.
        RFG_ESL_Singleton<EasySteamLeaderboards>.Instance.GetLeaderboard("HIGH_SCORES", result => score = result.SteamUserEntry?.Score, 1, 100);
        return score;
    }
}
