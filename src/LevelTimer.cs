/*
 * Runs two timers for the current level: a 120-second level countdown and a 10-second count that
 * releases a chasing enemy at the arena edge. Both advance only while the GameManager-tagged
 * object's SpawnEnemy reports readyForAllSpawn. Other code restarts them through the
 * resetLevelTimer and resetDeathChaserTimer flags. A rise in this object's SpawnEnemy level number
 * also restarts the chaser count and removes any live chaser.
 */
using UnityEngine;

public class LevelTimer : MonoBehaviour
{
    private GameObject gameManager;
    public GameObject deathChaser;
    private GameObject player;

    private int currentLevelNumber;

    private const float MAX_LEVEL_TIMER = 120f;

    private const float MAX_TIMER = 10f;

    /// <summary>
    /// Stops decreasing once it reaches zero, so it ends at zero or slightly below.
    /// </summary>
    public float levelTimer = MAX_LEVEL_TIMER;
    public bool resetLevelTimer;

    public bool resetDeathChaserTimer;
    public float deathChaserTimer;

    private float LeftxSpawnPos = -19.5f;
    private float RightxSpawnPos = 19.5f;
    private float BottomYSpawnPos = -11.5f;
    private float TopYSpawnPos = 11.5f;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
        player = GameObject.FindGameObjectWithTag("Player");
        currentLevelNumber = GetComponent<SpawnEnemy>().levelNumber;
        levelTimer = MAX_LEVEL_TIMER;
    }

    // Update is called once per frame
    void Update()
    {
        if(gameManager.GetComponent<SpawnEnemy>().readyForAllSpawn)
        {
            LevelTimerManagement();
        }

        DeathChaserTimeManagement();
    }

    void LevelTimerManagement()
    {
        if(levelTimer > 0)
        {
            levelTimer -= Time.deltaTime;
        }

        // The reset is checked after the decrement, so a flag set this frame leaves the timer at
        // exactly 120.
        if(resetLevelTimer == true)
        {
            levelTimer = MAX_LEVEL_TIMER;
            resetLevelTimer = false;
        }
    }

    void DeathChaserTimeManagement()
    {
        if (resetDeathChaserTimer == true)
        {
            deathChaserTimer = 0f;
            resetDeathChaserTimer = false;
            DestroyDeathChaser();
        }

        // Compares against the level last seen, so each level increase restarts the chaser count
        // once.
        if(GetComponent<SpawnEnemy>().levelNumber > currentLevelNumber)
        {
            currentLevelNumber = GetComponent<SpawnEnemy>().levelNumber;
            deathChaserTimer = 0f;
            DestroyDeathChaser();
        }
        
        if(gameManager.GetComponent<SpawnEnemy>().readyForAllSpawn)
        {
            // Counting pauses while a warp spawn object exists. Once the count reaches 10 s, a
            // chaser spawns only if none is alive and a player exists. The timer then stays at 10
            // until reset, so a destroyed chaser is replaced on the next frame.
            if (deathChaserTimer < MAX_TIMER && GameObject.Find("WarpSpawn(Clone)") == null)
            {
                deathChaserTimer += Time.deltaTime;
            }
            else if (deathChaserTimer >= MAX_TIMER && GameObject.Find("DeathChaser(Clone)") == null && player != null)
            {
                SpawnDeathChaser();
            }
        }
        

        // Looks the player up again after it has been removed, so spawning resumes once a new one
        // appears.
        if(player == null)
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }
    }

    void SpawnDeathChaser()
    {
        float xPos = 0f;
        float yPos = 0f;
        // Integer Random.Range excludes its upper bound, so these calls pick 1 or 2 with equal
        // chance.
        int posChoice = Random.Range(1, 3);

        // Choice 1 puts the chaser on the left or right edge at x ±19.5; otherwise it goes on the
        // bottom or top edge at y ±11.5, with the other coordinate random within a fixed range.
        if (posChoice == 1)
        {
            int leftRight = Random.Range(1, 3);
            if (leftRight == 1)
            {
                xPos = LeftxSpawnPos;
            } else
            {
                xPos = RightxSpawnPos;
            }
            yPos = Random.Range(0.15f, 5.8f);
        } else
        {
            int topBottom = Random.Range(1, 3);
            if (topBottom == 1)
            {
                yPos = BottomYSpawnPos;
            } else
            {
                yPos = TopYSpawnPos;
            }
            xPos = Random.Range(0.09f, 12.8f);
        }

        Instantiate(deathChaser, new Vector2(xPos, yPos), Quaternion.identity);
    }

    void DestroyDeathChaser()
    {
        // Finds the chaser by the clone name Instantiate gives the prefab and removes it through
        // the chaser's own DestroyDeathChaser.
        if (GameObject.Find("DeathChaser(Clone)") != null)
        {
            GameObject deathChaser = GameObject.Find("DeathChaser(Clone)");
            deathChaser.GetComponent<EnemyDeathChaser>().DestroyDeathChaser();
        }
    }
}
