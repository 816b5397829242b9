/*
 * Turns reported game events into running totals in the saved profile and triggers the matching
 * achievement checks. Callers build one of the small event classes below, each carrying only its
 * data, and pass it to ReportProgress. ReportProgress picks a branch by the event's concrete type
 * and writes to GameConfig.Instance.Profile.Progress through Prog, sending money amounts through
 * ReportMoneyEarn or ReportMoneySpend. A static per-car CarProgressCache dictionary is built
 * lazily from the profile on first access and updated in place by time-attack and free-ride
 * events.
 */
using System.Collections.Generic;
using CarParkingGame.Game.Configuration;
using CarParkingGame.Interface;

namespace CarParkingGame.Game.GameProgress
{
    /// <summary>
    /// Collecting players progress in the game to show him achievements or some statistics results.
    /// </summary>
    public abstract class Progress
    {
        /// <summary>
        /// Protected, so only the event subclasses are instantiated.
        /// </summary>
        protected Progress()
        {
        }

        // Reference to the game save object.
        private static PlayerProfile.CfgProgress Prog
        {
            // Resolved on every access rather than stored, so it always points at the current
            // GameConfig profile.
            get { return GameConfig.Instance.Profile.Progress; }
        }

        // Progress cache.
        private static Dictionary<byte, CarProgressCache> _progressCache = null;

        /// <summary>
        /// Progress cache.
        /// </summary>
        public static Dictionary<byte, CarProgressCache> ProgressCache
        {
            get
            {
                // Cache initialize.
                if (_progressCache == null)
                {
                    // Built once; every later access returns the same dictionary. Only active car
                    // setups get an entry, keyed by their id cast to byte.
                    _progressCache = new Dictionary<byte, CarProgressCache>();
                    foreach (var setup in GameConfig.Instance.Cars.Setups)
                    {
                        if (setup.IsActive)
                        {
                            _progressCache.Add((byte)setup.Id, new CarProgressCache());
                        }
                    }

                    foreach (var savedDataUnlockedCar in GameConfig.Instance.Profile.Cars)
                    {
                        // Profile cars and level records must refer to active setups, because the
                        // dictionary indexer throws KeyNotFoundException for a missing key.
                        _progressCache[(byte)savedDataUnlockedCar.Id].FreeRideGames = savedDataUnlockedCar.FreeRideGames;
                    }

                    foreach (var savedDataUnlockedCarLevel in GameConfig.Instance.Profile.Levels)
                    {
                        // Saved StageId and LevelId are 1-based, so 1 is subtracted from each to
                        // reach the array slots.
                        _progressCache[savedDataUnlockedCarLevel.CarId].TimeAttackTrophies[(savedDataUnlockedCarLevel.StageId - 1)][savedDataUnlockedCarLevel.LevelId - 1] = savedDataUnlockedCarLevel.TrophyId;
                    }

                    foreach (var cache in _progressCache)
                    {
                        // Refresh runs only after all saved trophies are loaded, so the derived
                        // values reflect every level.
                        cache.Value.Refresh();
                    }
                }

                return _progressCache;
            }
        }

