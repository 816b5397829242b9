/*
 * Fuel economy values mapped to short XML attributes; GameConfig.ParseServerData overwrites each
 * one from a Fuel.* key, and otherwise the initializer remains.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration
{
	[Serializable]
	public class CfgServerEconomyFuel
	{
		// Fuel regen
		[XmlAttribute("rs")]
		public int FuelRefreshSeconds = 600;

		// Refuel price
		[XmlAttribute("c2c")]
		public int FuelCur2Cost = 25;

		// TimeAttack cost
		[XmlAttribute("tafc")]
		public int TimeAttackFuelCost = 1;

		// Minimum autorefuel
		[XmlAttribute("fra")]
		public int FreeRefuelAmount = 5;
	}
}
