/*
 * Per-store version asset; CfgStatic.GameBundleCode reads BundleCode from the asset matching the
 * configured store.
 */
using UnityEngine;

namespace CarParkingGame.Game.Configuration
{
	[CreateAssetMenu(menuName = "Norsatia/Config/Game Version", fileName = "GV_name")]
	public class CfgGameVersion : ScriptableObject
	{
		public string PublishedVersion;
		public int PublishedCode;
		public int BundleCode;
	}
}
