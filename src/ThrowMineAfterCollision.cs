/*
 * Makes a mine fly off in a random arc once the player touches it while not invincible. Start
 * rolls the arc: upward speed 3 to 8, sideways speed between -5 and 5, gravity 8 to 14 (the
 * integer range excludes 15) and a spin of 8 to 15 degrees per frame. After the hit the collider
 * is turned off so the mine triggers nothing more.
 */
using UnityEngine;

public class ThrowMineAfterCollision : MonoBehaviour
{
    private GameObject player;
    private float xVelocity;
    private float yVelocity;

    private int dropSpeed = 8;
    private float rotateSpeed = 1f;

    private Color color;
    private int nextColour;

    private bool beenHit;

    private static float MIN_ROTATE = 8f;
    private static float MAX_ROTATE = 15f;

    private static int MIN_DROP_SPEED = 8;
    private static int MAX_DROP_SPEED = 15;

    private static float MIN_Y_VEL = 3f;
    private static float MAX_Y_VEL = 8f;

    private static float MIN_X_VEL = -5f;
    private static float MAX_X_VEL = 5f;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        SetSpeedAndDirection();
    }

    // Update is called once per frame
    void Update()
    {
        if(player == null)
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }

        if(beenHit)
        {
                GetComponent<BoxCollider2D>().enabled = false;

                transform.Rotate(new Vector3(0, 0, rotateSpeed), Space.Self);
                // Gravity per second; with yVelocity 5 and dropSpeed 10 the mine rises for 0.5
                // seconds, then falls.
                yVelocity -= dropSpeed * Time.deltaTime;

                Vector3 position = transform.position;
                position.x += xVelocity * Time.deltaTime;
                position.y += yVelocity * Time.deltaTime;

                transform.position = position;
        }
    }

    private void SetSpeedAndDirection()
    {
        rotateSpeed = Random.Range(MIN_ROTATE, MAX_ROTATE);
        dropSpeed = Random.Range(MIN_DROP_SPEED, MAX_DROP_SPEED);
        yVelocity = Random.Range(MIN_Y_VEL, MAX_Y_VEL);

        // Re-rolls until x is non-zero so the mine always drifts sideways.
        do
        {
            xVelocity = Random.Range(MIN_X_VEL, MAX_X_VEL);
        } while (xVelocity == 0);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player" && player.GetComponent<KillPlayer>().invincable == false)
        {
            beenHit = true;
        }
    }
}
