/*
 * Uses this object's x scale as a bomb meter. It grows by 0.2 per second while the game is neither
 * paused nor over, and comboIncrement is added once and cleared. At 12 a bomb is added to
 * BombManager, a sound plays and the meter restarts from any overshoot caused by the combo. Game
 * over empties the meter.
 */
using UnityEngine;

public class BombMeterManager : MonoBehaviour
{
    public float comboIncrement;

    private float carryOverBonus;
    private float maxBombMeter = 12f;

    private const float SCALE_INCREASE_SPEED = 0.2f;

    private GameObject gameManager;

    public AudioSource meterMaxedSound;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
    }

    // Update is called once per frame
    void Update()
    {
        if(gameManager.GetComponent<LiveManager>().gameOver == false && !gameManager.GetComponent<PauseGame>().paused)
        {
            Vector2 scale = GetComponent<SpriteRenderer>().transform.localScale;
            scale.x += SCALE_INCREASE_SPEED * Time.deltaTime;

            if(comboIncrement > 0)
            {
                if(scale.x + comboIncrement > maxBombMeter)
                {
                    // Example: at 11.5 with a combo of 1, the carry is 0.5, the meter passes 12,
                    // and it restarts at 0.5 instead of 0.
                    carryOverBonus = (scale.x + comboIncrement) - maxBombMeter;
                }

                scale.x += comboIncrement;
                comboIncrement = 0;
            }

            if(scale.x >= maxBombMeter)
            {
                meterMaxedSound.Play();
                
                gameManager.GetComponent<BombManager>().bombCount += 1;
                scale.x = carryOverBonus;
                carryOverBonus = 0;
            }

            GetComponent<SpriteRenderer>().transform.localScale = scale;
        }
        else if(gameManager.GetComponent<LiveManager>().gameOver == true)
        {
            Vector2 scale = GetComponent<SpriteRenderer>().transform.localScale;
            scale.x = 0;
            GetComponent<SpriteRenderer>().transform.localScale = scale;
        }
    }
}
