/*
 * Shows a warp-in marker where an enemy will appear, then replaces it with the enemy. Start
 * records the marker position, plays the appear sound unless the enemy's tag is Roamer, and raises
 * the shared EnemySpawnOrderManagement counter so each newer marker draws above older ones. Update
 * waits until SpawnEnemy reports readyForAllSpawn, counts down 0.75 seconds, then spawns the
 * enemy, throws eight debris pieces outward and destroys the marker.
 */
using UnityEngine;

public class WarpInEnemy : MonoBehaviour
{
    public GameObject enemyToLoad;
    private GameObject spawnedEnemy;
    private GameObject audioManager;

    private GameObject gameManager;

    public GameObject debris;

    public bool randomSpawn;
    public float xPos;
    public float yPos;

    private const float X_LIMIT = 4f;
    private const float Y_LIMIT = 4f;

    private GameObject[] overLappingObjects;

    private float timer = 0.75f;

    private float debrisSpeed = 3f;
    private float diagDebrisSpeed = 2.75f;

    // Start is called before the first frame update
    void Start()
    {
        // These overwrite any inspector values, so the enemy appears where the marker was when
        // Start ran.
        xPos = transform.position.x;
        yPos = transform.position.y;

        gameManager = GameObject.FindGameObjectWithTag("GameManager");
        audioManager = GameObject.FindGameObjectWithTag("AudioManager");

        if (enemyToLoad.tag != "Roamer")
        {
            audioManager.GetComponent<PlayEnemySpawnAppearSound>().playSound = true;
        }

        gameManager.GetComponent<EnemySpawnOrderManagement>().orderInLayer++;
        GetComponent<SpriteRenderer>().sortingOrder = gameManager.GetComponent<EnemySpawnOrderManagement>().orderInLayer;
    }

    // Update is called once per frame
    void Update()
    {
        // The countdown pauses whenever the flag is false and, unlike the sprite animations,
        // ignores the TimeManager slowdown.
        if(gameManager.GetComponent<SpawnEnemy>().readyForAllSpawn == true)
        {
            timer -= Time.deltaTime;
        }

        if (timer <= 0)
        {
            spawnedEnemy = Instantiate(enemyToLoad, new Vector2(xPos, yPos), Quaternion.identity);
            // The flag is set right after Instantiate, before the new enemy's own Start runs.
            spawnedEnemy.GetComponent<LockEnemyInPlayfield>().enteredPlayfield = true;

            // One debris piece per direction: i 0 to 3 go right, up, down and left at 3 units,
            // while i 4 to 7 go diagonally with 2.75 on each axis, about 3.89 in total, so the
            // diagonals move slightly faster.
            for (int i = 0; i < 8; i++)
            {
                GameObject enemyDebris = Instantiate(debris, transform.position, Quaternion.identity);
                if(i == 0)
                {
                    enemyDebris.GetComponent<BulletBehavior>().xSpeed = debrisSpeed;
                }
                else if(i == 1)
                {
                    enemyDebris.GetComponent<BulletBehavior>().ySpeed = debrisSpeed;
                }
                else if (i == 2)
                {
                    enemyDebris.GetComponent<BulletBehavior>().ySpeed = -debrisSpeed;
                }
                else if (i == 3)
                {
                    enemyDebris.GetComponent<BulletBehavior>().xSpeed = -debrisSpeed;
                }
                else if (i == 4)
                {
                    enemyDebris.GetComponent<BulletBehavior>().xSpeed = diagDebrisSpeed;
                    enemyDebris.GetComponent<BulletBehavior>().ySpeed = diagDebrisSpeed;
                }
                else if (i == 5)
                {
                    enemyDebris.GetComponent<BulletBehavior>().xSpeed = -diagDebrisSpeed;
                    enemyDebris.GetComponent<BulletBehavior>().ySpeed = -diagDebrisSpeed;
                }
                else if (i == 6)
                {
                    enemyDebris.GetComponent<BulletBehavior>().xSpeed = -diagDebrisSpeed;
                    enemyDebris.GetComponent<BulletBehavior>().ySpeed = diagDebrisSpeed;
                }
                else if (i == 7)
                {
                    enemyDebris.GetComponent<BulletBehavior>().xSpeed = diagDebrisSpeed;
                    enemyDebris.GetComponent<BulletBehavior>().ySpeed = -diagDebrisSpeed;
                }
            }

            // Destroying the marker ends the countdown, so each marker spawns exactly one enemy.
            Destroy(gameObject);
        }
    }
}
