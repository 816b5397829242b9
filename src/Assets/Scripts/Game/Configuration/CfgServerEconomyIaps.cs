/*
 * Twelve integer amounts in two XML attribute groups, c1x and c2x, each overwritten by the
 * matching Iaps.IapNN key in GameConfig.ParseServerData. The defaults rise within each group, from
 * 40000 to 1000000 and from 500 to 12500.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration
{
	[Serializable]
	public class CfgServerEconomyIaps
	{
		[XmlAttribute("c11")]
		public int Iap11 = 40000;
		[XmlAttribute("c12")]
		public int Iap12 = 60000;
		[XmlAttribute("c13")]
		public int Iap13 = 100000;
		[XmlAttribute("c14")]
		public int Iap14 = 200000;
		[XmlAttribute("c15")]
		public int Iap15 = 400000;
		[XmlAttribute("c16")]
		public int Iap16 = 1000000;

		[XmlAttribute("c21")]
		public int Iap21 = 500;
		[XmlAttribute("c22")]
		public int Iap22 = 750;
		[XmlAttribute("c23")]
		public int Iap23 = 1250;
		[XmlAttribute("c24")]
		public int Iap24 = 2500;
		[XmlAttribute("c25")]
		public int Iap25 = 5000;
		[XmlAttribute("c26")]
		public int Iap26 = 12500;
	}
}
