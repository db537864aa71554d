/*
 * Unlocks Steam achievements through the Steamworks.NET SteamUserStats API. Start unlocks the
 * game-started achievement as soon as the component becomes active. Every public method unlocks
 * exactly one fixed achievement ID, so callers pick the achievement by picking the method. Each
 * unlock is followed at once by StoreStats, which sends the change to Steam instead of leaving it
 * only in the local stats cache. No fields are kept, so the methods can be called in any order and
 * any number of times.
 */
using UnityEngine;
using Steamworks;

public class AchievementManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // The ID must match an achievement name configured for the game on Steam exactly,
        // including case; the return value of SetAchievement is ignored here.
        SteamUserStats.SetAchievement("GAME_STARTED");
        // Without this call the unlock stays in the local cache and is not uploaded to Steam.
        SteamUserStats.StoreStats();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The ten level methods differ only in the ID, covering milestones in steps of five from 5 to
    /// 50; none of them checks the player's actual level, so the caller decides when each applies.
    /// </summary>
    public void Level5Achievement()
    {
        SteamUserStats.SetAchievement("LEVEL_5");
        SteamUserStats.StoreStats();
    }

    public void Level10Achievement()
    {
        SteamUserStats.SetAchievement("LEVEL_10");
        SteamUserStats.StoreStats();
    }

    public void Level15Achievement()
    {
        SteamUserStats.SetAchievement("LEVEL_15");
        SteamUserStats.StoreStats();
    }

    public void Level20Achievement()
    {
        SteamUserStats.SetAchievement("LEVEL_20");
        SteamUserStats.StoreStats();
    }

    public void Level25Achievement()
    {
        SteamUserStats.SetAchievement("LEVEL_25");
        SteamUserStats.StoreStats();
    }

    public void Level30Achievement()
    {
        SteamUserStats.SetAchievement("LEVEL_30");
        SteamUserStats.StoreStats();
    }

    public void Level35Achievement()
    {
        SteamUserStats.SetAchievement("LEVEL_35");
        SteamUserStats.StoreStats();
    }

    public void Level40Achievement()
    {
        SteamUserStats.SetAchievement("LEVEL_40");
        SteamUserStats.StoreStats();
    }

    public void Level45Achievement()
    {
        SteamUserStats.SetAchievement("LEVEL_45");
        SteamUserStats.StoreStats();
    }

    public void Level50Achievement()
    {
        SteamUserStats.SetAchievement("LEVEL_50");
        SteamUserStats.StoreStats();
    }

    /// <summary>
    /// Completion is recorded only when a caller invokes this; nothing here checks game state.
    /// </summary>
    public void CompleteGameAchievement()
    {
        SteamUserStats.SetAchievement("GAME_COMPLETED");
        SteamUserStats.StoreStats();
    }

    /// <summary>
    /// The one-credit condition is judged entirely by the caller.
    /// </summary>
    public void OneCreditCompletion()
    {
        SteamUserStats.SetAchievement("ONE_CREDIT_COMPLETE");
        SteamUserStats.StoreStats();
    }

    /// <summary>
    /// Each Killed method unlocks the achievement for one enemy kind, identified only by the ID
    /// string it passes, so a new enemy kind needs its own method and ID.
    /// </summary>
    public void KilledBouncer()
    {
        SteamUserStats.SetAchievement("KILLED_BOUNCER");
        SteamUserStats.StoreStats();
    }

    public void KilledCharger()
    {
        SteamUserStats.SetAchievement("KILLED_CHARGER");
        SteamUserStats.StoreStats();
    }

    public void KilledChaser()
    {
        SteamUserStats.SetAchievement("KILLED_CHASER");
        SteamUserStats.StoreStats();
    }

    public void KilledCluster()
    {
        SteamUserStats.SetAchievement("KILLED_CLUSTER");
        SteamUserStats.StoreStats();
    }

    /// <summary>
    /// KILLED_CLUSTER_SPAWN is a separate ID from KILLED_CLUSTER, so unlocking one never unlocks
    /// the other.
    /// </summary>
    public void KilledClusterSpawn()
    {
        SteamUserStats.SetAchievement("KILLED_CLUSTER_SPAWN");
        SteamUserStats.StoreStats();
    }

    public void KilledExploder()
    {
        SteamUserStats.SetAchievement("KILLED_EXPLODER");
        SteamUserStats.StoreStats();
    }

    public void KilledFourwayShooter()
    {
        SteamUserStats.SetAchievement("KILLED_FOURWAY_SHOOTER");
        SteamUserStats.StoreStats();
    }

    public void KilledMineDropper()
    {
        SteamUserStats.SetAchievement("KILLED_MINE_DROPPER");
        SteamUserStats.StoreStats();
    }
    
    public void KilledRandomShooter()
    {
        SteamUserStats.SetAchievement("KILLED_RANDOM_SHOOTER");
        SteamUserStats.StoreStats();
    }

    public void KilledThreewayShooter()
    {
        SteamUserStats.SetAchievement("KILLED_THREEWAY_SHOOTER");
        SteamUserStats.StoreStats();
    }

    public void KilledRoamer()
    {
        SteamUserStats.SetAchievement("KILLED_ROAMER");
        SteamUserStats.StoreStats();
    }

    public void KilledPatroller()
    {
        SteamUserStats.SetAchievement("KILLED_PATROLLER");
        SteamUserStats.StoreStats();
    }

    public void KilledEnemySpawn()
    {
        SteamUserStats.SetAchievement("KILLED_ENEMY_SPAWN");
        SteamUserStats.StoreStats();
    }

    public void KilledSpawner()
    {
        SteamUserStats.SetAchievement("KILLED_SPAWNER");
        SteamUserStats.StoreStats();
    }

    public void KilledTargetedShooter()
    {
        SteamUserStats.SetAchievement("KILLED_TARGETED_SHOOTER");
        SteamUserStats.StoreStats();
    }

    public void KilledWanderer()
    {
        SteamUserStats.SetAchievement("KILLED_WANDERER");
        SteamUserStats.StoreStats();
    }

    public void KilledWandererChaser()
    {
        SteamUserStats.SetAchievement("KILLED_WANDERER_CHASER");
        SteamUserStats.StoreStats();
    }
}
