/*
 * Tracks lives, ends the game, and passes on the death sound request each frame; GameOverManagment
 * reads the gameOver flag set here.
 */
using UnityEngine;
using UnityEngine.UI;

public class LiveManager : MonoBehaviour
{
    public int numberOfLives = 5;
    public Text lifeDisplay;
    public Text gameOverDisplay;
    public bool gameOver;
    public bool playDeathSound;

    private GameObject audioManager;

    // Start is called before the first frame update
    void Start()
    {
        audioManager = GameObject.FindGameObjectWithTag("AudioManager");
    }

    // Update is called once per frame
    void Update()
    {
        // Lives are clamped at zero; reaching level 51 also ends the game, with a win message
        // instead.
        if (numberOfLives <= 0)
        {
            numberOfLives = 0;
            gameOver = true;
            gameOverDisplay.text = "GAME OVER!";
        } else if (GetComponent<SpawnEnemy>().levelNumber == 51)
        {
            gameOver = true;
            gameOverDisplay.text = "CONGRATULATIONS!\nA WINNER IS MOO!";
        }

        lifeDisplay.text = "LIVES: " + numberOfLives.ToString();

        // One-shot flag: it is passed to the audio object's PlayDeathSound and then cleared, so
        // each request triggers once.
        if(playDeathSound)
        {
            audioManager.GetComponent<PlayDeathSound>().playSound = true;
            playDeathSound = false;
        }
    }
}
