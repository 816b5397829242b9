/*
 * Ad reward amounts and fullscreen-ad pacing; the initializers stay in effect when the server
 * config omits a key.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration
{
	[Serializable]
	public class CfgServerEconomyAds
	{
		// Free cash button
		[XmlAttribute("freec1")]
		public int FreeCashAmount = 1000;
		[XmlAttribute("freec2")]
		public int FreeGoldAmount = 5;

		// Fullscreen ads
		[XmlAttribute("fsminr")]
		public int FullscreenMinRun = 3;
		/// <summary>
		/// GameConfig.UpdateProfile adds this to the time-attack parked count to schedule the next
		/// fullscreen ad.
		/// </summary>
		[XmlAttribute("fsfreq")]
		public int FullscreenFrequency = 5;

		// TimeAttack video reward
		[XmlAttribute("tac2")]
		public int TimeAttackGoldAmount = 10;
		[XmlAttribute("tafu")]
		public int TimeAttackFuelAmount = 2;
	}
}
