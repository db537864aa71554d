using UnityEngine;

public class AdjustMusicVolume : MonoBehaviour
{
    public AudioSource music;

    // Start is called before the first frame update
    void Start()
    {
        // GetFloat returns 0 when the key has never been saved, so the music is silent until a
        // volume is stored.
        music.volume = PlayerPrefs.GetFloat("Music Volume");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Call this after the saved music volume changes, so the new value takes effect.
    /// </summary>
    public void adjustMenuMusic()
    {
        music.volume = PlayerPrefs.GetFloat("Music Volume");
    }
}
