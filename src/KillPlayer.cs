using UnityEngine;

/// <summary>
/// Takes a life when the player touches an enemy, a level mine or the death chaser, unless the player is invincible.
/// </summary>
public class KillPlayer : MonoBehaviour
{
    public bool invincable;

    private GameObject gameManager;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The spawn test object carries the Enemy tag but only probes a spawn spot.
        bool enemy = collision.gameObject.tag == "Enemy" && collision.gameObject.name != "SpawnTestObject(Clone)";

        if ((enemy || collision.gameObject.tag == "LevelMine" || collision.gameObject.name == "DeathChaser(Clone)") && invincable == false)
        {
            gameManager.GetComponent<LiveManager>().numberOfLives -= 1;
            gameManager.GetComponent<LiveManager>().playDeathSound = true;
        }
    }
}
