/*
 * Flashes the bumped sprite when an Enemy-tagged object enters this object's trigger, then
 * restores the unbumped sprite once the timer runs out.
 */
using UnityEngine;

public class AnimateBumper : MonoBehaviour
{
    public Sprite unbumped;
    public Sprite bumped;

    private bool beenBumped;

    private SpriteRenderer sr;

    /// <summary>
    /// 0.1 seconds of game time; while TimeManager reports slowdown it drains at 0.4 speed, so the
    /// flash lasts 0.1 / 0.4 = 0.25 real seconds.
    /// </summary>
    private float frameChangeTimer = MAX_FRAME_TIMER;
    private const float MAX_FRAME_TIMER = 0.1f;

    private GameObject gameManager;

    private float slowTimeScale = 0.4f;

    // Start is called before the first frame update
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
    }

    // Update is called once per frame
    void Update()
    {
        if (beenBumped == true)
        {
            sr.sprite = bumped;

            if (gameManager.GetComponent<TimeManager>().slowedDown == true)
            {
                frameChangeTimer -= Time.deltaTime * slowTimeScale;
            }
            else
            {
                frameChangeTimer -= Time.deltaTime;
            }

            if (frameChangeTimer <= 0)
            {
                sr.sprite = unbumped;
                beenBumped = false;

                // Resetting here gives a later bump a full-length flash; a bump during a flash
                // only keeps it lit and does not restart the timer.
                frameChangeTimer = MAX_FRAME_TIMER;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Enemy" && collision.gameObject.name != "SpawnTestObject(Clone)")
        {
            beenBumped = true;
        }
    }
}
