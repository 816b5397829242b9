/*
 * Builds the Japanese text table for the game's user interface, mapping fixed string keys to the
 * strings shown on screen. The single static method creates a new dictionary, fills it with a long
 * run of Add calls grouped under screen headings, and returns it, so the class keeps no state
 * between calls. Many values hold composite format items such as {0} and {1} for the caller to
 * fill, along with rich-text tags and line breaks that are stored unchanged. Achievement entries
 * come in pairs whose keys end in _t for the title and _d for the description.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CarParkingGame.Game.Translations
{
	/*
	 * Japanese translation source file. 
	 * Use this function to add or edit translations.
	 */

	public static class Japanese
	{
	    /// <summary>
	    /// Every call allocates and fills a fresh dictionary, so a caller that edits or caches the
	    /// result cannot affect later calls, at the cost of rebuilding every entry each time.
	    /// Lookups use the default string comparer, which is ordinal and case-sensitive, so "Yes"
	    /// would not find the "yes" entry.
	    /// </summary>
	    public static Dictionary<string, string> GetTranslations()
	    {
	        // Dictionary.Add throws ArgumentException when the key is already present, so a key
	        // that repeats any earlier one makes the whole method throw and return no table. Check
	        // the full list before adding a key.
	        var dict = new Dictionary<string, string>();
            //Global
            dict.Add("yes", "はい");
            dict.Add("no", "いいえ");
            dict.Add("back", "戻る");
            // Shares its value with "yes". Only keys must be unique, so any number of keys may map
            // to the same text.
            dict.Add("ok", "はい");
            dict.Add("rate", "評価してください");
            dict.Add("later", "後で");
            dict.Add("loading", "ロード中");

            //Store
            dict.Add("store_free_gold", "無料のゴールド");
            dict.Add("store_free_cash", "無料のキャッシュ");
            // {0} is a composite format item replaced by the first argument the caller formats
            // with; an argument of 50 gives a second line reading the cur2 sprite tag followed by
            // +50. The \r\n puts the reward on its own line.
            dict.Add("store_get_free_gold", "無料のゴールドをゲット\r\n<sprite name=cur2> +{0}");
            dict.Add("store_gold", "ゴールド");
            dict.Add("store_cash", "キャッシュ");
            dict.Add("store_get_gold", "ゴールドをもっと獲得!");
            dict.Add("store_get_cash", "キャッシュをもっと獲得!");
            dict.Add("store_cur1_amount1", "いくらかのキャッシュ");
            dict.Add("store_cur1_amount2", "キャッシュの束");
            dict.Add("store_cur1_amount3", "一袋のキャッシュ");
            dict.Add("store_cur1_amount4", "一ケースのキャッシュ");
            dict.Add("store_cur1_amount5", "金庫のキャッシュ");
            dict.Add("store_cur1_amount6", "一トラックのキャッシュ");
            dict.Add("store_cur2_amount1", "いくらかの ゴールド");
            dict.Add("store_cur2_amount2", "積まれたゴールド");
            dict.Add("store_cur2_amount3", "一袋のゴールド");
            dict.Add("store_cur2_amount4", "一ケースのゴールド");
            dict.Add("store_cur2_amount5", "金庫のゴールド");
            dict.Add("store_cur2_amount6", "一トラックのゴールド");

            //Offers
            dict.Add("starterpack_title", "スターターパック");
            dict.Add("specialoffer_title", "特別なオファー");

            //New ver panel
            dict.Add("newver_title", "新しいバージョン");
            dict.Add("newver_message", "新しいバージョンのダウンロードの準備が出来ました");

            //Rewards
            dict.Add("reward_title", "報酬");
            dict.Add("reward_message", "見てくれて有難う御座いました");
            dict.Add("reward_collect", "報酬を回収");
            // The format item comes after 日 rather than before it, so an argument of 3 yields 日 3.
            dict.Add("reward_day", "日 {0}");

            //Level up panel
            dict.Add("levelup_title", "レベルアップ!");
            dict.Add("levelup_collect", "報酬を回収");
            // The size tag affects only the text between its opening and closing tags, so just the
            // second line is resized and the title line keeps the surrounding size.
            dict.Add("levelup_message", "おめでとうございます!\r\n<size=24>報酬を回収</size>");

            //Not enough money
            dict.Add("shortmoney_title", "資金が足りません");
            dict.Add("shortmoney_use_gold", "ゴールドを使う");

            //Rate us
            dict.Add("likegame_message", "このゲームで楽しんでいますか？");
            dict.Add("rate_title", "評価してください");
            // {0} is wrapped in colour and bold tags, so whatever value the caller passes is shown
            // highlighted. The doubled \r\n leaves an empty line before the closing sentence.
            dict.Add("rate_message", "<color=#FF7700><b>{0}</b></color>\r\nを遊んでいただきありがとう\r\n\r\nあなたの <color=#FFF800>5 つ星評価で</color> 私たちが次のアップデートおよびゲームを改善するのにやる気がでます!");

            //Payment confirmation
            dict.Add("confpay_title", "お支払いの確認");
            dict.Add("confpay_message_c1", "<sprite name=cur1> {0}\r\nほど使います");
            // This value uses only format item {1}, so formatting it needs at least two arguments
            // even though the first is never shown; with a single argument String.Format throws
            // FormatException. The indexes match confpay_message_c1_c2, where {0} follows the cur1
            // sprite and {1} the cur2 sprite.
            dict.Add("confpay_message_c2", "<sprite name=cur2> {1}\r\nほど使います");
            dict.Add("confpay_message_c1_c2", "<sprite name=cur1> {0}   <sprite name=cur2> {1}\r\nほど使います");

            //Quit 
            dict.Add("quit_title", "やめる");
            dict.Add("quit_message", "本当ですか?");

            //Pause
            dict.Add("pause_title", "ポーズ");
            dict.Add("pause_resume", "再開");
            dict.Add("pause_restart", "リスタート");
            dict.Add("pause_garage", "ガレージ");

            //Refuel
            dict.Add("refuel_title", "給油");
            // The cost item directly follows the cur2 sprite tag, so with 30 the label ends in the
            // currency icon and then 30.
            dict.Add("refuel_fill_tank", "タンクを満タンにする: <sprite name=cur2> {0}");
            dict.Add("refuel_free_gas", "無料の燃料をゲット");
            // No space separates まつ from the format item, so an argument of 5 gives まつ5.
            dict.Add("refuel_wait", "まつ{0}");
            dict.Add("refuel_ready", "準備完了!");

            //Main menu
            dict.Add("mm_quit_title", "やめる");
            dict.Add("mm_credits_title", "クレジット");
            dict.Add("mm_profile_title", "プロファイル");
            dict.Add("mm_achievements_title", "実績");
            dict.Add("mm_settings_title", "セッティング");
            dict.Add("mm_play_title", "プレイ");

	        //Settings
            dict.Add("set_social_title", "ソーシャル");
            dict.Add("set_language_title", "言語");
            dict.Add("set_graphics_title", "画像");
            dict.Add("set_sound_title", "音声");
            dict.Add("set_gameplay_title", "ゲームプレー");
            dict.Add("set_steering_title", "スティーリング");
            // These three sign-in labels break the line with a bare \n, while most multi-line
            // values in this table use \r\n. Both sequences are stored and returned exactly as
            // written.
            dict.Add("apple_sign_in", "Game Center\nでサインイン");
            dict.Add("amazon_sign_in", "Game Circle\nでサインイン");
            dict.Add("gpgs_sign_in", "Google Play Games\nでサインイン");
            dict.Add("gpgs_sign_out", "サインアウト");
            dict.Add("gpgs_achievements", "実績");
            dict.Add("gpgs_leaderboards", "リーダーボード");
            dict.Add("set_opt_on", "オン");
            dict.Add("set_opt_off", "オフ");
            dict.Add("set_opt_low", "低");
            dict.Add("set_opt_med", "中");
            dict.Add("set_opt_high", "高");
            dict.Add("set_gfx_static_quality", "駐車された車の画質");
            dict.Add("set_gfx_player_quality", "プレイヤーの車の画質");
            dict.Add("set_gfx_tire_marks", "タイヤマーク");
            dict.Add("set_gfx_resolution", "画質");
            // The % after {0} is literal text, not a format specifier, so an argument of 80 gives
            // サウンド: 80%. The same holds for the music and controller entries below.
            dict.Add("set_audio_sound", "サウンド: {0}%");
            dict.Add("set_audio_music", "音楽: {0}%");
            dict.Add("set_steer_cscale", "コントローラのスケール: {0}%");
            dict.Add("set_steer_cposition", "コントローラの位置: {0}%");
            dict.Add("set_steer_tilt", "チルトステアリング");

            //Garage
            dict.Add("mg_menu_title", "メニュー");
            dict.Add("mg_cars_title", "車");
            dict.Add("mg_car_info_title", "統計");
            dict.Add("mg_upgrades_title", "アップグレード");
            dict.Add("mg_customization_title", "カスタマイズ");
            dict.Add("mg_drive_title", "ドライブ");

            //Upgrades
            dict.Add("upgr_title", "アップグレード");
            dict.Add("upgr_maxed", "マックス!");
            dict.Add("upgr_speed", "スピード");
            dict.Add("upgr_acceleration", "加速度");
            dict.Add("upgr_brakes", "ブレーキ");
            dict.Add("upgr_turning", "旋回");

            //Customization
            dict.Add("cus_windows_title", "窓");
            dict.Add("cus_paint_title", "ペイント");
            dict.Add("cus_rims_title", "リム");
            dict.Add("cus_plates_title", "プレート");
            dict.Add("cus_decals_title", "デカール");
            dict.Add("cus_lic_taphere", "ここをタップ...");
            dict.Add("cus_unlock_title", "アンロック");
            dict.Add("cus_unlock_title2", "アンロック済み");
            dict.Add("cus_unlock_select", "選択");
            // This entry and the next hold English text. A lookup returns them exactly as stored,
            // with {0} still left for the caller to fill.
            dict.Add("cus_unlock_title3", "Days left: {0}");
            dict.Add("cus_unlock_dbd_info", "Car will be unlocked after {0} days");

            //Levels 
            dict.Add("game_level_nr", "レベル{0}");
            // These mode names stay in English here, and the same names appear as literal text
            // inside several achievement descriptions further down. Changing one does not change
            // the others.
            dict.Add("game_time_attack", "Time Attack");
            dict.Add("game_free_ride", "Free Ride");

            //Time attack
            dict.Add("ta_best_result", "最高結果");
            dict.Add("ta_time_goals", "ゴールタイム");
            dict.Add("ta_reward_total", "トータル");
            // The bold, size and colour tags style only the level number. size=115% is relative to
            // the surrounding text, and the colour is written as an eight-digit RGBA hex value.
            dict.Add("ta_reward_level", "レベル <b><size=115%><color=#F6D75DFF>{0}</color></size></b> 完了");
            dict.Add("ta_reward_pr", "個人記録");
            dict.Add("ta_reward_dist", "距離");
            dict.Add("ta_reward_prec", "精度");
            // The fuel sprite sits directly before {0}, so an argument of 2 gives スタート, then the
            // fuel icon, then 2.
            dict.Add("ta_start", "スタート<sprite name=fuel>{0}");
            dict.Add("ta_change_level", "レベルを変える");
            dict.Add("ta_garage", "ガレージ");
            dict.Add("ta_restart", "リスタート");
            dict.Add("ta_next", "次");
            // The price item follows the cur2 sprite, so the caller supplies only the number and
            // the icon comes from the markup.
            dict.Add("ta_paygo", "ペイアンドゴー <sprite name=cur2>{0}");
            dict.Add("ta_tap_to_start", "タップして開始");
            dict.Add("ta_success", "成功!");
            dict.Add("ta_crash", "事故");
            dict.Add("ta_too_slow", "遅い");
            // Takes two format items: {0} after the fuel sprite and {1} after the cur2 sprite. The
            // caller must pass both values in that order, and the \r\n puts them on a line below
            // 無料.
            dict.Add("ta_video", "無料\r\n<sprite name=fuel>{0}  <sprite name=cur2>{1}");

            //Free ride
            dict.Add("fr_message", "楽しんで!");
            dict.Add("fr_start", "スタート");

            //Test Drive
            dict.Add("test_drive_title", "試乗");

            //Profile
            dict.Add("pro_score", "スコア");
            dict.Add("pro_mileage", "マイレージ");
            dict.Add("pro_completed", "レベル完了");
            dict.Add("pro_cars", "アンロックされた車");
            dict.Add("pro_cur_earn", "獲得した");
            dict.Add("pro_cur_buy", "買った");
            dict.Add("pro_cur_spent", "使った");
            dict.Add("pro_ta_parked", "駐車");
            dict.Add("pro_ta_crashed", "事故");
            dict.Add("pro_ta_tooslow", "遅すぎた");

	        //garage loading
            dict.Add("mg_loading_car","車のロード中...");
			
			//settings
            dict.Add("set_vibrate_on_crash","クラッシュ時に振動する");
            dict.Add("set_show_notifications","通知を表示する");
            dict.Add("set_invert_controllers", "コントローラーを反転する");
			dict.Add("set_def_settings","デフォルトの設定");
			dict.Add("set_restore_def_settings","デフォルト設定に戻す");
            dict.Add("set_other","その他");
			
			//start screen
			dict.Add("start_screen_welcome_back", "お帰り!");
            dict.Add("start_screen_coming_back", "戻って来てくれてありがとう");
            dict.Add("start_screen_enjoy", "お楽しみください!");
			
			//credits
			dict.Add("credits_info", "情報");
			dict.Add("credits_developed_by", "開発");
			dict.Add("credits_developed_team", "開発チーム");
			dict.Add("credits_music", "音楽");
			dict.Add("credits_sound_effects", "音響効果");

            // These entries sit under no heading but use the same key prefixes as earlier blocks,
            // mm_ and levelup_. Lookup works by key alone, so their position does not matter.
            dict.Add("video_ad_watch_video", "動画を見る");
            dict.Add("mm_low_fuel", "低燃料");
            dict.Add("mm_no_fuel", "燃料なし");
            dict.Add("mm_our_games", "我々のゲーム");
            dict.Add("mm_store", "ストア");
            dict.Add("levelup_choose_your_reward", "報酬を選んでください");

            //achievements
            dict.Add("achi_my_first_car_t", "私の最初の車");
            dict.Add("achi_my_first_car_d", "私の最初の車のロックを解除");
            
            // The 1/3 step marker is plain text in the value, not a format item, so it never
            // changes with the player's progress.
            dict.Add("achi_real_player_1_t", "リアルプレーヤー 1/3");
            dict.Add("achi_real_player_1_d", "5レベルを達成した");
            dict.Add("achi_real_player_2_t", "リアルプレーヤー 2/3");
            dict.Add("achi_real_player_2_d", "15レベルを達成した");
            dict.Add("achi_real_player_3_t", "リアルプレーヤー 3/3");
            dict.Add("achi_real_player_3_d", "30レベルを達成した");
            
            dict.Add("achi_collect_all_1_t", "全部集める 1/3");
            dict.Add("achi_collect_all_1_d", "車の3 ロックを解除");
            dict.Add("achi_collect_all_2_t", "全部集める 2/3");
            dict.Add("achi_collect_all_2_d", "車の8 ロックを解除");
            dict.Add("achi_collect_all_3_t", "全部集める 3/3");
            dict.Add("achi_collect_all_3_d", "車の12 ロックを解除");
            
            dict.Add("achi_traveller_1_t", "トラベラ 1/2");
            dict.Add("achi_traveller_1_d", "10 マイルをドライブする");
            dict.Add("achi_traveller_2_t", "トラベラ 2/2");
            dict.Add("achi_traveller_2_d", "100 マイルをドライブする");
            
            dict.Add("achi_my_favourite_car_t", "私の大好きな車");
            dict.Add("achi_my_favourite_car_d", "シングル車で50 マイルをドライブする");
            
            dict.Add("achi_get_rich_1_t", "豊かになる 1/4");
            // Thresholds such as 25 000 are literal text with a space as the digit separator, not
            // format items. A lookup always returns the number exactly as written here.
            dict.Add("achi_get_rich_1_d", "<sprite name=cur1> 25 000 をゲットしましょう");
            dict.Add("achi_get_rich_2_t", "豊かになる 2/4");
            dict.Add("achi_get_rich_2_d", "<sprite name=cur1> 100 000 をゲットしましょう");
            dict.Add("achi_get_rich_3_t", "豊かになる 3/4");
            dict.Add("achi_get_rich_3_d", "<sprite name=cur1> 500 000 をゲットしましょう");
            dict.Add("achi_get_rich_4_t", "豊かになる 4/4");
            dict.Add("achi_get_rich_4_d", "<sprite name=cur1> 2 000 000 をゲットしましょう");
            
            dict.Add("achi_vault_owner_1_t", "金庫のオーナー 1/4");
            dict.Add("achi_vault_owner_1_d", "<sprite name=cur2> 100 をゲットしましょう");
            dict.Add("achi_vault_owner_2_t", "金庫のオーナー 2/4");
            dict.Add("achi_vault_owner_2_d", "<sprite name=cur2> 500 をゲットしましょう");
            dict.Add("achi_vault_owner_3_t", "金庫のオーナー 3/4");
            dict.Add("achi_vault_owner_3_d", "<sprite name=cur2> 2 500 をゲットしましょう");
            dict.Add("achi_vault_owner_4_t", "金庫のオーナー 4/4");
            dict.Add("achi_vault_owner_4_d", "<sprite name=cur2> 10 000 をゲットしましょう");
            
            dict.Add("achi_tuning_shop_1_t", "チューニングショップ 1/3");
            dict.Add("achi_tuning_shop_1_d", "5 アップグレードを適用する");
            dict.Add("achi_tuning_shop_2_t", "チューニングショップ 2/3");
            dict.Add("achi_tuning_shop_2_d", "25 アップグレードを適用する");
            dict.Add("achi_tuning_shop_3_t", "チューニングショップ 3/3");
            dict.Add("achi_tuning_shop_3_d", "100 アップグレードを適用する");
            
            dict.Add("achi_tuning_enthusiast_t", "チューニング好き");
            dict.Add("achi_tuning_enthusiast_d", "シングル車にすべて利用可能なアップグレードを適用する");
            
            dict.Add("achi_whats_your_name_1_t", "お名前は？ 1/2");
            // The count in these descriptions is written into the string, so the 1 and the 12 are
            // fixed text.
            dict.Add("achi_whats_your_name_1_d", "1回ナンバープレートを変更");
            dict.Add("achi_whats_your_name_2_t", "お名前は？ 2/2");
            dict.Add("achi_whats_your_name_2_d", "12回ナンバープレートを変更");
            
            dict.Add("achi_new_point_of_view_1_t", "新しい視点1/3");
            dict.Add("achi_new_point_of_view_1_d", "窓のロックを3回解除");
            dict.Add("achi_new_point_of_view_2_t", "新しい視点2/3");
            dict.Add("achi_new_point_of_view_2_d", "窓のロックを15回解除");
            dict.Add("achi_new_point_of_view_3_t", "新しい視点3/3");
            dict.Add("achi_new_point_of_view_3_d", "窓のロックを50回解除");
            
            dict.Add("achi_about_the_color_1_t", "カラーについて！ 1/3");
            dict.Add("achi_about_the_color_1_d", "5 カスタムカラーのロックを解除");
            dict.Add("achi_about_the_color_2_t", "カラーについて！ 2/3");
            dict.Add("achi_about_the_color_2_d", "15 カスタムカラーのロックを解除");
            dict.Add("achi_about_the_color_3_t", "カラーについて！ 3/3");
            dict.Add("achi_about_the_color_3_d", "50 カスタムカラーのロックを解除");
            
            dict.Add("achi_pimp_my_car_1_t", "車を派手に改造1/3");
            dict.Add("achi_pimp_my_car_1_d", "5カスタムリムのロックを解除");
            dict.Add("achi_pimp_my_car_2_t", "車を派手に改造2/3");
            dict.Add("achi_pimp_my_car_2_d", "25カスタムリムのロックを解除");
            dict.Add("achi_pimp_my_car_3_t", "車を派手に改造3/3");
            dict.Add("achi_pimp_my_car_3_d", "100カスタムリムのロックを解除");
            
            
            dict.Add("achi_be_careful_t", "気を付けて！");
            dict.Add("achi_be_careful_d", "10 道中のコーンを当たる");
            
            // Time Attack appears in English in the title while the matching descriptions use the
            // Japanese タイムアタック. The later Time Attack descriptions use the English name again.
            dict.Add("achi_ta_master_1_t", "Time Attack マスター 1/3");
            dict.Add("achi_ta_master_1_d", "タイムアタックモードで25回駐車しましょう");
            dict.Add("achi_ta_master_2_t", "Time Attack マスター 2/3");
            dict.Add("achi_ta_master_2_d", "タイムアタックモードで150回駐車しましょう");
            dict.Add("achi_ta_master_3_t", "Time Attack マスター 3/3");
            dict.Add("achi_ta_master_3_d", "タイムアタックモードで1000回駐車しましょう");
            
            dict.Add("achi_born_to_drive_1_t", "運転するために生まれた 1/3");
            dict.Add("achi_born_to_drive_1_d", "1台の車で全てのレベルをTime Attackモードでクリアしましょう");
            dict.Add("achi_born_to_drive_2_t", "運転するために生まれた 2/3");
            dict.Add("achi_born_to_drive_2_d", "5台の車で全てのレベルをTime Attackモードでクリアしましょう");
            dict.Add("achi_born_to_drive_3_t", "運転するために生まれた 3/3");
            dict.Add("achi_born_to_drive_3_d", "12台の車で全てのレベルをTime Attackモードでクリアしましょう");

            dict.Add("achi_right_path_t", "正しい道で");
            dict.Add("achi_right_path_d", "好きな車で全レベルをクリアしましょう");
            
            dict.Add("achi_perfectionist_1_t", "完璧主義者1/3");
            // The leading space in these three descriptions is part of the stored value and is
            // returned with it.
            dict.Add("achi_perfectionist_1_d", " Time Attackモードで全てのレベルでブロンズをゲットしましょう");
            dict.Add("achi_perfectionist_2_t", "完璧主義者2/3");
            dict.Add("achi_perfectionist_2_d", " Time Attackモードで全てのレベルでシルバーをゲットしましょう");
            dict.Add("achi_perfectionist_3_t", "完璧主義者3/3");
            dict.Add("achi_perfectionist_3_d", " Time Attackモードで全てのレベルでゴールドをゲットしましょう");

            // Like the Time Attack entries, these titles and descriptions embed the English mode
            // name Free Ride as fixed text.
            dict.Add("achi_fr_veteran_1_t", "Free Ride ベテラン 1/2");
            dict.Add("achi_fr_veteran_1_d", " Free Rideモードで10のゲームをプレイしましょう");
            dict.Add("achi_fr_veteran_2_t", "Free Ride ベテラン 2/2");
            dict.Add("achi_fr_veteran_2_d", " Free Rideモードで75のゲームをプレイしましょう");

            dict.Add("achi_test_driver_1_t", "テストドライバー 1/2");
            // The car count and play count are both fixed text, so 1 and 5 here do not come from
            // game data.
            dict.Add("achi_test_driver_1_d", "1台の車でFree Rideモードで5回ゲームを走りましょう");
            dict.Add("achi_test_driver_2_t", "テストドライバー 2/2");
            dict.Add("achi_test_driver_2_d", "12台の車でFree Rideモードで5回ゲームを走りましょう");
            
            // The title pairs with achi_world_record_d through the shared stem, as with every
            // other achievement pair.
            dict.Add("achi_world_record_t", "世界記録ブレーカー");
            dict.Add("achi_world_record_d", " Time Attackモードでオンライン最高時間を破りましょう");

            dict.Add("achi_king_t", "世界の王");
            dict.Add("achi_king_d", "ゲーム完了");
            
            
            
            // Reaching this return means every Add above succeeded, so the dictionary holds all
            // entries. A duplicate key would have thrown before this point.
            return dict;
	    }
	    
	}
}
