/*
 * Builds the Turkish lookup table that maps the game's translation keys to display text. A single
 * call fills a new dictionary with every entry and returns it, so each caller gets its own copy
 * and may change it freely. Values may carry composite-format placeholders such as {0} and {1},
 * TextMeshPro rich-text tags such as sprite, color, size and b, and embedded line breaks. The keys
 * are what other code looks up; AchievementItem, for example, builds a key by joining achi_, an id
 * and _t or _d.
 */
using System.Collections.Generic;

namespace CarParkingGame.Game.Translations
{
    public static class Turkish
    {
        /// <summary>
        /// Rebuilds the whole table on every call, so callers that look strings up often should
        /// keep the returned dictionary rather than call this again.
        /// </summary>
        public static Dictionary<string, string> GetTranslations()
        {
            // Entries go in with Add, which throws ArgumentException on a repeated key, so a
            // duplicated key anywhere below makes the whole method fail rather than silently
            // overwrite.
            var TR = new Dictionary<string, string>();
			// Keys are lower-case ASCII and must match the spelling callers use exactly, since a
			// Dictionary created without a comparer compares keys case-sensitively.
			TR.Add("yes", "Evet"); //yes
			TR.Add("no", "Hayır"); //no
			TR.Add("back", "Geri"); //back
			TR.Add("ok", "Tamam"); //OK
			TR.Add("rate", "Oyla"); //Rate
			TR.Add("later", "Sonra"); //Later

			// The value has no placeholder, so nothing needs to be passed when it is displayed.
			TR.Add("loading", "Yükleniyor"); //Loading

			TR.Add("store_free_gold", "Bedava Altın");
			TR.Add("store_free_cash", "Bedava Para");
			// The CRLF splits the label over two lines, and the sprite tag draws the icon named
			// cur2 before the amount substituted into {0}; cur2 is the icon paired with gold
			// throughout this table.
			TR.Add("store_get_free_gold", "Bedava Altın Kazan\r\n<sprite name=cur2> +{0}");

			TR.Add("store_gold", "Altın");
			TR.Add("store_cash", "Para");
			TR.Add("store_get_gold", "Altın Kazan!");
			TR.Add("store_get_cash", "Para Kazan!");

			// Six size tiers for each currency, numbered 1 to 6 in the key; the cur1 series names
			// cash bundles and the cur2 series names gold bundles, matching the cur1 and cur2
			// sprite icons used elsewhere in this table.
			TR.Add("store_cur1_amount1", "Biraz Para");
			TR.Add("store_cur1_amount2", "Para Destesi");
			TR.Add("store_cur1_amount3", "Para Çuvalı");
			TR.Add("store_cur1_amount4", "Para Bavulu");
			TR.Add("store_cur1_amount5", "Para Kasası");
			TR.Add("store_cur1_amount6", "Para Kamyonu");

			TR.Add("store_cur2_amount1", "Biraz Altın");
			TR.Add("store_cur2_amount2", "Altın Yığını");
			TR.Add("store_cur2_amount3", "Altın Çuvalı");
			TR.Add("store_cur2_amount4", "Altın Bavulu");
			TR.Add("store_cur2_amount5", "Altın Kasası");
			TR.Add("store_cur2_amount6", "Altın Kamyonu");

			TR.Add("starterpack_title", "Başlangıç paketi");
			TR.Add("specialoffer_title", "Özel teklif");

			TR.Add("newver_title", "Yeni Sürüm");
			TR.Add("newver_message", "Yeni Sürüm inmeye hazır");

			TR.Add("reward_title", "Ödül");
			TR.Add("reward_message", "İzlediğin için teşekkürler");
			TR.Add("reward_collect", "Ödülünü al");

			// {0} receives the day number, so formatting with 3 gives Gün 3.
			TR.Add("reward_day", "Gün {0}");

			TR.Add("levelup_title", "Seviye Geçildi!");
			TR.Add("levelup_collect", "Ödülü al");
			// The size tag shrinks only the second line to 24, while the first line keeps the
			// component's own font size.
			TR.Add("levelup_message", "Tebrikler!\r\n<size=24>Ödülünü al</size>");

			TR.Add("shortmoney_title", "Sermayeye ihtiyacın var"); //You need capital
			TR.Add("shortmoney_use_gold", "Altın Kullan");

			TR.Add("likegame_message", "Bu oyunu sevi̇yor musun?"); //Do you like this game?

			TR.Add("rate_title", "Oyla");
			// {0} sits inside bold orange markup on its own line; everything after it is fixed
			// text, with the star count highlighted by a second color tag. Tags must stay balanced
			// when this text is edited, or the rest of the text keeps the still-open style.
			TR.Add("rate_message", "<color=#FF7700><b>{0}</b></color>\r\noynadiğiniz İçİn teşekkürler\r\n\r\nVereceğİni̇z <color=#FFF800>5 yildiz</color> daha kapsamli güncellemeler yayinlayip, oyunu daha da İyi̇ yapmak İçİn bi̇zi̇ moti̇ve edecek!");

			TR.Add("confpay_title", "Ödemeyi onayla");
			// The c1, c2 and c1_c2 variants share one argument order: cash goes in {0} beside the
			// cur1 icon and gold in {1} beside cur2. The gold-only variant therefore still reads
			// its amount from the second argument, so formatting it with 0 and 50 shows the gold
			// icon then 50.
			TR.Add("confpay_message_c1", "Harcayacağın miktar:\r\n<sprite name=cur1> {0}");
			TR.Add("confpay_message_c2", "Harcayacağın miktar:\r\n<sprite name=cur2> {1}");
			TR.Add("confpay_message_c1_c2", "Harcayacağın miktar:\r\n<sprite name=cur1> {0}   <sprite name=cur2> {1}");

			TR.Add("quit_title", "Çıkış");
			TR.Add("quit_message", "Emin Misin?");

			TR.Add("pause_title", "Dur");
			TR.Add("pause_resume", "Devam et");
			TR.Add("pause_restart", "Yeniden başlat");
			TR.Add("pause_garage", "Garaj");

			TR.Add("refuel_title", "Yakıt ikmali");
			// {0} is the gold price drawn after the cur2 icon.
			TR.Add("refuel_fill_tank", "Depoyu doldur: <sprite name=cur2> {0}");
			TR.Add("refuel_free_gas", "Bedava yakıt al");
			// {0} receives the wait value and the entry adds no unit, so whatever the caller
			// passes is shown as is.
			TR.Add("refuel_wait", "Bekle: {0}");
			TR.Add("refuel_ready", "Gitmeye hazır!");

			TR.Add("mm_quit_title", "Çıkış");
			TR.Add("mm_credits_title", "Jenerik");
			TR.Add("mm_profile_title", "Profil");
			TR.Add("mm_achievements_title", "Başarılar");
			TR.Add("mm_settings_title", "Ayarlar");
			TR.Add("mm_play_title", "Oyna");

			TR.Add("set_social_title", "Sosyal");
			TR.Add("set_language_title", "Dil");
			TR.Add("set_graphics_title", "Grafik");
			TR.Add("set_sound_title", "Ses");
			TR.Add("set_gameplay_title", "Oynanış");
			TR.Add("set_steering_title", "Direksiyon");

			// These break with a bare \n, putting the service name on the second line.
			TR.Add("apple_sign_in", "Şununla giriş\nGame Center");
			TR.Add("amazon_sign_in", "Şununla giriş\nGame Circle");
			TR.Add("gpgs_sign_in", "Şununla giriş\nGoogle Play Games");
			TR.Add("gpgs_sign_out", "Çıkış"); //Sign out

			TR.Add("gpgs_achievements", "Başarılar"); //achievements
			TR.Add("gpgs_leaderboards", "Liderlik"); //Leaderboards

			TR.Add("set_opt_on", "Açık"); //On
			TR.Add("set_opt_off", "Kapalı"); //Off
			TR.Add("set_opt_low", "Düşük"); //Low
			TR.Add("set_opt_med", "Orta"); //Medium
			TR.Add("set_opt_high", "Yüksek"); //High

			TR.Add("set_gfx_static_quality", "Park edilenlerin kalitesi");
			TR.Add("set_gfx_player_quality", "Oyuncu araba kalitesi");
			TR.Add("set_gfx_tire_marks", "Lastik izleri");
			TR.Add("set_gfx_resolution", "Çözünürlük");

			// {0} is followed by a literal percent sign, so the caller passes the bare number: 80
			// becomes Ses: 80%.
			TR.Add("set_audio_sound", "Ses: {0}%"); //Sound
			TR.Add("set_audio_music", "Müzik: {0}%");

			// Same pattern as the audio entries: a bare number goes into {0}, and the percent sign
			// comes from this text.
			TR.Add("set_steer_cscale", "Kontrolör ölçeği: {0}%"); //Controller scale
			TR.Add("set_steer_cposition", "Kontrolör konumu: {0}%"); //Controller position
			TR.Add("set_steer_tilt", "Direksiyon ayarı"); //Steering tilt

			TR.Add("mg_menu_title", "Menü");
			TR.Add("mg_cars_title", "Arabalar"); //Cars
			TR.Add("mg_car_info_title", "İstatistikler"); //Info
			TR.Add("mg_upgrades_title", "Yükseltmeler"); //Upgrades
			TR.Add("mg_customization_title", "Kişiselleştirme");
			TR.Add("mg_drive_title", "Sür");

			TR.Add("upgr_title", "Yükselt"); //Upgrade
			TR.Add("upgr_maxed", "Full!");
			TR.Add("upgr_speed", "Hız"); //Speed
			TR.Add("upgr_acceleration", "Gaz"); //Acceleration
			TR.Add("upgr_brakes", "Fren"); //Brakes
			TR.Add("upgr_turning", "Dönüş"); //Turning

			TR.Add("cus_windows_title", "Camlar"); //Windows
			TR.Add("cus_paint_title", "Boya");
			TR.Add("cus_rims_title", "Jantlar"); //Rims
			TR.Add("cus_plates_title", "Plakalar"); //Plates
			TR.Add("cus_decals_title", "Desenler"); //Decals

			TR.Add("cus_lic_taphere", "Buraya dokun...");

			TR.Add("cus_unlock_title", "Kilitli");
			TR.Add("cus_unlock_title2", "Kilidi açıldı");
			TR.Add("cus_unlock_select", "Seç"); //Select
			TR.Add("cus_unlock_title3", "Days left: {0}");
			TR.Add("cus_unlock_dbd_info", "Car will be unlocked after {0} days");

			TR.Add("game_level_nr", "Seviye {0}"); //Level
			TR.Add("game_time_attack", "Time Attack");
			TR.Add("game_free_ride", "Free Ride");

			TR.Add("ta_best_result", "En iyi sonuç");
			TR.Add("ta_time_goals", "Süre hedefleri");
			TR.Add("ta_reward_total", "TOPLAM");
			// The level number in {0} is drawn bold, at 115% of the surrounding size, in the color
			// F6D75D given as RGBA hex with full alpha.
			TR.Add("ta_reward_level", "Seviye <b><size=115%><color=#F6D75DFF>{0}</color></size></b> tamamlandı");
			TR.Add("ta_reward_pr", "Kişisel rekor");
			TR.Add("ta_reward_dist", "Mesafe");
			TR.Add("ta_reward_prec", "Dakiklik");
			TR.Add("ta_start", "Başla <sprite name=fuel>{0}");
			TR.Add("ta_change_level", "Seviye değiştir");
			TR.Add("ta_garage", "Garaj");
			TR.Add("ta_restart", "Yeniden başla");
			TR.Add("ta_next", "Sıradaki");
			// {0} is the gold amount shown right after the cur2 icon, with no space between them,
			// unlike the confirmation messages.
			TR.Add("ta_paygo", "Öde Geç <sprite name=cur2>{0}"); //Pay & Go
			TR.Add("ta_tap_to_start", "Başlamak için dokun");
			TR.Add("ta_success", "Başarı!");
			TR.Add("ta_crash", "Çarptın");
			TR.Add("ta_too_slow", "Çok yavaş");
			// Two amounts on one line: {0} after the fuel icon and {1} after the gold icon,
			// separated by two spaces, with the verb on the next line.
			TR.Add("ta_video", "<sprite name=fuel>{0}  <sprite name=cur2>{1}\r\nkazan");

			TR.Add("fr_message", "İyi eğlenceler!"); //Enjoy the ride
			TR.Add("fr_start", "Başla");

			TR.Add("test_drive_title", "Test sürüşü");

			#region Profile
			// Profile statistics labels carry no placeholders, so any value they label has to be
			// shown by other text next to them.
			TR.Add("pro_score", "Skor");
			TR.Add("pro_mileage", "Mil"); //miles
			TR.Add("pro_completed", "Tamamlanan seviyeler");
			TR.Add("pro_cars", "Açılan arabalar");
			TR.Add("pro_cur_earn", "Kazanılan");
			TR.Add("pro_cur_buy", "Alınan");
			TR.Add("pro_cur_spent", "Harcanan");
			TR.Add("pro_ta_parked", "Park edilen");
			TR.Add("pro_ta_crashed", "Çarpılan");
			TR.Add("pro_ta_tooslow", "Çok yavaş");
			#endregion

			#region Garage
			TR.Add("mg_loading_car", "Araba yükleniyor...");
			#endregion

			#region Settings
			TR.Add("set_vibrate_on_crash", "Çarpmada titreşim");
			TR.Add("set_show_notifications", "Bildirimleri göster");
			TR.Add("set_invert_controllers", "Kontrolörleri çevir");
			TR.Add("set_def_settings", "Varsayılan ayarlar");
			TR.Add("set_restore_def_settings", "Varsayılan ayarları yükle");
			TR.Add("set_other", "Diğer"); //other
			#endregion

			#region Start screen
			TR.Add("start_screen_welcome_back", "Tekrar hoş geldin!");
			TR.Add("start_screen_coming_back", "Geri geldiğin için teşekkürler");
			TR.Add("start_screen_enjoy", "İyi eğlenceler!"); //Enjoy the game!
			#endregion

			#region Credits
			TR.Add("credits_info", "Bilgi");
			TR.Add("credits_developed_by", "Geliştiren"); //Developed by
			TR.Add("credits_developed_team", "Geliştirme Ekibi"); //Development team
			TR.Add("credits_music", "Müzik"); //Music
			TR.Add("credits_sound_effects", "Ses Efektleri"); //Sound effects
			#endregion

			#region Video ad
			TR.Add("video_ad_watch_video", "Video izle"); //Watch Video
			#endregion

			TR.Add("mm_low_fuel", "Düşük yakıt"); //Low fuel
			TR.Add("mm_no_fuel", "Yakıt yok"); //No fuel

			TR.Add("mm_our_games", "Oyunlarımız"); //Our games
			TR.Add("mm_store", "Mağaza"); //Store

			TR.Add("levelup_choose_your_reward", "Ödülünü seç");


			#region Achievements
			// Each achievement id has two entries, the id with _t for its title and with _d for
			// its description, because AchievementItem.Initialize builds both keys from one id. An
			// id lacking either entry has no Turkish text for that line.
			TR.Add("achi_my_first_car_t", "İlk arabam");
			TR.Add("achi_my_first_car_d", "İlk arabanı aç");
			// Tiered achievements keep the tier and tier count in the title text, from 1/3 to 3/3,
			// while the description names the threshold.
			TR.Add("achi_real_player_1_t", "Gerçek oyuncu 1/3");
			TR.Add("achi_real_player_1_d", "5. Seviyeye ulaş");
			TR.Add("achi_real_player_2_t", "Gerçek oyuncu 2/3");
			TR.Add("achi_real_player_2_d", "15. Seviyeye ulaş");
			TR.Add("achi_real_player_3_t", "Gerçek oyuncu 3/3");
			TR.Add("achi_real_player_3_d", "30. Seviyeye ulaş");
			TR.Add("achi_collect_all_1_t", "Hepsini topla 1/3");
			TR.Add("achi_collect_all_1_d", "3 araba aç");
			TR.Add("achi_collect_all_2_t", "Hepsini topla 2/3");
			TR.Add("achi_collect_all_2_d", "8 araba aç");
			TR.Add("achi_collect_all_3_t", "Hepsini topla 3/3");
			TR.Add("achi_collect_all_3_d", "12 araba aç");
			TR.Add("achi_traveller_1_t", "Gezgin 1/2");
			TR.Add("achi_traveller_1_d", "10 mil sür");
			TR.Add("achi_traveller_2_t", "Gezgin 2/2");
			TR.Add("achi_traveller_2_d", "100 mil sür");
			TR.Add("achi_my_favourite_car_t", "En sevdiğim araba");
			TR.Add("achi_my_favourite_car_d", "Tek bir arabayla 50 mil sür");
			TR.Add("achi_get_rich_1_t", "Zengin ol 1/4");
			// Amounts use a space as thousands separator inside the literal text, as in 2 000 000;
			// they are fixed text, not formatted numbers.
			TR.Add("achi_get_rich_1_d", "<sprite name=cur1> 25 000 kazan");
			TR.Add("achi_get_rich_2_t", "Zengin ol 2/4");
			TR.Add("achi_get_rich_2_d", "<sprite name=cur1> 100 000 kazan");
			TR.Add("achi_get_rich_3_t", "Zengin ol 3/4");
			TR.Add("achi_get_rich_3_d", "<sprite name=cur1> 500 000 kazan");
			TR.Add("achi_get_rich_4_t", "Zengin ol 4/4");
			TR.Add("achi_get_rich_4_d", "<sprite name=cur1> 2 000 000 kazan");
			TR.Add("achi_vault_owner_1_t", "Kasa sahibi 1/4");
			TR.Add("achi_vault_owner_1_d", "<sprite name=cur2> 100 kazan");
			TR.Add("achi_vault_owner_2_t", "Kasa sahibi 2/4");
			TR.Add("achi_vault_owner_2_d", "<sprite name=cur2> 500 kazan");
			TR.Add("achi_vault_owner_3_t", "Kasa sahibi 3/4");
			TR.Add("achi_vault_owner_3_d", "<sprite name=cur2> 2 500 kazan");
			TR.Add("achi_vault_owner_4_t", "Kasa sahibi 4/4");
			TR.Add("achi_vault_owner_4_d", "<sprite name=cur2> 10 000 kazan");
			TR.Add("achi_tuning_shop_1_t", "Tuning mağazası 1/3");
			TR.Add("achi_tuning_shop_1_d", "5 yükseltme uygula");
			TR.Add("achi_tuning_shop_2_t", "Tuning mağazası 2/3");
			TR.Add("achi_tuning_shop_2_d", "25 yükseltme uygula");
			TR.Add("achi_tuning_shop_3_t", "Tuning mağazası 3/3");
			TR.Add("achi_tuning_shop_3_d", "100 yükseltme uygula");
			TR.Add("achi_tuning_enthusiast_t", "Tuning meraklısı");
			TR.Add("achi_tuning_enthusiast_d", "Tek bir arabaya tüm yükseltmeleri uygula");
			TR.Add("achi_whats_your_name_1_t", "Adın ne? 1/2");
			TR.Add("achi_whats_your_name_1_d", "Plakanı 1 kere değiştir");
			TR.Add("achi_whats_your_name_2_t", "Adın ne? 2/2");
			TR.Add("achi_whats_your_name_2_d", "Plakanı 12 kere değiştir");
			TR.Add("achi_new_point_of_view_1_t", "Yeni bakış açısı 1/3");
			TR.Add("achi_new_point_of_view_1_d", "Camları 3 kez değiştir");
			TR.Add("achi_new_point_of_view_2_t", "Yeni bakış açısı 2/3");
			TR.Add("achi_new_point_of_view_2_d", "Camları 15 kez değiştir");
			TR.Add("achi_new_point_of_view_3_t", "Yeni bakış açısı 3/3");
			TR.Add("achi_new_point_of_view_3_d", "Camları 50 kez değiştir");
			TR.Add("achi_about_the_color_1_t", "Renk her şeydir! 1/3");
			TR.Add("achi_about_the_color_1_d", "5 özel renk aç");
			TR.Add("achi_about_the_color_2_t", "Renk her şeydir! 2/3");
			TR.Add("achi_about_the_color_2_d", "15 özel renk aç");
			TR.Add("achi_about_the_color_3_t", "Renk her şeydir! 3/3");
			TR.Add("achi_about_the_color_3_d", "50 özel renk aç");
			TR.Add("achi_pimp_my_car_1_t", "Havalı araba 1/3");
			TR.Add("achi_pimp_my_car_1_d", "5 özel jant aç");
			TR.Add("achi_pimp_my_car_2_t", "Havalı araba 2/3");
			TR.Add("achi_pimp_my_car_2_d", "25 özel jant aç");
			TR.Add("achi_pimp_my_car_3_t", "Havalı araba 3/3");
			TR.Add("achi_pimp_my_car_3_d", "100 özel jant aç");
			TR.Add("achi_be_careful_t","Dikkatli ol!");
			TR.Add("achi_be_careful_d","10 yol konisine vur");
			// Mode names such as Time Attack and Free Ride stay in English inside these Turkish
			// sentences, consistent with game_time_attack and game_free_ride above.
			TR.Add("achi_ta_master_1_t","Time Attack uzmanı 1/3");
			TR.Add("achi_ta_master_1_d","Time Attack modunda 25 kez park et");
			TR.Add("achi_ta_master_2_t","Time Attack uzmanı 2/3");
			TR.Add("achi_ta_master_2_d","Time Attack modunda 150 kez park et");
			TR.Add("achi_ta_master_3_t","Time Attack uzmanı 3/3");
			TR.Add("achi_ta_master_3_d","Time Attack modunda 1000 kez park et");
			TR.Add("achi_born_to_drive_1_t","Sürmek için doğmuş 1/3");
			TR.Add("achi_born_to_drive_1_d","1 araba ile Time Attack modunda tüm seviyeleri tamamla");
			TR.Add("achi_born_to_drive_2_t","Sürmek için doğmuş 2/3");
			TR.Add("achi_born_to_drive_2_d","5 araba ile Time Attack modunda tüm seviyeleri tamamla");
			TR.Add("achi_born_to_drive_3_t","Sürmek için doğmuş 3/3");
			TR.Add("achi_born_to_drive_3_d","12 araba ile Time Attack modunda tüm seviyeleri tamamla");
			TR.Add("achi_right_path_t","Doğru yolda");
			TR.Add("achi_right_path_d","Herhangi bir aşamadaki arabayla tüm seviyeleri tamamla");
			TR.Add("achi_perfectionist_1_t","Mükemmeliyetçi 1/3");
			TR.Add("achi_perfectionist_1_d","Time Attack modunda tüm seviyeleri bronzla tamamla");
			TR.Add("achi_perfectionist_2_t","Mükemmeliyetçi 2/3");
			TR.Add("achi_perfectionist_2_d","Time Attack modunda tüm seviyeleri gümüşle tamamla");
			TR.Add("achi_perfectionist_3_t","Mükemmeliyetçi 3/3");
			TR.Add("achi_perfectionist_3_d","Time Attack modunda tüm seviyeleri altınla tamamla");
			TR.Add("achi_fr_veteran_1_t","Free Ride kurdu 1/2");
			TR.Add("achi_fr_veteran_1_d","Free Ride modunda 10 oyun oyna");
			TR.Add("achi_fr_veteran_2_t","Free Ride kurdu 2/2");
			TR.Add("achi_fr_veteran_2_d","Free Ride modunda 75 oyun oyna");
			TR.Add("achi_test_driver_1_t","Test Sürücüsü 1/2");
			TR.Add("achi_test_driver_1_d","Free Ride modunda 1 arabayla 5 oyun oyna");
			TR.Add("achi_test_driver_2_t","Test Sürücüsü 2/2");
			TR.Add("achi_test_driver_2_d","Free Ride modunda 12 arabayla 5 oyun oyna");
			TR.Add("achi_world_record_t","Dünya rekortmeni");
			TR.Add("achi_world_record_d","Time Attack modunda en iyi online süreyi yakala");
			TR.Add("achi_king_t","Dünyanın kralı");
			TR.Add("achi_king_d","Oyunu tamamla");
			#endregion

			// The caller receives the filled dictionary, and nothing here keeps a reference to it.
			return TR;
        }
    }
}
