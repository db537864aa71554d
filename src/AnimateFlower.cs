/*
 * Animates a sprite back and forth through three frames, 1, 2, 3, 2, 1, 2 and so on, changing
 * frame every 0.4 seconds of game time. The timer is frozen while PauseGame reports paused and
 * drains at 0.4 speed during slowdown, so a frame then lasts one real second.
 */
using UnityEngine;

public class AnimateFlower : MonoBehaviour
{
    public Sprite frame1;
    public Sprite frame2;
    public Sprite frame3;

    private int frameCount;

    private SpriteRenderer sr;

    private float frameChangeTimer = MAX_FRAME_TIMER;
    private const float MAX_FRAME_TIMER = 0.4f;

    private GameObject gameManager;

    private float oldMovingSpeed;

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
        if(!gameManager.GetComponent<PauseGame>().paused)
        {
            if (gameManager.GetComponent<TimeManager>().slowedDown == true)
            {
                frameChangeTimer -= Time.deltaTime * slowTimeScale;
            }
            else
            {
                frameChangeTimer -= Time.deltaTime;
            }

            if(frameChangeTimer <= 0)
            {
                frameChangeTimer = MAX_FRAME_TIMER;

                // If the renderer's sprite starts as none of the three frames, no branch matches
                // and the animation never starts.
                if(sr.sprite == frame1)
                {
                    sr.sprite = frame2;
                }
                else if(sr.sprite == frame2)
                {
                    // Frame 2 is reached from both neighbours, so frameCount records which way to
                    // go: the visit after frame 1 makes it 1 and moves on to frame 3, the next
                    // makes it 2, returns to frame 1 and resets the count.
                    frameCount += 1;

                    if(frameCount == 1)
                    {
                        sr.sprite = frame3;
                    }
                    else if(frameCount == 2)
                    {
                        sr.sprite = frame1;
                        frameCount = 0;
                    }
                }
                else if(sr.sprite == frame3)
                {
                    sr.sprite = frame2;
                }
            }
        }
    }
}
