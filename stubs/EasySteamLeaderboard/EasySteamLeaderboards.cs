// Stand-in for EasySteamLeaderboard (the Steam leaderboard plug-in is not here): this user's entry on
// each board, stored in memory. Only boards that the host registered, as set up for the app on Steam,
// exist.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace EasySteamLeaderboard
{
    public class RFG_ESL_Singleton<T> where T : new()
    {
        public static T Instance { get; set; } = new T();
    }

    public enum ESL_ResultCode
    {
        Success,
        LeaderboardNotFound
    }

    public class ESL_LeaderboardEntry
    {
        public string Score;
    }

    public class ESL_LeaderboardResult
    {
        public ESL_ResultCode resultCode;

        /// <summary>This user's entry, or null when the user has none.</summary>
        public ESL_LeaderboardEntry SteamUserEntry;
    }

    public class ESL_UploadResult
    {
        public ESL_ResultCode resultCode;
    }

    public class EasySteamLeaderboards
    {
        readonly Dictionary<string, int?> userScores = new Dictionary<string, int?>();

        /// <summary>For the host: makes the board exist, keeping its entry if it already does.</summary>
        public void RegisterLeaderboard(string leaderboardId) => userScores.TryAdd(leaderboardId, null);

        public void GetLeaderboard(string leaderboardId, Action<ESL_LeaderboardResult> callback, int rangeStart, int rangeEnd)
        {
            var result = new ESL_LeaderboardResult { resultCode = ESL_ResultCode.LeaderboardNotFound };
            if (userScores.TryGetValue(leaderboardId, out int? score))
            {
                result.resultCode = ESL_ResultCode.Success;
                result.SteamUserEntry = score == null ? null : new ESL_LeaderboardEntry { Score = score.Value.ToString(CultureInfo.InvariantCulture) };
            }
            callback(result);
        }

        public void UploadScoreToLeaderboard(string leaderboardId, int score, Action<ESL_UploadResult> callback)
        {
            var result = new ESL_UploadResult { resultCode = ESL_ResultCode.LeaderboardNotFound };
            if (userScores.ContainsKey(leaderboardId))
            {
                userScores[leaderboardId] = score;
                result.resultCode = ESL_ResultCode.Success;
            }
            callback(result);
        }
    }
}
