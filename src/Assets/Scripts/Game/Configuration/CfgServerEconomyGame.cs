/*
 * Reward and cost values for progression and time-attack play, mapped to short XML attributes.
 * GameConfig.ParseServerData overwrites them one by one from Game.* keys; missing or unparsable
 * keys leave the initializer.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration
{
	[Serializable]
	public class CfgServerEconomyGame
	{
		// Pay N Go
		[XmlAttribute("tapgc2")]
		public int TimeAttackPayNGoCur2Cost = 1;

		// Level rewards
		[XmlAttribute("lurc2")]
		public int LevelUpRewardCur2 = 10;

		// First park rewards
		[XmlAttribute("prc1r")]
		public int PersonalRecordCurrency1Reward = 1000;
		[XmlAttribute("prxpr")]
		public int PersonalRecordExperienceReward = 100;

		// TimeAttack level rewards
		[XmlAttribute("tac1rnl")]
		public int TimeAttackCurrency1RewardPerNewLevel = 1000;
		[XmlAttribute("taxprnl")]
		public int TimeAttackExperienceRewardPerNewLevel = 100;

		/// <summary>
		/// Repeated-level rewards are kept apart from the new-level pair above and have smaller
		/// defaults: 100 and 25 against 1000 and 100.
		/// </summary>
		[XmlAttribute("tac1rrl")]
		public int TimeAttackCurrency1RewardPerRepeatedLevel = 100;
		[XmlAttribute("taxprrl")]
		public int TimeAttackExperienceRewardPerRepeatedLevel = 25;
	}
}
