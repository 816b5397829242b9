/*
 * Project-wide asset holding the target store, the key and IV that GameConfig uses to decrypt the
 * server config, one version asset per store, and URL pieces for downloads. GameBundleCode picks
 * the version asset that matches Store.
 */
using System;
using UnityEngine;

namespace CarParkingGame.Game.Configuration
{
	[CreateAssetMenu(menuName = "Norsatia/Config/Static", fileName = "ConfigStatic")]
	public class CfgStatic : ScriptableObject
	{
		public GameConfig.StoreType Store;

		[Header("Encryption")]
		// CAUTION: If you lose this text, your profiles will be unrecoverreable!!!
		public string SecretKey;
		public string SecretIv;

		// Version
		[Header("Version")]
		public string GameVersion;

		public CfgGameVersion Google;
		public CfgGameVersion Amazon;
		public CfgGameVersion Apple;
		public CfgGameVersion Windows;
		public CfgGameVersion Tizen;

		// URLs
		[Header("Server")]
		public string ServerUrl;

		public string GameConfigUrl;
		public string GameVersionUrl;
		/// <summary>
		/// GameConfig uses only the Pro URLs, as format strings whose {0} receives the lowercase
		/// store name, appended to ServerUrl.
		/// </summary>
		public string ProGameConfigUrl;
		public string ProGameVersionUrl;

		public int GameBundleCode
		{
			get
			{
				switch (Store)
				{
					case GameConfig.StoreType.Google:
						return Google.BundleCode;
					case GameConfig.StoreType.Amazon:
						return Amazon.BundleCode;
					case GameConfig.StoreType.Apple:
						return Apple.BundleCode;
					case GameConfig.StoreType.Windows:
						return Windows.BundleCode;
					case GameConfig.StoreType.Tizen:
						return Tizen.BundleCode;
					default:
						// Any Store value outside the five members throws, including the default
						// 0; ParseServerVersion calls this property.
						throw new ArgumentOutOfRangeException();
				}
			}
		}
	}
}
