using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clears the power-up display once its timer runs out, and places a power-up at a random point
/// whenever nextSpawnTime has run out and none is in the arena.
/// </summary>
public class PowerUpManager : MonoBehaviour
{
    public Text powerUpDisplay;
    public GameObject powerUp;

    public float displayTimer;
    public float MAX_DISPLAY_TIMER = 2f;

    public float nextSpawnTime = 10f;

    private float maxYpos = 4.5f;
    private float maxXpos = 8.5f;

    // Update is called once per frame
    void Update()
    {
        if (displayTimer > 0)
        {
            displayTimer -= Time.deltaTime;

            if (displayTimer <= 0)
            {
                powerUpDisplay.text = string.Empty;
            }
        }

        if (nextSpawnTime > 0)
        {
            nextSpawnTime -= Time.deltaTime;
        }
        else if (GameObject.FindGameObjectWithTag("PowerUp") == null)
        {
            Instantiate(powerUp, new Vector2(Random.Range(-maxXpos, maxXpos), Random.Range(-maxYpos, maxYpos)), Quaternion.identity);
        }
    }
}
