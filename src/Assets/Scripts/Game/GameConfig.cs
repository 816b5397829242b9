/*
 * Unity component that owns the loaded configuration and the player profile and exposes them
 * through a static Instance set in Awake, so static calls made before Awake find no instance.
 * LoadProfile reads or creates the profile and applies its language, and SaveProfile writes it
 * back, including on quit. LoadGameVersionInfo fetches a bundle;version;md5 line into
 * Server.Version. LoadServerData compares that md5 with the profile's cached one to choose between
 * the encrypted cache file and a fresh download, then applies key=value lines to Server. Gameplay
 * changes currency, fuel and XP through UpdateInventory, whose bindable setters notify the UI and
 * static events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.Configuration.PlayerProfile;
using CarParkingGame.Interface;
using CarParkingGame.UiSolution.Binding;
using CarParkingGame.UiSolution.Interface;
using CarParkingGame.UiSolution.Localization;
using CarParkingGame.Utils;
using UnityEngine;

namespace CarParkingGame.Game
{
	public class GameConfig : BindableModel
	{
		#region Configuration files

		/// <summary>
		/// Supplies the store, URL pieces, decryption key and IV, and the local bundle code used by
		/// the download and parse methods.
		/// </summary>
		public CfgStatic Static;

		public CfgCars Cars;
		/// <summary>
		/// Replaced wholesale by LoadProfile, InitNewProfile and DevResetProfile; nearly every
		/// method dereferences it, so a profile must be loaded first.
		/// </summary>
		public CfgProfile Profile;

		// This is dynamically created with game config from server
		// The only thing that is from default configuration, is Version data
		public CfgServer Server;
		#endregion Configuration files

		// Encryption of the profile file - Overkill
		// It is stored locally, and it is impossible to make a valid forged profile without server syncronization, since it has check sum validation
		public const Serializer.EncryptionType ProfileEncryptionType = Serializer.EncryptionType.Byte;

		// Instance singleton
		public static GameConfig Instance { get; private set; }

		// Modifiers
		public CfgStarterPack[] StarterPacks; // This information is duplicate. It is available from Server as well.

		#region Global variables
		// Current global culture
		private static CultureInfo _currentCulture;
		/// <summary>
		/// Falls back lazily to en-US until SetLanguage assigns the profile's culture.
		/// </summary>
		public static CultureInfo CurrentCulture
		{
			get { return _currentCulture ?? (_currentCulture = CultureInfo.GetCultureInfo("en-US")); }
		}

		/// <summary>
		/// Raised by the Bind_Currency1 setter with the new total.
		/// </summary>
		public static event Action<ulong> Currency1Changed;
		#endregion Globals and events

		/// <summary>
		/// Explicit values start at 1, so a default StoreType of 0 matches no case in
		/// CfgStatic.GameBundleCode and throws there.
		/// </summary>
		public enum StoreType { Google = 1, Amazon = 2, Apple = 3, Windows = 4, Tizen = 5 }

		#region Unity default methods
		/// <summary>
		/// The latest Awake wins; a second GameConfig replaces the first as Instance.
		/// </summary>
		private void Awake()
		{
			Instance = this;
		}

		/// <summary>
		/// Goes through the static SaveProfile, which saves Instance's profile rather than this
		/// object's.
		/// </summary>
		private void OnApplicationQuit()
		{
			SaveProfile();
		}
		#endregion Unity default methods

		#region Properties

		public static event Action<ulong> Currency2Changed;

		public static event Action<int> FuelChanged;

		public static event Action<int, int> PlayerLevelChanged;

		public static event Action<float> ExperienceChanged;

		/// <summary>
		/// Fraction of the XP requirement reached; e.g. 50 XP with NextLevelXp 200 gives 0.25. The
		/// 1.0f forces float division.
		/// </summary>
		public float ExperiencePercent
		{
			get { return Profile.Inventory.Experience * 1.0f / CfgInventory.NextLevelXp; }
		}
		#endregion Properties

		#region Methods

		#region Profile serialization / creation
		/// <summary>
		/// Both files sit in Application.persistentDataPath; ClearCachedServerData deletes only the
		/// second.
		/// </summary>
		private static string ProfileFilePath
		{
			get { return Application.persistentDataPath + "/profile.dat"; }
		}

		private static string CachedSettingsFilePath
		{
			get { return Application.persistentDataPath + "/cachedServerSettings.dat"; }
		}

		/// <summary>
		/// Builds a fresh profile with full fuel, level 1, and zero XP and currencies, then maps a
		/// set of system languages to culture codes; any other language keeps whatever CfgProfile
		/// sets by default.
		/// </summary>
		private void InitNewProfile()
		{
			Profile = new CfgProfile();

			// Initial profile values
			Profile.Variables.TestDriveTimeLeft = 120;
			Profile.Inventory.Fuel = CfgInventory.MaxFuel;
			Profile.Inventory.Level = 1;
			Profile.Inventory.Experience = 0;
			Profile.Inventory.Currency1 = 0;
			Profile.Inventory.Currency2 = 0;

			// Default language
			if (Application.systemLanguage == SystemLanguage.Polish)
			{
				Profile.Settings.Language.Language = "pl-PL";
			}
			else if (Application.systemLanguage == SystemLanguage.French)
			{
				Profile.Settings.Language.Language = "fr-FR";
			}
			else if (Application.systemLanguage == SystemLanguage.German)
			{
				Profile.Settings.Language.Language = "de-DE";
			}
			else if (Application.systemLanguage == SystemLanguage.Italian)
			{
				Profile.Settings.Language.Language = "it-IT";
			}
			else if (Application.systemLanguage == SystemLanguage.Japanese)
			{
				Profile.Settings.Language.Language = "ja-JP";
			}
			else if (Application.systemLanguage == SystemLanguage.Korean)
			{
				Profile.Settings.Language.Language = "ko-KR";
			}
			else if (Application.systemLanguage == SystemLanguage.Portuguese)
			{
				Profile.Settings.Language.Language = "pt-BR";
			}
			else if (Application.systemLanguage == SystemLanguage.Turkish)
			{
				Profile.Settings.Language.Language = "tr-TR";
			}
			else if (Application.systemLanguage == SystemLanguage.Russian)
			{
				Profile.Settings.Language.Language = "ru-RU";
			}
			else if (Application.systemLanguage == SystemLanguage.Spanish)
			{
				Profile.Settings.Language.Language = "es-ES";
			}
			else if (Application.systemLanguage == SystemLanguage.Chinese ||
				Application.systemLanguage == SystemLanguage.ChineseTraditional)
			{
				Profile.Settings.Language.Language = "zh-HK";
			}
		}

		/// <summary>
		/// Runs the profile's pre-serialization hook, then writes with ProfileEncryptionType;
		/// LoadProfile must read with the same type.
		/// </summary>
		public static void SaveProfile()
		{
			Instance.BeforeSerialization();

			Serializer.Save(Instance.Profile, ProfileFilePath, ProfileEncryptionType);
		}

		/// <summary>
		/// An existing file is read with the same encryption type used on save; otherwise a new
		/// profile is built. Either way AfterDeserialization runs, so the stored language reaches
		/// CurrentCulture and the Localizer.
		/// </summary>
		public static void LoadProfile()
		{
			if (File.Exists(ProfileFilePath))
			{
				Instance.Profile = Serializer.Load<CfgProfile>(ProfileFilePath, ProfileEncryptionType);
			}
			else
			{
				Instance.InitNewProfile();
			}

			Instance.AfterDeserialization();
		}

		private void BeforeSerialization()
		{
			Profile.BeforeSerialization();
		}

		/// <summary>
		/// Reapplies the stored language code so the culture and localization match the loaded
		/// profile.
		/// </summary>
		private void AfterDeserialization()
		{
			Profile.AfterDeserialization();

			SetLanguage(Profile.Settings.Language.Language, false);
		}
		#endregion Profile serialization

		#region Server downloads and configuration
		/// <summary>
		/// Both static entry points start a coroutine on Instance; the callback runs when that
		/// coroutine finishes, not when this method returns.
		/// </summary>
		public static void LoadServerData(Action<bool> callback)
		{
			Instance.StartCoroutine(Instance.LoadServerDataInst(callback));
		}

		public static void LoadGameVersionInfo(Action<bool> callback)
		{
			Instance.StartCoroutine(Instance.LoadGameVersionInfoInst(callback));
		}

		/// <summary>
		/// Requests ServerUrl plus ProGameVersionUrl with {0} replaced by the lowercase store name,
		/// e.g. "google". The callback fires before ServerVersionStatus is set, so a callback that
		/// reads that status still sees Pending.
		/// </summary>
		private IEnumerator LoadGameVersionInfoInst(Action<bool> callback)
		{
			var wwwGameVersion = new WWW(Static.ServerUrl + string.Format(Static.ProGameVersionUrl, Static.Store.ToString().ToLowerInvariant()));
			yield return wwwGameVersion;

			bool status = ParseServerVersion(wwwGameVersion.text, wwwGameVersion.error);

			if (callback != null) callback(status);
			Server.ServerVersionStatus = CfgServer.ServerDataStatusType.Loaded;
		}

		/// <summary>
		/// Returns false only when a well-formed response reports a bundle newer than the local
		/// one; network errors, empty bodies and malformed lines return true. Example: a local
		/// bundle of 12 and a response "13;1.4;abc" give false.
		/// </summary>
		private bool ParseServerVersion(string wwwText, string wwwError)
		{
			if (!string.IsNullOrEmpty(wwwError) || string.IsNullOrEmpty(wwwText))
			{
				if (Debug.isDebugBuild) Debug.Log("GameVersion: server error: " + wwwError);
				return true;
			}

			// Format = GAME_BUNDLE(int);GAME_VERSION(string);CONFIG_MD5(string)
			var split = wwwText.Split(new[] {";"}, StringSplitOptions.None);
			// Any other field count, including one produced by extra semicolons, takes the
			// fallback below and leaves Version untouched.
			if (split.Length == 3)
			{
				if (Debug.isDebugBuild)
					Debug.Log("GameVersion: data: " + wwwText);

				// Set before the bundle is parsed, so it records only that the line had three
				// fields.
				Server.Version.Success = true;

				// A non-numeric bundle makes TryParse store 0, so the comparison below passes.
				int.TryParse(split[0], out Server.Version.GameBundleCode);
				Server.Version.GameVersion = split[1];
				Server.Version.ConfigMd5 = split[2];

				// Needs a valid Static.Store; otherwise GameBundleCode throws inside the
				// coroutine.
				return Static.GameBundleCode >= Server.Version.GameBundleCode;
			}

			if (Debug.isDebugBuild)
				Debug.Log("GameVersion: missing or invalid data: " + wwwText);

			return true;
		}
		
		/// <summary>
		/// Offline, or with an unchanged md5 and a cache file present, this reads the cache;
		/// otherwise it downloads. A download error or empty body falls back to the cache, and
		/// without a cache file Server keeps its current values. The callback always receives true.
		/// </summary>
		private IEnumerator LoadServerDataInst(Action<bool> callback)
		{
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				if (Debug.isDebugBuild)
					Debug.Log("LoadServerData: No internet connection");

				ParseCachedServerData();
			}
			else if (Profile.Variables.CachedGameConfigMd5 == Server.Version.ConfigMd5 &&
				File.Exists(CachedSettingsFilePath))
			{
				if (Debug.isDebugBuild)
					Debug.Log("LoadServerData: Config file has not changed");

				ParseCachedServerData();
			}
			else
			{
				if (Debug.isDebugBuild)
					Debug.Log("LoadServerData: Downloading gameConfig");

				// Same URL scheme as the version request, built from ProGameConfigUrl.
				var www = new WWW(Static.ServerUrl + string.Format(Static.ProGameConfigUrl, Static.Store.ToString().ToLowerInvariant()));
				yield return www;

				if (!string.IsNullOrEmpty(www.error) || www.bytes.Length == 0)
				{
					if (Debug.isDebugBuild)
						Debug.Log("ParseServerData: server error: " + www.error);

					ParseCachedServerData();
				}
				else
				{
					ParseServerData(www.bytes, true);
				}
			}
			
			// Wait a bit for result, as it has priority for length change on first load
			yield return null;

			// ServerDataStatus becomes Loaded only after the callback returns.
			if (callback != null) callback(true);
			Server.ServerDataStatus = CfgServer.ServerDataStatusType.Loaded;
		}

		/// <summary>
		/// Does nothing when there is no cache file; read or decrypt errors are only logged, in
		/// debug builds. Passing newData false means the cache is neither rewritten nor retried
		/// from here.
		/// </summary>
		private void ParseCachedServerData()
		{
			if (File.Exists(CachedSettingsFilePath))
			{
				try
				{
					if (Debug.isDebugBuild)
						Debug.Log("ParseCachedServerData: loading cached gameConfig");
					
					ParseServerData(File.ReadAllBytes(CachedSettingsFilePath), false);
				}
				catch (Exception e)
				{
					if(Debug.isDebugBuild)
						Debug.Log("ParseCachedServerData: cached server data parse error: " + e.Message);
				}
			}
		}

		/// <summary>
		/// Decrypts with the static key and IV, caches the raw bytes only for fresh downloads, then
		/// applies known key=value lines to Server. Unknown keys, malformed lines and unparsable
		/// numbers are skipped and leave the earlier values.
		/// </summary>
		private void ParseServerData(Byte[] wwwBytes, bool newData)
		{
			try
			{
				string settingsStr = string.Empty;

				var decryptedBytes = Encryption.Decrypt(wwwBytes, Static.SecretKey, Static.SecretIv);
				settingsStr = Encoding.UTF8.GetString(decryptedBytes);

				if (newData)
				{
					try
					{
						// The encrypted bytes are stored, so a reread goes through the same
						// decryption; the md5 is recorded only if the write succeeds, and write
						// errors are ignored.
						File.WriteAllBytes(CachedSettingsFilePath, wwwBytes);
						Profile.Variables.CachedGameConfigMd5 = Server.Version.ConfigMd5;
					}
					catch (Exception)
					{
					}
				}

				// Parse Key=Values
				var arrayOfSettings = settingsStr.Split(new[] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);
				for (var i = 0; i < arrayOfSettings.Length; i++)
				{
					// A value that itself contains '=' gives more than two parts and the line is
					// ignored; "Ads.FreeCashAmount=1500" gives exactly two.
					var settingKeyValue = arrayOfSettings[i].Split(new[] {'='});
					if (settingKeyValue.Length != 2)
						continue;

					// Keys match case-sensitively as Section.Field, and each case overwrites one
					// CfgServer field in place through ref.
					switch (settingKeyValue[0])
					{
						// --- ADS ---
						// CASH AMOUNTS
						case "Ads.FreeCashAmount":
							SetInt(ref Server.Ads.FreeCashAmount, settingKeyValue[1]);
							break;

						case "Ads.FreeGoldAmount":
							SetInt(ref Server.Ads.FreeGoldAmount, settingKeyValue[1]);
							break;

						// FULLSCREEN AD SKIP
						case "Ads.FullscreenMinRun":
							SetInt(ref Server.Ads.FullscreenMinRun, settingKeyValue[1]);
							break;

						case "Ads.FullscreenFrequency":
							SetInt(ref Server.Ads.FullscreenFrequency, settingKeyValue[1]);
							break;

						case "Ads.TimeAttackGoldAmount":
							SetInt(ref Server.Ads.TimeAttackGoldAmount, settingKeyValue[1]);
							break;

						case "Ads.TimeAttackFuelAmount":
							SetInt(ref Server.Ads.TimeAttackFuelAmount, settingKeyValue[1]);
							break;

						// --- ECONOMY IAPS ---
						case "Iaps.Iap11":
							SetInt(ref Server.Iaps.Iap11, settingKeyValue[1]);
							break;

						case "Iaps.Iap12":
							SetInt(ref Server.Iaps.Iap12, settingKeyValue[1]);
							break;

						case "Iaps.Iap13":
							SetInt(ref Server.Iaps.Iap13, settingKeyValue[1]);
							break;

						case "Iaps.Iap14":
							SetInt(ref Server.Iaps.Iap14, settingKeyValue[1]);
							break;

						case "Iaps.Iap15":
							SetInt(ref Server.Iaps.Iap15, settingKeyValue[1]);
							break;

						case "Iaps.Iap16":
							SetInt(ref Server.Iaps.Iap16, settingKeyValue[1]);
							break;

						case "Iaps.Iap21":
							SetInt(ref Server.Iaps.Iap21, settingKeyValue[1]);
							break;

						case "Iaps.Iap22":
							SetInt(ref Server.Iaps.Iap22, settingKeyValue[1]);
							break;

						case "Iaps.Iap23":
							SetInt(ref Server.Iaps.Iap23, settingKeyValue[1]);
							break;

						case "Iaps.Iap24":
							SetInt(ref Server.Iaps.Iap24, settingKeyValue[1]);
							break;

						case "Iaps.Iap25":
							SetInt(ref Server.Iaps.Iap25, settingKeyValue[1]);
							break;

						case "Iaps.Iap26":
							SetInt(ref Server.Iaps.Iap26, settingKeyValue[1]);
							break;

						// --- ECONOMY FUEL ---
						case "Fuel.FuelRefreshSeconds":
							SetInt(ref Server.Fuel.FuelRefreshSeconds, settingKeyValue[1]);
							break;

						case "Fuel.FuelCur2Cost":
							SetInt(ref Server.Fuel.FuelCur2Cost, settingKeyValue[1]);
							break;

						case "Fuel.TimeAttackFuelCost":
							SetInt(ref Server.Fuel.TimeAttackFuelCost, settingKeyValue[1]);
							break;

						case "Fuel.FreeRefuelAmount":
							SetInt(ref Server.Fuel.FreeRefuelAmount, settingKeyValue[1]);
							break;

						// --- ECONOMY GAME ---
						case "Game.TimeAttackPayNGoCur2Cost":
							SetInt(ref Server.Game.TimeAttackPayNGoCur2Cost, settingKeyValue[1]);
							break;

						case "Game.LevelUpRewardCur2":
							SetInt(ref Server.Game.LevelUpRewardCur2, settingKeyValue[1]);
							break;

						case "Game.PersonalRecordCurrency1Reward":
							SetInt(ref Server.Game.PersonalRecordCurrency1Reward, settingKeyValue[1]);
							break;

						case "Game.PersonalRecordExperienceReward":
							SetInt(ref Server.Game.PersonalRecordExperienceReward, settingKeyValue[1]);
							break;

						case "Game.TimeAttackCurrency1RewardPerNewLevel":
							SetInt(ref Server.Game.TimeAttackCurrency1RewardPerNewLevel, settingKeyValue[1]);
							break;

						case "Game.TimeAttackExperienceRewardPerNewLevel":
							SetInt(ref Server.Game.TimeAttackExperienceRewardPerNewLevel, settingKeyValue[1]);
							break;

						case "Game.TimeAttackCurrency1RewardPerRepeatedLevel":
							SetInt(ref Server.Game.TimeAttackCurrency1RewardPerRepeatedLevel, settingKeyValue[1]);
							break;

						case "Game.TimeAttackExperienceRewardPerRepeatedLevel":
							SetInt(ref Server.Game.TimeAttackExperienceRewardPerRepeatedLevel, settingKeyValue[1]);
							break;
					}
				}
			}
			catch (Exception e)
			{
				// On fresh data, a failure such as a decrypt error retries with the cache; that
				// retry passes newData false, so it cannot loop. Values applied before the
				// exception stay set.
				if(Debug.isDebugBuild) Debug.Log("ParseServerData: server data parse error: " + e.Message);

				// Fallback to cached data on download parse error
				if (newData)
				{
					ParseCachedServerData();
				}
			}
		}
		
		/// <summary>
		/// Writes only on a successful Int32 parse; "abc" or "3000000000" leaves the previous
		/// value. The value must be non-null because ToString is called on it.
		/// </summary>
		private static void SetInt(ref int variable, object value)
		{
			int tmp = 0;
			
			if (Int32.TryParse(value.ToString(), out tmp))
				variable = tmp;
		}

		/// <summary>
		/// Only the file is removed; the profile's CachedGameConfigMd5 stays, and the next
		/// LoadServerData downloads because File.Exists fails.
		/// </summary>
		public void ClearCachedServerData()
		{
			// Delete cached version, as it will use the default if parse fails
			if (File.Exists(CachedSettingsFilePath))
				File.Delete(CachedSettingsFilePath);
		}
		#endregion Server configuration

		#region Misc - Language
		/// <summary>
		/// Culture is set first; GetCultureInfo throws on an unknown code before the Localizer or
		/// the profile changes.
		/// </summary>
		public void SetLanguage(string code, bool saveLangCode = true)
		{
			_currentCulture = CultureInfo.GetCultureInfo(code);
			Localizer.SetLanguage(code);

			Profile.Settings.Language.Language = code;
		}
		#endregion Misc - Language

		#region Misc - Single player game UI Interface
		/// <summary>
		/// Surplus XP carries over. If NextLevelXp stays 100, then 80 XP plus 250 gives 330, and
		/// the loop levels up three times and leaves 30.
		/// </summary>
		public void UpdateInventory(int xp, int cur1, int cur2, int fuel = 0)
		{
			// zagubiony XP, automatycznie trafia do nowego levelu
			if (xp != 0)
			{
				Profile.Inventory.Experience += xp;

				if (Profile.Inventory.Experience >= CfgInventory.NextLevelXp)
				{
					int oldLevel = Profile.Inventory.LevelReadOnly;

					while (Profile.Inventory.Experience >= CfgInventory.NextLevelXp)
					{
						// Reduce experience required for next level
						Profile.Inventory.Experience -= CfgInventory.NextLevelXp;
						Profile.Inventory.Level += 1;
					}

					// Several level-ups in one call produce a single binding update, window and
					// PlayerLevelChanged event, spanning oldLevel to the final level.
					OnBindablePropertyChanged("Bind_PlayerLevel", Profile.Inventory.LevelReadOnly);

					UisManager.Get<PlayerLevelUpWindow>().ResetWindow(oldLevel, Profile.Inventory.LevelReadOnly);
					UisManager.Show<PlayerLevelUpWindow>();

					if (PlayerLevelChanged != null) PlayerLevelChanged(oldLevel, Profile.Inventory.LevelReadOnly);
				}

				// Fires on any XP change, with or without a level-up, carrying the new fraction.
				if (ExperienceChanged != null) ExperienceChanged(ExperiencePercent);
			}

			// Update currency - triggers UI update
			if (cur1 != 0)
			{
				// The bindable setter updates the profile, the UI binding and Currency1Changed in
				// that order.
				Bind_Currency1 += (UInt64) cur1;

				// Sound audio for statement
				AudioManager.PlaySound(AudioManager.Sounds.Currency1);
			}

			if (cur2 != 0)
			{
				Bind_Currency2 += (UInt64) cur2;

				// Sound audio for statement
				AudioManager.PlaySound(AudioManager.Sounds.Currency2);
			}

			// Fuel changes play no sound, unlike the currencies.
			if (fuel != 0)
			{
				Bind_Fuel += fuel;
			}
		}

		/// <summary>
		/// Nothing here checks Profile.Cars, so two calls for one carId add two entries.
		/// </summary>
		public void UnlockCar(int carId)
		{
			var carSetup = Cars.GetCarSetup(carId);
			Profile.Cars.Add(new CfgUnlockedCar(carSetup));
		}
		#endregion Misc - Single player game UI Interface

		#region Misc - Level data
		/// <summary>
		/// Linear search for the (car, stage, level) triple; a miss creates and stores a new
		/// record, so looking up a level always leaves it in the profile.
		/// </summary>
		public CfgUnlockedLevel GetLevel(byte stageId, byte levelId, byte carId)
		{
			for (int i = 0; i < Profile.Levels.Count; i++)
			{
				if (Profile.Levels[i].CarId == carId && Profile.Levels[i].StageId == stageId && Profile.Levels[i].LevelId == levelId)
				{
					return Profile.Levels[i];
				}
			}

			var level = new CfgUnlockedLevel(carId, stageId, levelId);
			Profile.Levels.Add(level);

			return level;
		}

		#endregion Misc - Level data

		#region Bindable properties for UI

#pragma warning disable 0649
		/// <summary>
		/// Setters are protected; values change through UpdateInventory, which raises the binding
		/// change before the static event.
		/// </summary>
		[BindableProperty]
		public UInt64 Bind_Currency1
		{
			get { return Profile.Inventory.Currency1ReadOnly; }

			protected set
			{
				Profile.Inventory.Currency1 = value;
				OnBindablePropertyChanged("Bind_Currency1", value);

				if (Currency1Changed != null) Currency1Changed(value);
			}
		}

		[BindableProperty]
		public UInt64 Bind_Currency2
		{
			get { return Profile.Inventory.Currency2ReadOnly; }
			protected set
			{
				Profile.Inventory.Currency2 = value;
				OnBindablePropertyChanged("Bind_Currency2", value);

				if (Currency2Changed != null) Currency2Changed(value);
			}
		}

		[BindableProperty]
		public Int32 Bind_Fuel
		{
			get { return Profile.Inventory.FuelReadOnly; }
			protected set
			{
				Profile.Inventory.Fuel = value;
				OnBindablePropertyChanged("Bind_Fuel", value);

				if (FuelChanged != null) FuelChanged(value);
			}
		}

		/// <summary>
		/// No setter; UpdateInventory raises this binding change by name after a level-up.
		/// </summary>
		[BindableProperty]
		public Int32 Bind_PlayerLevel
		{
			get { return Profile.Inventory.LevelReadOnly; }
		}
#pragma warning restore 0649

		#endregion Bindable properties for UI

		#region Dev methods
		/// <summary>
		/// InitNewProfile builds its own CfgProfile, replacing the one just assigned. The language
		/// is not reapplied, and the reset profile reaches disk only through a later SaveProfile,
		/// such as the one on quit.
		/// </summary>
		public void DevResetProfile()
		{
			Profile = new CfgProfile();
			InitNewProfile();

			UisManager.Show<QuitGameWindow>();
		}
		#endregion Dev methods
		#endregion Methods

		/// <summary>
		/// A time-attack parked count of 7 with frequency 5 schedules the next ad at 12. A stored 0
		/// cannot be told apart from unset, so it is recomputed.
		/// </summary>
		public void UpdateProfile()
		{
			// Ugly lazy fsad initialization
			if (Profile.Variables.NextFullscreenAd == 0)
			{
				Profile.Variables.NextFullscreenAd = Profile.Progress.TimeAttack.Parked +
					Server.Ads.FullscreenFrequency;
			}
		}

		/// <summary>
		/// Basic is valid unless hidden or the player owns no cars. TestedCar is invalid once
		/// hidden or once its pack car is owned, and ownership also sets the hide flag. Other types
		/// return true. StarterPacks is indexed by the enum's int value, so its order must follow
		/// StarterPackType.
		/// </summary>
		public static bool IsSpecialOfferValid(CfgStarterPack.StarterPackType type)
		{
			if (type == CfgStarterPack.StarterPackType.Basic)
			{
				if (Instance.Profile.Progress.Actions.HideSpecialOfferBasic)
					return false;

				if (Instance.Profile.Cars.Count == 0)
					return false;
			}
			else if (type == CfgStarterPack.StarterPackType.TestedCar)
			{
				if (Instance.Profile.Progress.Actions.HideSpecialOfferTestedCar)
					return false;

				var carId = Instance.StarterPacks[(int)type].CarId;
				if (Instance.Profile.GetCar(carId) != null)
				{
					Instance.Profile.Progress.Actions.HideSpecialOfferTestedCar = true;
					return false;
				}
			}

			return true;
		}
	}
}
