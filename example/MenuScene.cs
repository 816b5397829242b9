/*
 * Builds the Menu scene in code: a root Game object holding configuration loaded from resources
 * and JSON, the game's managers and the UI manager, together with a 2D camera and a canvas. Every
 * concrete UisBaseObject type of the game assembly is instantiated under the UI root and shared
 * through Builder, so when Builder.Wire fills fields afterwards, references between widgets and
 * managers point at those single instances. FillMenuData then supplies what wiring cannot infer:
 * reward amounts, car ids, picker templates, text labels and bindings, stage and level buttons,
 * store packs, achievements and button listeners. Sharing precedes wiring, and the root's own
 * components are wired only after FillMenuData has run.
 */
using System;
using System.IO;
using System.Linq;
using CarParkingGame.Game;
using CarParkingGame.Game.Configuration;
using CarParkingGame.Game.Scenes;
using CarParkingGame.Interface;
using CarParkingGame.UiSolution.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace CarParkingGame.Example
{
    public static partial class Scenes
    {
        /// <summary>The config server: CONFIG_SERVER_URL, else the stand-in's files copied beside the host.</summary>
        public static string ServerUrl
        {
            get
            {
                var url = Environment.GetEnvironmentVariable("CONFIG_SERVER_URL");
                return string.IsNullOrEmpty(url) ? new Uri(Path.Combine(AppContext.BaseDirectory, "server") + Path.DirectorySeparatorChar).AbsoluteUri : url;
            }
        }

        /// <summary>
        /// The Menu scene: the kept "Game" object with the game's managers, the UI manager and its settings, the 2D
        /// camera and the canvas whose UI root holds every widget, window and screen of the game.
        /// </summary>
        private static void BuildMenu()
        {
            // Clears components shared by an earlier build, so Make links fields only to this
            // scene's objects.
            Builder.Clear();
            var root = new GameObject("Game");
            root.AddComponent<KeepSingleInstance>();
            // GameConfig is shared first, so any script field of type GameConfig that is wired
            // later receives this instance.
            var config = Builder.Share(root.AddComponent<GameConfig>());
            config.Static = Resources.Load<CfgStatic>("CfgStatic");
            config.Static.ServerUrl = ServerUrl;
            config.Cars = JsonUtility.FromJson<CfgCars>(File.ReadAllText(Path.Combine(Resources.Root, "CfgCars.json")));
            // The starter packs are loaded in this order from StarterPacks/SP_Basic and
            // StarterPacks/SP_TestedCar; a missing asset leaves a null entry.
            config.StarterPacks = new[] { "SP_Basic", "SP_TestedCar" }.Select(n => Resources.Load<CfgStarterPack>("StarterPacks/" + n)).ToArray();
            config.Server = new CfgServer();
            // Each manager is shared so that widget fields of its type link to this single
            // instance during wiring.
            Builder.Share(root.AddComponent<GameManager>());
            Builder.Share(root.AddComponent<SocialManager>());
            Builder.Share(root.AddComponent<StoreManager>());
            var settings = Builder.Share(root.AddComponent<InterfaceSettings>());
            // An eased curve running from value 0 at time 0 to value 1 at time 1.
            settings.AnimationCurve = AnimationCurve.EaseInOut(0, 0, 1, 1);
            var ui = root.AddComponent<UisManager>();

            var cam = Builder.Node("Cam2D", root.transform, false).AddComponent<Camera>();
            cam.gameObject.AddComponent<AudioListener>();
            var canvas = Builder.Node("Canvas", root.transform);
            var scaler = canvas.AddComponent<CanvasScaler>();
            canvas.AddComponent<GraphicRaycaster>();
            var uiRoot = Builder.Node("UiRoot", canvas.transform);
            // The UI manager is never passed to Share, so its references are set by hand. Because
            // this happens before the root's components are wired, Wire keeps these values, as it
            // skips fields that are not empty.
            Builder.Set(ui, "_cam2D", cam);
            Builder.Set(ui, "_canvasScaler", scaler);
            Builder.Set(ui, "_settings", settings);
            Builder.Set(ui, "_uiRoot", uiRoot);

            // Sorting by name fixes the creation order, and with it which shared widget Make
            // returns first when a field's type matches several.
            var widgets = typeof(GameConfig).Assembly.GetTypes()
                .Where(t => typeof(UisBaseObject).IsAssignableFrom(t) && !t.IsAbstract)
                .OrderBy(t => t.Name)
                .Select(t => Builder.Share(Builder.Node(t.Name, uiRoot.transform).AddComponent(t)))
                .ToList();
            // Every widget is shared before any widget is wired, so a field referring to another
            // widget type finds it whatever the order.
            foreach (var w in widgets) Builder.Wire(w);
            FillMenuData(widgets, config);
            // The root's components are wired after FillMenuData, and the fields set above survive
            // because Wire fills only empty ones.
            foreach (var c in root.GetComponents<MonoBehaviour>()) Builder.Wire(c);
            // Each colour widget gets an Image on its own object as the graphic its smooth colour
            // data drives.
            foreach (var w in widgets.OfType<UisWidgetColor>()) w.SmoothColorData.Graphic = w.gameObject.AddComponent<Image>();
            // Added with a plain AddComponent instead of Builder, so its inspector fields are not
            // filled here.
            root.AddComponent<MenuSceneManager>();
        }

        /// <summary>The button a scroll picker copies for each item: a template under its grid.</summary>
        private static void PickerTemplate<TPicker, TButton>(System.Collections.Generic.List<Component> widgets) where TButton : Component
        {
            // Single throws unless exactly one widget of that type exists. The template becomes a
            // child of the picker's _grid and is added through Builder, so its own fields are
            // wired as well.
            var picker = widgets.OfType<TPicker>().Cast<Component>().Single();
            var grid = (RectTransform)Builder.Get(picker, "_grid");
            Builder.Set(picker, "_buttonPrefab", Builder.Add(Builder.Node("ButtonTemplate", grid), typeof(TButton)));
        }

        /// <summary>
        /// The store's packs (buttons that buy through StoreManager.ActionBuy, labelled with amount and price) and its
        /// free gold button, a video button.
        /// </summary>
        private static void FillStore(StoreWindow store, StoreManager manager)
        {
            // Both currency holders start hidden, and each receives its own six packs.
            foreach (var body in new[] { "Currency1", "Currency2" })
            {
                var holder = (GameObject)Builder.Get(store, "_body" + body);
                holder.SetActive(false);
                Packs(body, holder.transform, manager);
            }
            var gift = (Button)Builder.Get(store, "_freeCurrency2");
            // The free-gold button is wrapped by a VideoButton. Its fields are set first, so the
            // Wire call below fills only the ones still empty.
            var video = gift.gameObject.AddComponent<VideoButton>();
            Builder.Set(video, "_videoButton", gift);
            Builder.Set(video, "_defaultBehaviour", true);
            Builder.Set(video, "_reward", CollectVideoRewardWindow.RewardType.FreeGold);
            Builder.Wire(video);
        }

        /// <summary>The six packs of a currency: Cash1..6 or Gold1..6, each a button that buys it, as the store shows them.</summary>
        private static GameObject[] Packs(string body, Transform parent, StoreManager manager)
        {
            var kind = body == "Currency1" ? "Cur1" : "Cur2";
            return Enumerable.Range(1, 6).Select(i =>
            {
                // Purchase codes run 11 to 16 for Currency1 and 21 to 26 for Currency2; Gold3, for
                // example, buys code 23 and binds Bind_Cur2_Iap3 and Bind_Cur2_Iap3_Cost into "{0}
                // for {1}".
                var code = (body == "Currency1" ? 10 : 20) + i;
                var button = Builder.Add<Button>(Builder.Node((body == "Currency1" ? "Cash" : "Gold") + i, parent));
                // code is a local of each iteration, so each listener captures its own value.
                button.onClick.AddListener(() => manager.ActionBuy(code));
                Builder.Label(button, "Label", null, "{0} for {1}", manager, "Bind_" + kind + "_Iap" + i, manager, "Bind_" + kind + "_Iap" + i + "_Cost");
                return button.gameObject;
            }).ToArray();
        }

        /// <summary>
        /// The achievements the window lists (every one the game knows), the item it copies for each with its reward
        /// button, and how long the notification stays.
        /// </summary>
        private static void FillAchievements(AchievementsWindow window, AchievementNotificationWidget notification)
        {
            // AchiNames is a non-public nested type. Its public fields are read as statics through
            // GetValue(null), and each must hold a string for the cast to succeed.
            var names = typeof(Game.GameProgress.AchievementsManager).GetNestedType("AchiNames", System.Reflection.BindingFlags.NonPublic);
            Builder.Set(window, "_achievements", names.GetFields().Select(f => (string)f.GetValue(null)).ToArray());
            var item = (AchievementItem)Builder.Get(window, "_achiPrefab");
            var reward = (GameObject)Builder.Get(item, "_rewardButton");
            // The reward button on the item template calls the template's RewardButtonAction, and
            // the progress label shows the item's Bind_Progress as a percentage.
            Builder.Add<Button>(reward).onClick.AddPersistentListener((UnityEngine.Events.UnityAction)item.RewardButtonAction);
            Builder.Label(item, "Progress", null, "{0}%", item, "Bind_Progress");
            // The achievement notification stays visible for 3 seconds.
            Builder.Set(notification, "_visibleSeconds", 3f);
        }

        /// <summary>The player level each stage asks for.</summary>
        private static readonly int[] MinPlayerLevels = { 1, 5, 10 };

        /// <summary>The inspector values of the menu's widgets.</summary>
        private static void FillMenuData(System.Collections.Generic.List<Component> widgets, GameConfig config)
        {
            var daily = widgets.OfType<DayByDayRewardWindow>().Single();
            var days = (DayByDayButton[])Builder.Get(daily, "Days");
            for (var i = 0; i < days.Length; i++)
            {
                // Days has 7 entries from Builder's Counts. The first six give 1000 times the day
                // number in currency1, e.g. 3000 on the third day, and the last gives 25 in
                // currency2.
                Builder.Set(days[i], i == days.Length - 1 ? "_currency2" : "_currency1", i == days.Length - 1 ? 25 : 1000 * (i + 1));
                Builder.Label(days[i], "Reward", null, "Day {0}: {1} cash {2} gold", days[i], "Day", days[i], "Currency1", days[i], "Currency2");
            }
            // The object in the daily window's DayCar field gets exclusive car id 12; the
            // first-car and test-drive windows get cars 1 and 10.
            Builder.Set(Builder.Get(daily, "DayCar"), "_exclusiveCarId", 12);
            Builder.Set(widgets.OfType<CollectFirstCarWindow>().Single(), "_firstCarId", 1);
            Builder.Set(widgets.OfType<FirstTestDriveWindow>().Single(), "_testDriveCarId", 10);
            PickerTemplate<CarPickerWidget, PickCarButton>(widgets);
            PickerTemplate<CustomColorsWidget, CustomColorButton>(widgets);
            PickerTemplate<CustomRimsWidget, CustomRimButton>(widgets);
            PickerTemplate<CustomWindowsWidget, CustomWindowButton>(widgets);

            var currency = widgets.OfType<ToolbarCurrencyWidget>().Single();
            Builder.Label(currency, "Cash", null, "{0}", config, "Bind_Currency1");
            Builder.Label(currency, "Gold", null, "{0}", config, "Bind_Currency2");
            var toolbar = widgets.OfType<ToolbarWidget>().Single();
            Builder.Label(toolbar, "Fuel", null, "{0}", config, "Bind_Fuel");
            Builder.Label(toolbar, "Level", null, "{0}", config, "Bind_PlayerLevel");
            // widgets[0].transform.root is the Game object, because every widget lies under
            // UiRoot, so this finds the GameManager there.
            Builder.Label(toolbar, "NextFuel", null, "{0}", widgets[0].transform.root.GetComponent<GameManager>(), "Bind_MinutesSecondsLeft");
            var menu = widgets.OfType<BottomMainMenuWidget>().Single();
            // Translated labels use a key made of mm_, the button name and _title, e.g.
            // mm_play_title, with no format or bindings.
            foreach (var button in new[] { "play", "settings", "achievements", "profile", "credits", "quit" })
                Builder.Label((Component)Builder.Get(menu, "_" + button), "Label", "mm_" + button + "_title", null);
            var confirm = widgets.OfType<ConfirmPaymentWindow>().Single();
            // These binders already exist as fields of the windows, so only their bindings are set
            // here.
            Builder.Bind(Builder.Get(confirm, "_messageBinder"), confirm, "Bind_Currency1", confirm, "Bind_Currency2");
            var purchase = widgets.OfType<CarPurchaseWidget>().Single();
            Builder.Bind(Builder.Get(purchase, "_titleBinder"), purchase, "Bind_DaysLeft");
            var plates = widgets.OfType<CustomPlatesWidget>().Single();
            ((TMPro.TMP_InputField)Builder.Get(plates, "_label")).onEndEdit.AddListener(plates.OnEndEdit);
            var stages = widgets.OfType<StagePickerScreen>().Single();
            var levelWindow = widgets.OfType<TimeAttackLevelWindow>().Single();
            var holders = (GameObject[])Builder.Get(levelWindow, "_levelsHolder");
            // Stages run from 1 to LevelCount.Length. MinPlayerLevels and the window's
            // _levelsHolder array (Count 3) must have at least that many entries, or the indexing
            // below throws.
            for (var stage = 1; stage <= Constants.Game.LevelCount.Length; stage++)
            {
                var button = Builder.Add<StageButton>(Builder.Node("Stage" + stage, (RectTransform)Builder.Get(stages, "_stagesGrid")));
                Builder.Set(button, "_stageId", stage);
                Builder.Set(button, "_minPlayerLevel", MinPlayerLevels[stage - 1]);
                Builder.Label(button, "Trophies", null, "{0}/{1}/{2} of {3}", button, "Bind_Bronze", button, "Bind_Silver", button, "Bind_Gold", button, "Bind_Total");
                // Each stage's level buttons are made twice: under the stage button's own holder
                // and under the time-attack window's holder for that stage.
                foreach (var holder in new[] { button.LevelsHolder, holders[stage - 1] })
                    for (var level = 1; level <= Constants.Game.LevelCount[stage - 1]; level++)
                        Builder.Set(Builder.Add<LevelButton>(Builder.Node("Level" + level, holder.transform)), "_levelId", level);
            }
            var start = widgets.OfType<TimeAttackStartWindow>().Single();
            foreach (var time in new[] { "GoldTime", "SilverTime", "BronzeTime", "BestTime" })
                Builder.Label(start, time, null, "{0}", start, "Bing_" + time);
            var timeAttack = widgets.OfType<ToolbarTimeAttackWidget>().Single();
            // The time label shows level time, goal time and penalty, e.g. "12 / 30 +2", bound to
            // properties of the toolbar widget.
            Builder.Label(timeAttack, "Time", null, "{0} / {1} +{2}", timeAttack, "LevelTime", timeAttack, "GoalTime", timeAttack, "PenaltyTime");
            var store = widgets[0].transform.root.GetComponent<StoreManager>();
            FillStore(widgets.OfType<StoreWindow>().Single(), store);
            var shortOnMoney = widgets.OfType<ShortOnMoneyWindow>().Single();
            // The short-on-money window gets its own six packs per currency, built as children of
            // the window and calling the same StoreManager.
            Builder.Set(shortOnMoney, "_getCurrency1", Packs("Currency1", shortOnMoney.transform, store));
            Builder.Set(shortOnMoney, "_getCurrency2", Packs("Currency2", shortOnMoney.transform, store));
            // A Button is added to the _useCoins object, and it calls the window's UseCurrency2.
            Builder.Add<Button>((GameObject)Builder.Get(shortOnMoney, "_useCoins")).onClick.AddPersistentListener((UnityEngine.Events.UnityAction)shortOnMoney.UseCurrency2);
            FillAchievements(widgets.OfType<AchievementsWindow>().Single(), widgets.OfType<AchievementNotificationWidget>().Single());
            var settings = widgets.OfType<SettingsWindow>().Single();
            var social = widgets[0].transform.root.GetComponent<SocialManager>();
            // The sign-in and sign-out buttons call the SocialManager on the root object.
            Builder.Add<Button>((GameObject)Builder.Get(settings, "_socialSignInButton")).onClick.AddPersistentListener((UnityEngine.Events.UnityAction)social.SignIn);
            Builder.Add<Button>((GameObject)Builder.Get(settings, "_socialSignOutButton")).onClick.AddPersistentListener((UnityEngine.Events.UnityAction)social.SignOut);
            Builder.Label(settings, "Sound", null, "{0} {1}", settings, "Bind_AudioSound", settings, "Bind_AudioMusic");
            var garage = widgets.OfType<BottomGarageMenuWidget>().Single();
            // An entry written as a:b uses field _a but key mg_b_title; for example,
            // statistics:car_info gives field _statistics and key mg_car_info_title. Without a
            // colon, both come from the same word.
            foreach (var button in new[] { "menu", "cars", "statistics:car_info", "upgrades", "customization", "drive" })
                Builder.Label((Component)Builder.Get(garage, "_" + button.Split(':')[0]), "Label", "mg_" + button.Split(':').Last() + "_title", null);
            var custom = widgets.OfType<BottomCustomizationMenuWidget>().Single();
            // The customization buttons use keys of the form cus_ plus the button name plus
            // _title, e.g. cus_paint_title.
            foreach (var button in new[] { "windows", "paint", "rims", "plates" })
                Builder.Label((Component)Builder.Get(custom, "_" + button), "Label", "cus_" + button + "_title", null);
        }
    }
}
