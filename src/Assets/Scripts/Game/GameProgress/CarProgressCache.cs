/*
 * Derives one car's progress figures from its time-attack trophies, which are stored per stage and
 * per level. The constructor sizes TimeAttackCompleted and the jagged TimeAttackTrophies from
 * Constants.Game.LevelCount, with one row per stage and one slot per level. Callers fill in the
 * trophy values and then call Refresh, which rebuilds every derived field from those trophies
 * alone. StageLevelsCompleted and the Perfectionist arrays stay null until the first Refresh.
 */
using System;

namespace CarParkingGame.Game.GameProgress
{
    /// <summary>
    /// Cache progress of every car.
    /// </summary>
    public class CarProgressCache
    {
        /// <summary>
        /// All trophy slots start at zero, which Refresh treats as no trophy for that level.
        /// </summary>
        public CarProgressCache()
        {
            TimeAttackCompleted = new byte[Constants.Game.LevelCount.Length];
            TimeAttackTrophies = new byte[Constants.Game.LevelCount.Length][];
            for (var i = 0; i < Constants.Game.LevelCount.Length; i++)
            {
                TimeAttackTrophies[i] = new byte[Constants.Game.LevelCount[i]];
            }
        }

        /// <summary>
        /// How many levels finished.
        /// </summary>
        public int LevelsCompleted { get; set; }
        /// <summary>
        /// How many levels finished per stage and trophy.
        /// </summary>
        public byte[][] StageLevelsCompleted { get; set; }
        /// <summary>
        /// How many times player play free ride.
        /// </summary>
        public int FreeRideGames { get; set; }
        /// <summary>
        /// Time attack completed.
        /// </summary>
        public byte[] TimeAttackCompleted { get; set; }
        /// <summary>
        /// Time attack trophies.
        /// </summary>
        public byte[][] TimeAttackTrophies { get; set; }
        /// <summary>
        /// These six values are written only by Refresh; the Perfectionist arrays hold three
        /// entries, one per trophy tier from 1 to 3.
        /// </summary>
        public float BornToDriveProgress { get; set; }
        public float RightPathProgress { get; set; }
        public float[] PerfectionistProgress { get; set; }
        public bool BornToDriveCompleted { get; set; }
        public bool RightPathCompleted { get; set; }
        public bool[] PerfectionistCompleted { get; set; }

        /// <summary>
        /// Recomputes every derived value from TimeAttackTrophies, so call it after any trophy
        /// change. A trophy counts towards every tier up to its value, so trophy 2 counts for tiers
        /// 1 and 2. Example with one stage holding {3, 1, 0}: TimeAttackCompleted becomes 0,
        /// StageLevelsCompleted {2, 1, 1}, LevelsCompleted 2, RightPathProgress 2/3 and
        /// PerfectionistProgress {2/3, 1/3, 1/3}.
        /// </summary>
        public void Refresh()
        {
            LevelsCompleted = 0;
            StageLevelsCompleted = new byte[Constants.Game.LevelCount.Length][];
            // Flags that start true are cleared as soon as one level misses the tier they need.
            BornToDriveCompleted = true;
            RightPathCompleted = false;
            PerfectionistCompleted = new[] { true, true, true };
            BornToDriveProgress = 0;
            RightPathProgress = 0;
            PerfectionistProgress = new float[3];

            var levelCount = 0;
            // Counts the levels that have any trophy, for the current stage only; it is reset at
            // the start of each stage.
            float rightPathLevelCount = 0;
            for (byte i = 0; i < TimeAttackCompleted.Length; i++)
            {
                rightPathLevelCount = 0;
                StageLevelsCompleted[i] = new byte[3];
                // Starts at the top tier so the inner loop leaves the stage's lowest trophy, which
                // is 0 if any level has none.
                TimeAttackCompleted[i] = 3;
                levelCount += TimeAttackTrophies[i].Length;
                for (byte j = 0; j < TimeAttackTrophies[i].Length; j++)
                {
                    if (TimeAttackTrophies[i][j] < TimeAttackCompleted[i])
                    {
                        TimeAttackCompleted[i] = TimeAttackTrophies[i][j];
                    }

                    if (TimeAttackTrophies[i][j] == 1)
                    {
                        PerfectionistCompleted[1] = false;
                        PerfectionistCompleted[2] = false;
                        PerfectionistProgress[0]++;
                        StageLevelsCompleted[i][0]++;
                    }
                    else if (TimeAttackTrophies[i][j] == 2)
                    {
                        PerfectionistCompleted[2] = false;
                        PerfectionistProgress[0]++;
                        PerfectionistProgress[1]++;
                        StageLevelsCompleted[i][0]++;
                        StageLevelsCompleted[i][1]++;
                    }
                    else if (TimeAttackTrophies[i][j] == 3)
                    {
                        PerfectionistProgress[0]++;
                        PerfectionistProgress[1]++;
                        PerfectionistProgress[2]++;
                        StageLevelsCompleted[i][0]++;
                        StageLevelsCompleted[i][1]++;
                        StageLevelsCompleted[i][2]++;
                    }
                    else
                    {
                        // Any other value, including 0, clears the BornToDrive flag and all three
                        // Perfectionist flags and adds to no tier counter.
                        BornToDriveCompleted = false;
                        PerfectionistCompleted[0] = false;
                        PerfectionistCompleted[1] = false;
                        PerfectionistCompleted[2] = false;
                    }

                    // For level counter.
                    if (TimeAttackTrophies[i][j] > 0)
                    {
                        LevelsCompleted++;
                        rightPathLevelCount++;
                    }
                }

                // Becomes true once some stage has a trophy on each of its levels.
                RightPathCompleted = RightPathCompleted || TimeAttackCompleted[i] > 0;
                // Keeps the best per-stage fraction of levels with a trophy; because the counter
                // is a float, this is a real division and not an integer one.
                RightPathProgress = Math.Max(RightPathProgress, rightPathLevelCount / TimeAttackTrophies[i].Length);
            }

            // levelCount is the total number of levels across all stages, so each tier becomes a
            // fraction of all levels.
            PerfectionistProgress[0] = PerfectionistProgress[0] / levelCount;
            PerfectionistProgress[1] = PerfectionistProgress[1] / levelCount;
            PerfectionistProgress[2] = PerfectionistProgress[2] / levelCount;
            // BornToDrive measures the share of levels with at least trophy 1, which is the same
            // as tier one.
            BornToDriveProgress = PerfectionistProgress[0];
        }
    }
}
