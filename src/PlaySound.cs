using UnityEngine;

/// <summary>
/// Plays its sound once each time playSound is set, then clears the flag. Each sound on the audio
/// manager has its own subclass, so callers can ask for it by type.
/// </summary>
public class PlaySound : MonoBehaviour
{
    public bool playSound;
    public AudioSource sound;

    // Update is called once per frame
    void Update()
    {
        if (playSound)
        {
            sound.Play();
            playSound = false;
        }
    }
}