        /// <summary>
        /// Report game events.
        /// </summary>
        /// <param name="progress"> Achievement type that has been done. </param>
        public static void ReportProgress(Progress progress)
        {
            // Report money.
            if (progress is Refuel)
            {
                // Each branch tests one concrete event type; an object of any other type falls
                // through and changes nothing.
                ReportMoneySpend(progress as ProgressMoney);
            }
            else if (progress is UnlockCar)
            {
                // Unlocking a car adds one to the rims, colours and windows counters, but not to
                // plates.
                Prog.Customization.Rims++;
                Prog.Customization.Colors++;
                Prog.Customization.Windows++;
                ReportMoneySpend(progress as ProgressMoney);
                AchievementsManager.CheckAchievement(AchievementsManager.AchiType.UnlockCar);
            }
            else if (progress is LevelUp)
            {
                ReportMoneyEarn(progress as ProgressMoney);
                AchievementsManager.CheckAchievement(AchievementsManager.AchiType.LevelUp);
            }
            else if (progress is VideoAd)
            {
                ReportMoneyEarn(progress as ProgressMoney);
            }
            else if (progress is Customization)
            {
                ReportMoneySpend(progress as ProgressMoney);
                ReportCustomization(progress as Customization);
            }
            else if (progress is Tuning)
            {
                ReportMoneySpend(progress as ProgressMoney);
                ReportTuning(progress as Tuning);
            }
            // Reports other progress.
            else if (progress is ConeHit)
            {
                Prog.Other.ConesHit++;
                AchievementsManager.CheckAchievement(AchievementsManager.AchiType.HitCones);
            }
            else if (progress is DistanceDriven)
            {
                Prog.Other.Distance += (progress as DistanceDriven).Distance;
                // The distance is added both to the profile total and to the current car's total.
                GameManager.Car.Distance += (progress as DistanceDriven).Distance;
                AchievementsManager.CheckAchievement(AchievementsManager.AchiType.Driving);
            }
            else if (progress is LevelScore)
            {
                // The score is rebuilt as the sum over every saved level rather than by adding a
                // delta, and is then sent to the leaderboard; SocialManager skips that report when
                // the player is not signed in.
                int res = 0;
                for (int i = 0; i < GameConfig.Instance.Profile.Levels.Count; i++)
                {
                    res += GameConfig.Instance.Profile.Levels[i].Score;
                }

                Prog.Other.Score = res;
                SocialManager.Instance.ReportLeaderboards(res);
            }
            // Reports game stats.
            else if (progress is TimeAttack)
            {
                var ta = progress as TimeAttack;
                switch (ta.ActionType)
                {
                    case TimeAttack.DriveActionTypeEnum.Played:
                        // Played is only counted; no money is reported.
                        Prog.TimeAttack.Played++;
                        break;
                    case TimeAttack.DriveActionTypeEnum.Parked:
                        Prog.TimeAttack.Parked++;
                        // Update cache.
                        if (ta.TrophyId > ProgressCache[ta.CarId].TimeAttackTrophies[(ta.StageId - 1)][ta.LevelId - 1])
                        {
                            // The cached trophy only goes up: a lower or equal TrophyId leaves it
                            // unchanged and skips the Refresh. StageId and LevelId are 1-based, so
                            // Parked events need the constructor that sets them, because the
                            // default 0 would index -1.
                            ProgressCache[ta.CarId].TimeAttackTrophies[(ta.StageId - 1)][ta.LevelId - 1] = ta.TrophyId;
                            // Refresh cache with new trophy.
                            ProgressCache[ta.CarId].Refresh();
                        }
                        
                        AchievementsManager.CheckAchievement(AchievementsManager.AchiType.TimeAttack);
                        // Parked, Crashed and TooSlow report the event's currency as earnings,
                        // while PayAndGo reports it as spending.
                        ReportMoneyEarn(ta);
                        break;
                    case TimeAttack.DriveActionTypeEnum.Crashed:
                        Prog.TimeAttack.Crashed++;
                        ReportMoneyEarn(ta);
                        break;
                    case TimeAttack.DriveActionTypeEnum.TooSlow:
                        Prog.TimeAttack.TooSlow++;
                        ReportMoneyEarn(ta);
                        break;
                    case TimeAttack.DriveActionTypeEnum.PayAndGo:
                        Prog.TimeAttack.PayAndGo++;
                        ReportMoneySpend(ta);
                        break;
                }
            }
            else if (progress is FreeRide)
            {
                Prog.FreeRide.Played++;
                // Reading ProgressCache builds the cache on first use; CarId must belong to an
                // active car.
                ProgressCache[(progress as FreeRide).CarId].FreeRideGames++;
                AchievementsManager.CheckAchievement(AchievementsManager.AchiType.FreeRide);
            }
            // Reports rewards.
            else if (progress is BuyCurrency)
            {
                // Bought currency goes to its own totals rather than to earnings, and no
                // achievement check runs.
                Prog.Currency.Currency1Buy += (progress as ProgressMoney).Currency1;
                Prog.Currency.Currency2Buy += (progress as ProgressMoney).Currency2;
            }
            else if (progress is CollectAchievement)
            {
                ReportMoneyEarn(progress as ProgressMoney);
            }
            else if (progress is DayByDay)
            {
                ReportMoneyEarn(progress as ProgressMoney);
            }
        }

