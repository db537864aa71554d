using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Rewired;
using Steamworks;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the game and plays the engine's, the input devices' and the enemies' part from commands
/// read on standard input, one a line. After each it prints what changed: texts, sounds played,
/// achievements stored and scenes loaded. README.md lists the commands.
/// </summary>
public static class Program
{
    // 1/64 s is held exactly by a float, so every timer in the scripts runs out on the frame
    // that its seconds say (1/60 s drifts: 0.3 s and 3 s would end a frame apart from each other).
    const float FrameTime = 1f / 64f;

    static readonly Dictionary<string, string> shownTexts = new Dictionary<string, string>();
    static int shownAchievements;

    public static int Main(string[] args)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var options = new Dictionary<string, string>();
        for (int i = 0; i < args.Length; i += 2)
        {
            if (i + 1 >= args.Length || (args[i] != "--level" && args[i] != "--prefs" && args[i] != "--seed"))
            {
                Console.Error.WriteLine("usage: dotnet run --project example [--level N] [--prefs FILE] [--seed N]");
                return 2;
            }
            options[args[i]] = args[i + 1];
        }
        // The saved settings come first: CrossData reads the high score from them.
        PlayerPrefs.UseFile(options.GetValueOrDefault("--prefs"));
        if (options.TryGetValue("--seed", out string seed))
        {
            UnityEngine.Random.InitState(int.Parse(seed));
        }
        if (options.TryGetValue("--level", out string level))
        {
            CrossData.startingLevel = int.Parse(level);
        }

        GameScene.Load();
        Engine.RunFrame(FrameTime);
        Report();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine($"? {line}: {e.Message}");
            }
            Report();
        }
        return 0;
    }

    /// <summary>Carries out one command. All but wait and show then run one frame.</summary>
    public static void Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string rest = line.Substring(words[0].Length).Trim();
        var gameManager = GameObject.FindGameObjectWithTag("GameManager");
        switch (words[0])
        {
            case "wait":
                int frames = (int)Math.Round(float.Parse(words[1]) / FrameTime);
                for (int i = 0; i < frames; i++)
                {
                    Engine.RunFrame(FrameTime);
                }
                return;
            case "show":
                var sources = UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().ToList();
                foreach (Transform t in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
                {
                    string shown = $"{t.name} at ({t.position.x:0.##}, {t.position.y:0.##}) scale ({t.localScale.x:0.##}, {t.localScale.y:0.##})";
                    var renderer = t.GetComponent<SpriteRenderer>();
                    if (renderer != null)
                    {
                        shown += $", sprite {renderer.sprite.name} alpha {renderer.color.a:0.##}";
                    }
                    foreach (var source in sources.Where(s => s.gameObject == t.gameObject))
                    {
                        shown += $", {source.clip.name} volume {source.volume:0.##}";
                    }
                    Console.WriteLine(shown);
                }
                // MenuScene has no GameManager, and so no score.
                if (gameManager != null)
                {
                    Console.WriteLine($"score {gameManager.GetComponent<PointsManager>().totalPoints}");
                }
                return;
            case "key":
                Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
                break;
            case "button":
                ReInput.players.GetPlayer(0).PressButton(rest);
                break;
            case "axis":
                int split = rest.LastIndexOf(' ');
                ReInput.players.GetPlayer(0).SetAxis(rest.Substring(0, split), float.Parse(rest.Substring(split + 1)));
                break;
            case "touch":
            case "part":
                Engine.Touch(Find(words[1]), Find(words[2]), words[0] == "touch");
                break;
            case "kill":
                // The player's attacks: every enemy goes up in an explosion; warp-ins and spawn
                // probes are placeholders, not enemies yet.
                foreach (var enemy in GameObject.FindGameObjectsWithTag("Enemy"))
                {
                    if (enemy.name != "WarpSpawn(Clone)" && enemy.name != "SpawnTestObject(Clone)")
                    {
                        UnityEngine.Object.Instantiate(GameScene.Prefabs["EnemyExplosion"], enemy.transform.position, Quaternion.identity);
                        UnityEngine.Object.Destroy(enemy);
                    }
                }
                break;
            case "points":
                gameManager.GetComponent<PointsManager>().totalPoints += int.Parse(words[1]);
                break;
            case "spawn":
                UnityEngine.Object.Instantiate(GameScene.Prefabs[words[1]], new Vector2(float.Parse(words[2]), float.Parse(words[3])), Quaternion.identity);
                break;
            case "slow":
                gameManager.GetComponent<TimeManager>().slowedDown = words[1] == "on";
                break;
            case "pause":
                gameManager.GetComponent<PauseGame>().paused = words[1] == "on";
                break;
            default:
                throw new ArgumentException("unknown command");
        }
        Engine.RunFrame(FrameTime);
    }

    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException($"no object named {name}");

    static void Report()
    {
        foreach (Text label in UnityEngine.Object.FindObjectsOfType(typeof(Text)))
        {
            if (shownTexts.GetValueOrDefault(label.name, "") != label.text)
            {
                shownTexts[label.name] = label.text;
                Console.WriteLine($"{label.name}: \"{label.text.Replace("\n", "\\n")}\"");
            }
        }
        foreach (var (clip, volume) in Engine.Played)
        {
            Console.WriteLine($"sound {clip} (volume {volume:0.##})");
        }
        Engine.Played.Clear();
        for (; shownAchievements < SteamUserStats.StoredAchievements.Count; shownAchievements++)
        {
            Console.WriteLine($"achievement {SteamUserStats.StoredAchievements[shownAchievements]}");
        }
        foreach (string scene in Engine.LoadedScenes)
        {
            Console.WriteLine($"scene {scene}");
        }
        Engine.LoadedScenes.Clear();
    }
}
