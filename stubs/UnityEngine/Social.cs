// Stand-in for the sign-in and leaderboard service (not its code): a local player, boards and achievements kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    /// <summary>
    /// Imitates the social API in memory: sign-in and every report call back at once with true, and
    /// the Show calls print the stored values instead of opening a UI.
    /// </summary>
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        private class LocalUser : ILocalUser
        {
            public void Authenticate(Action<bool> callback)
            {
                Engine.Print("social: local player signed in");
                callback(true);
            }
        }

        internal static Dictionary<string, long> scores = new Dictionary<string, long>();
        internal static Dictionary<string, double> progress = new Dictionary<string, double>();

        public static ILocalUser localUser { get; } = new LocalUser();

        /// <summary>Keeps the highest score of each board.</summary>
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            long best;
            if (!scores.TryGetValue(board, out best) || score > best) scores[board] = score;
            callback(true);
        }

        public static void ReportProgress(string achievementID, double value, Action<bool> callback)
        {
            progress[achievementID] = value;
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            Engine.Print("leaderboard:" + (scores.Count == 0 ? " empty" : ""));
            foreach (KeyValuePair<string, long> p in scores) Engine.Print("  " + p.Key + " " + p.Value);
        }

        public static void ShowAchievementsUI()
        {
            Engine.Print("achievements:" + (progress.Count == 0 ? " none" : ""));
            foreach (KeyValuePair<string, double> p in progress) Engine.Print("  " + p.Key + " " + p.Value + "%");
        }
    }
}
