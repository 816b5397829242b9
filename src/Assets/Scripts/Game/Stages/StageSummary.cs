/*
 * Holds one time-attack result. The profile's previous best is captured at construction, and
 * Parked or Crashed fills in the new time, trophy, score and finish type. The constructor reads
 * the ids from AbstractStageManager.Instance, so that manager must have them set first.
 */
using System;
using CarParkingGame.Game.Configuration;
using CarParkingGame.LevelEditor;
using UnityEngine;

namespace CarParkingGame.Game.Stages
{
    public class StageSummary
    {
        #region Enums

        public enum FinishType
        {
            None = 0,
            Parked = 1,
            Crashed = 2,
            /// <summary>
            /// Parked, but slower than the Bronze time.
            /// </summary>
            TooSlow = 3
        }

        #endregion

        #region Public properties

        public int CarId { get; private set; }
        public int StageId { get; private set; }
        public int LevelId { get; private set; }
        public LevelTime Times { get; private set; }
        public FinishType Finish { get; private set; }
        /// <summary>
        /// A snapshot taken at construction; later profile updates do not change it.
        /// </summary>
        public byte PrevTrophyId { get; private set; }
        public int PrevTimeValMs { get; private set; }
        public int PrevScore { get; private set; }
        public int Distance { get; private set; }
        public float TimeValRaw { get; private set; }
        public byte TrophyId { get; private set; }
        /// <summary>
        /// Despite the name, this is hundredths of a second; e.g. 12.3456 s gives TimeValRaw 12.35
        /// and 1235.
        /// </summary>
        public int TimeValMs { get; private set; }
        public int Score { get; private set; }
        public bool PersonalRecord { get; private set; }

        #endregion

        public StageSummary(LevelTime times, PlayerProfile.CfgUnlockedLevel profileLevel)
        {
            CarId = AbstractStageManager.Instance.CurrentCarId;
            StageId = AbstractStageManager.Instance.CurrentStageId;
            LevelId = AbstractStageManager.Instance.CurrentLevelId;
            Times = times;
            Finish = FinishType.None;

            // Previous data
            PrevTrophyId = profileLevel.TrophyId;
            PrevTimeValMs = profileLevel.TimeValMs;
            PrevScore = profileLevel.Score;

            // Actual data
            TrophyId = 0;
            TimeValRaw = 0;
            TimeValMs = 0;
            Score = 0;
            PersonalRecord = false;
        }

        public void Parked(float time, float distanceDriven)
        {
            Distance = (int)Math.Round(distanceDriven);
            TimeValRaw = (float)Math.Round(time, 2);
            TimeValMs = (int)Math.Round(TimeValRaw * 100);

            Finish = TimeValRaw <= Times.Bronze ? FinishType.Parked : FinishType.TooSlow;

            // Counts only a Parked finish that is either the first recorded time or strictly
            // faster than the old one.
            PersonalRecord = (PrevTimeValMs == 0 || TimeValMs < PrevTimeValMs) && Finish == FinishType.Parked;

            // 3 is gold, 2 silver and 1 bronze; slower than Bronze keeps the initial 0.
            if (TimeValRaw <= Times.Gold)
            {
                TrophyId = 3;
            }
            else if (TimeValRaw <= Times.Silver)
            {
                TrophyId = 2;
            }
            else if (TimeValRaw <= Times.Bronze)
            {
                TrophyId = 1;
            }

            // Linear from 1000 at zero time down to 0 at the Bronze time; e.g. Bronze 60 and 15 s
            // gives 1000 - 250 = 750.
            Score = (TimeValRaw <= Times.Bronze) ? 1000 - (int)((TimeValRaw / Times.Bronze) * 1000) : 0;
        }

        /// <summary>
        /// Clears every result value, so a crash never counts as a record or earns a score.
        /// </summary>
        public void Crashed(float distanceDriven)
        {
            Distance = (int)Math.Round(distanceDriven);
            Finish = FinishType.Crashed;
            TrophyId = 0;
            TimeValRaw = 0;
            TimeValMs = 0;
            Score = 0;
            PersonalRecord = false;
        }
    }
}
