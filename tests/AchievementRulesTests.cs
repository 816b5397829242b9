/*
 * Checks the car-collection achievement against a configuration read from CfgCars.json, with a
 * SocialManager added and the profile loaded. After cars 1 and 2 are unlocked no achievement is
 * earned yet; after car 3 collect_all_1 is earned exactly once although the check runs twice.
 * Collecting its reward then clears the unclaimed flag.
 */
using System.Collections.Generic;
using CarParkingGame.Game;
using CarParkingGame.Game.GameProgress;
using UnityEngine;
using Xunit;

namespace CarParkingGame.Tests
{
    /// <summary>
    /// The xUnit collection named engine keeps this class from running in parallel with other
    /// classes in that collection.
    /// </summary>
    [Collection("engine")]
    public class AchievementRulesTests
    {
        [Fact]
        public void CarCollectionIsEarnedAtItsCountOnceAndOnlyThen()
        {
            var config = InProcess.StartConfig();
            config.Cars = JsonUtility.FromJson<Game.Configuration.CfgCars>(System.IO.File.ReadAllText(System.IO.Path.Combine(Resources.Root, "CfgCars.json")));
            config.gameObject.AddComponent<SocialManager>();
            GameConfig.LoadProfile();
            var earned = new List<string>();
            System.EventHandler<AchiEventArgs> record = (s, e) => earned.Add(e.AchiId);
            AchievementsManager.AchievementEarned += record;
            try
            {
                config.UnlockCar(1);
                config.UnlockCar(2);
                AchievementsManager.CheckAchievement(AchievementsManager.AchiType.UnlockCar);
                Assert.Empty(earned);
                // 66.67 is two of three cars as a percentage, 2 / 3 × 100 = 66.666… rounded to two
                // places; the third unlock below brings it to exactly 100.
                Assert.Equal(66.67m, System.Math.Round(AchievementsManager.GetAchiProgress("collect_all_1"), 2));

                config.UnlockCar(3);
                AchievementsManager.CheckAchievement(AchievementsManager.AchiType.UnlockCar);
                // The second check has no new unlock, and the list still holding one id shows the
                // event is not raised again.
                AchievementsManager.CheckAchievement(AchievementsManager.AchiType.UnlockCar);
                Assert.Equal(new[] { "collect_all_1" }, earned);
                Assert.Equal(100m, AchievementsManager.GetAchiProgress("collect_all_1"));
                Assert.True(AchievementsManager.IsAchiRewardUnclaimed("collect_all_1"));
                AchievementsManager.CollectReward("collect_all_1");
                Assert.False(AchievementsManager.IsAchiRewardUnclaimed("collect_all_1"));
            }
            finally
            {
                // AchievementEarned is static, so removing the handler in finally stops it from
                // recording into this list in later tests, even when an assertion fails.
                AchievementsManager.AchievementEarned -= record;
            }
        }
    }
}
