using UnityEngine;

/// <summary>
/// Counts down the player's invulnerability and clears KillPlayer.invincable when it runs out.
/// </summary>
public class iFrameManager : MonoBehaviour
{
    public float timer;

    // Update is called once per frame
    void Update()
    {
        if (timer > 0)
        {
            timer -= Time.deltaTime;

            if (timer <= 0)
            {
                GetComponent<KillPlayer>().invincable = false;
            }
        }
    }
}