        /// <summary>
        /// Report money earn (+ AchiType.EarnMoney).
        /// </summary>
        /// <param name="progress"> Progress with money earned. </param>
        private static void ReportMoneyEarn(ProgressMoney progress)
        {
            Prog.Currency.Currency1Earn += progress.Currency1;
            Prog.Currency.Currency2Earn += progress.Currency2;
            // Only earnings trigger a money achievement check; spending does not.
            AchievementsManager.CheckAchievement(AchievementsManager.AchiType.EarnMoney);
        }

        /// <summary>
        /// Report money spend.
        /// </summary>
        /// <param name="progress"> Progress with money spend. </param>
        private static void ReportMoneySpend(ProgressMoney progress)
        {
            Prog.Currency.Currency1Spend += progress.Currency1;
            Prog.Currency.Currency2Spend += progress.Currency2;
        }

        /// <summary>
        /// Plates are counted only here, because UnlockCar does not touch them.
        /// </summary>
        private static void ReportCustomization(Customization progress)
        {
            switch (progress.Purchase)
            {
                case CustomPurchaseWidget.PurchaseType.Windows:
                    Prog.Customization.Windows++;
                    AchievementsManager.CheckAchievement(AchievementsManager.AchiType.CustomWindows);
                    break;
                case CustomPurchaseWidget.PurchaseType.Color:
                    Prog.Customization.Colors++;
                    AchievementsManager.CheckAchievement(AchievementsManager.AchiType.CustomColors);
                    break;
                case CustomPurchaseWidget.PurchaseType.Rims:
                    Prog.Customization.Rims++;
                    AchievementsManager.CheckAchievement(AchievementsManager.AchiType.CustomRims);
                    break;
                case CustomPurchaseWidget.PurchaseType.Plates:
                    Prog.Customization.Plates++;
                    AchievementsManager.CheckAchievement(AchievementsManager.AchiType.CustomPlates);
                    break;
            }
        }

        private static void ReportTuning(Tuning progress)
        {
            switch (progress.Purchase)
            {
                case UpgradesPartsWidget.UpgradeType.Speed:
                    Prog.Tuning.Speed++;
                    break;
                case UpgradesPartsWidget.UpgradeType.Acceleration:
                    Prog.Tuning.Acceleration++;
                    break;
                case UpgradesPartsWidget.UpgradeType.Brakes:
                    Prog.Tuning.Brakes++;
                    break;
                case UpgradesPartsWidget.UpgradeType.Turning:
                    Prog.Tuning.Turning++;
                    break;
            }
            // Runs for every tuning purchase, even when the type matches no case.
            AchievementsManager.CheckAchievement(AchievementsManager.AchiType.Tuning);
        }
    }

    /// <summary>
    /// Progress containing money gain or loss.
    /// </summary>
    public abstract class ProgressMoney : Progress
    {
        /// <summary>
        /// Instantiate
        /// </summary>
        /// <param name="cur1">Amount of game currency gain.</param>
        /// <param name="cur2">Amount of premium currency gain.</param>
        protected ProgressMoney(int cur1, int cur2)
        {
            // Set once here; the private setters keep the amounts fixed afterwards.
            Currency1 = cur1;
            Currency2 = cur2;
        }

        /// <summary>
        /// Amount of game currency.
        /// </summary>
        public int Currency1 { get; private set; }
        /// <summary>
        /// Amount of premium currency.
        /// </summary>
        public int Currency2 { get; private set; }
    }

    /// <summary>
    /// Achievement collected.
    /// </summary>
    public class CollectAchievement : ProgressMoney
    {
        public CollectAchievement(int cur1, int cur2)
            : base(cur1, cur2)
        {
        }
    }

    /// <summary>
    /// Currency bought.
    /// </summary>
    public class BuyCurrency : ProgressMoney
    {
        public BuyCurrency(int cur1, int cur2)
            : base(cur1, cur2)
        {
        }
    }

    /// <summary>
    /// New car unlocked.
    /// </summary>
    public class UnlockCar : ProgressMoney
    {
        public UnlockCar(int cur1, int cur2, int carId)
            : base(cur1, cur2)
        {
            CarId = carId;
        }

        /// <summary>
        /// Car id that has been unlocked.
        /// </summary>
        public int CarId { get; private set; }
    }

    /// <summary>
    /// Car refuel action.
    /// </summary>
    public class Refuel : ProgressMoney
    {
        public Refuel(int cur1, int cur2, int fuelAmount)
            : base(cur1, cur2)
        {
            FuelAmount = fuelAmount;
        }

