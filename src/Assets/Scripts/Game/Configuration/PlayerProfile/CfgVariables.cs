/*
 * Per-profile runtime variables serialized under short XML element names and read by GameConfig
 * through Profile.Variables. CachedGameConfigMd5 decides whether the cached server config is
 * reused. NextFullscreenAd is filled lazily while it is zero.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
	[Serializable]
	public class CfgVariables
	{
		[XmlElement("ref_cd")]
		public DateTime AutoRefuelCooldown;

		[XmlElement("unl_fu")]
		public DateTime UnlimitedFuelUntil;

		[XmlElement("pcsn")]
		public byte PickedCarId;

		[XmlElement("pcbc")]
		public byte PickedCarIdBackup;

		[XmlElement("nfsad")]
		public int NextFullscreenAd;

		[XmlElement("cgcfg")]
		public string CachedGameConfigMd5 = String.Empty;

		[XmlElement("tdtl")]
		public float TestDriveTimeLeft = 120;

		[XmlElement("lps")]
		public byte LastPickedStage = 1;
		[XmlElement("lpl")]
		public byte LastPickedLevel = 1;
		[XmlElement("lpgm")]
		public byte LastPickedGameMode = 1;
	}
}
