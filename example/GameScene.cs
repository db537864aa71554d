/*
 * Builds the whole game scene in code, so the scripts find the tagged objects, components and
 * wired fields they expect. Build first registers the HIGH_SCORES leaderboard and empties Prefabs.
 * It then puts every manager component on one GameManager object, each sound player on an
 * AudioManager object with its own AudioSource, and the player, camera, walls and labels into the
 * scene. Last come the prefab templates, which it stores in Prefabs and assigns to the manager
 * fields that spawn them. The small helpers at the bottom create the shared pieces: a named blank
 * sprite, a SpriteRenderer with a BoxCollider2D, and the Prefabs entry. Load must run first,
 * because it registers Build under the name that a later reload uses.
 */
using System.Collections.Generic;
using EasySteamLeaderboard;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene in code, as Unity would load it from the scene file: the objects, tags
/// and components the scripts look for, and a prefab for each GameObject field. Art is blank
/// placeholder sprites and clips.
/// </summary>
public static class GameScene
{
    /// <summary>The prefabs of the scene last built, by name.</summary>
    public static readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();

    /// <summary>Registers the builder of "GameScene" (so RESTART reloads it), then loads it.</summary>
    public static void Load()
    {
        // The builder is registered before the load, so that the name "GameScene" already maps to
        // Build when LoadScene is asked for it.
        Engine.RegisterScene("GameScene", Build);
        Engine.LoadScene("GameScene");
    }

