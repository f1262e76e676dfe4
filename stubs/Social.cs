// Stand-in for the sign-in and leaderboard service: the local player signs in at once, and the
// achievements and scores reported are kept and printed; nothing leaves this machine.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public static ILocalUser localUser = new GooglePlayGames.LocalPlayer();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            achievements[achievementID] = progress;
            Console.WriteLine("Achievement " + achievementID + ": " + progress + "%");
            callback(true);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            Console.WriteLine("Score " + score + " reported to " + board);
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            foreach (KeyValuePair<string, long> s in scores) Console.WriteLine("Leaderboard " + s.Key + ": " + s.Value);
        }

        internal static void Reset()
        {
            achievements.Clear();
            scores.Clear();
            localUser = new GooglePlayGames.LocalPlayer();
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace GooglePlayGames
{
    /// <summary>The local player: signed out until Authenticate signs it in.</summary>
    public class LocalPlayer : UnityEngine.SocialPlatforms.ILocalUser
    {
        public bool authenticated { get; private set; }
        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }
}
