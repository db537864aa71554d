/*
 * Drives the game-over screen. Once LiveManager on the same object reports game over, it saves a
 * beaten high score, waits three seconds, then shows a pulsing menu that can be moved with the
 * keyboard or a controller axis. Each frame it reads points from PointsManager and the level from
 * SpawnEnemy. It then picks between a two-item menu (restart, exit) and a three-item one that adds
 * score submission when the run beat the stored best, and passes confirm input to
 * executeMenuSelection. Submission goes through UpdateScore, which fetches the player's
 * leaderboard entry, uploads only a higher total and reports the outcome in submittingText.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Rewired;
using UnityEngine.SocialPlatforms;
using EasySteamLeaderboard;

public class GameOverManagment : MonoBehaviour
{
    public Text restartText;
    public Text pauseText;
    public Text exitText;
    public Text submitText;
    public Text submittingText;
    public Text highscoreText;
    /// <summary>
    /// Axis value from the previous game-over frame, used to turn a held stick into single up or
    /// down steps.
    /// </summary>
    private float lastJoystickMovement;

    private int currentUserScore;

    /// <summary>
    /// Cached in Start, so the PlayerPrefs write in Update does not raise the bar; a run that beats
    /// it keeps showing NEW HIGH SCORE on every later frame.
    /// </summary>
    private float lastHighScore;

    private bool newHighScore;

    /// <summary>
    /// Selected item: 1 restart, 2 exit, 3 submit score (reachable only in the new high score
    /// layout); ChangeTextColour and executeMenuSelection use the same numbering.
    /// </summary>
    private int menuIndex = 1;
    private int minMenuIndex = 1;
    private int maxMenuIndex = 2;
    private int maxMenuIndexNewHighScore = 3;

    public int playerId;

    /// <summary>
    /// Seconds after game over before the high score line and menu appear and accept input; counts
    /// down with scaled time.
    /// </summary>
    private float menuTimer = 3f;

    private Player player;

    /// <summary>
    /// Resting colour for every menu item; tempColor is a copy of it whose alpha pulses on the
    /// selected item.
    /// </summary>
    private Color fullColor = new Color32(255, 171, 249, 255);
    private Color tempColor;
    private float alphaChangeSpeed = 2.5f;
    private bool alphaGoingUp;

    // Start is called before the first frame update
    void Start()
    {
        ResetTextColor();
        lastHighScore = CrossData.lastHighScore;
        // Controller input comes from the Rewired player with this id; the axis and button names
        // below must match its input setup.
        player = ReInput.players.GetPlayer(playerId);
    }

    // Update is called once per frame
    void Update()
    {
        if (GetComponent<LiveManager>().gameOver && GetComponent<PointsManager>().totalPoints > lastHighScore)
        {
            // Runs on every game-over frame while the total beats the cached best, rewriting the
            // saved score and copying it into CrossData.
            PlayerPrefs.SetFloat("High Score", GetComponent<PointsManager>().totalPoints);
            CrossData.lastHighScore = PlayerPrefs.GetFloat("High Score", 0f);
        }

        if(menuTimer > 0f && GetComponent<LiveManager>().gameOver)
        {
            menuTimer -= Time.deltaTime;
        }

        if(GetComponent<LiveManager>().gameOver && menuTimer <= 0f)
        {
            // Decides which menu layout the two blocks below use.
            if(GetComponent<PointsManager>().totalPoints > lastHighScore)
            {
                highscoreText.text = "NEW HIGH SCORE!";
                newHighScore = true;
            } else
            {
                highscoreText.text = "HIGH SCORE: " + PlayerPrefs.GetFloat("High Score", 0f);
                newHighScore = false;
            }
        }

        if (GetComponent<LiveManager>().gameOver && menuTimer <= 0f && newHighScore == false)
        {
            bool up = Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.W);
            bool down = Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.S);
            bool joyUp = false;
            bool joyDown = false;

            // Edge detection: joyUp is true only on the frame the axis first reads exactly 1. For
            // example, 0.4 then 1.0 gives one step, holding 1.0 afterwards gives none, and a stick
            // that stops short of 1 never moves the selection.
            if (player.GetAxis("Move Vertical") == 1f && lastJoystickMovement != 1f)
            {
                joyUp = true;
            } else if (player.GetAxis("Move Vertical") != 1f)
            {
                joyUp = false;
            }

            if(player.GetAxis("Move Vertical") == -1f && lastJoystickMovement != -1f)
            {
                joyDown = true;
            } else if (player.GetAxis("Move Vertical") != -1f)
            {
                joyDown = false;
            }

            // Stored after both checks so that they compare against the previous frame's value.
            lastJoystickMovement = player.GetAxis("Move Vertical");

            // Level 51 is the winning state (see LiveManager), so the level label keeps its last
            // value.
            if (GetComponent<SpawnEnemy>().levelNumber != 51)
            {
                pauseText.text = "LEVEL " + GetComponent<SpawnEnemy>().levelNumber;
            }
            restartText.text = "RESTART";
            exitText.text = "EXIT";
            ChangeTextColour();

            // Confirm is handled before this frame's navigation, so a confirm and a move in the
            // same frame act on the old selection.
            executeMenuSelection();

            if (down || up || joyUp || joyDown)
            {
                // Moves wrap around: from 2, down returns to 1; from 1, up goes to 2.
                if ((down || joyDown) && menuIndex < maxMenuIndex)
                {
                    menuIndex++;
                } else if ((down || joyDown) && menuIndex >= maxMenuIndex)
                {
                    menuIndex = minMenuIndex;
                } else if ((up || joyUp) && menuIndex > minMenuIndex)
                {
                    menuIndex--;
                } else if ((up || joyUp) && menuIndex <= minMenuIndex)
                {
                    menuIndex = maxMenuIndex;
                }

                // Restoring full colour keeps the item just left from staying faded, and the pulse
                // starts again by fading down from full.
                ResetTextColor();
                alphaGoingUp = false;
            }
        }
        else if (GetComponent<LiveManager>().gameOver && menuTimer <= 0f && newHighScore == true)
        {
            bool up = Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.W);
            bool down = Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.S);
            bool joyUp = false;
            bool joyDown = false;

            if (player.GetAxis("Move Vertical") == 1f && lastJoystickMovement != 1f)
            {
                joyUp = true;
            } else if (player.GetAxis("Move Vertical") != 1f)
            {
                joyUp = false;
            }

            if(player.GetAxis("Move Vertical") == -1f && lastJoystickMovement != -1f)
            {
                joyDown = true;
            } else if (player.GetAxis("Move Vertical") != -1f)
            {
                joyDown = false;
            }

            lastJoystickMovement = player.GetAxis("Move Vertical");

            if (GetComponent<SpawnEnemy>().levelNumber != 51)
            {
                pauseText.text = "LEVEL " + GetComponent<SpawnEnemy>().levelNumber;
            }
            restartText.text = "RESTART";
            exitText.text = "EXIT";
            submitText.text = "SUBMIT SCORE";
            ChangeTextColour();

            executeMenuSelection();

            if (down || up || joyUp || joyDown)
            {
                // Same wrapping over three items: from 3, down goes to 1; from 1, up goes to 3.
                if ((down || joyDown) && menuIndex < maxMenuIndexNewHighScore)
                {
                    menuIndex++;
                } else if ((down || joyDown) && menuIndex >= maxMenuIndexNewHighScore)
                {
                    menuIndex = minMenuIndex;
                } else if ((up || joyUp) && menuIndex > minMenuIndex)
                {
                    menuIndex--;
                } else if ((up || joyUp) && menuIndex <= minMenuIndex)
                {
                    menuIndex = maxMenuIndexNewHighScore;
                }

                ResetTextColor();
                alphaGoingUp = false;
            }
        }
    }

    private void ResetTextColor()
    {
        restartText.GetComponent<Text>().color = fullColor;
        exitText.GetComponent<Text>().color = fullColor;
        submitText.GetComponent<Text>().color = fullColor;
        tempColor = fullColor;
    }

    /// <summary>
    /// Alpha bounces between about 0.5 and 1 at 2.5 per second of unscaled time, so it keeps
    /// animating even if the time scale changes; fading from 1 to 0.5 takes 0.2 s. Only the
    /// selected item receives the pulsing colour.
    /// </summary>
    private void ChangeTextColour()
    {
        if (tempColor.a <= 0.5f)
        {
            alphaGoingUp = true;
        }
        else if (tempColor.a >= 1f)
        {
            alphaGoingUp = false;
        }

        if (alphaGoingUp)
        {
            tempColor.a += alphaChangeSpeed * Time.unscaledDeltaTime;
        }
        else
        {
            tempColor.a -= alphaChangeSpeed * Time.unscaledDeltaTime;
        }

        if (menuIndex == 1)
        {
            restartText.GetComponent<Text>().color = tempColor;
        }
        else if (menuIndex == 2)
        {
            exitText.GetComponent<Text>().color = tempColor;
        }
        else if (menuIndex == 3)
        {
            submitText.GetComponent<Text>().color = tempColor;
        }
    }

    void executeMenuSelection()
    {
        // Any of four keyboard keys or three controller buttons counts as confirm; each is a
        // key-down test, so holding a key does not repeat.
        bool enter = Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.RightShift) || player.GetButtonDown("Explode") || player.GetButtonDown("Slow Time") || player.GetButtonDown("Confirm");

        if (enter && menuIndex == 1)
        {
            // GameScene starts a new run; MenuScene returns to the menu.
            SceneManager.LoadScene("GameScene");
        }
        else if (enter && menuIndex == 2)
        {
            SceneManager.LoadScene("MenuScene");
        } else if(enter && menuIndex == 3)
        {
            // Each confirm on this item starts a new fetch and possibly a new upload.
            UpdateScore();
        }
    }

    void UpdateScore()
    {
        // Asynchronous: the callback runs later with the player's current leaderboard entry,
        // requested with the trailing arguments 1 and 100.
        RFG_ESL_Singleton<EasySteamLeaderboards>.Instance.GetLeaderboard("HIGH_SCORES", (result) =>
        {
            if (result.resultCode == ESL_ResultCode.Success)
            {
                if (result.SteamUserEntry != null)
                {
                    // If the stored score text does not parse, TryParse sets currentUserScore to
                    // 0, so any positive total gets uploaded.
                    int.TryParse(result.SteamUserEntry.Score, out currentUserScore);
                }
                else
                {
                    currentUserScore = 0;
                }

                // Uploads only an improvement; an equal or lower total ends quietly and leaves
                // submittingText unchanged.
                if(GetComponent<PointsManager>().totalPoints > currentUserScore)
                {
                    RFG_ESL_Singleton<EasySteamLeaderboards>.Instance.UploadScoreToLeaderboard("HIGH_SCORES", GetComponent<PointsManager>().totalPoints,  delegate (ESL_UploadResult result2)
                    {
                        if (result2.resultCode == ESL_ResultCode.Success)
                        {
                            submittingText.text = "Score submitted!";
                        }
                        else
                        {
                            submittingText.text = "Failed to submit. Error code: " + result2.resultCode;
                        }
                        return;
                    });
                } else
                {
                    return;
                }
            }
            else
            {
                // Fetch failures show the same message as upload failures and are also logged.
                submittingText.text = "Failed to submit. Error code: " + result.resultCode;
                Debug.Log("Failed fetching: " + result.resultCode);
            }
        }, 1, 100);
    }
}