    static void Build()
    {
        // The singleton is asked for this board on every build. A leaderboard instance without it
        // reports LeaderboardNotFound when a score is submitted, as GameOverTests shows by
        // swapping the instance.
        RFG_ESL_Singleton<EasySteamLeaderboards>.Instance.RegisterLeaderboard("HIGH_SCORES");
        // Without this clear, a rebuild would leave the old build's templates under names that
        // this build does not create. Names that are built again are overwritten anyway, because
        // Prefab assigns through the indexer.
        Prefabs.Clear();

        // All managers share this one tagged object. The locals keep the components whose fields
        // get filled further down.
        var gameManager = new GameObject("GameManager") { tag = "GameManager" };
        var spawnEnemy = gameManager.AddComponent<SpawnEnemy>();
        gameManager.AddComponent<LevelManager>();
        var levelTimer = gameManager.AddComponent<LevelTimer>();
        var liveManager = gameManager.AddComponent<LiveManager>();
        gameManager.AddComponent<PointsManager>();
        var bombManager = gameManager.AddComponent<BombManager>();
        var awardLife = gameManager.AddComponent<AwardLifeBasedOnScore>();
        var gameOver = gameManager.AddComponent<GameOverManagment>();
        gameManager.AddComponent<TimeManager>();
        gameManager.AddComponent<PauseGame>();
        var powerUpManager = gameManager.AddComponent<PowerUpManager>();
        gameManager.AddComponent<ExplosionOrderManagement>();
        gameManager.AddComponent<EnemySpawnOrderManagement>();
        gameManager.AddComponent<EnemyOrderManagement>();
        gameManager.AddComponent<ExplosionManager>();
        gameManager.AddComponent<AchievementManager>();

        // Each Sound call adds a PlaySound subclass and a separate AudioSource. These nine, plus
        // MeterMaxed on the bomb meter, are the ten non-music sources that EffectTests counts.
        var audioManager = new GameObject("AudioManager") { tag = "AudioManager" };
        Sound<PlayDeathSound>(audioManager, "Death");
        Sound<PlayEnemyExplosionSound>(audioManager, "EnemyExplosion");
        Sound<PlayEnemySmallExplosionSound>(audioManager, "EnemySmallExplosion");
        Sound<PlayEnemySpawnAppearSound>(audioManager, "EnemySpawnAppear");
        Sound<PlayLayoutChangeSound>(audioManager, "LayoutChange");
        Sound<PlayNewLevelSound>(audioManager, "NewLevel");
        Sound<PlayPlayerBigExplosionSound>(audioManager, "PlayerBigExplosion");
        Sound<PlayPlayerExplosionSound>(audioManager, "PlayerExplosion");
        Sound<PlayPowerupSound>(audioManager, "Powerup");
        audioManager.AddComponent<AdjustSoundVolume>();

        var music = new GameObject("Music");
        // The music source lives on its own object. This lets the volume test find it by name and
        // leave it out of the sound count.
        music.AddComponent<AdjustMusicVolume>().music = Source(music, "TrackOne");

        var player = Sprite("Player", "Player");
        player.AddComponent<KillPlayer>();
        player.AddComponent<iFrameManager>();
        player.AddComponent<SelfExplode>();

        var camera = new GameObject("MainCamera") { tag = "MainCamera" };
        // Sits at z -10, in front of sprites at z 0. An orthographic size of 7.5 gives a view 15
        // units tall.
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.AddComponent<Camera>().orthographicSize = 7.5f;

        // Both the solid walls and the wrap-around walls are built here. LevelTests expect only
        // the solid set on level 10 and only the wrap set from level 30.
        spawnEnemy.leftWall = Sprite("LeftWall");
        spawnEnemy.rightWall = Sprite("RightWall");
        spawnEnemy.topWall = Sprite("TopWall");
        spawnEnemy.bottomWall = Sprite("BottomWall");
        spawnEnemy.leftWallWarp = Sprite("LeftWallWarp");
        spawnEnemy.rightWallWarp = Sprite("RightWallWarp");
        spawnEnemy.topWallWarp = Sprite("TopWallWarp");
        spawnEnemy.bottomWallWarp = Sprite("BottomWallWarp");
        spawnEnemy.levelChangeFlash = Sprite("LevelChangeFlash");
        // The flash starts hidden. After a level change the level-two test expects the object to
        // be findable by name.
        spawnEnemy.levelChangeFlash.SetActive(false);

        var bombMeter = Sprite("BombMeter");
        // The meter's x scale is its fill and starts at 0. The tests expect about 0.2 after one
        // second.
        bombMeter.transform.localScale = new Vector3(0f, 1f, 1f);
        // The MeterMaxed source sits on the meter itself, not on AudioManager.
        bombMeter.AddComponent<BombMeterManager>().meterMaxedSound = Source(bombMeter, "MeterMaxed");

        var flower = Sprite("Flower");
        var animateFlower = flower.AddComponent<AnimateFlower>();
        // The chained assignment makes the renderer start on the same sprite that frame1 holds,
        // "Flower1".
        animateFlower.frame1 = flower.GetComponent<SpriteRenderer>().sprite = Art("Flower1");
        animateFlower.frame2 = Art("Flower2");
        animateFlower.frame3 = Art("Flower3");

        spawnEnemy.levelDisplay = Label("LevelDisplay");
        spawnEnemy.timeBonusLabel = Label("TimeBonusLabel");
        liveManager.lifeDisplay = Label("LifeDisplay");
        liveManager.gameOverDisplay = Label("GameOverDisplay");
        bombManager.text = Label("BombDisplay");
        // One label serves both components, so the extra-life message and the power-up text share
        // a display.
        awardLife.powerUpDisplay = powerUpManager.powerUpDisplay = Label("PowerUpDisplay");
        gameOver.restartText = Label("RestartText");
        gameOver.pauseText = Label("PauseText");
        gameOver.exitText = Label("ExitText");
        gameOver.submitText = Label("SubmitText");
        gameOver.submittingText = Label("SubmittingText");
        gameOver.highscoreText = Label("HighscoreText");

        // Debris is built before warpInEnemy, the power-up and the player explosion, because each
        // of them keeps a reference to this template.
        var debris = Prefab("Debris");
        debris.AddComponent<BulletBehavior>();
        debris.AddComponent<Rigidbody2D>();
        debris.AddComponent<DestroyOnInvisible>();

        // Each enemy template is tagged Enemy and gets LockEnemyInPlayfield through the Enemy
        // helper.
        spawnEnemy.enemyBouncer = Enemy("EnemyBouncer");
        spawnEnemy.enemyCharger = Enemy("EnemyCharger");
        spawnEnemy.enemyChaser = Enemy("EnemyChaser");
        spawnEnemy.enemyCluster = Enemy("EnemyCluster");
        spawnEnemy.enemyExploder = Enemy("EnemyExploder");
        spawnEnemy.enemyFourWayShooter = Enemy("EnemyFourWayShooter");
        spawnEnemy.enemyMineDropper = Enemy("EnemyMineDropper");
        spawnEnemy.enemyPushExploder = Enemy("EnemyPushExploder");
        spawnEnemy.enemyRandomShooter = Enemy("EnemyRandomShooter");
        spawnEnemy.enemyRandomThreewayShooter = Enemy("EnemyRandomThreewayShooter");
        spawnEnemy.enemyPatroller = Enemy("EnemyPatroller");
        spawnEnemy.enemySpawner = Enemy("EnemySpawner");
        spawnEnemy.enemyTargetedShooter = Enemy("EnemyTargetedShooter");
        spawnEnemy.enemyWanderer = Enemy("EnemyWanderer");
        spawnEnemy.enemyWanderThenChase = Enemy("EnemyWanderThenChase");

        // WarpSpawn and SpawnTestObject are also tagged Enemy, even though they are not among the
        // enemy types above.
        spawnEnemy.warpInEnemy = Prefab("WarpSpawn", "Enemy");
        spawnEnemy.warpInEnemy.AddComponent<WarpInEnemy>().debris = debris;
        spawnEnemy.testSpawn = Prefab("SpawnTestObject", "Enemy");
        spawnEnemy.testSpawn.AddComponent<CheckSpawnSpot>();
        // Unlike testSpawn, this spawn-check template keeps the default Untagged tag.
        spawnEnemy.mineTestSpawn = Prefab("MineTestSpawn");
        spawnEnemy.mineTestSpawn.AddComponent<CheckSpawnSpot>();
        spawnEnemy.levelMine = Prefab("LevelMine", "LevelMine");
        spawnEnemy.levelMine.AddComponent<ThrowMineAfterCollision>();
        // The bumpers get tag Bumper and a second sprite for the hit flash, through the Bumper
        // helper.
        spawnEnemy.bumper = Bumper("Bumper");
        spawnEnemy.bigBumper = Bumper("BigBumper");
        spawnEnemy.wormHole = Prefab("Wormhole", "Wormhole");
        spawnEnemy.wormHole.AddComponent<WormHoleBehaviour>();
        spawnEnemy.explosionZoneSquare = Prefab("ExplosionZoneSquare", "ExplosionZone");
        spawnEnemy.explosionZoneCircle = Prefab("ExplosionZoneCircle", "ExplosionZone");

        // Untagged: no enemy to clear; LevelTimer finds it by name and a new level removes it.
        levelTimer.deathChaser = Prefab("DeathChaser");
        levelTimer.deathChaser.AddComponent<EnemyDeathChaser>();

        powerUpManager.powerUp = Prefab("PowerUp", "PowerUp");
        powerUpManager.powerUp.AddComponent<ExplosionPowerUp>();
        powerUpManager.powerUp.AddComponent<DestroyPowerUpOnOverlap>().debris = debris;

        // These three explosion templates go into no field and are reachable only through Prefabs
        // by name. The tests spawn them by that name.
        Prefab("EnemyExplosion").AddComponent<ExpandEnemyExplosion>();
        var playerExplosion = Prefab("PlayerExplosion").AddComponent<ExpandPlayerExplosion>();
        playerExplosion.debris = debris;
        // EffectTests expect every player explosion to reach a scale of at least 12.
        playerExplosion.maxSize = 12f;
        Prefab("SmallExplosion").AddComponent<ExpandSmallExplosion>();
    }

