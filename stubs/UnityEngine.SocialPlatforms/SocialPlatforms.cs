// Stand-in for Unity's Social API (UnityEngine.SocialPlatforms): the platform, its local user and achievements.
using System;

namespace UnityEngine.SocialPlatforms
{
    /// <summary>
    /// These interfaces hold fewer members than Unity's; IAchievement, for one, lacks
    /// percentCompleted.
    /// </summary>
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }

    public interface IAchievement
    {
        string id { get; }

        bool completed { get; }
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }

        void ReportProgress(string achievementID, double progress, Action<bool> callback);

        void ReportScore(long score, string board, Action<bool> callback);

        void LoadAchievements(Action<IAchievement[]> callback);

        void ShowAchievementsUI();

        void ShowLeaderboardUI();
    }
}
