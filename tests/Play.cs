/*
 * Gives tests a repeatable game start and helpers to drive and inspect it: Start resets saved
 * prefs, stats, the leaderboard singleton and input, then loads the scene, while the lookups read
 * objects, texts and played clips.
 */
using System;
using System.Linq;
using EasySteamLeaderboard;
using Rewired;
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine stand-in's one scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game from a clean slate through the example's GameScene, and drives it with the
/// example's commands.
/// </summary>
static class Play
{
    /// <summary>
    /// beforeLoad runs after every reset but before loading, so a test can change state the scene
    /// reads when it loads.
    /// </summary>
    public static void Start(int level = 1, Action beforeLoad = null)
    {
        PlayerPrefs.UseFile(null);
        SteamUserStats.ResetAllStats(true);
        RFG_ESL_Singleton<EasySteamLeaderboards>.Instance = new EasySteamLeaderboards();
        ReInput.players.GetPlayer(0).SetAxis("Move Vertical", 0f);
        CrossData.startingLevel = level;
        CrossData.lastHighScore = 0f;
        // A fixed seed makes random outcomes repeat between runs.
        UnityEngine.Random.InitState(7);
        beforeLoad?.Invoke();
        GameScene.Load();
        // Clears sounds and scenes recorded during loading so assertions see only what follows.
        Engine.Played.Clear();
        Engine.LoadedScenes.Clear();
        Do("wait 0.02");
    }

    /// <summary>
    /// Commands run in the given order.
    /// </summary>
    public static void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Run(command);
        }
    }

    public static T Game<T>() => GameObject.FindGameObjectWithTag("GameManager").GetComponent<T>();

    public static GameObject Find(string name) => GameObject.Find(name);

    public static string Text(string name) => Find(name).GetComponent<Text>().text;

    /// <summary>
    /// Scans every Transform, so it returns all objects with that name, not just one like Find.
    /// </summary>
    public static GameObject[] All(string name) =>
        UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Select(t => ((Transform)t).gameObject).Where(o => o.name == name).ToArray();

    public static string[] Sounds() => Engine.Played.Select(p => p.clip).ToArray();
}
