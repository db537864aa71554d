/*
 * Runs the level flow of an arena game. Each frame it places a probe object at a random clear
 * spot, waits a short delay, and then warps in the next enemy from a fixed roster for the current
 * level. It moves to the next level once the roster is fully queued and no Enemy-tagged object
 * remains. Update runs the level label, overlay flash, wall swap and level-switch checks before
 * spawning. The counters enemiesSpawnedThisWave, readyForSpawn and spawningLevel link the
 * per-level blocks to DelaySpawn and WarpInEnemy. On layout levels the first spawn frame also
 * builds bumpers, wormholes, explosion zones and mines, and each level start scores a time bonus
 * from LevelTimer.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the prefab references and all wave state in one component. It reaches LiveManager,
/// BombManager, TimeManager, PointsManager and LevelTimer through GetComponent, so these are looked
/// up on the same GameObject as this spawner and must be present there for those calls to return
/// them.
/// </summary>
public class SpawnEnemy : MonoBehaviour {

    /// <summary>
    /// Start fills this by tag lookup, and Update looks it up again whenever it is null, so any
    /// value assigned in the inspector is replaced.
    /// </summary>
    public GameObject player;

    /// <summary>
    /// Enemy prefabs for the level rosters. WarpInEnemy does not instantiate them directly: it
    /// passes one to the warp-in effect, which loads it.
    /// </summary>
    public GameObject enemyBouncer;
    public GameObject enemyCharger;
    public GameObject enemyChaser;
    public GameObject enemyCluster;
    public GameObject enemyExploder;
    public GameObject enemyFourWayShooter;
    public GameObject enemyMineDropper;
    public GameObject enemyPushExploder;
    public GameObject enemyRandomShooter;
    public GameObject enemyRandomThreewayShooter;
    public GameObject enemyPatroller;
    public GameObject enemySpawner;
    public GameObject enemyTargetedShooter;
    public GameObject enemyWanderer;
    public GameObject enemyWanderThenChase;
    /// <summary>
    /// Prefab placed at the accepted spawn point. Its WarpInEnemy component receives the enemy
    /// prefab to load.
    /// </summary>
    public GameObject warpInEnemy;
    /// <summary>
    /// Prefab for the arena mines. WarpInMine creates five of them once all five probe spots have
    /// reported clear.
    /// </summary>
    public GameObject levelMine;

    /// <summary>
    /// Probe prefab with a CheckSpawnSpot component. One copy at a time reports whether its spot is
    /// clear and supplies the coordinates DelaySpawn copies out.
    /// </summary>
    public GameObject testSpawn;
    /// <summary>
    /// The live probe. While it is null or destroyed, StartSearchForClearSpawn creates a new one on
    /// its next call.
    /// </summary>
    public GameObject lastTestSpawn;
    /// <summary>
    /// Last object created by WarpInEnemy, moveInEnemy or RandomSpawn. It is used to configure that
    /// object's components right after Instantiate.
    /// </summary>
    private GameObject lastSpawnedEnemy;
    /// <summary>
    /// Small bumper prefab: four copies are placed and scaled by smallBumperSize on cross layouts.
    /// bigBumper is placed once at the origin on big-bumper layouts.
    /// </summary>
    public GameObject bumper;
    public GameObject bigBumper;
    /// <summary>
    /// Wormhole prefab. Each copy is set up through WormHoleBehaviour with a movement flag, a
    /// direction flag and two target bounds.
    /// </summary>
    public GameObject wormHole;
    /// <summary>
    /// Explosion zone prefabs, swapped in at the origin: the square on levels 15 and 30, the circle
    /// on levels 10, 25 and 40.
    /// </summary>
    public GameObject explosionZoneSquare;
    public GameObject explosionZoneCircle;

    /// <summary>
    /// Solid boundary walls, active on levels 1–29 and from 45 on. SwapBetweenSolidAndWarpWalls
    /// shows the warp set instead for every other level.
    /// </summary>
    public GameObject leftWall;
    public GameObject rightWall;
    public GameObject topWall;
    public GameObject bottomWall;

    /// <summary>
    /// Warp boundary walls. They are active exactly when the solid set is hidden, which among play
    /// levels means 30 to 44.
    /// </summary>
    public GameObject leftWallWarp;
    public GameObject rightWallWarp;
    public GameObject topWallWarp;
    public GameObject bottomWallWarp;


    /// <summary>
    /// UI label that shows "LEVEL n" for MAX_DISPLAY_TIMER seconds after each level change.
    /// </summary>
    public Text levelDisplay;
    /// <summary>
    /// Counts down from 3 s. SwitchingLevelsManagement refills it, so the label shows again for
    /// three seconds on every level.
    /// </summary>
    private float levelDisplayTimer = MAX_DISPLAY_TIMER;
    private const float MAX_DISPLAY_TIMER = 3.0f;

    /// <summary>
    /// Current level, seeded from CrossData.startingLevel. Levels 1 to 50 each have a roster block
    /// in LevelSpawning, and 51 is the end state.
    /// </summary>
    public int levelNumber;
    /// <summary>
    /// Count of spawns that raises readyForAllSpawn. It starts at 10, and the level 45 block raises
    /// it to 20. Nothing in this class sets it back, so levels 46–50, whose rosters also have
    /// twenty steps, use 20 too.
    /// </summary>
    private int maxEnemiesThisWave = 10;
    /// <summary>
    /// Position in the current roster. WarpInEnemy increments it, and each roster step fires only
    /// when the count equals that step's index.
    /// </summary>
    private int enemiesSpawnedThisWave;
    /// <summary>
    /// True while the current roster is still being queued. Update calls LevelSpawning only while
    /// it is true, and a level can only advance after the roster's last step sets it false.
    /// </summary>
    private bool spawningLevel = true;
    public bool waitingToStart = true;
    /// <summary>
    /// Raised by WarpInEnemy when the wave count reaches maxEnemiesThisWave, and cleared by
    /// SwitchingLevelsManagement on every level change.
    /// </summary>
    public bool readyForAllSpawn;

    /// <summary>
    /// Seconds left before a clear probe position may be taken. DelaySpawn reloads it to 0.3 s each
    /// time it takes one.
    /// </summary>
    private float spawnDelay = MAX_SPAWN_DELAY;
    private const float MAX_SPAWN_DELAY = 0.3f;
    /// <summary>
    /// Raised by DelaySpawn when it takes a clear position and cleared by WarpInEnemy. Each
    /// accepted probe therefore yields at most one enemy.
    /// </summary>
    private bool readyForSpawn;

    /// <summary>
    /// Factor applied to the spawn-delay countdown while TimeManager reports slowedDown. At 0.4,
    /// the 0.3 s delay needs 0.75 s worth of frame deltas.
    /// </summary>
    private float slowTimeScale = 0.4f;

    /// <summary>
    /// Sprite overlay shown on layout changes. Its alpha is faded through the tempColor copy.
    /// </summary>
    public GameObject levelChangeFlash;
    /// <summary>
    /// Starts the flash sequence. FlashForLevelChange clears it again once the fade has finished.
    /// </summary>
    public bool flashingLevelChange;
    /// <summary>
    /// Seconds the overlay stays fully shown before the fade begins, 0.5 by default.
    /// </summary>
    public float flashTimer = MAX_FLASH_TIMER;
    private const float MAX_FLASH_TIMER = 0.5f;
    /// <summary>
    /// Alpha removed per second during the fade. Going from 1 at 3 per second, the overlay is gone
    /// after about a third of a second.
    /// </summary>
    private float alphaChangeSpeed = 3.0f;
    /// <summary>
    /// Working copy of the overlay colour, captured in Start. Its alpha is lowered and written back
    /// each fade frame, then restored to 1.
    /// </summary>
    private Color tempColor;

    /// <summary>
    /// Bounds for the random interval of the random spawner. Both are 2.0, so Random.Range between
    /// them always returns 2 seconds.
    /// </summary>
    private static float MAX_TIMER = 2.0f;
    private static float MIN_TIMER = 2.0f;
    /// <summary>
    /// Countdown read and reloaded by ControlRandomSpawm.
    /// </summary>
    private float spawnTimer;
    /// <summary>
    /// Half-extents of the probe sampling box: x is drawn in [-8.5, 8.5] and y in [-4.5, 4.5],
    /// giving a 17 by 9 area.
    /// </summary>
    private float maxYpos = 4.5f;
    private float maxXpos = 8.5f;
    private const float MAX_Y = 5.0f;
    private const float MAX_X = 12.0f;
    /// <summary>
    /// Wormhole start offsets: side wormholes begin at x = ±13.3 and top/bottom ones at y = ±6.3.
    /// </summary>
    private float wormHoleX = 13.3f;
    private float wormHoleY = 6.3f;
    /// <summary>
    /// Player y on big-bumper layouts, used instead of the origin where the big bumper is created.
    /// </summary>
    private const float LOWER_Y_SPAWN = -5.25f;
    /// <summary>
    /// Bounds passed to wormholes: side ones move between y = ±3.75, top and bottom ones between x
    /// = ±10.
    /// </summary>
    private float wormVertTarget = 3.75f;
    private float wormHorzTarget = 10.0f;
    /// <summary>
    /// Small bumper layout: four bumpers at (±8.76, 0) and (0, ±4.25), each scaled to 1.7 on both
    /// axes.
    /// </summary>
    private float smallBumperSize = 1.7f;
    private float smallBumperX = 8.76f;
    private float smallBumperY = 4.25f;
    /// <summary>
    /// Viewport coordinates just past the screen edges, where 0 and 1 are the edges. RandomSpawn
    /// uses them to start enemies slightly off-screen before converting to world space.
    /// </summary>
    private float LeftxSpawnPos = -0.01f;
    private float RightxSpawnPos = 1.01f;
    private float BottomYSpawnPos = -0.01f;
    private float TopYSpawnPos = 1.01f;
    /// <summary>
    /// World-space start lines for moveInEnemy. The value passed as startingDirection selects the
    /// edge by exact comparison with these constants.
    /// </summary>
    private const float LEFT_START = -13.0f;
    private const float RIGHT_START = 13.0f;
    private const float BOTTOM_START = -6.0f;
    private const float TOP_START = 6.0f;
    /// <summary>
    /// Spawn point DelaySpawn copies out of an accepted probe. WarpInEnemy places the warp-in
    /// effect here.
    /// </summary>
    public float xPos;
    public float yPos;
    /// <summary>
    /// Candidate probe coordinates from the rejection loop. They keep their previous values when
    /// the level falls in none of the sampling groups.
    /// </summary>
    public float testSpawnXPos;
    public float testSpawnYPos;
    /// <summary>
    /// Most recent bumper and wormhole created. Each layout overwrites them in turn, so after a set
    /// of four only the last one created is held.
    /// </summary>
    private GameObject lastBumper;
    private GameObject lastWormhole;

    //For Scoring
    public Text timeBonusLabel;
    /// <summary>
    /// Seconds the time bonus label stays up. While it is above zero, every level block from 2 to
    /// 50 calls LevelTimerBonus, and SwitchingLevelsManagement refills it to 3.
    /// </summary>
    private float timeBonusTimer = MAX_TIMER_BONUS_TIMER;
    private const float MAX_TIMER_BONUS_TIMER = 3.0f;
    /// <summary>
    /// Makes the bonus award happen once per label period. It is cleared when the label timer runs
    /// out.
    /// </summary>
    private bool awardedTimeBonus;

    /// <summary>
    /// AudioManager object found by tag in Start. SetPlayerStartingPosition sets a playSound flag
    /// on one of its two sound components.
    /// </summary>
    private GameObject audioManager;

    /// <summary>
    /// End points of the layout level groups; the group starts 15, 20, 30 and 35 appear as literals
    /// in the range checks. Big-bumper levels are 5–9, 20–24 and 35–39.
    /// </summary>
    private const int BIG_BUMPER_START_1 = 5;
    private const int BIG_BUMPER_END_1 = 9;
    private const int NO_OBSTACLE_END_2 = 19;
    private const int BIG_BUMPER_END_2 = 24;
    private const int NO_OBSTACLE_END_3 = 34;
    private const int BIG_BUMPER_END_3 = 39;


    //For Warping In MINES
    public GameObject mineTestSpawn;
    /// <summary>
    /// Probe copies for the five mine slots. WarpInMine fills and checks them in order; they
    /// compare as null again once destroyed.
    /// </summary>
    public GameObject oneTestMine;
    public GameObject twoTestMine;
    public GameObject threeTestMine;
    public GameObject fourTestMine;
    public GameObject fiveTestMine;
    /// <summary>
    /// Candidate mine position, drawn again on every WarpInMine call.
    /// </summary>
    private float mineTestSpawnXPos;
    private float mineTestSpawnYPos;
    private const float MIN_MINES = 3.0f;
    /// <summary>
    /// WarpInMine is called while the int mineCount is below MAX_MINES (5.0f), so calls stop once
    /// the count reaches 5.
    /// </summary>
    private const float MAX_MINES = 5.0f;
    /// <summary>
    /// Number of mine slots whose probe has reported clear, from 0 to 5. Layout blocks set it back
    /// to 0 when they clear old mines.
    /// </summary>
    private int mineCount;
    /// <summary>
    /// Positions copied from the probes before the probes are destroyed; the mines are then created
    /// from these copies.
    /// </summary>
    private Vector2 mineOne;
    private Vector2 mineTwo;
    private Vector2 mineThree;
    private Vector2 mineFour;
    private Vector2 mineFive;

    /// <summary>
    /// Makes the level 51 teardown run only once, since LevelSpawning is still called every frame
    /// on that level.
    /// </summary>
    private bool ranEndGameFunctions;

    // Use this for initialization
    void Start () {
        // Read before anything else, because SetPlayerStartingPosition at the end decides layout,
        // sound and player position from it.
        levelNumber = CrossData.startingLevel;
        player = GameObject.FindGameObjectWithTag("Player");
        // Caches the overlay's own colour so the first fade starts from it, and so the later alpha
        // restore keeps its RGB.
        tempColor = levelChangeFlash.GetComponent<SpriteRenderer>().color;
        // Must be found before SetPlayerStartingPosition runs, since that method sets a flag on
        // one of this object's components.
        audioManager = GameObject.FindGameObjectWithTag("AudioManager");
        Random.Range(MIN_TIMER, MAX_TIMER);
        // Applies the starting level's setup right away; otherwise it only happens when
        // SwitchingLevelsManagement changes the level.
        SetPlayerStartingPosition();
    }

    // Update is called once per frame
    void Update ()
    {
        // Searches by tag every frame while there is no player, for example after the level 51
        // block destroys it.
        if (player == null)
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }

        // Runs before the level switch, so on a switch frame the label still uses the old timer
        // state for one frame.
        LevelNumberDisplayManagement();

        FlashForLevelChange();

        // Applied every frame, so the active wall set always follows levelNumber with no separate
        // transition step.
        SwapBetweenSolidAndWarpWalls();

        // Must run before LevelSpawning. In the frame the level rises, the new level's block
        // already sees enemiesSpawnedThisWave at 0 and timeBonusTimer at 3, so its setup and bonus
        // code apply at once.
        SwitchingLevelsManagement();
        
        // Once a roster's last step clears spawningLevel, no probe, delay, mine or layout code
        // runs until the next level change sets it again.
        if(spawningLevel == true)
        {
            LevelSpawning();
        }

    }

    /// <summary>
    /// Shows "LEVEL n" while the display timer runs, then clears the label, but only while
    /// LiveManager still reports lives; with zero lives the text is left as it is. On level 51 the
    /// first branch is skipped, so "LEVEL 51" is never written.
    /// </summary>
    void LevelNumberDisplayManagement()
    {
        if (levelDisplayTimer > 0.0f && levelNumber !=51)
        {
                levelDisplay.text = "LEVEL " + levelNumber;
                levelDisplayTimer -= Time.deltaTime;
        }
        else if(levelDisplayTimer <=0.0f && GetComponent<LiveManager>().numberOfLives > 0)
        {
            levelDisplay.text = string.Empty;
        }
    }

    /// <summary>
    /// Runs at Start and on each level change. Layout levels get the layout sound, three seconds of
    /// invincibility, removal of cloned bumpers, the overlay flash and a new player position. Every
    /// other level only flags the new-level sound and leaves the player where it is.
    /// </summary>
    void SetPlayerStartingPosition()
    {
        // Layout levels are 1, 2, 5, then every fifth level from 10 to 45, and 51. A level such as
        // 7 takes the else branch.
        if(levelNumber == 2 || levelNumber == 5 || levelNumber == 10 || levelNumber == 15 || levelNumber == 20 || levelNumber == 25 || levelNumber == 30 || levelNumber == 35 || levelNumber == 40 || levelNumber == 45 || levelNumber == 51 || levelNumber ==1)
        {
            // The sound is requested by setting a flag on the AudioManager's component; nothing is
            // played directly here.
            audioManager.GetComponent<PlayLayoutChangeSound>().playSound = true;

            if (player != null)
            {
                // Invincibility is set with the invincable flag on KillPlayer together with a 3 s
                // timer on iFrameManager, and is skipped if there is no player yet.
                player.GetComponent<KillPlayer>().invincable = true;
                player.GetComponent<iFrameManager>().timer = 3.0f;
            }
            // Removes the previous layout's cloned bumpers. The new layout's bumpers are created
            // later, by the level block on its first spawn frame.
            DestroyBumpers();
            flashingLevelChange = true;
            // Calling the flash here shows the overlay this frame. The timer is then reloaded so
            // the full 0.5 s hold still follows.
            FlashForLevelChange();
            flashTimer = MAX_FLASH_TIMER;

            // Reads levelNumber through GetComponent<SpawnEnemy>(), the first SpawnEnemy on this
            // GameObject. Of the layout levels, only 5, 20 and 35 fall in these big-bumper ranges.
            // For example, level 20 meets 20 <= n <= 24, so the player goes to (0, -5.25).
            if (GetComponent<SpawnEnemy>().levelNumber >= BIG_BUMPER_START_1 && GetComponent<SpawnEnemy>().levelNumber <= BIG_BUMPER_END_1 || GetComponent<SpawnEnemy>().levelNumber >= 20 && GetComponent<SpawnEnemy>().levelNumber <= BIG_BUMPER_END_2 || GetComponent<SpawnEnemy>().levelNumber >= 35 && GetComponent<SpawnEnemy>().levelNumber <= BIG_BUMPER_END_3)
            {//For Levels with Big Bumpers or Wormholes

                if (player != null)
                {
                    // Puts the player low in the arena, away from the origin where the big bumper
                    // is created.
                    player.transform.position = new Vector2(0.0f, LOWER_Y_SPAWN);
                }

            }
            else
            {
                if(player != null)
                {
                    // Other layout levels, such as 2, 10 or 45, reset the player to the origin.
                    player.transform.position = new Vector2(0.0f, 0.0f);
                }


            }

        }
        else
        {
            // Non-layout levels keep the player's current position and show no flash.
            audioManager.GetComponent<PlayNewLevelSound>().playSound = true;
        }
    }

    /// <summary>
    /// Moves to the next level once the wave has been fully queued and no object tagged Enemy
    /// remains. The tag search runs every frame.
    /// </summary>
    void SwitchingLevelsManagement()
    {
        if (GameObject.FindGameObjectsWithTag("Enemy").Length == 0 && spawningLevel == false)
        {
            // Incremented first, because SetPlayerStartingPosition decides the layout from the new
            // number. For example, clearing level 4 makes it 5, a big-bumper layout.
            levelNumber++;
            SetPlayerStartingPosition();
            // Resets the wave state so the next LevelSpawning call starts the new roster at step
            // 0.
            readyForAllSpawn = false;
            enemiesSpawnedThisWave = 0;
            spawningLevel = true;
            // Both display timers go back to 3 s: the level label shows again, and the new level's
            // block awards a fresh time bonus.
            levelDisplayTimer = MAX_DISPLAY_TIMER;
            timeBonusTimer = MAX_TIMER_BONUS_TIMER;
            

            // Grants one bomb per cleared level through BombManager.
            GetComponent<BombManager>().bombCount++;

        }
    }

    /// <summary>
    /// Plays the overlay in two phases. While flashTimer is positive the overlay is shown and the
    /// timer counts down. Then alpha drops by 3 per second, about 0.05 per frame at 60 fps, so
    /// roughly 20 frames. At alpha 0 the overlay is hidden, and its colour and timer are restored
    /// for the next flash.
    /// </summary>
    void FlashForLevelChange()
    {
        if (flashingLevelChange == true && flashTimer > 0.0f)
        {
            levelChangeFlash.SetActive(true);
            // Counts down in frame time; when it reaches zero, the next call moves on to the fade
            // phase.
            flashTimer -= Time.deltaTime;

        }
        else if (flashingLevelChange == true && flashTimer <= 0.0f)
        {
            // tempColor is a struct copy, so the lowered alpha only shows once it is assigned back
            // to the renderer.
            tempColor.a -= alphaChangeSpeed * Time.deltaTime;
            levelChangeFlash.GetComponent<SpriteRenderer>().color = tempColor;

            if (tempColor.a <= 0.0f)
            {
                flashTimer = MAX_FLASH_TIMER;
                flashingLevelChange = false;
                levelChangeFlash.SetActive(false);
                // Alpha goes back to 1 on both the cached colour and the renderer, so the next
                // flash starts fully opaque.
                tempColor.a = 1;
                levelChangeFlash.GetComponent<SpriteRenderer>().color = tempColor;
            }
        }
    }

    /// <summary>
    /// Keeps exactly one wall set active: solid for levels 1–29 and 45 up, warp for everything
    /// else, which among play levels means 30–44. Level 30 therefore switches to the warp walls and
    /// level 45 brings the solid ones back.
    /// </summary>
    void SwapBetweenSolidAndWarpWalls()
    {
        if ((levelNumber >= 1 && levelNumber < 30) || levelNumber >= 45)
        {
            leftWall.SetActive(true);
            rightWall.SetActive(true);
            topWall.SetActive(true);
            bottomWall.SetActive(true);

            leftWallWarp.SetActive(false);
            rightWallWarp.SetActive(false);
            topWallWarp.SetActive(false);
            bottomWallWarp.SetActive(false);
        }
        else
        {
            leftWallWarp.SetActive(true);
            rightWallWarp.SetActive(true);
            topWallWarp.SetActive(true);
            bottomWallWarp.SetActive(true);

            leftWall.SetActive(false);
            rightWall.SetActive(false);
            topWall.SetActive(false);
            bottomWall.SetActive(false);
        }
    }




    /// <summary>
    /// Counts spawnDelay down. Once it has run out and the current probe reports a clear spot, it
    /// copies the probe's coordinates, destroys the probe and raises readyForSpawn. While the probe
    /// is blocked the countdown keeps going negative, so a probe that becomes clear is used on that
    /// same frame.
    /// </summary>
    void DelaySpawn()
    {
        if (GetComponent<TimeManager>().slowedDown == true)
        {
            // Slowed time scales the countdown by 0.4: with deltaTime 0.02 the delay drops by
            // 0.008 per frame instead of 0.02.
            spawnDelay -= Time.deltaTime * slowTimeScale;
        }
        else
        {
            spawnDelay -= Time.deltaTime;
        }
        // Requires a live probe that reports clear; the position comes from CheckSpawnSpot's
        // fields, not from the probe's transform.
        if (spawnDelay <= 0 && lastTestSpawn !=null && lastTestSpawn.GetComponent<CheckSpawnSpot>().spawnIsClear == true)
        {
            // Reloaded before the position is taken, so the next enemy waits another full 0.3 s.
            spawnDelay = MAX_SPAWN_DELAY;
            xPos = lastTestSpawn.GetComponent<CheckSpawnSpot>().xPos;
            yPos = lastTestSpawn.GetComponent<CheckSpawnSpot>().yPos;
            // Unity destroys objects at the end of the frame, so LevelSpawning can still read
            // spawnIsClear on this probe in the current frame. From the next frame the reference
            // compares as null and StartSearchForClearSpawn places a new probe.
            Destroy(lastTestSpawn);
            readyForSpawn = true;
        }
    }

    /// <summary>
    /// Places a new probe only when none is live. A point is drawn in the 17 by 9 sampling box and
    /// drawn again while it falls in the current layout's excluded area. The loop ends only when a
    /// point outside that area comes up.
    /// </summary>
    void StartSearchForClearSpawn()
    {
        if (lastTestSpawn ==null)
        {

            #region Setting Up Loop Boundaries at Different Levels

            // First group: levels up to 4, 15–19, 30–34 and 45–50. Only the central 2 by 2 square
            // is excluded, about 4 of the box's 153 square units.
            if (GetComponent<SpawnEnemy>().levelNumber <= 4 || (GetComponent<SpawnEnemy>().levelNumber >= 15 && GetComponent<SpawnEnemy>().levelNumber <= NO_OBSTACLE_END_2) ||
            (GetComponent<SpawnEnemy>().levelNumber >= 30 && GetComponent<SpawnEnemy>().levelNumber <= NO_OBSTACLE_END_3) || (GetComponent<SpawnEnemy>().levelNumber >= 45 && GetComponent<SpawnEnemy>().levelNumber <= 50))
            {//Levels with NO obstacles - spawn at far corners
                do
                {
                    // Random.Range with floats can return both ends, so x can be exactly ±8.5.
                    testSpawnXPos = Random.Range(-maxXpos, maxXpos);
                    testSpawnYPos = Random.Range(-maxYpos, maxYpos);
                }while(testSpawnXPos > -1.0f && testSpawnXPos < 1.0f && testSpawnYPos > -1.0f && testSpawnYPos <1.0f);

            }
            else if (GetComponent<SpawnEnemy>().levelNumber >= BIG_BUMPER_START_1 && GetComponent<SpawnEnemy>().levelNumber <= BIG_BUMPER_END_1 || (GetComponent<SpawnEnemy>().levelNumber >= 20 && GetComponent<SpawnEnemy>().levelNumber <= BIG_BUMPER_END_2) ||
                (GetComponent<SpawnEnemy>().levelNumber >= 35 && GetComponent<SpawnEnemy>().levelNumber <= BIG_BUMPER_END_3))
            {//Levels with the BIG Bumper - spawn at far corners
                // Big-bumper levels 5–9, 20–24 and 35–39 exclude an 8.5 by 8.5 square, so about 72
                // of 153 square units are rejected. Because y only reaches ±4.5, accepted points
                // have |x| ≥ 4.25 or lie in thin bands where 4.25 ≤ |y| ≤ 4.5.
                do
                {
                    testSpawnXPos = Random.Range(-maxXpos, maxXpos);
                    testSpawnYPos = Random.Range(-maxYpos, maxYpos);
                } while (testSpawnXPos > -4.25f && testSpawnXPos < 4.25f && testSpawnYPos > -4.25f && testSpawnYPos < 4.25f);

            }

            else if ((GetComponent<SpawnEnemy>().levelNumber >= 10 && GetComponent<SpawnEnemy>().levelNumber <= 14) ||
                (GetComponent<SpawnEnemy>().levelNumber >= 25 && GetComponent<SpawnEnemy>().levelNumber <= 29) ||
                (GetComponent<SpawnEnemy>().levelNumber >= 40 && GetComponent<SpawnEnemy>().levelNumber <= 44))
            {
                // Levels 10–14, 25–29 and 40–44: since && binds tighter than ||, each pair of
                // lines forms one box. Besides the centre square, four boxes are excluded, near x
                // = ±6.3 to ±8.5 and near y = ±1.9 to ±4.5 inside the sampling range. For example,
                // (7.0, 1.0) lies in the right box and is drawn again, while (5.0, 3.0) is kept.
                do
                {
                    testSpawnXPos = Random.Range(-maxXpos, maxXpos);
                    testSpawnYPos = Random.Range(-maxYpos, maxYpos);

                } while (testSpawnXPos > -1.0f && testSpawnXPos < 1.0f //Bottom Wormhole Rectangle
                && testSpawnYPos > -1.0f && testSpawnYPos < 1.0f

                //Nearby Wormholes, also this is because it looks better
                || testSpawnXPos > -11.25f && testSpawnXPos < -6.3f
                && testSpawnYPos > -2.4f && testSpawnYPos < 2.4f

                || testSpawnXPos < 11.25f && testSpawnXPos > 6.3f
                && testSpawnYPos > -2.4f && testSpawnYPos < 2.4f

                || testSpawnXPos < 2.4f && testSpawnXPos > -2.4f
                && testSpawnYPos > -6.6f && testSpawnYPos < -1.9f

                || testSpawnXPos < 2.4f && testSpawnXPos > -2.4f
                && testSpawnYPos > 1.9f && testSpawnYPos < 6.6f);

            }

            #endregion


            // Levels in none of the groups, such as 51, skip sampling and reuse the previous
            // coordinates. Whether the spot is clear is left to the probe, and DelaySpawn decides
            // when to use it.
            lastTestSpawn = Instantiate(testSpawn, new Vector2(testSpawnXPos, testSpawnYPos), Quaternion.identity);
        }
    }

    /// <summary>
    /// Creates an enemy on one edge line and has MoveEnemyIntoArena carry it inward. LEFT_START
    /// spawns at x = -13 with a random y in [-5, 5] moving right; TOP_START spawns at y = 6 with a
    /// random x in [-12, 12] moving down. A value matching none of the four constants creates
    /// nothing, and the last line then acts on whatever lastSpawnedEnemy already holds.
    /// </summary>
    void moveInEnemy(GameObject enemyToLoad, float startingDirection)
    {
        if (startingDirection == LEFT_START)
        {
            lastSpawnedEnemy = Instantiate(enemyToLoad, new Vector2(startingDirection, UnityEngine.Random.Range(-5f, 5f)), Quaternion.identity);
            lastSpawnedEnemy.GetComponent<MoveEnemyIntoArena>().movementDirection = "right";
        }
        else if (startingDirection == RIGHT_START)
        {
            lastSpawnedEnemy = Instantiate(enemyToLoad, new Vector2(startingDirection, UnityEngine.Random.Range(-5f, 5f)), Quaternion.identity);
            lastSpawnedEnemy.GetComponent<MoveEnemyIntoArena>().movementDirection = "left";
        }
        else if (startingDirection == BOTTOM_START)
        {
            lastSpawnedEnemy = Instantiate(enemyToLoad, new Vector2(UnityEngine.Random.Range(-12f, 12f), BOTTOM_START), Quaternion.identity);
            lastSpawnedEnemy.GetComponent<MoveEnemyIntoArena>().movementDirection = "up";
        }
        else if (startingDirection == TOP_START)
        {
            lastSpawnedEnemy = Instantiate(enemyToLoad, new Vector2(UnityEngine.Random.Range(-12f, 12f), TOP_START), Quaternion.identity);
            lastSpawnedEnemy.GetComponent<MoveEnemyIntoArena>().movementDirection = "down";
        }
        // Set after the direction in every branch, so the mover begins with its direction already
        // chosen.
        lastSpawnedEnemy.GetComponent<MoveEnemyIntoArena>().movingToPlayfield = true;
    }

    /// <summary>
    /// Creates the warp-in effect at the position DelaySpawn took from the probe and tells it which
    /// enemy prefab to load. Clearing readyForSpawn makes every later roster check fail this frame,
    /// so at most one enemy is queued per frame, and the next waits for a fresh probe and delay.
    /// </summary>
    void WarpInEnemy(GameObject enemyToLoad)
    {
        lastSpawnedEnemy = Instantiate(warpInEnemy, new Vector2(xPos, yPos), Quaternion.identity);
        // The effect object is what LevelSpawning's roster actually creates; the enemy itself
        // comes from the prefab handed over here.
        lastSpawnedEnemy.GetComponent<WarpInEnemy>().enemyToLoad = enemyToLoad;
        readyForSpawn = false;
        enemiesSpawnedThisWave++;
        // With 10 per wave, the tenth call brings the count to 10 and raises readyForAllSpawn;
        // from level 45 on, the twentieth call does.
        if (enemiesSpawnedThisWave >= maxEnemiesThisWave)
        {
            readyForAllSpawn = true;
        }
    }

    /// <summary>
    /// Places five mines, working on one slot per call. The slot given by mineCount gets a probe at
    /// a random spot if it has none, and mineCount advances once that probe reports clear. When the
    /// fifth slot clears, the positions are copied, the probes destroyed and a mine created at
    /// each. Layout blocks call this every frame while mineCount is below 5.
    /// </summary>
    void WarpInMine()
    {
        if (mineCount == 0)
        {
            // Magnitude 1–15 in x and 1–6 in y, each with a random sign, so every candidate lies
            // at least one unit from both axes. For example, 7.2 with sign -1 and 3.1 with sign +1
            // gives (-7.2, 3.1).
            mineTestSpawnXPos = Random.Range(1.0f, 15.0f);
            // Random.value < 0.5 gives each sign even odds.
            float left = Random.value < 0.5 ? -1.0f : 1.0f;
            mineTestSpawnXPos *= left;
            mineTestSpawnYPos = Random.Range(1.0f, 6.0f);
            float up = Random.value < 0.5 ? -1.0f : 1.0f;
            mineTestSpawnYPos *= up;

            // The drawn values only take effect when this slot has no probe. An existing probe
            // stays at its spot until it reports clear.
            if (oneTestMine == null)
            {
                oneTestMine = Instantiate(mineTestSpawn, new Vector2(mineTestSpawnXPos, mineTestSpawnYPos), Quaternion.identity);
            }
            // The slot advances only on the probe's report, so a blocked probe holds mineCount at
            // its value across frames.
            if (oneTestMine.GetComponent<CheckSpawnSpot>().spawnIsClear == true)
            {
                mineCount++;
            }
        }
        else if (mineCount == 1)
        {
            // Slots two to five repeat the same steps with their own probe field. Because of the
            // else-if chain, only one slot can advance per call.
            mineTestSpawnXPos = Random.Range(1.0f, 15.0f);
            float left = Random.value < 0.5 ? -1.0f : 1.0f;
            mineTestSpawnXPos *= left;
            mineTestSpawnYPos = Random.Range(1.0f, 6.0f);
            float up = Random.value < 0.5 ? -1.0f : 1.0f;
            mineTestSpawnYPos *= up;

            if (twoTestMine == null)
            {
                twoTestMine = Instantiate(mineTestSpawn, new Vector2(mineTestSpawnXPos, mineTestSpawnYPos), Quaternion.identity);
            }
            if (twoTestMine.GetComponent<CheckSpawnSpot>().spawnIsClear == true)
            {
                mineCount++;
            }
        }
        else if (mineCount == 2)
        {
            mineTestSpawnXPos = Random.Range(1.0f, 15.0f);
            float left = Random.value < 0.5 ? -1.0f : 1.0f;
            mineTestSpawnXPos *= left;
            mineTestSpawnYPos = Random.Range(1.0f, 6.0f);
            float up = Random.value < 0.5 ? -1.0f : 1.0f;
            mineTestSpawnYPos *= up;

            if (threeTestMine == null)
            {
                threeTestMine = Instantiate(mineTestSpawn, new Vector2(mineTestSpawnXPos, mineTestSpawnYPos), Quaternion.identity);
            }
            if (threeTestMine.GetComponent<CheckSpawnSpot>().spawnIsClear == true)
            {
                mineCount++;
            }
        }
        else if (mineCount == 3)
        {
            mineTestSpawnXPos = Random.Range(1.0f, 15.0f);
            float left = Random.value < 0.5 ? -1.0f : 1.0f;
            mineTestSpawnXPos *= left;
            mineTestSpawnYPos = Random.Range(1.0f, 6.0f);
            float up = Random.value < 0.5 ? -1.0f : 1.0f;
            mineTestSpawnYPos *= up;

            if (fourTestMine == null)
            {
                fourTestMine = Instantiate(mineTestSpawn, new Vector2(mineTestSpawnXPos, mineTestSpawnYPos), Quaternion.identity);
            }
            if (fourTestMine.GetComponent<CheckSpawnSpot>().spawnIsClear == true)
            {
                mineCount++;
            }
        }
        else if (mineCount == 4)
        {
            mineTestSpawnXPos = Random.Range(1.0f, 15.0f);
            float left = Random.value < 0.5 ? -1.0f : 1.0f;
            mineTestSpawnXPos *= left;
            mineTestSpawnYPos = Random.Range(1.0f, 6.0f);
            float up = Random.value < 0.5 ? -1.0f : 1.0f;
            mineTestSpawnYPos *= up;

            if (fiveTestMine == null)
            {
                fiveTestMine = Instantiate(mineTestSpawn, new Vector2(mineTestSpawnXPos, mineTestSpawnYPos), Quaternion.identity);
            }
            if (fiveTestMine.GetComponent<CheckSpawnSpot>().spawnIsClear == true)
            {
                mineCount++;
            }
        }



        // Runs in the same call that advances the fifth slot. mineCount is then 5, callers stop
        // calling, and this block does not run again until a layout block sets the count back to
        // 0.
        if (mineCount >= 5)
        {
            // Positions are copied into Vector2 fields before the probes' Destroy calls, and the
            // mines are created from these copies.
            mineOne = new Vector2(oneTestMine.transform.position.x, oneTestMine.transform.position.y);
            mineTwo = new Vector2(twoTestMine.transform.position.x, twoTestMine.transform.position.y);
            mineThree = new Vector2(threeTestMine.transform.position.x, threeTestMine.transform.position.y);
            mineFour = new Vector2(fourTestMine.transform.position.x, fourTestMine.transform.position.y);
            mineFive = new Vector2(fiveTestMine.transform.position.x, fiveTestMine.transform.position.y);
            Destroy(oneTestMine);
            Destroy(twoTestMine);
            Destroy(threeTestMine);
            Destroy(fourTestMine);
            Destroy(fiveTestMine);

            // Each mine goes at the exact spot its probe cleared.
            Instantiate(levelMine, new Vector2(mineOne.x, mineOne.y), Quaternion.identity);
            Instantiate(levelMine, new Vector2(mineTwo.x, mineTwo.y), Quaternion.identity);
            Instantiate(levelMine, new Vector2(mineThree.x, mineThree.y), Quaternion.identity);
            Instantiate(levelMine, new Vector2(mineFour.x, mineFour.y), Quaternion.identity);
            Instantiate(levelMine, new Vector2(mineFive.x, mineFive.y), Quaternion.identity);
        }


    }

    /// <summary>
    /// Destroys only instantiated bumpers. Instantiate names copies after the prefab followed by
    /// "(Clone)", so Bumper-tagged objects named Bumper(Clone) or BigBumper(Clone) are removed,
    /// while any other Bumper-tagged object in the scene stays.
    /// </summary>
    void DestroyBumpers()
    {
        GameObject[] bumpers = GameObject.FindGameObjectsWithTag("Bumper");
        for (int i = 0; i < bumpers.Length; i++)
        {
            // Compares the full object name, so a renamed clone would not match.
            if (bumpers[i].gameObject.name == "Bumper(Clone)" || bumpers[i].gameObject.name == "BigBumper(Clone)")
            {
                Destroy(bumpers[i].gameObject);
            }
        }
    }



    /// <summary>
    /// Per-frame wave driver: refresh the probe, run the spawn delay, then run the block for the
    /// current level. Each block calls LevelTimerBonus while the label timer is positive, may build
    /// its layout and mines on the frame of step 0, and holds one check per roster step. The last
    /// step clears spawningLevel, while level 51 instead tears the arena down once.
    /// </summary>
    void LevelSpawning()
    {
        // Probe first, so DelaySpawn always has a probe to test.
        StartSearchForClearSpawn();
        DelaySpawn();

        // A probe that reports blocked cancels readyForSpawn, so no enemy is queued this frame
        // while the current spot is blocked.
        if (lastTestSpawn.GetComponent<CheckSpawnSpot>().spawnIsClear == false)//Make sure spawn point is valid
        {
            readyForSpawn = false;
        }

        #region Levels Layouts
        // Level 1 is ten patrollers. Each WarpInEnemy call clears readyForSpawn, so the ten checks
        // release one patroller per accepted probe rather than all ten in one frame.
        if (levelNumber == 1)
        {//Experimental
            startedFromLevelOne = true;

            // Each step fires only when readyForSpawn is true and the count equals its index. A
            // step that fires raises the count to the next index, but that step fails in the same
            // frame because readyForSpawn is now false.
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyPatroller);
                // The tenth spawn ends queuing; the level advances once no Enemy-tagged object is
                // left.
                spawningLevel = false;
            }

        }

            // Level 2 alternates five bouncers and five patrollers, starting with a bouncer, and
            // places the first five mines. It clears no old mines, so it adds mines only while
            // mineCount is below 5, which holds when play starts.
            if (levelNumber == 2)
        {//Bouncer Warmup
            if (timeBonusTimer > 0)
            {
                // Called every frame while timeBonusTimer is positive. The first call awards the
                // bonus, and later calls count the label down.
                LevelTimerBonus();
            }
            // Called again each frame until all five mine slots have cleared.
            if (mineCount < MAX_MINES)
            {
                WarpInMine();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyPatroller);
                spawningLevel = false;
            }
        }

        // Level 3: wanderers and bouncers alternate, five each, starting with a wanderer. This
        // block has no layout or mine code.
        if (levelNumber == 3)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyBouncer);
                spawningLevel = false;
            }
        }
        // Level 4: wanderers and chasers alternate, five each; it is the last level of the first
        // group in the probe search.
        if (levelNumber == 4)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyChaser);
                spawningLevel = false;
            }
        }
        // Level 5 is the first big-bumper layout. The setup checks sit before the step 0 warp-in,
        // so they run in the frame the first enemy is queued, before WarpInEnemy raises the count
        // to 1, and therefore only once.
        if (levelNumber == 5)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                // One big bumper at the origin. Levels 6–9 have no bumper code, so it stays until
                // the level 10 change calls DestroyBumpers.
                lastBumper = Instantiate(bigBumper, new Vector2(0.0f, 0.0f), Quaternion.identity);
            }


            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                // Clears old mines so WarpInMine can place a fresh five. mineCount is set inside
                // the loop, so it returns to 0 only when at least one LevelMine-tagged object is
                // found, and only objects named LevelMine(Clone) are destroyed.
                GameObject[] levelMines = GameObject.FindGameObjectsWithTag("LevelMine");
                for (int i = 0; i < levelMines.Length; i++)
                {
                    if (levelMines[i].gameObject.name == "LevelMine(Clone)")
                    {
                        Destroy(levelMines[i].gameObject);
                    }
                    mineCount = 0;
                }
            }
            if (mineCount < MAX_MINES)
            {
                WarpInMine();
            }

            // Roster: random shooters on the even steps, with wanderers and chasers on the odd
            // steps.
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyWanderer);
                spawningLevel = false;
            }
        }
        // Level 6: chargers at steps 0, 4 and 9, one chaser at step 5, and random shooters on the
        // other six steps.
        if (levelNumber == 6)
        {//Charger Introduced
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyCharger);
                spawningLevel = false;
            }
        }
        // Level 7: four-way shooters at steps 0, 4 and 8, chargers at 2 and 6, and patrollers on
        // every odd step.
        if (levelNumber == 7)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyPatroller);
                spawningLevel = false;
            }
        }
        // Level 8: four random shooters, four bouncers, and two targeted shooters at steps 3 and
        // 6.
        if (levelNumber == 8)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyRandomShooter);
                spawningLevel = false;
            }
        }
        // Level 9: targeted shooters and chargers alternate, five each; it is the last level of
        // the first big-bumper range.
        if (levelNumber == 9)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyCharger);
                spawningLevel = false;
            }
        }
        // Level 10 layout: circle explosion zone, four small bumpers and fresh mines, with the
        // walls still solid.
        if (levelNumber == 10)
        {//Explosion Zone Introduced
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            // Saves progress as 10 if the stored value is lower; PlayerPrefs.GetInt returns 0 when
            // the key is absent. The check runs every frame of the wave but writes at most once.
            if (PlayerPrefs.GetInt("Highest Level") < 10)//Saved at 10 for level 10!
            {
                PlayerPrefs.SetInt("Highest Level", 10);
            }

            // This sits outside the step 0 guard. On every frame while this wave is still
            // spawning, one ExplosionZone-tagged object is destroyed and a new circle is placed at
            // the origin.
            Destroy(GameObject.FindGameObjectWithTag("ExplosionZone"));
            Instantiate(explosionZoneCircle, new Vector3(0.0f, 0.0f), Quaternion.identity);
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                // Removes small bumper clones before placing the new four. The big bumper from
                // levels 5–9 was already removed by DestroyBumpers during the level change.
                GameObject[] refreshBumper = GameObject.FindGameObjectsWithTag("Bumper");
                for (int i = 0; i < refreshBumper.Length; i++)
                {
                    if (refreshBumper[i].gameObject.name == "Bumper(Clone)")
                    {
                        Destroy(refreshBumper[i].gameObject);
                    }
                }

                if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
                {
                    // Cross of four bumpers: right at (8.76, 0), left at (-8.76, 0), top at (0,
                    // 4.25) and bottom at (0, -4.25), each scaled to 1.7.
                    lastBumper = Instantiate(bumper, new Vector2(smallBumperX, 0.0f), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                    lastBumper = Instantiate(bumper, new Vector2(-smallBumperX, 0.0f), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                    lastBumper = Instantiate(bumper, new Vector2(0.0f, smallBumperY), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                    lastBumper = Instantiate(bumper, new Vector2(0.0f, -smallBumperY), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                }
            }



            #region Mines

            // Same mine reset as level 5, followed by WarpInMine every frame until five mines are
            // placed.
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                GameObject[] levelMines = GameObject.FindGameObjectsWithTag("LevelMine");
                for (int i = 0; i < levelMines.Length; i++)
                {
                    if (levelMines[i].gameObject.name == "LevelMine(Clone)")
                    {
                        Destroy(levelMines[i].gameObject);
                    }
                    mineCount = 0;
                }
            }
            if (mineCount < MAX_MINES)
            {
                WarpInMine();
            }
            #endregion Mines
            // Roster: random shooters and wanderers alternate, five each.
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyWanderer);
                spawningLevel = false;
            }
        }
        // Level 11: two bouncers at each end, wanderers at steps 2 and 7, and four random shooters
        // in the middle.
        if (levelNumber == 11)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyBouncer);
                spawningLevel = false;
            }
        }
        // Level 12: pairs of random shooters, targeted shooters and chargers in a mirrored order.
        if (levelNumber == 12)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyRandomShooter);
                spawningLevel = false;
            }
        }
        // Level 13: two mine droppers at each end and six targeted shooters between them.
        if (levelNumber == 13)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyMineDropper);
                spawningLevel = false;
            }
        }
        // Level 14: three-way shooter pairs at both ends, chaser pairs, and two mine droppers in
        // the middle. It is the last cross-layout level of its group.
        if (levelNumber == 14)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
                spawningLevel = false;
            }
        }
        // Level 15 layout: square explosion zone and four moving wormholes. In the probe search
        // this level is in the group that excludes only the centre square.
        if (levelNumber == 15)
        {//4 Wormholes 
            //Set up WORMHOLES

            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            // Replaced every frame while spawning, as on level 10, but with the square zone.
            Destroy(GameObject.FindGameObjectWithTag("ExplosionZone"));
            Instantiate(explosionZoneSquare, new Vector3(0.0f, 0.0f), Quaternion.identity);
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                GameObject[] refreshBumper = GameObject.FindGameObjectsWithTag("Bumper");
                for (int i = 0; i < refreshBumper.Length; i++)
                {
                    if (refreshBumper[i].gameObject.name == "Bumper(Clone)")
                    {
                        Destroy(refreshBumper[i].gameObject);
                    }
                }

                // Only Wormhole(Clone) objects are removed, so wormholes from an earlier layout
                // are not doubled.
                GameObject[] refreshWormhole = GameObject.FindGameObjectsWithTag("Wormhole");
                for (int i = 0; i < refreshWormhole.Length; i++)
                {
                    if (refreshWormhole[i].gameObject.name == "Wormhole(Clone)")
                    {
                        Destroy(refreshWormhole[i].gameObject);
                    }
                }

                if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
                {
                    // Left wormhole at (-13.3, 0) moving up and right one at (13.3, 0) moving
                    // down, both bounded by y = ±3.75. Top one at (0, 6.3) moving right and bottom
                    // one at (0, -6.3) moving left, both bounded by x = ±10.
                    lastWormhole = Instantiate(wormHole, new Vector2(-wormHoleX, 0.0f), Quaternion.identity);
                    lastWormhole.GetComponent<WormHoleBehaviour>().movingWarp = true;
                    lastWormhole.GetComponent<WormHoleBehaviour>().movingUp = true;
                    lastWormhole.GetComponent<WormHoleBehaviour>().upTarget = wormVertTarget;
                    lastWormhole.GetComponent<WormHoleBehaviour>().downTarget = -wormVertTarget;
                    lastWormhole = Instantiate(wormHole, new Vector2(wormHoleX, 0.0f), Quaternion.identity);
                    lastWormhole.GetComponent<WormHoleBehaviour>().movingWarp = true;
                    lastWormhole.GetComponent<WormHoleBehaviour>().movingDown = true;
                    lastWormhole.GetComponent<WormHoleBehaviour>().upTarget = wormVertTarget;
                    lastWormhole.GetComponent<WormHoleBehaviour>().downTarget = -wormVertTarget;
                    lastWormhole = Instantiate(wormHole, new Vector2(0.0f, wormHoleY), Quaternion.identity);
                    lastWormhole.GetComponent<WormHoleBehaviour>().movingWarp = true;
                    lastWormhole.GetComponent<WormHoleBehaviour>().movingRight = true;
                    lastWormhole.GetComponent<WormHoleBehaviour>().leftTarget = -wormHorzTarget;
                    lastWormhole.GetComponent<WormHoleBehaviour>().rightTarget = wormHorzTarget;
                    lastWormhole = Instantiate(wormHole, new Vector2(0.0f, -wormHoleY), Quaternion.identity);
                    lastWormhole.GetComponent<WormHoleBehaviour>().movingWarp = true;
                    lastWormhole.GetComponent<WormHoleBehaviour>().movingLeft = true;
                    lastWormhole.GetComponent<WormHoleBehaviour>().leftTarget = -wormHorzTarget;
                    lastWormhole.GetComponent<WormHoleBehaviour>().rightTarget = wormHorzTarget;
                }
            }

            #region Mines

            // Mine reset and refill as on the other layout levels.
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                GameObject[] levelMines = GameObject.FindGameObjectsWithTag("LevelMine");
                for (int i = 0; i < levelMines.Length; i++)
                {
                    if (levelMines[i].gameObject.name == "LevelMine(Clone)")
                    {
                        Destroy(levelMines[i].gameObject);
                    }
                    mineCount = 0;
                }
            }
            if (mineCount < MAX_MINES)
            {
                WarpInMine();
            }
            #endregion Mines

            // Roster: chaser pairs at both ends with six wanderers between.
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyChaser);
                spawningLevel = false;
            }
        }
        // Level 16: three random shooters, four targeted shooters, then three random shooters.
        if (levelNumber == 16)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyRandomShooter);
                spawningLevel = false;
            }
        }
        // Level 17: three chargers, four wanderers, then three chargers.
        if (levelNumber == 17)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyCharger);
                spawningLevel = false;
            }
        }
        // Level 18: three chargers, four four-way shooters, then three chargers.
        if (levelNumber == 18)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyCharger);
                spawningLevel = false;
            }
        }
        // Level 19: three mine droppers, four four-way shooters, then three mine droppers.
        if (levelNumber == 19)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyMineDropper);
                spawningLevel = false;
            }
        }
        // Level 20 layout: big bumper at the origin, four fresh wormholes and fresh mines, with
        // the player placed at (0, -5.25) by the level change. This block does not touch the
        // explosion zone.
        if (levelNumber == 20)
        {//Big Bumper and Wormholes
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            // Saves progress as 20 if the stored value is lower.
            if (PlayerPrefs.GetInt("Highest Level") < 20)
            {
                PlayerPrefs.SetInt("Highest Level", 20);
            }

            //Introduce Big Bumper1
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                // Created in the same step 0 frame as the mine and wormhole refresh that follows.
                lastBumper = Instantiate(bigBumper, new Vector2(0.0f, 0.0f), Quaternion.identity);
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                GameObject[] levelMines = GameObject.FindGameObjectsWithTag("LevelMine");
                for (int i = 0; i < levelMines.Length; i++)
                {
                    if (levelMines[i].gameObject.name == "LevelMine(Clone)")
                    {
                        Destroy(levelMines[i].gameObject);
                    }
                    mineCount = 0;
                }

                // Wormhole clones from levels 15–19 are removed before the same four are created
                // again at their start positions.
                GameObject[] refreshWormhole = GameObject.FindGameObjectsWithTag("Wormhole");
                for (int i = 0; i < refreshWormhole.Length; i++)
                {
                    if (refreshWormhole[i].gameObject.name == "Wormhole(Clone)")
                    {
                        Destroy(refreshWormhole[i].gameObject);
                    }
                }
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                lastWormhole = Instantiate(wormHole, new Vector2(-wormHoleX, 0.0f), Quaternion.identity);
                lastWormhole.GetComponent<WormHoleBehaviour>().movingWarp = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().movingUp = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().upTarget = wormVertTarget;
                lastWormhole.GetComponent<WormHoleBehaviour>().downTarget = -wormVertTarget;
                lastWormhole = Instantiate(wormHole, new Vector2(wormHoleX, 0.0f), Quaternion.identity);
                lastWormhole.GetComponent<WormHoleBehaviour>().movingWarp = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().movingDown = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().upTarget = wormVertTarget;
                lastWormhole.GetComponent<WormHoleBehaviour>().downTarget = -wormVertTarget;
                lastWormhole = Instantiate(wormHole, new Vector2(0.0f, wormHoleY), Quaternion.identity);
                lastWormhole.GetComponent<WormHoleBehaviour>().movingWarp = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().movingRight = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().leftTarget = -wormHorzTarget;
                lastWormhole.GetComponent<WormHoleBehaviour>().rightTarget = wormHorzTarget;
                lastWormhole = Instantiate(wormHole, new Vector2(0.0f, -wormHoleY), Quaternion.identity);
                lastWormhole.GetComponent<WormHoleBehaviour>().movingWarp = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().movingLeft = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().leftTarget = -wormHorzTarget;
                lastWormhole.GetComponent<WormHoleBehaviour>().rightTarget = wormHorzTarget;
            }

            if (mineCount < MAX_MINES)
            {
                WarpInMine();
            }

            // Roster: two wanderers, a bouncer, four mine droppers, a bouncer, then two wanderers.
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyWanderer);
                spawningLevel = false;
            }
        }
        // Level 21: three-way shooter pairs at both ends, random shooters at steps 2 and 7, and
        // four exploders in the middle.
        if (levelNumber == 21)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
                spawningLevel = false;
            }
        }
        // Level 22: cluster enemy pairs at both ends with six exploders between.
        if (levelNumber == 22)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyCluster);
                spawningLevel = false;
            }
        }
        // Level 23: four-way shooters and chasers alternate, five each.
        if (levelNumber == 23)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyChaser);
                spawningLevel = false;
            }
        }
        // Level 24: spawner pairs at both ends with six random shooters between; it is the last
        // big-bumper level of this range.
        if (levelNumber == 24)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemySpawner);
                spawningLevel = false;
            }
        }
        // Level 25 layout: small bumper cross, fresh mines, circle zone and only the side
        // wormholes. Unlike levels 10 and 15, the zone swap is inside the step 0 guard, so it runs
        // once.
        if (levelNumber == 25)
        {//**Cross**
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                GameObject[] refreshBumper = GameObject.FindGameObjectsWithTag("Bumper");
                for (int i = 0; i < refreshBumper.Length; i++)
                {
                    if (refreshBumper[i].gameObject.name == "Bumper(Clone)")
                    {
                        Destroy(refreshBumper[i].gameObject);
                    }
                }

                if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
                {
                    lastBumper = Instantiate(bumper, new Vector2(smallBumperX, 0.0f), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                    lastBumper = Instantiate(bumper, new Vector2(-smallBumperX, 0.0f), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                    lastBumper = Instantiate(bumper, new Vector2(0.0f, smallBumperY), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                    lastBumper = Instantiate(bumper, new Vector2(0.0f, -smallBumperY), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                }

                GameObject[] levelMines = GameObject.FindGameObjectsWithTag("LevelMine");
                for (int i = 0; i < levelMines.Length; i++)
                {
                    if (levelMines[i].gameObject.name == "LevelMine(Clone)")
                    {
                        Destroy(levelMines[i].gameObject);
                    }
                    mineCount = 0;
                }

                // Replaces whichever zone is tagged ExplosionZone with a circle at the origin.
                Destroy(GameObject.FindGameObjectWithTag("ExplosionZone"));
                Instantiate(explosionZoneCircle, new Vector3(0.0f, 0.0f), Quaternion.identity);

                //Destroy Wormholes, Create Wormholes on the LEFT and RIGHT
                GameObject[] refreshWormhole = GameObject.FindGameObjectsWithTag("Wormhole");
                // All wormhole clones are removed, and then only the left and right ones are
                // created again, so the top and bottom wormholes from level 20 are gone.
                for (int i = 0; i < refreshWormhole.Length; i++)
                {
                    if (refreshWormhole[i].gameObject.name == "Wormhole(Clone)")
                    {
                        Destroy(refreshWormhole[i].gameObject);
                    }
                }
                lastWormhole= Instantiate(wormHole, new Vector2(-wormHoleX, 0.0f), Quaternion.identity);
                lastWormhole.GetComponent<WormHoleBehaviour>().movingWarp = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().movingUp = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().upTarget = wormVertTarget;
                lastWormhole.GetComponent<WormHoleBehaviour>().downTarget = -wormVertTarget;
                lastWormhole = Instantiate(wormHole, new Vector2(wormHoleX, 0.0f), Quaternion.identity);
                lastWormhole.GetComponent<WormHoleBehaviour>().movingWarp = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().movingDown = true;
                lastWormhole.GetComponent<WormHoleBehaviour>().upTarget = wormVertTarget;
                lastWormhole.GetComponent<WormHoleBehaviour>().downTarget = -wormVertTarget;
            }


            if (mineCount < MAX_MINES)
            {
                WarpInMine();
            }

            //Warp in Enemy
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                // Roster: bouncers and wanderers alternate, except for random shooters at steps 4
                // and 5.
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyWanderer);
                spawningLevel = false;
            }
        }
        // Level 26: targeted shooter pairs at both ends with six random shooters between.
        if (levelNumber == 26)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyTargetedShooter);
                spawningLevel = false;
            }
        }
        // Level 27: four mine droppers, four random shooters and two targeted shooters, arranged
        // in a mirrored order.
        if (levelNumber == 27)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyMineDropper);
                spawningLevel = false;
            }
        }
        // Level 28: exploder pairs at both ends, with three-way and random shooter pairs between.
        if (levelNumber == 28)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyExploder);
                spawningLevel = false;
            }
        }
        // Level 29: cluster enemies and three-way shooters alternate, five each; it is the last
        // solid-wall level before the warp range.
        if (levelNumber == 29)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
                spawningLevel = false;
            }
        }
        // Level 30: warp walls take over from this level, the square zone returns, and all bumper,
        // wormhole and mine clones are cleared before fresh mines are placed. The probe search
        // again excludes only the centre square.
        if (levelNumber == 30)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            // Saves progress as 30 if the stored value is lower.
            if (PlayerPrefs.GetInt("Highest Level") < 30)
            {
                PlayerPrefs.SetInt("Highest Level", 30);
            }

            // Replaced every frame while the wave spawns, as on levels 10 and 15.
            Destroy(GameObject.FindGameObjectWithTag("ExplosionZone"));
            Instantiate(explosionZoneSquare, new Vector3(0.0f, 0.0f), Quaternion.identity);
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                GameObject[] refreshBumper = GameObject.FindGameObjectsWithTag("Bumper");
                for (int i = 0; i < refreshBumper.Length; i++)
                {
                    if (refreshBumper[i].gameObject.name == "Bumper(Clone)")
                    {
                        Destroy(refreshBumper[i].gameObject);
                    }
                }

                GameObject[] refreshWormhole = GameObject.FindGameObjectsWithTag("Wormhole");
                for (int i = 0; i < refreshWormhole.Length; i++)
                {
                    if (refreshWormhole[i].gameObject.name == "Wormhole(Clone)")
                    {
                        Destroy(refreshWormhole[i].gameObject);
                    }
                }


                GameObject[] levelMines = GameObject.FindGameObjectsWithTag("LevelMine");
                for (int i = 0; i < levelMines.Length; i++)
                {
                    if (levelMines[i].gameObject.name == "LevelMine(Clone)")
                    {
                        Destroy(levelMines[i].gameObject);
                    }
                    mineCount = 0;
                }
            }

            if (mineCount < MAX_MINES)
            {
                WarpInMine();
            }

            // Roster: bouncers and wanderers alternate, five each.
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyWanderer);
                spawningLevel = false;
            }
        }
        // Level 31: exploders and random shooters alternate, five each.
        if (levelNumber == 31)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyRandomShooter);
                spawningLevel = false;
            }
        }
        // Level 32: random and targeted shooters alternate, five each.
        if (levelNumber == 32)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyTargetedShooter);
                spawningLevel = false;
            }
        }
        // Level 33: four-way shooter pairs at both ends, three-way shooters at steps 2 and 7, and
        // four random shooters in the middle.
        if (levelNumber == 33)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyFourWayShooter);
                spawningLevel = false;
            }
        }
        // Level 34: six chargers, plus one four-way and one three-way shooter near each end.
        if (levelNumber == 34)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyCharger);
                spawningLevel = false;
            }
        }
        // Level 35 layout: big bumper at the origin and fresh mines, with the player at (0,
        // -5.25). This block does not touch the explosion zone.
        if (levelNumber == 35)
        {//Big Bumper Returns
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            //Introduce Big Bumper1
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                lastBumper = Instantiate(bigBumper, new Vector2(0.0f, 0.0f), Quaternion.identity);
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                GameObject[] levelMines = GameObject.FindGameObjectsWithTag("LevelMine");
                for (int i = 0; i < levelMines.Length; i++)
                {
                    if (levelMines[i].gameObject.name == "LevelMine(Clone)")
                    {
                        Destroy(levelMines[i].gameObject);
                    }
                    mineCount = 0;
                }
            }

            if (mineCount < MAX_MINES)
            {
                WarpInMine();
            }

            // Roster: bouncer pairs at both ends, chasers at steps 2 and 7, and four wanderers in
            // the middle.
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyChaser);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyBouncer);
                spawningLevel = false;
            }
        }
        // Level 36: shooters only, in mirrored order: random, targeted, four-way and three-way.
        if (levelNumber == 36)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyRandomShooter);
                spawningLevel = false;
            }
        }
        // Level 37: three four-way shooters, four cluster enemies, one targeted shooter, then two
        // four-way shooters.
        if (levelNumber == 37)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyFourWayShooter);
                spawningLevel = false;
            }
        }
        // Level 38: spawner pairs at both ends, chargers at steps 2 and 7, and four random
        // shooters between.
        if (levelNumber == 38)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemySpawner);
                spawningLevel = false;
            }
        }
        // Level 39: chargers and mine droppers, with two wander-then-chase enemies at steps 4 and
        // 5; it is the last big-bumper level.
        if (levelNumber == 39)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyWanderThenChase);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyWanderThenChase);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyCharger);
                spawningLevel = false;
            }
        }
        // Level 40 layout: circle zone, small bumper cross and fresh mines, as on level 10 but
        // inside the warp-wall range.
        if (levelNumber == 40)
        {//Explosion Zone, small bumper
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            // Saves progress as 40 if the stored value is lower.
            if (PlayerPrefs.GetInt("Highest Level") < 40)
            {
                PlayerPrefs.SetInt("Highest Level", 40);
            }

            // Replaced every frame while spawning, as on level 10.
            Destroy(GameObject.FindGameObjectWithTag("ExplosionZone"));
            Instantiate(explosionZoneCircle, new Vector3(0.0f, 0.0f), Quaternion.identity);
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                GameObject[] refreshBumper = GameObject.FindGameObjectsWithTag("Bumper");
                for (int i = 0; i < refreshBumper.Length; i++)
                {
                    if (refreshBumper[i].gameObject.name == "Bumper(Clone)")
                    {
                        Destroy(refreshBumper[i].gameObject);
                    }
                }

                if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
                {
                    lastBumper = Instantiate(bumper, new Vector2(smallBumperX, 0.0f), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                    lastBumper = Instantiate(bumper, new Vector2(-smallBumperX, 0.0f), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                    lastBumper = Instantiate(bumper, new Vector2(0.0f, smallBumperY), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                    lastBumper = Instantiate(bumper, new Vector2(0.0f, -smallBumperY), Quaternion.identity);
                    lastBumper.transform.localScale = new Vector2(smallBumperSize, smallBumperSize);
                }

                GameObject[] levelMines = GameObject.FindGameObjectsWithTag("LevelMine");
                for (int i = 0; i < levelMines.Length; i++)
                {
                    if (levelMines[i].gameObject.name == "LevelMine(Clone)")
                    {
                        Destroy(levelMines[i].gameObject);
                    }
                    mineCount = 0;
                }
            }
            if (mineCount < MAX_MINES)
            {
                WarpInMine();
            }
            // Roster: same order as level 25.
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyWanderer);
                spawningLevel = false;
            }
        }
        // Level 41: random shooters, exploders and four-way shooters in mirrored pairs.
        if (levelNumber == 41)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyRandomShooter);
                spawningLevel = false;
            }
        }
        // Level 42: mine droppers at both ends, with targeted shooters, clusters and exploders
        // mirrored between them.
        if (levelNumber == 42)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyMineDropper);
                spawningLevel = false;
            }
        }
        // Level 43: three-way shooters at both ends, four-way and targeted shooters, and a cluster
        // pair in the middle.
        if (levelNumber == 43)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
                spawningLevel = false;
            }
        }
        // Level 44: wander-then-chase pairs at both ends, with four-way shooters, spawners and
        // random shooters between; it is the last warp-wall level.
        if (levelNumber == 44)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyWanderThenChase);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyWanderThenChase);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyWanderThenChase);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyWanderThenChase);
                spawningLevel = false;
            }
        }
        // Level 45: waves grow to twenty enemies, solid walls return, and bumper and mine clones
        // are cleared before fresh mines are placed. This block does not touch the explosion zone.
        if (levelNumber == 45)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                // Set in the step 0 frame so WarpInEnemy raises readyForAllSpawn only at 20.
                maxEnemiesThisWave = 20;
                GameObject[] refreshBumper = GameObject.FindGameObjectsWithTag("Bumper");
                for (int i = 0; i < refreshBumper.Length; i++)
                {
                    if (refreshBumper[i].gameObject.name == "Bumper(Clone)")
                    {
                        Destroy(refreshBumper[i].gameObject);
                    }
                }

                GameObject[] levelMines = GameObject.FindGameObjectsWithTag("LevelMine");
                for (int i = 0; i < levelMines.Length; i++)
                {
                    if (levelMines[i].gameObject.name == "LevelMine(Clone)")
                    {
                        Destroy(levelMines[i].gameObject);
                    }
                    mineCount = 0;
                }
            }
            if (mineCount < MAX_MINES)
            {
                WarpInMine();
            }

            // Twenty-step roster of patrollers, bouncers, chargers and wanderers in mirrored
            // order, with three patrollers at each end.
            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 10)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 11)
            {
                WarpInEnemy(enemyWanderer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 12)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 13)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 14)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 15)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 16)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 17)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 18)
            {
                WarpInEnemy(enemyPatroller);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 19)
            {
                WarpInEnemy(enemyPatroller);
                spawningLevel = false;
            }
        }
        // Level 46: twenty steps, mostly shooters in groups of three, with two chargers and three
        // bouncers near the end.
        if (levelNumber == 46)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 10)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 11)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 12)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 13)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 14)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 15)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 16)
            {
                WarpInEnemy(enemyBouncer);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 17)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 18)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 19)
            {
                WarpInEnemy(enemyRandomShooter);
                spawningLevel = false;
            }
        }
        // Level 47: twenty steps of paired shooters and exploders, with mine droppers at steps 6
        // and 13.
        if (levelNumber == 47)
        {

            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 10)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 11)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 12)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 13)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 14)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 15)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 16)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 17)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 18)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 19)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
                spawningLevel = false;
            }
        }
        // Level 48: twenty mixed steps with spawner pairs at both ends.
        if (levelNumber == 48)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyWanderThenChase);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 10)
            {
                WarpInEnemy(enemyMineDropper);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 11)
            {
                WarpInEnemy(enemyCharger);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 12)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 13)
            {
                WarpInEnemy(enemyWanderThenChase);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 14)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 15)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 16)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 17)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 18)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 19)
            {
                WarpInEnemy(enemySpawner);
                spawningLevel = false;
            }
        }
        // Level 49: twenty steps of paired shooters, with exploders at steps 6 and 13.
        if (levelNumber == 49)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 10)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 11)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 12)
            {
                WarpInEnemy(enemyRandomShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 13)
            {
                WarpInEnemy(enemyExploder);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 14)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 15)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 16)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 17)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 18)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 19)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
                spawningLevel = false;
            }
        }
        // Level 50: the last roster, twenty steps with wander-then-chase pairs at both ends.
        // Clearing it moves the game to level 51.
        if (levelNumber == 50)
        {
            if (timeBonusTimer > 0)
            {
                LevelTimerBonus();
            }

            if (readyForSpawn == true && enemiesSpawnedThisWave == 0)
            {
                WarpInEnemy(enemyWanderThenChase);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 1)
            {
                WarpInEnemy(enemyWanderThenChase);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 2)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 3)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 4)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 5)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 6)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 7)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 8)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 9)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 10)
            {
                WarpInEnemy(enemyCluster);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 11)
            {
                WarpInEnemy(enemySpawner);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 12)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 13)
            {
                WarpInEnemy(enemyRandomThreewayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 14)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 15)
            {
                WarpInEnemy(enemyFourWayShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 16)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 17)
            {
                WarpInEnemy(enemyTargetedShooter);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 18)
            {
                WarpInEnemy(enemyWanderThenChase);
            }
            if (readyForSpawn == true && enemiesSpawnedThisWave == 19)
            {
                WarpInEnemy(enemyWanderThenChase);
                spawningLevel = false;
            }
        }
        // Level 51 has no roster, so spawningLevel stays true and SwitchingLevelsManagement never
        // raises the level further. On its first frame the block removes mine clones, EnemyRoamer
        // clones, every PowerUp-tagged object and the player.
        if (levelNumber == 51)
        {//**You Win**
            if (ranEndGameFunctions == false)
            {
                GameObject[] levelMines = GameObject.FindGameObjectsWithTag("LevelMine");
                for (int i = 0; i < levelMines.Length; i++)
                {
                    if (levelMines[i].gameObject.name == "LevelMine(Clone)")
                    {
                        Destroy(levelMines[i].gameObject);
                    }
                    mineCount = 0;
                }

                // Only Roamer-tagged objects named EnemyRoamer(Clone) are removed.
                GameObject[] roamers = GameObject.FindGameObjectsWithTag("Roamer");
                for(int i = 0; i < roamers.Length; i++)
                {
                    if (roamers[i].gameObject.name == "EnemyRoamer(Clone)")
                    {
                        Destroy(roamers[i].gameObject);
                    }
                }

                GameObject[] powerUps = GameObject.FindGameObjectsWithTag("PowerUp");
                for (int i = 0; i < powerUps.Length; i++)
                {
                        // Power-ups are destroyed without a name check, unlike the mines and
                        // roamers.
                        Destroy(powerUps[i].gameObject);
                }

                // From here on there is no player, and Update keeps searching for one by tag every
                // frame.
                Destroy(player);
                ranEndGameFunctions = true;

            }

        }

        #endregion

    }

    private bool startedFromLevelOne;

    /// <summary>
    /// Awards a one-time bonus from LevelTimer.levelTimer on the first call after a level change,
    /// then counts the label down for 3 s. Level blocks call it in the frame the previous level was
    /// cleared, so it scores the timer value at that moment. Bands are 5 s wide: 42.3 falls in the
    /// ≤ 45 band and gives 400. A value of 119 or more matches no band, adds nothing and leaves the
    /// label unchanged.
    /// </summary>
    void LevelTimerBonus()
    {
        if (awardedTimeBonus == false)
        {
            // A timer at or below zero earns no points, and the label says so.
            if (GetComponent<LevelTimer>().levelTimer <= 0)
            {
                GetComponent<PointsManager>().totalPoints += 0;
                timeBonusLabel.text = "NO TIME BONUS";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 5.0f)
            {
                // From the ≤ 5 band (25 points) the award rises by 50 per band up to 1000 at ≤
                // 105, then jumps to 1250, 1500 and 2000 for the last three bands.
                GetComponent<PointsManager>().totalPoints += 25;
                timeBonusLabel.text = "TIME BONUS: 25";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 10.0f)
            {
                GetComponent<PointsManager>().totalPoints += 50;
                timeBonusLabel.text = "TIME BONUS: 50";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 15.0f)
            {
                GetComponent<PointsManager>().totalPoints += 100;
                timeBonusLabel.text = "TIME BONUS: 100";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 20.0f)
            {
                GetComponent<PointsManager>().totalPoints += 150;
                timeBonusLabel.text = "TIME BONUS: 150";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 25.0f)
            {
                GetComponent<PointsManager>().totalPoints += 200;
                timeBonusLabel.text = "TIME BONUS: 200";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 30.0f)
            {
                GetComponent<PointsManager>().totalPoints += 250;
                timeBonusLabel.text = "TIME BONUS: 250";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 35.0f)
            {
                GetComponent<PointsManager>().totalPoints += 300;
                timeBonusLabel.text = "TIME BONUS: 300";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 40.0f)
            {
                GetComponent<PointsManager>().totalPoints += 350;
                timeBonusLabel.text = "TIME BONUS: 350";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 45.0f)
            {
                GetComponent<PointsManager>().totalPoints += 400;
                timeBonusLabel.text = "TIME BONUS: 400";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 50.0f)
            {
                GetComponent<PointsManager>().totalPoints += 450;
                timeBonusLabel.text = "TIME BONUS: 450";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 55.0f)
            {
                GetComponent<PointsManager>().totalPoints += 500;
                timeBonusLabel.text = "TIME BONUS: 500";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 60.0f)
            {
                GetComponent<PointsManager>().totalPoints += 550;
                timeBonusLabel.text = "TIME BONUS: 550";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 65.0f)
            {
                GetComponent<PointsManager>().totalPoints += 600;
                timeBonusLabel.text = "TIME BONUS: 600";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 70.0f)
            {
                GetComponent<PointsManager>().totalPoints += 650;
                timeBonusLabel.text = "TIME BONUS: 650";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 75.0f)
            {
                GetComponent<PointsManager>().totalPoints += 700;
                timeBonusLabel.text = "TIME BONUS: 700";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 80.0f)
            {
                GetComponent<PointsManager>().totalPoints += 750;
                timeBonusLabel.text = "TIME BONUS: 750";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 85.0f)
            {
                GetComponent<PointsManager>().totalPoints += 800;
                timeBonusLabel.text = "TIME BONUS: 800";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 90.0f)
            {
                GetComponent<PointsManager>().totalPoints += 850;
                timeBonusLabel.text = "TIME BONUS: 850";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 95.0f)
            {
                GetComponent<PointsManager>().totalPoints += 900;
                timeBonusLabel.text = "TIME BONUS: 900";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 100.0f)
            {
                GetComponent<PointsManager>().totalPoints += 950;
                timeBonusLabel.text = "TIME BONUS: 950";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 105.0f)
            {
                GetComponent<PointsManager>().totalPoints += 1000;
                timeBonusLabel.text = "TIME BONUS: 1000";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 110.0f)
            {
                GetComponent<PointsManager>().totalPoints += 1250;
                timeBonusLabel.text = "TIME BONUS: 1250";
            }
            else if (GetComponent<LevelTimer>().levelTimer <= 115.0f)
            {
                GetComponent<PointsManager>().totalPoints += 1500;
                timeBonusLabel.text = "TIME BONUS: 1500";
            }
            else if (GetComponent<LevelTimer>().levelTimer < 119.0f)
            {
                // The top band stops just below 119; 118.9 gives 2000.
                GetComponent<PointsManager>().totalPoints += 2000;
                timeBonusLabel.text = "TIME BONUS: 2000";
            }
            // Set after any branch, including no match, so later calls in this label period skip
            // scoring.
            awardedTimeBonus = true;
        }
        timeBonusTimer -= Time.deltaTime; //Count down the time bonus label display
        // At zero the flag and label are cleared. Level blocks stop calling once timeBonusTimer is
        // no longer positive, so no second award comes until SwitchingLevelsManagement reloads the
        // timer.
        if (timeBonusTimer <= 0)
        {
            awardedTimeBonus = false;
            timeBonusLabel.text = string.Empty;
        }
        // Requests a LevelTimer reset on every call, so the request repeats each frame of the 3 s
        // label period.
        GetComponent<LevelTimer>().resetLevelTimer = true;
    }

    #region Legacy Random Spawning

    /// <summary>
    /// Counts spawnTimer down, calls RandomSpawn when it runs out, then reloads it. With MIN_TIMER
    /// and MAX_TIMER both 2, the interval is always 2 s.
    /// </summary>
    void ControlRandomSpawm()
    {
        spawnTimer -= Time.deltaTime;
        if (spawnTimer <= 0)
        {
            RandomSpawn();
            spawnTimer = Random.Range(MIN_TIMER, MAX_TIMER);
        }
    }

    /// <summary>
    /// Creates one random enemy just off a random screen edge and points its MoveEnemyIntoArena
    /// inward. Coordinates are chosen in viewport space, where 0 and 1 are the screen edges, and
    /// then converted to world space through the main camera.
    /// </summary>
    void RandomSpawn()
    {
        //Currently Unused and depcracted, but it started off a foundation for the levels and enemy spawning system
        float testSpawnX = 0.0f;
        float testSpawnY = 0.0f;
        // Random.Range with ints excludes the maximum, so (1, 3) gives 1 or 2: 1 picks the left or
        // right edge, and 2 picks the bottom or top edge.
        int heightOrWidth = Random.Range(1, 3);
        if (heightOrWidth == 1)
        {
            int leftOrRight = Random.Range(1, 3);
            if (leftOrRight == 1)
            {
                testSpawnX = LeftxSpawnPos;
            }
            else
            {
                testSpawnX = RightxSpawnPos;
            }
            // Side edges keep y in the middle 70% of the screen height.
            testSpawnY = Random.Range(0.15f, 0.85f);
        }
        else
        {
            //Generate a Y Spawn
            int TopOrBottom = Random.Range(1, 3);
            if (TopOrBottom == 1)
            {
                testSpawnY = BottomYSpawnPos;
            }
            else
            {
                testSpawnY = TopYSpawnPos;
            }
            // Top and bottom edges use x between 0.09 and 0.9 of the screen width.
            testSpawnX = Random.Range(0.09f, 0.9f);
        }
        // Gives 1 to 15, and each value selects one of the fifteen prefabs below with equal odds.
        int enemyChooser = Random.Range(1, 16);
        GameObject enemyToDrop = enemyBouncer;
        if (enemyChooser == 1)
        {
            enemyToDrop = enemyBouncer;
        }
        else if (enemyChooser == 2)
        {
            enemyToDrop = enemyCharger;
        }
        else if (enemyChooser == 3)
        {
            enemyToDrop = enemyChaser;
        }
        else if (enemyChooser == 4)
        {
            enemyToDrop = enemyCluster;
        }
        else if (enemyChooser == 5)
        {
            enemyToDrop = enemyExploder;
        }
        else if (enemyChooser == 6)
        {
            enemyToDrop = enemyFourWayShooter;
        }
        else if (enemyChooser == 7)
        {
            enemyToDrop = enemyMineDropper;
        }
        else if (enemyChooser == 8)
        {
            enemyToDrop = enemyPushExploder;
        }
        else if (enemyChooser == 9)
        {
            enemyToDrop = enemyRandomShooter;
        }
        else if (enemyChooser == 10)
        {
            enemyToDrop = enemyRandomThreewayShooter;
        }
        else if (enemyChooser == 11)
        {
            enemyToDrop = enemyPatroller;
        }
        else if (enemyChooser == 12)
        {
            enemyToDrop = enemySpawner;
        }
        else if (enemyChooser == 13)
        {
            enemyToDrop = enemyTargetedShooter;
        }
        else if (enemyChooser == 14)
        {
            enemyToDrop = enemyWanderer;
        }
        else if (enemyChooser == 15)
        {
            enemyToDrop = enemyWanderThenChase;
        }
        // Created at the raw viewport numbers first, then moved to the converted position at the
        // end.
        lastSpawnedEnemy = Instantiate(enemyToDrop, new Vector2(testSpawnX, testSpawnY), Quaternion.identity);
        Vector3 position;
        position = lastSpawnedEnemy.transform.position;
        // The exact float comparisons hold because testSpawnX and testSpawnY were assigned from
        // these same fields.
        if (testSpawnX == LeftxSpawnPos)
        {
            position = Camera.main.ViewportToWorldPoint(new Vector3(testSpawnX, testSpawnY, 0));
            // z is forced to -1 after conversion, replacing the depth the camera conversion
            // produced.
            position.z = -1;
            lastSpawnedEnemy.GetComponent<MoveEnemyIntoArena>().movementDirection = "right";
            if (enemyToDrop == enemyPatroller)
            {
                // Patrollers also receive the same direction on their EnemyPatroller component.
                lastSpawnedEnemy.GetComponent<EnemyPatroller>().movementDirection = "right";
            }
        }
        else if (testSpawnX == RightxSpawnPos)
        {
            position = Camera.main.ViewportToWorldPoint(new Vector3(testSpawnX, testSpawnY, 0));
            position.z = -1;
            lastSpawnedEnemy.GetComponent<MoveEnemyIntoArena>().movementDirection = "left";
            if (enemyToDrop == enemyPatroller)
            {
                lastSpawnedEnemy.GetComponent<EnemyPatroller>().movementDirection = "left";
            }
        }
        else if (testSpawnY == BottomYSpawnPos)
        {
            position = Camera.main.ViewportToWorldPoint(new Vector3(testSpawnX, testSpawnY, 0));
            position.z = -1;
            lastSpawnedEnemy.GetComponent<MoveEnemyIntoArena>().movementDirection = "up";
            if (enemyToDrop == enemyPatroller)
            {
                lastSpawnedEnemy.GetComponent<EnemyPatroller>().movementDirection = "up";
            }
        }
        else if (testSpawnY == TopYSpawnPos)
        {
            position = Camera.main.ViewportToWorldPoint(new Vector3(testSpawnX, testSpawnY, 0));
            position.z = -1;
            lastSpawnedEnemy.GetComponent<MoveEnemyIntoArena>().movementDirection = "down";
            if (enemyToDrop == enemyPatroller)
            {
                lastSpawnedEnemy.GetComponent<EnemyPatroller>().movementDirection = "down";
            }
        }
        // Moves the enemy from its raw viewport spawn to the converted world position.
        lastSpawnedEnemy.transform.position = position;
    }

    #endregion Legacy Random Spawning
}