        /// <summary>
        /// Amount of fuel.
        /// </summary>
        public int FuelAmount { get; private set; }
    }

    /// <summary>
    /// Player level up.
    /// </summary>
    public class LevelUp : ProgressMoney
    {
        public LevelUp(int cur1, int cur2)
            : base(cur1, cur2)
        {
        }
    }

    /// <summary>
    /// Customized car.
    /// </summary>
    public class Customization : ProgressMoney
    {
        public Customization(CustomPurchaseWidget.PurchaseType type, int cur1, int cur2)
            : base(cur1, cur2)
        {
            Purchase = type;
        }

        /// <summary>
        /// Type of the customization element.
        /// </summary>
        public CustomPurchaseWidget.PurchaseType Purchase { get; private set; }
    }

    /// <summary>
    /// Tuning upgrade.
    /// </summary>
    public class Tuning : ProgressMoney
    {
        public Tuning(UpgradesPartsWidget.UpgradeType type, int cur1, int cur2)
            : base(cur1, cur2)
        {
            Purchase = type;
        }

        /// <summary>
        /// Type of the tuning upgrade.
        /// </summary>
        public UpgradesPartsWidget.UpgradeType Purchase { get; private set; }
    }

    /// <summary>
    /// Cone hit.
    /// </summary>
    public class ConeHit : Progress
    {
        public ConeHit()
        {
        }

    }

    /// <summary>
    /// Distance driven.
    /// </summary>
    public class DistanceDriven : Progress
    {
        /// <summary>
        /// Added unchanged to both the profile total and the current car's distance.
        /// </summary>
        public DistanceDriven(int distance)
        {
            Distance = distance;
        }

        /// <summary>
        /// Distance achieved.
        /// </summary>
        public int Distance { get; private set; }
    }

    /// <summary>
    /// Score achieved.
    /// </summary>
    public class LevelScore : Progress
    {
        /// <summary>
        /// Carries no data; ReportProgress reads the scores from the saved levels instead.
        /// </summary>
        public LevelScore()
        {
        }
    }

    /// <summary>
    /// Time attack completions.
    /// </summary>
    public class TimeAttack : ProgressMoney
    {
        /// <summary>
        /// Enum of action that been performed while level was playing.
        /// </summary>
        public enum DriveActionTypeEnum
        {
            Played,
            Parked,
            Crashed,
            TooSlow,
            PayAndGo
        }

        /// <summary>
        /// CarId, StageId, LevelId and TrophyId are read only for Parked events, and the stage and
        /// level ids are 1-based.
        /// </summary>
        public DriveActionTypeEnum ActionType;
        public byte CarId;
        public byte StageId;
        public byte LevelId;
        public byte TrophyId;

        /// <summary>
        /// Leaves the amounts and ids at 0, which suits Played because that branch reads neither.
        /// </summary>
        public TimeAttack(DriveActionTypeEnum type)
            : base(0, 0)
        {
            ActionType = type;
        }

        public TimeAttack(int cur1, int cur2, DriveActionTypeEnum type)
            : base(cur1, cur2)
        {
            ActionType = type;
        }

        /// <summary>
        /// The only constructor that sets the level ids that Parked needs.
        /// </summary>
        public TimeAttack(int cur1, int cur2, DriveActionTypeEnum type, byte carId, byte stageId, byte levelId, byte trophyId)
            : base(cur1, cur2)
        {
            ActionType = type;
            StageId = stageId;
            LevelId = levelId;
            CarId = carId;
            TrophyId = trophyId;
        }
    }

    /// <summary>
    /// Free ride completion.
    /// </summary>
    public class FreeRide : Progress
    {
        public byte CarId;

        /// <summary>
        /// CarId selects the cache entry whose free-ride count is raised.
        /// </summary>
        public FreeRide(byte carId)
        {
            CarId = carId;
        }
    }

    /// <summary>
    /// Video ad watched.
    /// </summary>
    public class VideoAd : ProgressMoney
    {
        public VideoAd(int cur1, int cur2)
            : base(cur1, cur2)
        {
        }
    }

    /// <summary>
    /// Day by day reward get.
    /// </summary>
    public class DayByDay : ProgressMoney
    {
        public DayByDay(int cur1, int cur2)
            : base(cur1, cur2)
        {
        }
    }
}