    /// <summary>
    /// T must derive from PlaySound and have a parameterless constructor. Each call adds a new
    /// component and wires its sound to a fresh source.
    /// </summary>
    static void Sound<T>(GameObject audioManager, string clip) where T : PlaySound, new()
    {
        audioManager.AddComponent<T>().sound = Source(audioManager, clip);
    }

    /// <summary>
    /// Every call adds another AudioSource, so an owner with several sounds holds one source per
    /// clip. Each clip is blank but carries the name that the tests list among played sounds.
    /// </summary>
    static AudioSource Source(GameObject owner, string clip)
    {
        var source = owner.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = clip };
        return source;
    }

    /// <summary>
    /// The sprite is blank apart from its name, which the tests compare to tell animation frames
    /// apart.
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };

    /// <summary>
    /// Creates a live scene object, not a template, and does not add it to Prefabs. Without a tag
    /// argument it is Untagged.
    /// </summary>
    static GameObject Sprite(string name, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.AddComponent<SpriteRenderer>().sprite = Art(name);
        o.AddComponent<BoxCollider2D>();
        return o;
    }

    /// <summary>
    /// Creates a bare object holding only a Text. It has no tag and no collider.
    /// </summary>
    static Text Label(string name) => new GameObject(name).AddComponent<Text>();

    /// <summary>
    /// The template comes from Engine.Prefab and is indexed by name. A second call with the same
    /// name replaces the earlier entry.
    /// </summary>
    static GameObject Prefab(string name, string tag = "Untagged")
    {
        var prefab = Engine.Prefab(name, tag);
        prefab.AddComponent<SpriteRenderer>().sprite = Art(name);
        prefab.AddComponent<BoxCollider2D>();
        Prefabs[name] = prefab;
        return prefab;
    }

    static GameObject Enemy(string name)
    {
        var enemy = Prefab(name, "Enemy");
        enemy.AddComponent<LockEnemyInPlayfield>();
        return enemy;
    }

    static GameObject Bumper(string name)
    {
        var bumper = Prefab(name, "Bumper");
        var animate = bumper.AddComponent<AnimateBumper>();
        // Reads the sprite that Prefab has just set, so the unbumped frame is the plain one. The
        // flash frame is the name plus "Bumped", for example "BumperBumped".
        animate.unbumped = bumper.GetComponent<SpriteRenderer>().sprite;
        animate.bumped = Art(name + "Bumped");
        return bumper;
    }
}
