/*
 * Once at Start, applies the saved "Sound Volume" preference to each AudioSource in the scene
 * except those whose clips are named TrackOne or TrackTwo, which keep their volume.
 */
using UnityEngine;

public class AdjustSoundVolume : MonoBehaviour
{
    private AudioSource[] audioSources;
    private float currentVolume;
    // Start is called before the first frame update
    void Start()
    {
        // Sources created after Start are not adjusted.
        audioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        currentVolume = PlayerPrefs.GetFloat("Sound Volume");

        for(int i = 0; i < audioSources.Length; i++)
        {
            if(audioSources[i].clip.name != "TrackOne" && audioSources[i].clip.name != "TrackTwo")
            {
                audioSources[i].volume = currentVolume;
            }
        }
    }
}
