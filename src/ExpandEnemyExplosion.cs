/*
 * Animates an enemy explosion sprite: it grows to scale 16, then spins and shrinks, fades once its
 * scale is 3 or less, and destroys itself when alpha reaches 0. Start takes a draw order from the
 * shared ExplosionOrderManagement counter and raises the playSound flag on
 * PlayEnemyExplosionSound. Update does nothing while PauseGame reports paused. While TimeManager
 * reports slowedDown, it multiplies the grow, shrink and fade steps by 0.4.
 */
using UnityEngine;

public class ExpandEnemyExplosion : MonoBehaviour {

    private GameObject gameManager;

    public const float MAX_SIZE = 16f;
    private const float MAX_SHRINK_SIZE = 3f;

    private float growSpeed = 20;
    private float shrinkSpeed = 23;
    private float rotateSpeed = 1f;

    // for random rotation angle
    private static float MIN_ROTATE = -300f;
    private static float MAX_ROTATE = 300f;

    /// <summary>
    /// Set to true once the scale reaches MAX_SIZE and never reset, so growth stops for good and
    /// the shrink branch runs on every later frame.
    /// </summary>
    private bool reachedMaxSize;

    private float slowTimeScale = 0.4f;

    private Color tempColor;
    private const float ALPHA_DECREMENT = 8;

    private GameObject audioManager;

    // Use this for initialization
    void Start() {

        do {

            // Spin speed is in degrees per second, drawn from -300 to 300 and redrawn while it is
            // slower than 50 either way.
            rotateSpeed = Random.Range(MIN_ROTATE, MAX_ROTATE);

        } while (rotateSpeed < 50f && rotateSpeed > -50f);

        gameManager = GameObject.FindGameObjectWithTag("GameManager");

        // Takes the current counter value and then increments it, so each later explosion sorts
        // above the earlier ones.
        GetComponent<SpriteRenderer>().sortingOrder = gameManager.GetComponent<ExplosionOrderManagement>().orderInLayer;
        gameManager.GetComponent<ExplosionOrderManagement>().orderInLayer++;

        audioManager = GameObject.FindGameObjectWithTag("AudioManager");
        audioManager.GetComponent<PlayEnemyExplosionSound>().playSound = true;
    }

    // Update is called once per frame
    void Update() {

        if (!gameManager.GetComponent<PauseGame>().paused) {

            tempColor = gameObject.GetComponent<SpriteRenderer>().color;
            Vector2 tempScale = transform.localScale;

            // At normal speed the sprite grows 20 units per second, so going from scale 1 to 16
            // takes 0.75 s. When slowed it grows 8 per second and takes 1.875 s.
            if (transform.localScale.x < MAX_SIZE && !reachedMaxSize) {

                if (gameManager.GetComponent<TimeManager>().slowedDown) {

                    tempScale.x += growSpeed * (Time.deltaTime * slowTimeScale);
                    tempScale.y += growSpeed * (Time.deltaTime * slowTimeScale);

                } else {

                    tempScale.x += growSpeed * Time.deltaTime;
                    tempScale.y += growSpeed * Time.deltaTime;

                }

            }

            // Tested against the scale committed on the previous frame, so the switch to shrinking
            // happens one frame after the size is reached.
            if (transform.localScale.x >= MAX_SIZE) {

                reachedMaxSize = true;

            }

            if (reachedMaxSize == true) {

                if (gameManager.GetComponent<TimeManager>().slowedDown) {

                    transform.Rotate(new Vector3(0, 0, rotateSpeed * Time.deltaTime), Space.Self);

                    tempScale.x -= shrinkSpeed * (Time.deltaTime * slowTimeScale);
                    tempScale.y -= shrinkSpeed * (Time.deltaTime * slowTimeScale);

                } else {

                    transform.Rotate(new Vector3(0, 0, rotateSpeed * Time.deltaTime), Space.Self);

                    tempScale.x -= shrinkSpeed * Time.deltaTime;
                    tempScale.y -= shrinkSpeed * Time.deltaTime;
                }

            }

            if (reachedMaxSize == true) {

                // Fading starts once the committed scale is 3 or less, and the sprite keeps
                // shrinking meanwhile. At 8 alpha per second, an alpha of 1 is gone in 0.125 s, or
                // 0.3125 s when slowed.
                if (transform.localScale.x <= MAX_SHRINK_SIZE) {

                    if (gameManager.GetComponent<TimeManager>().slowedDown) {

                        tempColor.a -= ALPHA_DECREMENT * (Time.deltaTime * slowTimeScale);

                    } else {

                        tempColor.a -= ALPHA_DECREMENT * Time.deltaTime;

                    }
                    gameObject.GetComponent<SpriteRenderer>().color = tempColor;

                }

            }

            transform.localScale = tempScale;

            if (gameObject.GetComponent<SpriteRenderer>().color.a <= 0) {

                Destroy(gameObject);

            }
        }

    }

}
