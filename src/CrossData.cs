using UnityEngine;

/// <summary>
/// Values carried from scene to scene: the level a run starts at, and the saved high score.
/// </summary>
public static class CrossData
{
    public static int startingLevel = 1;
    public static float lastHighScore = PlayerPrefs.GetFloat("High Score");
}
