/*
 * Removes a power-up with a burst of debris when it touches an object tagged Bumper or LevelMine.
 * On entry or continued overlap it spawns eight debris pieces, writes 1 into nextSpawnTime on the
 * PowerUpManager of the object tagged GameManager, and destroys itself. Start must run first,
 * because the trigger handlers use the cached game manager.
 */
using UnityEngine;

public class DestroyPowerUpOnOverlap : MonoBehaviour {

    public GameObject debris;
    private GameObject gameManager;

    // Start is called before the first frame update
    void Start() {
        // Cached once, and every later handler relies on an object tagged GameManager that carries
        // a PowerUpManager.
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
    }

    private void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "Bumper") {

            fireParticles();
            // Writes 1 into nextSpawnTime each time, overwriting whatever value the manager held.
            gameManager.GetComponent<PowerUpManager>().nextSpawnTime = 1f;

            Destroy(gameObject);

        } else if (collision.gameObject.tag == "LevelMine") {

            fireParticles();
            gameManager.GetComponent<PowerUpManager>().nextSpawnTime = 1f;

            Destroy(gameObject);

        }
    }

    /// <summary>
    /// Does the same as the entry handler, but runs on every physics step while the overlap lasts,
    /// so a power-up that is already touching a bumper or mine is removed too.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision) {

        if (collision.gameObject.tag == "Bumper") {

            fireParticles();
            gameManager.GetComponent<PowerUpManager>().nextSpawnTime = 1f;

            Destroy(gameObject);

        } else if (collision.gameObject.tag == "LevelMine") {

            fireParticles();
            gameManager.GetComponent<PowerUpManager>().nextSpawnTime = 1f;

            Destroy(gameObject);

        }

    }

    void fireParticles() {

        // Spawns eight pieces at the power-up's position: indices 0 to 3 get an axis push of 0.01,
        // and indices 4 to 7 get a diagonal push of 0.0125 per axis, about 0.0177 in magnitude.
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

    }

}
