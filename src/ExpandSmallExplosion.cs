/*
 * Animates a small enemy explosion: it grows at 10 units per second to scale 10, then fades by 4
 * alpha per second and destroys itself at alpha 0. Start takes a draw order from the shared
 * ExplosionOrderManagement counter and raises the PlayEnemySmallExplosionSound flag. While
 * TimeManager reports slowedDown, each step is multiplied by 0.4.
 */
using UnityEngine;

public class ExpandSmallExplosion : MonoBehaviour {

    private GameObject gameManager;

    public const float MAX_SIZE = 10f;
    private float growSpeed = 10;

    private float slowTimeScale = 0.4f;

    private Color tempColor;
    private const float ALPHA_DECREMENT = 4;

    private GameObject audioManager;

    // Use this for initialization
    void Start() {

        gameManager = GameObject.FindGameObjectWithTag("GameManager");

        GetComponent<SpriteRenderer>().sortingOrder = gameManager.GetComponent<ExplosionOrderManagement>().orderInLayer;
        gameManager.GetComponent<ExplosionOrderManagement>().orderInLayer++;

        audioManager = GameObject.FindGameObjectWithTag("AudioManager");
        audioManager.GetComponent<PlayEnemySmallExplosionSound>().playSound = true;

    }

    // Update is called once per frame
    void Update() {

        // The colour is read again every frame, so the fade continues from whatever alpha the
        // renderer currently holds.
        tempColor = gameObject.GetComponent<SpriteRenderer>().color;
        Vector2 tempScale = transform.localScale;

        if (transform.localScale.x < MAX_SIZE) {

            if (gameManager.GetComponent<TimeManager>().slowedDown) {

                tempScale.x += growSpeed * (Time.deltaTime * slowTimeScale);
                tempScale.y += growSpeed * (Time.deltaTime * slowTimeScale);

            } else {

                tempScale.x += growSpeed * Time.deltaTime;
                tempScale.y += growSpeed * Time.deltaTime;

            }

        }

        transform.localScale = tempScale;

        // Uses the scale just committed, so fading starts on the frame growth reaches 10. An alpha
        // of 1 takes 0.25 s to vanish, or 0.625 s when slowed.
        if (transform.localScale.x >= MAX_SIZE) {

            if (gameManager.GetComponent<TimeManager>().slowedDown) {

                tempColor.a -= ALPHA_DECREMENT * (Time.deltaTime * slowTimeScale);

            } else {

                tempColor.a -= ALPHA_DECREMENT * Time.deltaTime;

            }
            gameObject.GetComponent<SpriteRenderer>().color = tempColor;

        }

        if (gameObject.GetComponent<SpriteRenderer>().color.a <= 0) {

            Destroy(gameObject);

        }

    }

}
