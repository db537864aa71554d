/*
 * Animates the player's explosion: the sprite grows at 33 units per second up to the Inspector-set
 * maxSize, then fades by 4 alpha per second and destroys itself at alpha 0. Start takes a draw
 * order from the shared counter and picks the big or normal explosion sound from the player's
 * SelfExplode.poweredUp. If the explosion touches a spawned WarpSpawn, it breaks into eight debris
 * pieces and is removed at once. While TimeManager reports slowedDown, growth and fade steps are
 * scaled by 0.4.
 */
using UnityEngine;

public class ExpandPlayerExplosion : MonoBehaviour {

    private GameObject gameManager;

    public GameObject debris;

    private float growSpeed = 33;

    public float maxSize;

    private float slowTimeScale = 0.4f;

    private Color tempColor;
    private const float ALPHA_DECREMENT = 4;

    private GameObject player;

    private GameObject audioManager;

    // Use this for initialization
    void Start() {

        gameManager = GameObject.FindGameObjectWithTag("GameManager");

        GetComponent<SpriteRenderer>().sortingOrder = gameManager.GetComponent<ExplosionOrderManagement>().orderInLayer;
        gameManager.GetComponent<ExplosionOrderManagement>().orderInLayer++;

        // The colour is read only once here. The fade works from this cached copy and writes it
        // back each frame, which replaces any other change made to the renderer colour.
        tempColor = gameObject.GetComponent<SpriteRenderer>().color;
        player = GameObject.FindGameObjectWithTag("Player");

        audioManager = GameObject.FindGameObjectWithTag("AudioManager");

        // Requires an object tagged Player that has a SelfExplode component.
        if (player.GetComponent<SelfExplode>().poweredUp) {

            audioManager.GetComponent<PlayPlayerBigExplosionSound>().playSound = true;

        } else {

            audioManager.GetComponent<PlayPlayerExplosionSound>().playSound = true;

        }

    }

    // Update is called once per frame
    void Update() {

        Vector2 tempScale = transform.localScale;

        if (transform.localScale.x < maxSize) {

            if (gameManager.GetComponent<TimeManager>().slowedDown) {

                tempScale.x += growSpeed * (Time.deltaTime * slowTimeScale);
                tempScale.y += growSpeed * (Time.deltaTime * slowTimeScale);

            } else {

                tempScale.x += growSpeed * Time.deltaTime;
                tempScale.y += growSpeed * Time.deltaTime;

            }

        }

        transform.localScale = tempScale;

        // Checked after the new scale is committed, so fading begins on the same frame the size
        // reaches maxSize. From alpha 1 the fade lasts 0.25 s, or 0.625 s when slowed.
        if (transform.localScale.x >= maxSize) {

            if (gameManager.GetComponent<TimeManager>().slowedDown) {

                tempColor.a -= ALPHA_DECREMENT * (Time.deltaTime * slowTimeScale);

            } else {

                tempColor.a -= ALPHA_DECREMENT * Time.deltaTime;

            }
            gameObject.GetComponent<SpriteRenderer>().color = tempColor;

        }

        if (gameObject.GetComponent<SpriteRenderer>().color.a <= 0f) {

            Destroy(gameObject);

        }

    }

    private void OnTriggerEnter2D(Collider2D collision) {

        // Matched by name. Unity names instantiated copies with a "(Clone)" suffix, so only
        // spawned instances of WarpSpawn qualify.
        if(collision.gameObject.name == "WarpSpawn(Clone)") {

            DestroyOnHittingSpawn();

        }

    }

    /// <summary>
    /// Uses the same eight-direction debris burst as the power-up, then destroys the explosion
    /// before it finishes its fade.
    /// </summary>
    void DestroyOnHittingSpawn() {

        for (int i = 0; i < 8; i++) {

            GameObject fab = Instantiate(debris, transform.position, Quaternion.identity);

            if (i == 0) {

                fab.GetComponent<Rigidbody2D>().AddForce(new Vector2(0.01f, 0f));

            } else if (i == 1) {

                fab.GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, 0.01f));

            } else if (i == 2) {

                fab.GetComponent<Rigidbody2D>().AddForce(new Vector2(0f, -0.01f));

            } else if (i == 3) {

                fab.GetComponent<Rigidbody2D>().AddForce(new Vector2(-0.01f, 0f));

            } else if (i == 4) {

                fab.GetComponent<Rigidbody2D>().AddForce(new Vector2(-0.0125f, 0.0125f));

            } else if (i == 5) {

                fab.GetComponent<Rigidbody2D>().AddForce(new Vector2(0.0125f, -0.0125f));

            } else if (i == 6) {

                fab.GetComponent<Rigidbody2D>().AddForce(new Vector2(0.0125f, 0.0125f));

            } else if (i == 7) {

                fab.GetComponent<Rigidbody2D>().AddForce(new Vector2(-0.0125f, -0.0125f));

            }

        }

        Destroy(gameObject);

    }

}
