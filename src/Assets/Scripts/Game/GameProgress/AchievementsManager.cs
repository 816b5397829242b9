/*
 * Tracks the game's achievements against the local player profile. CheckAchievement evaluates the
 * counters for one area of play and passes each result to UnlockAchievement. UnlockAchievement
 * records the id in the profile's unlocked and unclaimed sets, raises AchievementEarned, and
 * reports to the social platform when signed in. LoadAchievementsCallback reconciles the
 * platform's list with the profile when it arrives, pushing locally earned but unreported
 * achievements up at 100%. GetAchiProgress, GetAchiReward and the unclaimed-reward methods serve
 * display and payout. They read the same counters and the same Progress.ProgressCache entries as
 * the unlock checks.
 */
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.Configuration.PlayerProfile;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace CarParkingGame.Game.GameProgress {
    /// <summary>
    /// Static and stateless apart from the loaded flag and the platform id set, so each method
    /// reads the current profile through Profile at call time rather than holding a copy.
    /// </summary>
    public static class AchievementsManager
    {
        /// <summary>
        /// Raised with a null sender because the class is static, once per newly unlocked id, and
        /// also by DevTestNotifications; handlers read the id from AchiEventArgs.AchiId.
        /// </summary>
        public static event EventHandler<AchiEventArgs> AchievementEarned;

        /// <summary>
        /// Selects which group of checks CheckAchievement runs; None and any value without a case
        /// in that switch run no checks.
        /// </summary>
        public enum AchiType { None, EarnMoney, UnlockCar, LevelUp, Driving, Tuning, CustomWindows, CustomColors, CustomRims, CustomPlates, HitCones, TimeAttack, FreeRide, WorldRecord };
        /// <summary>
        /// Game-side achievement ids; these exact strings are stored in the profile's
        /// UnlockedAchievements and UnclaimedAchievements sets and used as switch labels, so
        /// renaming a value would orphan ids already saved in profiles.
        /// </summary>
        private class AchiNames
        {
            public const string my_first_car = "my_first_car";
            public const string real_player_1 = "real_player_1";
            public const string real_player_2 = "real_player_2";
            public const string real_player_3 = "real_player_3";
            public const string collect_all_1 = "collect_all_1";
            public const string collect_all_2 = "collect_all_2";
            public const string collect_all_3 = "collect_all_3";
            public const string traveller_1 = "traveller_1";
            public const string traveller_2 = "traveller_2";
            public const string my_favourite_car = "my_favourite_car";
            public const string get_rich_1 = "get_rich_1";
            public const string get_rich_2 = "get_rich_2";
            public const string get_rich_3 = "get_rich_3";
            public const string get_rich_4 = "get_rich_4";
            public const string vault_owner_1 = "vault_owner_1";
            public const string vault_owner_2 = "vault_owner_2";
            public const string vault_owner_3 = "vault_owner_3";
            public const string vault_owner_4 = "vault_owner_4";
            public const string tuning_shop_1 = "tuning_shop_1";
            public const string tuning_shop_2 = "tuning_shop_2";
            public const string tuning_shop_3 = "tuning_shop_3";
            public const string tuning_enthusiast = "tuning_enthusiast";
            public const string whats_your_name_1 = "whats_your_name_1";
            public const string whats_your_name_2 = "whats_your_name_2";
            public const string new_point_of_view_1 = "new_point_of_view_1";
            public const string new_point_of_view_2 = "new_point_of_view_2";
            public const string new_point_of_view_3 = "new_point_of_view_3";
            public const string about_the_color_1 = "about_the_color_1";
            public const string about_the_color_2 = "about_the_color_2";
            public const string about_the_color_3 = "about_the_color_3";
            public const string pimp_my_car_1 = "pimp_my_car_1";
            public const string pimp_my_car_2 = "pimp_my_car_2";
            public const string pimp_my_car_3 = "pimp_my_car_3";
            public const string be_careful = "be_careful";
            public const string ta_master_1 = "ta_master_1";
            public const string ta_master_2 = "ta_master_2";
            public const string ta_master_3 = "ta_master_3";
            public const string born_to_drive_1 = "born_to_drive_1";
            public const string born_to_drive_2 = "born_to_drive_2";
            public const string born_to_drive_3 = "born_to_drive_3";
            public const string right_path = "right_path";
            public const string perfectionist_1 = "perfectionist_1";
            public const string perfectionist_2 = "perfectionist_2";
            public const string perfectionist_3 = "perfectionist_3";
			public const string fr_veteran_1 = "fr_veteran_1";
			public const string fr_veteran_2 = "fr_veteran_2";
			public const string test_driver_1 = "test_driver_1";
			public const string test_driver_2 = "test_driver_2";
			public const string world_record = "world_record";
			public const string king = "king";
		}

        /// <summary>
        /// Resolved on every access, so a profile swapped into GameConfig.Instance is picked up
        /// without any reset here.
        /// </summary>
        private static CfgProfile Profile => GameConfig.Instance.Profile;

        /// <summary>
        /// Translates a game id into the platform id used with Social.ReportProgress; an id with no
        /// case yields an empty string, so a new AchiNames entry needs a case here and in
        /// GetGameAchievementId.
        /// </summary>
        private static string GetGooglePlayAchievementId(string gameAchiId)
        {
            switch (gameAchiId)
            {
                case AchiNames.get_rich_1: return "GPG_ACHIEVEMENT_ID_GET_RICH_1";
                case AchiNames.get_rich_2: return "GPG_ACHIEVEMENT_ID_GET_RICH_2";
                case AchiNames.get_rich_3: return "GPG_ACHIEVEMENT_ID_GET_RICH_3";
                case AchiNames.get_rich_4: return "GPG_ACHIEVEMENT_ID_GET_RICH_4";
                case AchiNames.vault_owner_1: return "GPG_ACHIEVEMENT_ID_VAULT_OWNER_1";
                case AchiNames.vault_owner_2: return "GPG_ACHIEVEMENT_ID_VAULT_OWNER_2";
                case AchiNames.vault_owner_3: return "GPG_ACHIEVEMENT_ID_VAULT_OWNER_3";
                case AchiNames.vault_owner_4: return "GPG_ACHIEVEMENT_ID_VAULT_OWNER_4";
                case AchiNames.my_first_car: return "GPG_ACHIEVEMENT_ID_MY_FIRST_CAR";
                case AchiNames.collect_all_1: return "GPG_ACHIEVEMENT_ID_COLLECT_ALL_1";
                case AchiNames.collect_all_2: return "GPG_ACHIEVEMENT_ID_COLLECT_ALL_2";
                case AchiNames.collect_all_3: return "GPG_ACHIEVEMENT_ID_COLLECT_ALL_3";
                case AchiNames.real_player_1: return "GPG_ACHIEVEMENT_ID_REAL_PLAYER_1";
                case AchiNames.real_player_2: return "GPG_ACHIEVEMENT_ID_REAL_PLAYER_2";
                case AchiNames.real_player_3: return "GPG_ACHIEVEMENT_ID_REAL_PLAYER_3";
                case AchiNames.traveller_1: return "GPG_ACHIEVEMENT_ID_TRAVELLER_1";
                case AchiNames.traveller_2: return "GPG_ACHIEVEMENT_ID_TRAVELLER_2";
                case AchiNames.my_favourite_car: return "GPG_ACHIEVEMENT_ID_MY_FAVOURITE_CAR";
                case AchiNames.tuning_shop_1: return "GPG_ACHIEVEMENT_ID_TUNING_SHOP_1";
                case AchiNames.tuning_shop_2: return "GPG_ACHIEVEMENT_ID_TUNING_SHOP_2";
                case AchiNames.tuning_shop_3: return "GPG_ACHIEVEMENT_ID_TUNING_SHOP_3";
                case AchiNames.tuning_enthusiast: return "GPG_ACHIEVEMENT_ID_TUNING_ENTHUSIAST";
                case AchiNames.whats_your_name_1: return "GPG_ACHIEVEMENT_ID_WHATS_YOUR_NAME_1";
                case AchiNames.whats_your_name_2: return "GPG_ACHIEVEMENT_ID_WHATS_YOUR_NAME_2";
                case AchiNames.new_point_of_view_1: return "GPG_ACHIEVEMENT_ID_NEW_POINT_OF_VIEW_1";
                case AchiNames.new_point_of_view_2: return "GPG_ACHIEVEMENT_ID_NEW_POINT_OF_VIEW_2";
                case AchiNames.new_point_of_view_3: return "GPG_ACHIEVEMENT_ID_NEW_POINT_OF_VIEW_3";
                case AchiNames.about_the_color_1: return "GPG_ACHIEVEMENT_ID_ABOUT_THE_COLOR_1";
                case AchiNames.about_the_color_2: return "GPG_ACHIEVEMENT_ID_ABOUT_THE_COLOR_2";
                case AchiNames.about_the_color_3: return "GPG_ACHIEVEMENT_ID_ABOUT_THE_COLOR_3";
                case AchiNames.pimp_my_car_1: return "GPG_ACHIEVEMENT_ID_PIMP_MY_CAR_1";
                case AchiNames.pimp_my_car_2: return "GPG_ACHIEVEMENT_ID_PIMP_MY_CAR_2";
                case AchiNames.pimp_my_car_3: return "GPG_ACHIEVEMENT_ID_PIMP_MY_CAR_3";
                case AchiNames.be_careful: return "GPG_ACHIEVEMENT_ID_BE_CAREFUL";
                case AchiNames.ta_master_1: return "GPG_ACHIEVEMENT_ID_TA_MASTER_1";
                case AchiNames.ta_master_2: return "GPG_ACHIEVEMENT_ID_TA_MASTER_2";
                case AchiNames.ta_master_3: return "GPG_ACHIEVEMENT_ID_TA_MASTER_3";
                case AchiNames.born_to_drive_1: return "GPG_ACHIEVEMENT_ID_BORN_TO_DRIVE_1";
                case AchiNames.born_to_drive_2: return "GPG_ACHIEVEMENT_ID_BORN_TO_DRIVE_2";
                case AchiNames.born_to_drive_3: return "GPG_ACHIEVEMENT_ID_BORN_TO_DRIVE_3";
                case AchiNames.right_path: return "GPG_ACHIEVEMENT_ID_RIGHT_PATH";
                case AchiNames.perfectionist_1: return "GPG_ACHIEVEMENT_ID_PERFECTIONIST_1";
                case AchiNames.perfectionist_2: return "GPG_ACHIEVEMENT_ID_PERFECTIONIST_2";
                case AchiNames.perfectionist_3: return "GPG_ACHIEVEMENT_ID_PERFECTIONIST_3";
                case AchiNames.fr_veteran_1: return "GPG_ACHIEVEMENT_ID_FR_VETERAN_1";
                case AchiNames.fr_veteran_2: return "GPG_ACHIEVEMENT_ID_FR_VETERAN_2";
                case AchiNames.test_driver_1: return "GPG_ACHIEVEMENT_ID_TEST_DRIVER_1";
                case AchiNames.test_driver_2: return "GPG_ACHIEVEMENT_ID_TEST_DRIVER_2";
                case AchiNames.world_record: return "GPG_ACHIEVEMENT_ID_WORLD_RECORD";
                case AchiNames.king: return "GPG_ACHIEVEMENT_ID_KING";
                default: return string.Empty;
            }
        }
        /// <summary>
        /// Inverse of GetGooglePlayAchievementId, used when platform data comes back; unknown
        /// platform ids map to an empty string, which will not match any profile entry.
        /// </summary>
        private static string GetGameAchievementId(string googlePlayAchiId)
        {
            switch (googlePlayAchiId) {
				case "GPG_ACHIEVEMENT_ID_GET_RICH_1": return AchiNames.get_rich_1;
				case "GPG_ACHIEVEMENT_ID_GET_RICH_2": return AchiNames.get_rich_2;
				case "GPG_ACHIEVEMENT_ID_GET_RICH_3": return AchiNames.get_rich_3;
				case "GPG_ACHIEVEMENT_ID_GET_RICH_4": return AchiNames.get_rich_4;
				case "GPG_ACHIEVEMENT_ID_VAULT_OWNER_1": return AchiNames.vault_owner_1;
				case "GPG_ACHIEVEMENT_ID_VAULT_OWNER_2": return AchiNames.vault_owner_2;
				case "GPG_ACHIEVEMENT_ID_VAULT_OWNER_3": return AchiNames.vault_owner_3;
				case "GPG_ACHIEVEMENT_ID_VAULT_OWNER_4": return AchiNames.vault_owner_4;
				case "GPG_ACHIEVEMENT_ID_MY_FIRST_CAR": return AchiNames.my_first_car;
				case "GPG_ACHIEVEMENT_ID_COLLECT_ALL_1": return AchiNames.collect_all_1;
				case "GPG_ACHIEVEMENT_ID_COLLECT_ALL_2": return AchiNames.collect_all_2;
				case "GPG_ACHIEVEMENT_ID_COLLECT_ALL_3": return AchiNames.collect_all_3;
				case "GPG_ACHIEVEMENT_ID_REAL_PLAYER_1": return AchiNames.real_player_1;
				case "GPG_ACHIEVEMENT_ID_REAL_PLAYER_2": return AchiNames.real_player_2;
				case "GPG_ACHIEVEMENT_ID_REAL_PLAYER_3": return AchiNames.real_player_3;
				case "GPG_ACHIEVEMENT_ID_TRAVELLER_1": return AchiNames.traveller_1;
				case "GPG_ACHIEVEMENT_ID_TRAVELLER_2": return AchiNames.traveller_2;
				case "GPG_ACHIEVEMENT_ID_MY_FAVOURITE_CAR": return AchiNames.my_favourite_car;
				case "GPG_ACHIEVEMENT_ID_TUNING_SHOP_1": return AchiNames.tuning_shop_1;
				case "GPG_ACHIEVEMENT_ID_TUNING_SHOP_2": return AchiNames.tuning_shop_2;
				case "GPG_ACHIEVEMENT_ID_TUNING_SHOP_3": return AchiNames.tuning_shop_3;
				case "GPG_ACHIEVEMENT_ID_TUNING_ENTHUSIAST": return AchiNames.tuning_enthusiast;
				case "GPG_ACHIEVEMENT_ID_WHATS_YOUR_NAME_1": return AchiNames.whats_your_name_1;
				case "GPG_ACHIEVEMENT_ID_WHATS_YOUR_NAME_2": return AchiNames.whats_your_name_2;
				case "GPG_ACHIEVEMENT_ID_NEW_POINT_OF_VIEW_1": return AchiNames.new_point_of_view_1;
				case "GPG_ACHIEVEMENT_ID_NEW_POINT_OF_VIEW_2": return AchiNames.new_point_of_view_2;
				case "GPG_ACHIEVEMENT_ID_NEW_POINT_OF_VIEW_3": return AchiNames.new_point_of_view_3;
				case "GPG_ACHIEVEMENT_ID_ABOUT_THE_COLOR_1": return AchiNames.about_the_color_1;
				case "GPG_ACHIEVEMENT_ID_ABOUT_THE_COLOR_2": return AchiNames.about_the_color_2;
				case "GPG_ACHIEVEMENT_ID_ABOUT_THE_COLOR_3": return AchiNames.about_the_color_3;
				case "GPG_ACHIEVEMENT_ID_PIMP_MY_CAR_1": return AchiNames.pimp_my_car_1;
				case "GPG_ACHIEVEMENT_ID_PIMP_MY_CAR_2": return AchiNames.pimp_my_car_2;
				case "GPG_ACHIEVEMENT_ID_PIMP_MY_CAR_3": return AchiNames.pimp_my_car_3;
				case "GPG_ACHIEVEMENT_ID_BE_CAREFUL": return AchiNames.be_careful;
				case "GPG_ACHIEVEMENT_ID_TA_MASTER_1": return AchiNames.ta_master_1;
				case "GPG_ACHIEVEMENT_ID_TA_MASTER_2": return AchiNames.ta_master_2;
				case "GPG_ACHIEVEMENT_ID_TA_MASTER_3": return AchiNames.ta_master_3;
				case "GPG_ACHIEVEMENT_ID_BORN_TO_DRIVE_1": return AchiNames.born_to_drive_1;
				case "GPG_ACHIEVEMENT_ID_BORN_TO_DRIVE_2": return AchiNames.born_to_drive_2;
				case "GPG_ACHIEVEMENT_ID_BORN_TO_DRIVE_3": return AchiNames.born_to_drive_3;
				case "GPG_ACHIEVEMENT_ID_RIGHT_PATH": return AchiNames.right_path;
				case "GPG_ACHIEVEMENT_ID_PERFECTIONIST_1": return AchiNames.perfectionist_1;
				case "GPG_ACHIEVEMENT_ID_PERFECTIONIST_2": return AchiNames.perfectionist_2;
				case "GPG_ACHIEVEMENT_ID_PERFECTIONIST_3": return AchiNames.perfectionist_3;
				case "GPG_ACHIEVEMENT_ID_FR_VETERAN_1": return AchiNames.fr_veteran_1;
				case "GPG_ACHIEVEMENT_ID_FR_VETERAN_2": return AchiNames.fr_veteran_2;
				case "GPG_ACHIEVEMENT_ID_TEST_DRIVER_1": return AchiNames.test_driver_1;
				case "GPG_ACHIEVEMENT_ID_TEST_DRIVER_2": return AchiNames.test_driver_2;
				case "GPG_ACHIEVEMENT_ID_WORLD_RECORD": return AchiNames.world_record;
                case "GPG_ACHIEVEMENT_ID_KING": return AchiNames.king;
				default: return string.Empty;
			}
        }


        /// <summary>
        /// Set once LoadAchievementsCallback has walked the platform list; it stays false until
        /// that callback runs.
        /// </summary>
        private static bool AchievementsLoaded { get; set; }

        /// <summary>
        /// Holds platform ids, not game ids, of achievements the platform reports or confirms as
        /// complete; it is null until LoadAchievementsCallback runs and is replaced on each call.
        /// </summary>
        private static HashSet<string> _unlockedAchievements;

        /// <summary>
        /// Meant as the completion handler for a platform achievement load; it rebuilds the
        /// platform-complete set from scratch and uploads anything the profile has earned that the
        /// platform still shows as incomplete.
        /// </summary>
        public static void LoadAchievementsCallback(IAchievement[] achievements) {
            _unlockedAchievements = new HashSet<string>();
            foreach (IAchievement item in achievements) {
                // Already complete on the platform, so it goes straight into the set with no
                // report.
                if (item.completed) {
                    _unlockedAchievements.Add(item.id);
                } else if (Profile.Progress.UnlockedAchievements.Contains(GetGameAchievementId(item.id))) {
                    // The id is added only inside the success callback, so a failed report leaves
                    // it out of the set; this callback may run after AchievementsLoaded has been
                    // set.
                    Social.ReportProgress(item.id, 100.0, (bool b) => {
                        if (b) {
                            _unlockedAchievements.Add(item.id);
                        }
                    });
                }
            }

            // Set after the loop, so the flag means the list was processed, not that every report
            // issued above has finished.
            AchievementsLoaded = true;
        }

        /// <summary>
        /// Single unlock path for every check: a false qualified or an id already in the profile
        /// ends the call, so repeated checks never re-raise the event or re-add the reward.
        /// </summary>
        private static void UnlockAchievement(string achiId, bool qualified)
        {
            if (!qualified || Profile.Progress.UnlockedAchievements.Contains(achiId))
            {
                return;
            }

            // Recorded in the profile before any platform call, so the unlock survives when the
            // player is offline; LoadAchievementsCallback later uploads such ids.
            Profile.Progress.UnlockedAchievements.Add(achiId);
            // Also queued as unclaimed so the reward can be collected later through CollectReward.
            Profile.Progress.UnclaimedAchievements.Add(achiId);
            AchievementEarned?.Invoke(null, new AchiEventArgs(achiId));

            // Without authentication no report is made here; the profile entry above is what
            // LoadAchievementsCallback uses to report it on a later load.
            if (SocialManager.Instance.Authenticated)
            {
                // Reports 100% with no callback, so the outcome of this report is not tracked in
                // _unlockedAchievements.
                Social.ReportProgress(GetGooglePlayAchievementId(achiId), 100, null);
            }
        }

        /// <summary>
        /// Callers pass the area that just changed; each case tests every tier in that area, and
        /// UnlockAchievement ignores tiers already earned, so calling it more often is harmless.
        /// </summary>
        public static void CheckAchievement(AchiType type)
        {
            switch (type)
            {
                // Earned totals use >=, so a single large gain unlocks every tier it passes; for
                // example, Currency1Earn going from 20,000 to 120,000 unlocks get_rich_1 and
                // get_rich_2 in one call.
                case AchiType.EarnMoney:
                    UnlockAchievement(AchiNames.get_rich_1, Profile.Progress.Currency.Currency1Earn >= 25_000);
                    UnlockAchievement(AchiNames.get_rich_2, Profile.Progress.Currency.Currency1Earn >= 100_000);
                    UnlockAchievement(AchiNames.get_rich_3, Profile.Progress.Currency.Currency1Earn >= 500_000);
                    UnlockAchievement(AchiNames.get_rich_4, Profile.Progress.Currency.Currency1Earn >= 2_000_000);
                    UnlockAchievement(AchiNames.vault_owner_1, Profile.Progress.Currency.Currency2Earn >= 100);
                    UnlockAchievement(AchiNames.vault_owner_2, Profile.Progress.Currency.Currency2Earn >= 500);
                    UnlockAchievement(AchiNames.vault_owner_3, Profile.Progress.Currency.Currency2Earn >= 2_500);
                    UnlockAchievement(AchiNames.vault_owner_4, Profile.Progress.Currency.Currency2Earn >= 10_000);
                    break;
                // Equality tests, unlike the currency tiers: a tier is granted only by a check
                // made while the car count equals its target, so this case must run after each car
                // is added.
                case AchiType.UnlockCar:
                    UnlockAchievement(AchiNames.my_first_car, Profile.Cars.Count == 1);
                    UnlockAchievement(AchiNames.collect_all_1, Profile.Cars.Count == 3);
                    UnlockAchievement(AchiNames.collect_all_2, Profile.Cars.Count == 8);
                    UnlockAchievement(AchiNames.collect_all_3, Profile.Cars.Count == 12);
                    break;
                // Also equality tests on the player level, so it relies on being checked at each
                // level reached.
                case AchiType.LevelUp:
                    UnlockAchievement(AchiNames.real_player_1, Profile.Inventory.LevelReadOnly == 5);
                    UnlockAchievement(AchiNames.real_player_2, Profile.Inventory.LevelReadOnly == 15);
                    UnlockAchievement(AchiNames.real_player_3, Profile.Inventory.LevelReadOnly == 30);
                    break;
                case AchiType.Driving:
                    // Total distance uses >=, while my_favourite_car compares the longest distance
                    // driven by any one car from SingleCarDriven.
                    UnlockAchievement(AchiNames.traveller_1, Profile.Progress.Other.Distance >= 16090);
                    UnlockAchievement(AchiNames.traveller_2, Profile.Progress.Other.Distance >= 160900);
                    UnlockAchievement(AchiNames.my_favourite_car, SingleCarDriven() >= 80450);
                    break;
                case AchiType.Tuning:
                    UnlockAchievement(AchiNames.tuning_shop_1, Profile.Progress.Tuning.Overall == 5);
                    UnlockAchievement(AchiNames.tuning_shop_2, Profile.Progress.Tuning.Overall == 25);
                    UnlockAchievement(AchiNames.tuning_shop_3, Profile.Progress.Tuning.Overall == 100);
                    // Compares the current car's upgrade level with its setup's maximum, so it can
                    // only be earned by a check made while that car is fully upgraded.
                    UnlockAchievement(AchiNames.tuning_enthusiast, GameManager.Car.GetUpgradeLevel() == GameManager.CarSetup.GetMaxUpgradeLevel());
                    break;
                case AchiType.CustomPlates:
                    UnlockAchievement(AchiNames.whats_your_name_1, Profile.Progress.Customization.Plates == 1);
                    UnlockAchievement(AchiNames.whats_your_name_2, Profile.Progress.Customization.Plates == 12);
                    break;
                case AchiType.CustomColors:
                    // Counts only colour changes beyond one per owned car; for example, Colors 8
                    // with 3 cars gives 5 and unlocks about_the_color_1.
                    UnlockAchievement(AchiNames.about_the_color_1, Profile.Progress.Customization.Colors - Profile.Cars.Count  == 5);
                    UnlockAchievement(AchiNames.about_the_color_2, Profile.Progress.Customization.Colors - Profile.Cars.Count  == 15);
                    UnlockAchievement(AchiNames.about_the_color_3, Profile.Progress.Customization.Colors - Profile.Cars.Count  == 50);
                    break;
                case AchiType.CustomWindows:
                    // Same offset as colours: Windows 18 with 3 cars gives 15 and unlocks
                    // new_point_of_view_2.
                    UnlockAchievement(AchiNames.new_point_of_view_1, Profile.Progress.Customization.Windows - Profile.Cars.Count == 3);
                    UnlockAchievement(AchiNames.new_point_of_view_2, Profile.Progress.Customization.Windows - Profile.Cars.Count == 15);
                    UnlockAchievement(AchiNames.new_point_of_view_3, Profile.Progress.Customization.Windows - Profile.Cars.Count == 50);
                    break;
                case AchiType.CustomRims:
                    // Same offset: Rims 28 with 3 cars gives 25 and unlocks pimp_my_car_2.
                    UnlockAchievement(AchiNames.pimp_my_car_1, Profile.Progress.Customization.Rims - Profile.Cars.Count == 5);
                    UnlockAchievement(AchiNames.pimp_my_car_2, Profile.Progress.Customization.Rims - Profile.Cars.Count == 25);
                    UnlockAchievement(AchiNames.pimp_my_car_3, Profile.Progress.Customization.Rims - Profile.Cars.Count == 100);
                    break;
                case AchiType.HitCones:
                    UnlockAchievement(AchiNames.be_careful, Profile.Progress.Other.ConesHit == 10);
                    break;
                case AchiType.TimeAttack:
                    // Parked count tiers are exact-match, like the other counters, followed by the
                    // per-car ProgressCache checks.
                    UnlockAchievement(AchiNames.ta_master_1, Profile.Progress.TimeAttack.Parked == 25);
                    UnlockAchievement(AchiNames.ta_master_2, Profile.Progress.TimeAttack.Parked == 150);
                    UnlockAchievement(AchiNames.ta_master_3, Profile.Progress.TimeAttack.Parked == 1000);
                    // Number of ProgressCache entries with BornToDriveCompleted; tiers need
                    // exactly 1, 5 and 12 such entries.
                    int bornToDriveCars = BornToDriveCars();
                    UnlockAchievement(AchiNames.born_to_drive_1, bornToDriveCars == 1);
                    UnlockAchievement(AchiNames.born_to_drive_2, bornToDriveCars == 5);
                    UnlockAchievement(AchiNames.born_to_drive_3, bornToDriveCars == 12);
                    UnlockAchievement(AchiNames.right_path, RightPath());
                    // Each tier is earned when any single cache entry has completed it.
                    bool[] completed = PerfectionistCompleted();
                    UnlockAchievement(AchiNames.perfectionist_1, completed[0]);
                    UnlockAchievement(AchiNames.perfectionist_2, completed[1]);
                    UnlockAchievement(AchiNames.perfectionist_3, completed[2]);
                    // Requires the third Perfectionist tier on every cache entry; see
                    // KingCompleted.
                    UnlockAchievement(AchiNames.king, KingCompleted());
                    break;
                case AchiType.FreeRide:
                    // Exact-match counts of free-ride games played.
                    UnlockAchievement(AchiNames.fr_veteran_1, Profile.Progress.FreeRide.Played == 10);
                    UnlockAchievement(AchiNames.fr_veteran_2, Profile.Progress.FreeRide.Played == 75);
                    // TestDriver(1) caps the best entry at 5 games, so it equals 5 once any entry
                    // has 5 or more; TestDriver(12) reaches 60 only when the top 12 entries each
                    // have at least 5.
                    UnlockAchievement(AchiNames.test_driver_1, TestDriver(1) == 5);
                    UnlockAchievement(AchiNames.test_driver_2, TestDriver(12) == 60);
                    break;
                case AchiType.WorldRecord:
                    UnlockAchievement(AchiNames.world_record, false);
                    break;
            }
        }

        /// <summary>
        /// Returns a percentage from 0 to 100 with two decimals for display; any unlocked id
        /// returns 100 immediately, even when its counter would now compute lower.
        /// </summary>
        public static decimal GetAchiProgress(string achiId)
        {
            if (GameConfig.Instance.Profile.Progress.UnlockedAchievements.Contains(achiId))
            {
                return 100;
            }

            // Each case computes a fraction where 1.0 means the target is met; float literals keep
            // integer counters out of integer division, and ids without a case stay at 0.
            float progress = 0;
            switch (achiId)
            {
                case AchiNames.get_rich_1: progress = Profile.Progress.Currency.Currency1Earn / 25_000f; break;
                case AchiNames.get_rich_2: progress = Profile.Progress.Currency.Currency1Earn / 100_000f; break;
                case AchiNames.get_rich_3: progress = Profile.Progress.Currency.Currency1Earn / 500_000f; break;
                case AchiNames.get_rich_4: progress = Profile.Progress.Currency.Currency1Earn / 2_000_000f; break;
                case AchiNames.vault_owner_1: progress = Profile.Progress.Currency.Currency2Earn / 100f; break;
                case AchiNames.vault_owner_2: progress = Profile.Progress.Currency.Currency2Earn / 500f; break;
                case AchiNames.vault_owner_3: progress = Profile.Progress.Currency.Currency2Earn / 2_500f; break;
                case AchiNames.vault_owner_4: progress = Profile.Progress.Currency.Currency2Earn / 10_000f; break;
                // With a target of 1 the raw count is the fraction; 2 cars gives 2.0, which the
                // final clamp limits to 100.
                case AchiNames.my_first_car: progress = Profile.Cars.Count; break;
                case AchiNames.collect_all_1: progress = Profile.Cars.Count / 3f; break;
                case AchiNames.collect_all_2: progress = Profile.Cars.Count / 8f; break;
                case AchiNames.collect_all_3: progress = Profile.Cars.Count / 12f; break;
                // Measured from level 1, so level 1 shows 0 and level 3 shows (3 - 1) / 4 = 50%
                // toward level 5.
                case AchiNames.real_player_1: progress = (Profile.Inventory.LevelReadOnly - 1) / 4f; break;
                case AchiNames.real_player_2: progress = (Profile.Inventory.LevelReadOnly - 1) / 14f; break;
                case AchiNames.real_player_3: progress = (Profile.Inventory.LevelReadOnly - 1) / 29f; break;
                case AchiNames.traveller_1: progress = Profile.Progress.Other.Distance / 16_090f; break;
                case AchiNames.traveller_2: progress = Profile.Progress.Other.Distance / 160_900f; break;
                case AchiNames.my_favourite_car: progress = SingleCarDriven() / 80_450f; break;
                case AchiNames.tuning_shop_1: progress = Profile.Progress.Tuning.Overall / 5f; break;
                case AchiNames.tuning_shop_2: progress = Profile.Progress.Tuning.Overall / 25f; break;
                case AchiNames.tuning_shop_3: progress = Profile.Progress.Tuning.Overall / 100f; break;
                case AchiNames.tuning_enthusiast: progress = 0; break;
                case AchiNames.whats_your_name_1: progress = Profile.Progress.Customization.Plates; break;
                case AchiNames.whats_your_name_2: progress = Profile.Progress.Customization.Plates / 12f; break;
                // The same per-car offset as CheckAchievement; a negative difference ends up
                // clamped to 0.
                case AchiNames.new_point_of_view_1: progress = (Profile.Progress.Customization.Windows - Profile.Cars.Count) / 3f; break;
                case AchiNames.new_point_of_view_2: progress = (Profile.Progress.Customization.Windows - Profile.Cars.Count) / 15f; break;
                case AchiNames.new_point_of_view_3: progress = (Profile.Progress.Customization.Windows - Profile.Cars.Count) / 50f; break;
                case AchiNames.about_the_color_1: progress = (Profile.Progress.Customization.Colors - Profile.Cars.Count) / 5f; break;
                case AchiNames.about_the_color_2: progress = (Profile.Progress.Customization.Colors - Profile.Cars.Count) / 15f; break;
                case AchiNames.about_the_color_3: progress = (Profile.Progress.Customization.Colors - Profile.Cars.Count) / 50f; break;
                case AchiNames.pimp_my_car_1: progress = (Profile.Progress.Customization.Rims - Profile.Cars.Count) / 5f; break;
                case AchiNames.pimp_my_car_2: progress = (Profile.Progress.Customization.Rims - Profile.Cars.Count) / 25f; break;
                case AchiNames.pimp_my_car_3: progress = (Profile.Progress.Customization.Rims - Profile.Cars.Count) / 100f; break;
                case AchiNames.be_careful: progress = Profile.Progress.Other.ConesHit / 10f; break;
                case AchiNames.ta_master_1: progress = Profile.Progress.TimeAttack.Parked / 25f; break;
                case AchiNames.ta_master_2: progress = Profile.Progress.TimeAttack.Parked / 150f; break;
                case AchiNames.ta_master_3: progress = Profile.Progress.TimeAttack.Parked / 1000f; break;
                // BornToDriveProgress averages the best n entries' progress over n, matching the
                // 1, 5 and 12 car tiers checked above.
                case AchiNames.born_to_drive_1: progress = BornToDriveProgress(1); break;
                case AchiNames.born_to_drive_2: progress = BornToDriveProgress(5); break;
                case AchiNames.born_to_drive_3: progress = BornToDriveProgress(12); break;
                case AchiNames.right_path: progress = RightPathProgress(); break;
                case AchiNames.perfectionist_1: progress = PerfectionistProgress(0); break;
                case AchiNames.perfectionist_2: progress = PerfectionistProgress(1); break;
                case AchiNames.perfectionist_3: progress = PerfectionistProgress(2); break;
                case AchiNames.fr_veteran_1: progress = Profile.Progress.FreeRide.Played / 10f; break;
                case AchiNames.fr_veteran_2: progress = Profile.Progress.FreeRide.Played / 75f; break;
                // Uses the same capped sums as the unlock check; TestDriver(12) of 30 shows 50%.
                case AchiNames.test_driver_1: progress = TestDriver(1) / 5f; break;
                case AchiNames.test_driver_2: progress = TestDriver(12) / 60f; break;
                case AchiNames.world_record: progress = 0; break;
                case AchiNames.king: progress = KingProgress(); break;
            }

            // Scales to percent, rounds to two places, then clamps; for example, Currency1Earn
            // 12,345 against 25,000 gives 0.4938, so 49.38.
            return (decimal)Mathf.Clamp((float)Math.Round(progress * 100, 2), 0, 100);
        }


        /// <summary>
        /// Longest distance recorded on any single owned car; 0 when the profile has no cars.
        /// </summary>
        private static float SingleCarDriven()
        {
            float distance = 0;
            for (int i = 0; i < Profile.Cars.Count; i++)
            {
                if (distance < Profile.Cars[i].Distance)
                    distance = Profile.Cars[i].Distance;
            }
            return distance;
        }

        /// <summary>
        /// Counts ProgressCache entries whose BornToDriveCompleted flag is set.
        /// </summary>
        private static int BornToDriveCars()
        {
            int amount = 0;
            foreach (var cache in Progress.ProgressCache)
            {
                if (cache.Value.BornToDriveCompleted)
                    amount++;
            }
            return amount;
        }

        /// <summary>
        /// Averages the carsIncluded highest progress values, dividing by carsIncluded even when
        /// fewer entries exist, so missing entries count as zero.
        /// </summary>
        private static float BornToDriveProgress(int carsIncluded)
        {
            float[] progresses = new float[Progress.ProgressCache.Count];

            int iter = 0;
            foreach (var cache in Progress.ProgressCache)
            {
                progresses[iter++] = cache.Value.BornToDriveProgress;
            }
            // Ascending sort, so the loop below walks down from the end to take the largest values
            // first.
            Array.Sort(progresses);

            float sum = 0;
            // The lower bound stops at index 0 when carsIncluded exceeds the entry count; for
            // example, values {0.2, 0.5, 1.0} with carsIncluded 5 sum to 1.7, giving 0.34.
            for (int i = progresses.Length - 1; i >= Mathf.Max(progresses.Length - carsIncluded, 0); i--)
            {
                sum += progresses[i];
            }
            return sum / carsIncluded;
        }

        /// <summary>
        /// True as soon as any entry has RightPathCompleted; false for an empty cache.
        /// </summary>
        private static bool RightPath()
        {
            foreach (var cache in Progress.ProgressCache)
            {
                if (cache.Value.RightPathCompleted)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Progress shown is the best single entry's value, not an average.
        /// </summary>
        private static float RightPathProgress()
        {
            float rp = 0;
            foreach (var cache in Progress.ProgressCache)
            {
                if (cache.Value.RightPathProgress > rp)
                    rp = cache.Value.RightPathProgress;
            }
            return rp;
        }

        /// <summary>
        /// Per tier, ORs the flag across all entries; each entry's PerfectionistCompleted array is
        /// read at indexes 0 to 2, so it needs at least three items.
        /// </summary>
        private static bool[] PerfectionistCompleted()
        {
            bool[] completed = { false, false, false };
            foreach (var cache in Progress.ProgressCache)
            {
                completed[0] = completed[0] || cache.Value.PerfectionistCompleted[0];
                completed[1] = completed[1] || cache.Value.PerfectionistCompleted[1];
                completed[2] = completed[2] || cache.Value.PerfectionistCompleted[2];
            }
            return completed;
        }

        /// <summary>
        /// Best single-entry progress for the given tier index, 0 to 2, mirroring the any-entry
        /// rule in PerfectionistCompleted.
        /// </summary>
        private static float PerfectionistProgress(int perfectionLevel)
        {
            float progress = 0;
            foreach (var cache in Progress.ProgressCache)
            {
                if (cache.Value.PerfectionistProgress[perfectionLevel] > progress)
                    progress = cache.Value.PerfectionistProgress[perfectionLevel];
            }
            return progress;
        }

        /// <summary>
        /// Sums free-ride game counts over the carsIncluded busiest entries, each capped at 5; for
        /// example, counts {2, 7, 9} with carsIncluded 12 give 2 + 5 + 5 = 12.
        /// </summary>
        private static int TestDriver(int carsIncluded)
        {
            int[] games = new int[Progress.ProgressCache.Count];
            int iter = 0;
            foreach (var cache in Progress.ProgressCache)
            {
                games[iter++] = cache.Value.FreeRideGames;
            }
            // Sorted ascending so the loop from the end picks the entries with the most games.
            Array.Sort(games);

            int sum = 0;
            for (int i = games.Length - 1; i >= Mathf.Max(games.Length - carsIncluded, 0); i--)
            {
                // The cap of 5 keeps one heavily used entry from making up for others; 60 for 12
                // entries therefore needs 5 on each.
                sum += Mathf.Min(5, games[i]);
            }
            return sum;
        }

        /// <summary>
        /// Requires the third Perfectionist tier on every entry; the loop returns false at the
        /// first miss, and an empty cache returns true.
        /// </summary>
        private static bool KingCompleted()
        {
            foreach (var cache in Progress.ProgressCache)
            {
                if (!cache.Value.PerfectionistCompleted[2])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Mean third-tier Perfectionist progress across all entries, so each entry counts equally
        /// toward the completion KingCompleted requires.
        /// </summary>
        private static float KingProgress()
        {
            float sum = 0;
            foreach (var cache in Progress.ProgressCache)
            {
                sum += cache.Value.PerfectionistProgress[2];
            }
            return sum / Progress.ProgressCache.Count;
        }


        /// <summary>
        /// Reward amount by tier: first tiers and one-off achievements give 10, second tiers 20,
        /// third tiers 30, the fourth currency tiers 40, king 100, and any unlisted id 0.
        /// </summary>
        public static int GetAchiReward(string achiId)
        {
            switch (achiId)
            {
                case AchiNames.my_first_car:
                case AchiNames.real_player_1:
                case AchiNames.collect_all_1:
                case AchiNames.traveller_1:
                case AchiNames.my_favourite_car:
                case AchiNames.get_rich_1:
                case AchiNames.vault_owner_1:
                case AchiNames.tuning_shop_1:
                case AchiNames.tuning_enthusiast:
                case AchiNames.whats_your_name_1:
                case AchiNames.new_point_of_view_1:
                case AchiNames.about_the_color_1:
                case AchiNames.pimp_my_car_1:
                case AchiNames.be_careful:
                case AchiNames.ta_master_1:
                case AchiNames.born_to_drive_1:
                case AchiNames.right_path:
                case AchiNames.perfectionist_1:
                case AchiNames.fr_veteran_1:
                case AchiNames.test_driver_1:
                    return 10;
                case AchiNames.get_rich_2:
                case AchiNames.vault_owner_2:
                case AchiNames.collect_all_2:
                case AchiNames.real_player_2:
                case AchiNames.traveller_2:
                case AchiNames.tuning_shop_2:
                case AchiNames.whats_your_name_2:
                case AchiNames.new_point_of_view_2:
                case AchiNames.about_the_color_2:
                case AchiNames.pimp_my_car_2:
                case AchiNames.ta_master_2:
                case AchiNames.born_to_drive_2:
                case AchiNames.perfectionist_2:
                case AchiNames.fr_veteran_2:
                case AchiNames.test_driver_2:
                case AchiNames.world_record:
                    return 20;
                case AchiNames.real_player_3:
                case AchiNames.collect_all_3:
                case AchiNames.get_rich_3:
                case AchiNames.vault_owner_3:
                case AchiNames.tuning_shop_3:
                case AchiNames.new_point_of_view_3:
                case AchiNames.about_the_color_3:
                case AchiNames.pimp_my_car_3:
                case AchiNames.ta_master_3:
                case AchiNames.born_to_drive_3:
                case AchiNames.perfectionist_3:
                    return 30;
                case AchiNames.get_rich_4:
                case AchiNames.vault_owner_4:
                    return 40;
                case AchiNames.king:
                    return 100;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// True from unlock until CollectReward is called for the id.
        /// </summary>
        public static bool IsAchiRewardUnclaimed(string achiId)
        {
            return Profile.Progress.UnclaimedAchievements.Contains(achiId);
        }

        /// <summary>
        /// Only removes the id from the unclaimed set; the GetAchiReward amount is not added here,
        /// so the caller pays it out, and removing an id that is not present does nothing.
        /// </summary>
        public static void CollectReward(string achiId)
        {
            Profile.Progress.UnclaimedAchievements.Remove(achiId);
        }

        /// <summary>
        /// Raises the earned event for four fixed ids without touching the profile or the platform,
        /// so the notifications can be shown without unlocking anything.
        /// </summary>
        public static void DevTestNotifications()
        {
            AchievementEarned?.Invoke(null, new AchiEventArgs(AchiNames.about_the_color_3));
            AchievementEarned?.Invoke(null, new AchiEventArgs(AchiNames.ta_master_3));
            AchievementEarned?.Invoke(null, new AchiEventArgs(AchiNames.world_record));
            AchievementEarned?.Invoke(null, new AchiEventArgs(AchiNames.collect_all_3));
        }
    }

    /// <summary>
    /// Event payload carrying the game-side achievement id, the AchiNames value rather than the
    /// platform id.
    /// </summary>
    public class AchiEventArgs : EventArgs
    {
        public AchiEventArgs(string achiId)
        {
            AchiId = achiId;
        }
        public string AchiId { get; set; }
    }
}
