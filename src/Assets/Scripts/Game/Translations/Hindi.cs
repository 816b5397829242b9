/*
 * Builds the Hindi text table for the game's interface. A single static method fills a new
 * string-to-string dictionary, where each key names a piece of UI text and each value holds the
 * text shown, and then returns it. Nothing is cached between calls, so each call allocates and
 * fills a fresh dictionary holding every entry. Values may carry numbered placeholders such as {0}
 * and {1}, embedded line breaks and angle-bracket rich-text tags, and all of these are stored
 * unchanged for the rendering code. Keys share prefixes, so entries for one screen or feature sit
 * together.
 */
using System.Collections.Generic;

namespace CarParkingGame.Game.Translations {
	/// <summary>
	/// Has no fields, so there is no state to set up or reset. GetTranslations is the only entry
	/// point, and any number of calls in any order give tables with equal contents.
	/// </summary>
	public static class Hindi {
		/// <summary>
		/// Every entry goes in through Add, which throws ArgumentException on a duplicate key. A
		/// single repeated key anywhere below therefore makes the whole call fail with no table
		/// returned, so a new key must be checked against all existing ones. The default string
		/// comparer is ordinal and case-sensitive, so lookups need the exact lower-case spelling
		/// used here.
		/// </summary>
		public static Dictionary<string, string> GetTranslations() {
			// Created with no initial capacity, so the dictionary grows in steps as the entries
			// below are added.
			Dictionary<string, string> translations = new Dictionary<string, string>();

			// General words shared by many dialogs; these keys carry no prefix.
			translations.Add("yes","हाँ");
			translations.Add("no","नहीं");
			translations.Add("back","पीछे");
			translations.Add("ok","ओके");
			// Has the same text as rate_title, but the keys are separate, so either can change
			// without touching the other.
			translations.Add("rate","मूल्यांकन करें");
			translations.Add("later","बाद में");

			translations.Add("loading","लोड हो रहा है");
			
			translations.Add("store_free_gold","मुफ्त सोना");
			translations.Add("store_free_cash","मुफ्त नकदी");
			// The \r\n pair splits the label over two lines. The second line shows a sprite tag
			// and then +{0}, so an amount of 50 appears as +50 after the icon.
			translations.Add("store_get_free_gold","मुफ्त सोना पाएं\r\n<sprite name=cur2> +{0}");
			translations.Add("store_gold","सोना");
			translations.Add("store_cash","नकदी");
			translations.Add("store_get_gold","और सोना पाएं!");
			translations.Add("store_get_cash","और नकदी पाएं!");
			// store_cur1 and store_cur2 run as parallel series with suffixes 1 to 6. Code that
			// builds these keys from a tier number finds a value only for 1 through 6.
			translations.Add("store_cur1_amount1","कुछ नकदी");
			translations.Add("store_cur1_amount2","नकदी का ढेर");
			translations.Add("store_cur1_amount3","नकदी से भरा बैग");
			translations.Add("store_cur1_amount4","नकदी से भरा बक्सा");
			translations.Add("store_cur1_amount5","नकदी से भरी तिजोरी");
			translations.Add("store_cur1_amount6","नकदी से भरा ट्रक");
			translations.Add("store_cur2_amount1","कुछ सोना");
			translations.Add("store_cur2_amount2","सोने का ढेर");
			translations.Add("store_cur2_amount3","सोने से भरा बैग");
			translations.Add("store_cur2_amount4","सोने से भरा बक्सा");
			translations.Add("store_cur2_amount5","सोने से भरी तिजोरी");
			translations.Add("store_cur2_amount6","सोने से भरा ट्रक");

			translations.Add("starterpack_title","स्टार्टर पैक");
			translations.Add("specialoffer_title","विशेष पेशकश");
			translations.Add("newver_title","नया संस्करण");
			translations.Add("newver_message","नया संस्करण डाउनलोड के लिए तैयार है");
			
			translations.Add("reward_title","ईनाम");
			translations.Add("reward_message","देखने के लिए शुक्रिया");
			translations.Add("reward_collect","अपना इनाम ग्रहण कीजिए");
			// {0} takes the day number: 3 gives "दिन 3".
			translations.Add("reward_day","दिन {0}");

			translations.Add("levelup_title","स्तर बढ़ गया है!");
            translations.Add("levelup_collect","अपना इनाम लीजिये");
			// The size tag wraps only the second line, so the first line keeps the default text
			// size.
			translations.Add("levelup_message","मुबारक हो!\r\n<size=24>अपना इनाम ग्रहण कीजिए</size>");

			translations.Add("shortmoney_title","आपको और धन की आवश्यकता है");
			translations.Add("shortmoney_use_gold","सोना इस्तेमाल कीजिये");

			translations.Add("likegame_message","क्या आपको इस गेम को खेलने में मज़ा आता है?");
			
			translations.Add("rate_title","मूल्यांकन करें");
			// {0} sits inside colour and bold tags, so the filled value takes that styling. If
			// this text goes through string.Format, any literal brace added to it must be doubled
			// as {{ or }}, or formatting throws FormatException.
			translations.Add("rate_message","खेलने के लिए धन्यवाद\r\n<color=#FF7700><b>{0}</b></color>\r\n\r\nआपकी <color=#FFF800>5 सितारा रेटिंग</color> हमे प्रेरित करता है आने वाले अप्डेट्स सामने लाने के लिए इस गेम को और बेहतर बनाने के लिए!");
			
			translations.Add("confpay_title","भुगतान की पुष्टि");
			// The three confpay messages keep a fixed argument position for each currency. Index 0
			// always follows the cur1 sprite and index 1 always follows the cur2 sprite.
			translations.Add("confpay_message_c1", "आप खर्च करने वाले हैं\r\n<sprite name=cur1> {0}");
			// Uses {1} with no {0}, matching the position the same amount has in the combined
			// message. With string.Format, at least two arguments must be passed: a single
			// argument makes index 1 out of range and throws FormatException.
			translations.Add("confpay_message_c2","आप खर्च करने वाले हैं\r\n<sprite name=cur2> {1}");
			translations.Add("confpay_message_c1_c2", "आप खर्च करने वाले हैं\r\n<sprite name=cur1> {0}   <sprite name=cur2> {1}");

			translations.Add("quit_title","निकासी");
			translations.Add("quit_message","क्या आप सचमुच बाहर निकलना चाहते हैं?");
			
			translations.Add("pause_title","विराम");
			translations.Add("pause_resume","पुनः शुरू");
			translations.Add("pause_restart","फिर से शुरुआत");
			translations.Add("pause_garage","गैराज");
			
			translations.Add("refuel_title","तेल भरें");
			// The amount follows the cur2 sprite: 20 gives the label, the icon, then 20.
			translations.Add("refuel_fill_tank","टैंक भरें: <sprite name=cur2> {0}");
			translations.Add("refuel_free_gas","मुफ्त तेल पाएं");
			// The placeholder follows the word with no space, so whatever fills {0} is joined
			// straight onto the text.
			translations.Add("refuel_wait","रुकें{0}");
			translations.Add("refuel_ready","चलने के लिए तैयार है!");

			translations.Add("mm_quit_title","निकास");
			translations.Add("mm_credits_title","श्रेय");
			translations.Add("mm_profile_title","प्रोफाइल");
			translations.Add("mm_achievements_title","उपलब्धियां");
			translations.Add("mm_settings_title","सेटिंग्स");
			translations.Add("mm_play_title","खेलें");
			
			translations.Add("set_social_title","सामाजिक");
			translations.Add("set_language_title","भाषा");
			translations.Add("set_graphics_title","चित्र");
			translations.Add("set_sound_title","आवाज़");
			translations.Add("set_gameplay_title","गेम प्ले");
			translations.Add("set_steering_title","परिचालन");

			// These three values break the line with a bare \n, while the other multi-line values
			// use \r\n. Each puts the service name on the first line.
			translations.Add("apple_sign_in","Game Center\n से साइन इन करें");
			translations.Add("amazon_sign_in","Game Circle\n से साइन इन करें");
			translations.Add("gpgs_sign_in","Google Play Games\n से साइन इन करें");
			translations.Add("gpgs_sign_out","साइन आउट");
			translations.Add("gpgs_achievements","उपलब्धियां");
			translations.Add("gpgs_leaderboards","खेलपट्ट");

			// Generic option labels that several settings reuse, instead of one set of labels per
			// setting.
			translations.Add("set_opt_on","चालू");
			translations.Add("set_opt_off","बंद");
			translations.Add("set_opt_low","निम्न");
			translations.Add("set_opt_med","मध्यम");
			translations.Add("set_opt_high","उच्च");

			translations.Add("set_gfx_static_quality","पार्किंग में खड़ी गाड़ियों की क्वालिटी");
			translations.Add("set_gfx_player_quality","खिलाडी की गाड़ी की क्वालिटी");
			translations.Add("set_gfx_tire_marks","पहियों के निशान");
			translations.Add("set_gfx_resolution","रेजोलुशन");
			
			// The % after {0} is copied as plain text and is not a format specifier: 75 gives
			// "आवाज़: 75%".
			translations.Add("set_audio_sound","आवाज़: {0}%");
			translations.Add("set_audio_music","संगीत: {0}%");
			
			// The same pattern as the audio entries: the number comes first, then a literal
			// percent sign.
			translations.Add("set_steer_cscale","नियंत्रक मापक: {0}%");
			translations.Add("set_steer_cposition","नियंत्रक स्थिति: {0}%");
			translations.Add("set_steer_tilt","स्टीयरिंग का झुकाव");

			translations.Add("mg_menu_title","मेन्यू");
			translations.Add("mg_cars_title","कारें");
			translations.Add("mg_car_info_title","सांख्यिकी");
			translations.Add("mg_upgrades_title","उन्नयन");
			translations.Add("mg_customization_title","अनुकूलन");
			translations.Add("mg_drive_title","चालन");
			
			translations.Add("upgr_title","उन्नत");
			translations.Add("upgr_maxed","उच्चतम!");
			translations.Add("upgr_speed","गति");
			translations.Add("upgr_acceleration","गति वृद्धि");
			translations.Add("upgr_brakes","ब्रेक");
			translations.Add("upgr_turning","मुड़ाव");

			translations.Add("cus_windows_title","विंडोज");
			translations.Add("cus_paint_title","रंग");
			translations.Add("cus_rims_title","रिम");
			translations.Add("cus_plates_title","प्लेटें");
			translations.Add("cus_decals_title","डेकल");
			translations.Add("cus_lic_taphere","यहाँ दबाएँ...");
			translations.Add("cus_unlock_title","खोलें");
			translations.Add("cus_unlock_title2","खुल गया है");
			translations.Add("cus_unlock_select","चुनें");
			// {0} takes the day count: 4 gives "Days left: 4". The next entry fills {0} the same
			// way.
			translations.Add("cus_unlock_title3","Days left: {0}");
			translations.Add("cus_unlock_dbd_info","Car will be unlocked after {0} days");
			
			translations.Add("game_level_nr","स्तर {0}");
			// The mode names are kept in Latin script, the same form that appears inside the
			// achievement texts below.
			translations.Add("game_time_attack","Time Attack");
			translations.Add("game_free_ride","Free Ride");
			
			translations.Add("ta_best_result","सबसे अच्छा परिणाम");
			translations.Add("ta_time_goals","सामयिक लक्ष्य");
			translations.Add("ta_reward_total","कुल");
			// The 115% inside the size tag is part of the markup, not a placeholder. Only {0} is
			// filled, and the level number shows bold, enlarged and coloured.
			translations.Add("ta_reward_level","स्तर <b><size=115%><color=#F6D75DFF>{0}</color></size></b> पूर्ण");
			translations.Add("ta_reward_pr","व्यक्तिगत रिकॉर्ड");
			translations.Add("ta_reward_dist","दूरी");
			translations.Add("ta_reward_prec","शुद्धता");

			// The fuel sprite comes before {0}, so the number appears right after the icon.
			translations.Add("ta_start","शुरू <sprite name=fuel>{0}");
			translations.Add("ta_change_level","स्तर बदलें");
			translations.Add("ta_garage","गैराज");
			translations.Add("ta_restart","फिर से शुरू करें");
			translations.Add("ta_next","अगला");
			translations.Add("ta_paygo","भुगतान करें'और'चलें <sprite name=cur2>{0}");
			translations.Add("ta_tap_to_start","शुरू करने के लिए दबाएँ");
			translations.Add("ta_success","सफलता!");
			translations.Add("ta_crash","क्षतिग्रस्त");
			translations.Add("ta_too_slow","बहुत धीमा");
			// Two placeholders, so argument order matters. Arguments (10, 5) put 10 next to the
			// fuel sprite and 5 next to the cur2 sprite on the second line.
			translations.Add("ta_video","पाएं\r\n<sprite name=fuel>{0}  <sprite name=cur2>{1}");
			
			translations.Add("fr_message","आनंद उठाएं!");
			translations.Add("fr_start","शुरू");
			
			translations.Add("test_drive_title","टेस्ट ड्राइव");
			// The pro_ keys label statistics rows. pro_ta_crashed has the same text as ta_crash
			// but remains a separate key.
			translations.Add("pro_score","अंक");
			translations.Add("pro_mileage","माइलेज");
			translations.Add("pro_completed","पूर्ण किए हुए स्तर");
			translations.Add("pro_cars","खुली हुई कारें");
			translations.Add("pro_cur_earn","जीता हुआ");
			translations.Add("pro_cur_buy","खरीद");
			translations.Add("pro_cur_spent","खर्च");
			translations.Add("pro_ta_parked","पार्क किए हुए");
			translations.Add("pro_ta_crashed","क्षतिग्रस्त");
			translations.Add("pro_ta_tooslow","अत्यंत धीमा");

			translations.Add("mg_loading_car","कार लोड हो रही है...");

			// These set_ keys are added well after the other set_ entries. Lookup is by key, so
			// where an entry sits in this list has no effect on the result.
			translations.Add("set_vibrate_on_crash","दुर्घटना होने पर कम्पन");
			translations.Add("set_show_notifications","सूचना दिखाएँ");
			translations.Add("set_invert_controllers","नियंत्रक पलटाव");
			translations.Add("set_def_settings","तय सेटिंग्स");
			translations.Add("set_restore_def_settings","तय सेटिंग फिर से लगाएं");
			translations.Add("set_other","अन्य");

			translations.Add("start_screen_welcome_back","वापसी पर आपका स्वागत है!");
			translations.Add("start_screen_coming_back","वापस आने के लिए शुक्रिया");
			translations.Add("start_screen_enjoy","आनंद लीजिये!");

			translations.Add("credits_info","जानकारी");
			translations.Add("credits_developed_by","द्वारा निर्मित");
			translations.Add("credits_developed_team","निर्माण टीम");
			translations.Add("credits_music","संगीत");
			translations.Add("credits_sound_effects","साउंड इफेक्ट्स");

			translations.Add("video_ad_watch_video","वीडियो देखें");
			// mm_low_fuel and mm_no_fuel are separate keys, so each state can get its own wording.
			translations.Add("mm_low_fuel","कम तेल");
			translations.Add("mm_no_fuel","तेल नहीं है");

			translations.Add("mm_our_games","हमारे खेल");
			translations.Add("mm_store","स्टोर");
			translations.Add("levelup_choose_your_reward","अपना इनाम चुनें");

			// Achievement entries come in pairs that share a stem and end in _t and _d. In a
			// numbered series, the _t text marks the step as n/m, for example 1/3. Both members of
			// each pair must exist for a lookup by either suffix to succeed.
			translations.Add("achi_my_first_car_t","मेरी पहली कार");
			translations.Add("achi_my_first_car_d","अपनी पहली कार अनलॉक करें");
			translations.Add("achi_real_player_1_t","असली खिलाड़ी 1/3");
			translations.Add("achi_real_player_1_d","स्तर 5 पर पहुंचें");
			translations.Add("achi_real_player_2_t","असली खिलाड़ी 2/3");
			translations.Add("achi_real_player_2_d","स्तर 15 पर पहुंचें");
			translations.Add("achi_real_player_3_t","असली खिलाड़ी 3/3");
			translations.Add("achi_real_player_3_d","स्तर 30 पर पहुंचें");
			translations.Add("achi_collect_all_1_t","उन सभी को संग्रहीत करें 1/3");
			translations.Add("achi_collect_all_1_d","3 कार अनलॉक करें");
			translations.Add("achi_collect_all_2_t","उन सभी को संग्रहीत करें 2/3");
			translations.Add("achi_collect_all_2_d","8 कार अनलॉक करें");
			translations.Add("achi_collect_all_3_t","उन सभी को संग्रहीत करें 3/3");
			translations.Add("achi_collect_all_3_d","12 कार अनलॉक करें");
			translations.Add("achi_traveller_1_t","यात्री 1/2");
			translations.Add("achi_traveller_1_d","10 मील ड्राइव करें");
			translations.Add("achi_traveller_2_t","यात्री 2/2");
			translations.Add("achi_traveller_2_d","100 मील ड्राइव करें");
			translations.Add("achi_my_favourite_car_t","मेरी पसंदीदा कार");
			translations.Add("achi_my_favourite_car_d","एक कार से 50 मील ड्राइव करें");
			translations.Add("achi_get_rich_1_t","अमीर बनें 1/4");
			// The thresholds are literal text that uses spaces as group separators, not
			// placeholders. They are never formatted by culture and appear exactly as written.
			translations.Add("achi_get_rich_1_d","<sprite name=cur1> 25 000 कमाएं");
			translations.Add("achi_get_rich_2_t","अमीर बनें 2/4");
			translations.Add("achi_get_rich_2_d","<sprite name=cur1> 100 000 कमाएं");
			translations.Add("achi_get_rich_3_t","अमीर बनें 3/4");
			translations.Add("achi_get_rich_3_d","<sprite name=cur1> 500 000 कमाएं");
			translations.Add("achi_get_rich_4_t","अमीर बनें 4/4");
			translations.Add("achi_get_rich_4_d","<sprite name=cur1> 2 000 000 कमाएं");
			translations.Add("achi_vault_owner_1_t","वॉल्ट मालिक 1/4");
			translations.Add("achi_vault_owner_1_d","<sprite name=cur2> 100 कमाएं");
			translations.Add("achi_vault_owner_2_t","वॉल्ट मालिक 2/4");
			translations.Add("achi_vault_owner_2_d","<sprite name=cur2> 500 कमाएं");
			translations.Add("achi_vault_owner_3_t","वॉल्ट मालिक 3/4");
			translations.Add("achi_vault_owner_3_d","<sprite name=cur2> 2 500 कमाएं");
			translations.Add("achi_vault_owner_4_t","वॉल्ट मालिक 4/4");
			translations.Add("achi_vault_owner_4_d","<sprite name=cur2> 10 000 कमाएं");
			translations.Add("achi_tuning_shop_1_t","ट्यूनिंग शॉप 1/3");
			translations.Add("achi_tuning_shop_1_d","5 अपग्रेड लागू करें");
			translations.Add("achi_tuning_shop_2_t","ट्यूनिंग शॉप 2/3");
			translations.Add("achi_tuning_shop_2_d","25 अपग्रेड लागू करें");
			translations.Add("achi_tuning_shop_3_t","ट्यूनिंग शॉप 3/3");
			translations.Add("achi_tuning_shop_3_d","100 अपग्रेड लागू करें");
			translations.Add("achi_tuning_enthusiast_t","ट्यूनिंग उत्साही");
			translations.Add("achi_tuning_enthusiast_d","सभी उपलब्ध अपग्रेड को एक कार पर लागू करें");
			translations.Add("achi_whats_your_name_1_t","आपका नाम क्या है? 1/2");
			translations.Add("achi_whats_your_name_1_d","लाइसेंस प्लेट 1 बार परिवर्तित करें");
			translations.Add("achi_whats_your_name_2_t","आपका नाम क्या है? 2/2");
			translations.Add("achi_whats_your_name_2_d","लाइसेंस प्लेट 12 बार परिवर्तित करें");
			translations.Add("achi_new_point_of_view_1_t","देखने का नया तरीका 1/3");
			translations.Add("achi_new_point_of_view_1_d","विंडो को 3 बार खोलिए");
			translations.Add("achi_new_point_of_view_2_t","देखने का नया तरीका 2/3");
			translations.Add("achi_new_point_of_view_2_d","विंडो को 15 बार खोलिए");
			translations.Add("achi_new_point_of_view_3_t","देखने का नया तरीका 3/3");
			translations.Add("achi_new_point_of_view_3_d","विंडो को 50 बार खोलिए");
			translations.Add("achi_about_the_color_1_t","यह केवल रंग के बारे में है! 1/3");
			translations.Add("achi_about_the_color_1_d","5 कस्टम रंग अनलॉक करें");
			translations.Add("achi_about_the_color_2_t","यह केवल रंग के बारे में है! 2/3");
			translations.Add("achi_about_the_color_2_d","15 कस्टम रंग अनलॉक करें");
			translations.Add("achi_about_the_color_3_t","यह केवल रंग के बारे में है! 3/3");
			translations.Add("achi_about_the_color_3_d","50 कस्टम रंग अनलॉक करें");
			translations.Add("achi_pimp_my_car_1_t","मेरी कार शानदार बनाएं 1/3");
			translations.Add("achi_pimp_my_car_1_d","5 कस्टम रिम अनलॉक करें");
			translations.Add("achi_pimp_my_car_2_t","मेरी कार शानदार बनाएं 2/3");
			translations.Add("achi_pimp_my_car_2_d","25 कस्टम रिम अनलॉक करें");
			translations.Add("achi_pimp_my_car_3_t","मेरी कार शानदार बनाएं 3/3");
			translations.Add("achi_pimp_my_car_3_d","100 कस्टम रिम अनलॉक करें");
			translations.Add("achi_be_careful_t","सावधान रहें!");
			translations.Add("achi_be_careful_d","10 मार्ग कोन से टकराएं");
			// The mode name "Time Attack" is written inline here, not looked up through
			// game_time_attack, so changing that entry does not change these texts.
			translations.Add("achi_ta_master_1_t","Time Attack कुशल 1/3");
			translations.Add("achi_ta_master_1_d","25 बार Time Attack मोड में पार्क करें");
			translations.Add("achi_ta_master_2_t","Time Attack कुशल 2/3");
			translations.Add("achi_ta_master_2_d","150 बार Time Attack मोड में पार्क करें");
			translations.Add("achi_ta_master_3_t","Time Attack कुशल 3/3");
			translations.Add("achi_ta_master_3_d","1000 बार Time Attack मोड में पार्क करें");
			translations.Add("achi_born_to_drive_1_t","ड्राइव करने के लिए जन्मा 1/3");
			translations.Add("achi_born_to_drive_1_d","Time Attack मोड में 1 कार के साथ सभी स्तरों को पूरा करें");
			translations.Add("achi_born_to_drive_2_t","ड्राइव करने के लिए जन्मा 2/3");
			translations.Add("achi_born_to_drive_2_d","Time Attack मोड में 5 कारों के साथ सभी स्तरों को पूरा करें");
			translations.Add("achi_born_to_drive_3_t","ड्राइव करने के लिए जन्मा 3/3");
			translations.Add("achi_born_to_drive_3_d","Time Attack मोड में 12 कारों के साथ सभी स्तरों को पूरा करें");
			translations.Add("achi_right_path_t","सही मार्ग पर");
			translations.Add("achi_right_path_d","किसी भी कार से किसी भी चरण में सभी स्तरों को पूरा करें।");
			translations.Add("achi_perfectionist_1_t","आदर्शवादी 1/3");
			translations.Add("achi_perfectionist_1_d","Time Attack मोड में कांस्य के साथ सभी स्तरों को पूरा करें");
			translations.Add("achi_perfectionist_2_t","आदर्शवादी 2/3");
			translations.Add("achi_perfectionist_2_d","Time Attack मोड में चांदी के साथ सभी स्तरों को पूरा करें");
			translations.Add("achi_perfectionist_3_t","आदर्शवादी 3/3");
			translations.Add("achi_perfectionist_3_d","Time Attack मोड में सोना के साथ सभी स्तरों को पूरा करें");
			// The Free Ride achievements follow the same rule: the mode name is fixed text inside
			// each value.
			translations.Add("achi_fr_veteran_1_t","Free Ride कुशल 1/2");
			translations.Add("achi_fr_veteran_1_d","Free Ride मोड में 10 गेम खेलें");
			translations.Add("achi_fr_veteran_2_t","Free Ride कुशल 2/2");
			translations.Add("achi_fr_veteran_2_d","Free Ride मोड में 75 गेम खेलें");
			translations.Add("achi_test_driver_1_t","परीक्षण ड्राइवर 1/2");
			translations.Add("achi_test_driver_1_d","Free Ride मोड में 1 कार के साथ 5 गेम चलाएं");
			translations.Add("achi_test_driver_2_t","परीक्षण ड्राइवर 2/2");
			translations.Add("achi_test_driver_2_d","Free Ride मोड में 12 कारों के साथ 5 गेम चलाएं");
			translations.Add("achi_world_record_t","वैश्विक रिकॉर्ड ब्रेकर");
			translations.Add("achi_world_record_d","Time Attack मोड में सर्वश्रेष्ठ ऑनलाइन टाइम सेट करें");
			translations.Add("achi_king_t","दुनिया का राजा");
			// The last entry. Any new key goes before the return below, and it must not repeat an
			// existing key, or Add throws.
			translations.Add("achi_king_d","गेम पूरा करें");

			// Returns the newly built dictionary, which the caller owns; changes made to it do not
			// affect later calls. Reading a key that is missing here with the indexer throws
			// KeyNotFoundException, while TryGetValue returns false.
			return translations;
		}
	}
}
