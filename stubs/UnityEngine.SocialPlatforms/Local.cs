// Stand-in for Unity's local social platform (UnityEngine.SocialPlatforms.Local), Social.Active until a plug-in
// activates its own: the player signs in on the device; achievements and scores are kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SocialPlatforms
{
    public class Local : ISocialPlatform
    {
        protected class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }

            /// <summary>
            /// Signs the player in; the callback gets true.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }
        }

        private class Achievement : IAchievement
        {
            public string id { get; set; }

            public bool completed { get; set; }
        }

        protected readonly LocalUser _localUser = new LocalUser();
        private readonly Dictionary<string, double> _achievements = new Dictionary<string, double>();
        private readonly Dictionary<string, long> _bestScores = new Dictionary<string, long>();

        public ILocalUser localUser
        {
            get { return _localUser; }
        }

        /// <summary>
        /// Keeps the achievement's highest progress (percent); it is completed at 100.
        /// </summary>
        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            var reported = Report("achievement " + achievementID + " progress " + progress);
            if (reported)
            {
                double known;
                _achievements.TryGetValue(achievementID, out known);
                _achievements[achievementID] = Math.Max(known, progress);
            }

            if (callback != null) callback(reported);
        }

        /// <summary>
        /// Keeps the best score of each leaderboard.
        /// </summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            var reported = Report("score " + score + " on " + board);
            long best;
            if (reported)
            {
                _bestScores[board] = _bestScores.TryGetValue(board, out best) ? Math.Max(best, score) : score;
            }

            if (callback != null) callback(reported);
        }

        public void LoadAchievements(Action<IAchievement[]> callback)
        {
            callback(_achievements
                .Select(a => (IAchievement)new Achievement { id = a.Key, completed = a.Value >= 100 })
                .ToArray());
        }

        public void ShowAchievementsUI()
        {
            Print("achievements UI: " + _achievements.Count(a => a.Value >= 100) + " of " + _achievements.Count + " completed");
        }

        public virtual void ShowLeaderboardUI()
        {
            Print("leaderboards UI: " + string.Join(", ", _bestScores.Keys.Select(Leaderboard)));
        }

        /// <summary>
        /// The leaderboard with its best score.
        /// </summary>
        protected string Leaderboard(string board)
        {
            long best;
            return board + (_bestScores.TryGetValue(board, out best) ? " best " + best : " no score");
        }

        protected void Print(string line)
        {
            Debug.Log(GetType().Name + ": " + line);
        }

        /// <summary>
        /// Prints the report; a player who is not signed in cannot report.
        /// </summary>
        private bool Report(string what)
        {
            Print((_localUser.authenticated ? "reported " : "not signed in, not reported: ") + what);
            return _localUser.authenticated;
        }
    }
}
