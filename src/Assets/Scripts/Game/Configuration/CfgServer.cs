/*
 * Groups the server-tunable economy settings into XML-mapped sections. Their field initializers
 * act as defaults until GameConfig.ParseServerData overwrites individual values. Version holds the
 * parsed version response and, like the two status flags, is excluded from XML. GameConfig sets
 * each status to Loaded once its download coroutine finishes.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using CarParkingGame.Game.Configuration.PlayerProfile;

namespace CarParkingGame.Game.Configuration
{
	[Serializable]
	public class CfgServer
	{
		[XmlIgnore]
		public VersionInfo Version = new VersionInfo();

		// Ads
		[XmlElement("ads")]
		public CfgServerEconomyAds Ads = new CfgServerEconomyAds();

		// Iaps
		[XmlElement("iaps")]
		public CfgServerEconomyIaps Iaps = new CfgServerEconomyIaps();

		// Fuel
		[XmlElement("fuel")]
		public CfgServerEconomyFuel Fuel = new CfgServerEconomyFuel();

		// Game
		[XmlElement("game")]
		public CfgServerEconomyGame Game = new CfgServerEconomyGame();

		[XmlIgnore]
		[DefaultValue(typeof(ServerDataStatusType), "Pending")]
		public ServerDataStatusType ServerDataStatus { get; set; }

		[XmlIgnore]
		[DefaultValue(typeof(ServerDataStatusType), "Pending")]
		public ServerDataStatusType ServerVersionStatus { get; set; }

		/// <summary>
		/// Pending is the zero value, so a new instance starts Pending; DefaultValue only describes
		/// that default and does not assign it.
		/// </summary>
		public enum ServerDataStatusType { Pending, Loaded }

		public class VersionInfo
		{
			// Data
			public bool Success;
			public string GameVersion;
			public int GameBundleCode;
			public string ConfigMd5;
		}
	}
}
