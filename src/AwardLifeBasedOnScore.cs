/*
 * Awards an extra life each time the score climbs a goal's worth of points past the last award
 * threshold, playing the power-up sound and reusing the PowerUpManager's on-screen message and
 * timer. The goal is 5000 for the first six awards, 10000 for the next five and 20000 after that.
 * Starting from zero, lives therefore come at 5000, 10000 and on up to 30000, then 40000 up to
 * 80000, then 100000 onward.
 */
using UnityEngine;
using UnityEngine.UI;

public class AwardLifeBasedOnScore : MonoBehaviour
{
    private int lastAwardThreshold = 0;
    private int currentGoal = firstGoal;
    private int livesAwarded = 0;

    private const int firstGoal = 5000;
    private const int secondGoal = 10000;
    private const int thirdGoal = 20000;

    public UnityEngine.UI.Text powerUpDisplay;
    private float displayTimer = MAX_DISPLAY_TIMER;
    private const float MAX_DISPLAY_TIMER = 2f;

    private GameObject audioManager;

    // Start is called before the first frame update
    void Start()
    {
        audioManager = GameObject.FindGameObjectWithTag("AudioManager");

        // Starting past level 1 counts six lives as already awarded, so Update switches the goal
        // to 10000 after its first check.
        if(CrossData.startingLevel != 1)
        {
            livesAwarded = 6;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (GetComponent<PointsManager>().totalPoints - lastAwardThreshold >= currentGoal && GetComponent<LiveManager>().gameOver == false)
        {
            // This works out to lastAwardThreshold + currentGoal. For example, 0 becomes 5000 at
            // 5200 points. The leftover 200 carries over to the next goal.
            lastAwardThreshold = (GetComponent<PointsManager>().totalPoints - (GetComponent<PointsManager>().totalPoints - currentGoal)) + lastAwardThreshold;
            livesAwarded += 1;
            GetComponent<LiveManager>().numberOfLives += 1;
            audioManager.GetComponent<PlayPowerupSound>().playSound = true;
            GetComponent<PowerUpManager>().displayTimer = GetComponent<PowerUpManager>().MAX_DISPLAY_TIMER;
            powerUpDisplay.text = "EXTRA LIFE!";
        }

        if(livesAwarded >= 6 && livesAwarded < 11)
        {
            currentGoal = secondGoal;
        }
        else if (livesAwarded >= 11)
        {
            currentGoal = thirdGoal;
        }
    }
}
