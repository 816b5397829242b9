/*
 * Asset with the same twelve Iap fields as CfgServerEconomyIaps, but without defaults or XML
 * mapping, so values come from the asset itself.
 */
using UnityEngine;

namespace CarParkingGame.Game.Configuration
{
	[CreateAssetMenu(menuName = "Norsatia/Config/Store IAPs", fileName = "Iaps_name")]
	public class CfgServerStoreIaps : ScriptableObject
	{
		public int Iap11;
		public int Iap12;
		public int Iap13;
		public int Iap14;
		public int Iap15;
		public int Iap16;

		public int Iap21;
		public int Iap22;
		public int Iap23;
		public int Iap24;
		public int Iap25;
		public int Iap26;
	}
}
