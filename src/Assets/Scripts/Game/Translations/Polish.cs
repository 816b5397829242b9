/*
 * Supplies the Polish UI text as a lookup from string keys to display strings, rebuilt by
 * GetTranslations on every call. Keys share prefixes by screen, such as store_, confpay_, set_,
 * mg_, ta_, pro_ and achi_, and each achievement has a matching _t (title) and _d (description)
 * pair. Many values carry composite-format placeholders such as {0} and {1}, inline rich-text tags
 * such as <sprite name=cur2>, <color=#...>, <size=...> and <b>, and embedded \r\n or \n line
 * breaks. The placeholders are filled in and the tags are drawn by whatever code receives the
 * strings.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CarParkingGame.Game.Translations
{
    /// <summary>
    /// Has no fields or state, so every result comes from the literal table inside GetTranslations
    /// and the class cannot be changed at runtime.
    /// </summary>
    public static class Polish
    {
        /// <summary>
        /// Returns a fresh dictionary on each call, so edits a caller makes to the result do not
        /// affect later calls, and repeated calls rebuild the whole table. The dictionary uses the
        /// default string comparer, so lookups are ordinal and case-sensitive: "Yes" does not match
        /// "yes". Reading a key that is not in the table through the indexer throws
        /// KeyNotFoundException, while TryGetValue returns false instead. Callers that format
        /// values need enough arguments for the highest placeholder index. For example,
        /// "reward_day" with 3 gives "Dzień 3", and "set_audio_sound" with 80 gives "Dźwięk: 80%".
        /// </summary>
        public static Dictionary<string, string> GetTranslations()
        {
            // The collection initializer calls Add once per entry, so a repeated key would throw
            // ArgumentException the first time this method runs, and every key must stay unique.
            // The three confpay_message variants share one argument order: {0} is the cur1 amount
            // and {1} is the cur2 amount. "confpay_message_c2" refers only to {1}, so
            // string.Format needs two arguments even when it shows only cur2. For example, amounts
            // 500 and 20 give "<sprite name=cur2> 20" for c2 and "<sprite name=cur1> 500   <sprite
            // name=cur2> 20" for c1_c2. Likewise "ta_video" takes the fuel amount as {0} and the
            // cur2 amount as {1}. "refuel_wait" adds {0} right after the word with no space, so
            // the argument must supply its own spacing. Color values such as #F6D75DFF use eight
            // hex digits, with the last pair as alpha.
            return new Dictionary<string, string>
            {

                // General
                {"yes", "Tak"},
                {"no", "Nie"},
                {"back", "Wróć"},
                {"ok", "OK"},
                {"rate", "Oceń"},
                {"later", "Później"},
                {"loading", "Wczytywanie"},

                // Store
                {"store_free_gold", "Darmowe złoto"},
                {"store_free_cash", "Darmowa gotówka"},
                {"store_get_free_gold", "Zdobądź darmowe złoto\r\n<sprite name=cur2> +{0}"},
                {"store_gold", "Złoto"},
                {"store_cash", "Gotowka"},
                {"store_get_gold", "Zdobądź złoto"},
                {"store_get_cash", "Zdobądź gotówkę"},

                {"store_cur1_amount1", "Trochę Gotówki"},
                {"store_cur1_amount2", "Stosik Gotówki"},
                {"store_cur1_amount3", "Worek Gotówki"},
                {"store_cur1_amount4", "Walizka Gotówki"},
                {"store_cur1_amount5", "Sejf z Gotówką"},
                {"store_cur1_amount6", "Auto z Gotówką"},

                {"store_cur2_amount1", "Trochę Złota"},
                {"store_cur2_amount2", "Stosik Złota"},
                {"store_cur2_amount3", "Worek Złota"},
                {"store_cur2_amount4", "Walizka Złota"},
                {"store_cur2_amount5", "Sejf ze Złotem"},
                {"store_cur2_amount6", "Auto ze Złotem"},

                {"starterpack_title", "Pakiet startowy"},
                {"specialoffer_title", "Oferta specjalna"},

                // Popups

                {"newver_title", "Nowa wersja"},
                {"newver_message", "Nowa wersja gry jest gotowa do pobrania"},

                {"reward_title", "Nagroda"},
                {"reward_message", "Dziękujemy za obejrzenie"},
                {"reward_collect", "Odbierz swoją nagrodę"},
                {"reward_day", "Dzień {0}"},

                {"levelup_title", "Nowy poziom!"},
                {"levelup_collect", "Odbierz nagrodę"},
                {"levelup_message", "Gratulacje!\r\n<size=24>Odbierz swoją nagrodę</size>"},

                {"shortmoney_title", "Brakuje Ci funduszy"},
                {"shortmoney_use_gold", "Użyj Złota"},

                {"likegame_message", "Czy podoba ci się ta gra?"},

                {"rate_title", "Oceń"},
                {"rate_message", "Dziękujemy, że grasz w\r\n<color=#FF7700><b>{0}</b></color>\r\n\r\n<color=#FFF800>5-gwiazdkowe oceny</color> motywują nas do tworzenia kolejnych aktualizacji oraz udoskonalania tej gry!"},

                {"confpay_title", "Potwierdź zakup"},
                {"confpay_message_c1", "Zamierzasz wydać\r\n<sprite name=cur1> {0}"},
                {"confpay_message_c2", "Zamierzasz wydać\r\n<sprite name=cur2> {1}"},
                {"confpay_message_c1_c2", "Zamierzasz wydać\r\n<sprite name=cur1> {0}   <sprite name=cur2> {1}"},

                {"quit_title", "Wyjdź z gry"},
                {"quit_message", "Czy na pewno?"},

                // Pause
                {"pause_title", "Pauza"},
                {"pause_resume", "Kontynuuj"},
                {"pause_restart", "Restart"},
                {"pause_garage", "Garaż"},

                // Refuel
                {"refuel_title", "Zatankuj"},
                {"refuel_fill_tank", "Do pełna: <sprite name=cur2> {0}"},
                {"refuel_free_gas", "Darmowe tankowanie"},
                {"refuel_wait", "Czekaj{0}"},
                {"refuel_ready", "Gotowy do jazdy!"},


                // MainMenu part of the game

                {"mm_quit_title", "Wyjdź"},
                {"mm_credits_title", "Informacje"},
                {"mm_profile_title", "Profil"},
                {"mm_achievements_title", "Osiągnięcia"},
                {"mm_settings_title", "Ustawienia"},
                {"mm_play_title", "Graj"},

                // Settings

                {"set_social_title", "Społecznościowe"},
                {"set_language_title", "Język"},
                {"set_graphics_title", "Grafika"},
                {"set_sound_title", "Dźwięk"},
                {"set_gameplay_title", "Rozgrywka"},
                {"set_steering_title", "Sterowanie"},

                // Social

                {"apple_sign_in", "Zaloguj do\nGame Center"},
                {"amazon_sign_in", "Zaloguj do\nGame Circle"},
                {"gpgs_sign_in", "Zaloguj do\nGoogle Play Games"},
                {"gpgs_sign_out", "Wyloguj"},
                {"gpgs_achievements", "Osiągnięcia"},
                {"gpgs_leaderboards", "Tabela wyników"},

                // Settings

                {"set_opt_on", "Wł."},
                {"set_opt_off", "Wył."},
                {"set_opt_low", "Niska"},
                {"set_opt_med", "Średnia"},
                {"set_opt_high", "Wysoka"},
                
                // Graphics

                {"set_gfx_static_quality", "Jakość aut na parkingu"},
                {"set_gfx_player_quality", "Jakość auta"},
                {"set_gfx_tire_marks", "Ślady opon"},
                {"set_gfx_resolution", "Rozdzielczość"},

                // Sound

                {"set_audio_sound", "Dźwięk: {0}%"},
                {"set_audio_music", "Muzyka: {0}%"},

                // Steering

                {"set_steer_cscale", "Skala kontrolerów: {0}%"},
                {"set_steer_cposition", "Pozycja kontrolerów: {0}%"},
                {"set_steer_tilt", "Sterowanie przez pochylenie"},
                {"set_invert_controllers", "Zamień stronami kontrolery"},

                // Mini Garage part of the game

                {"mg_menu_title", "Menu"},
                {"mg_cars_title", "Samochody"},
                {"mg_car_info_title", "Statystyki"},
                {"mg_upgrades_title", "Ulepszenia"},
                {"mg_customization_title", "Dostosowywanie"},
                {"mg_drive_title", "Jazda"},

                // Upgrades

                {"upgr_title", "Ulepsz"},
                {"upgr_maxed", "Max!"},
                {"upgr_speed", "Szybkość"},
                {"upgr_acceleration", "Przyspieszenie"},
                {"upgr_brakes", "Hamulce"},
                {"upgr_turning", "Skręcanie"},

                // Customization

                {"cus_windows_title", "Szyby"},
                {"cus_paint_title", "Kolor"},
                {"cus_rims_title", "Felgi"},
                {"cus_plates_title", "Tablice"},
                {"cus_decals_title", "Malowanie"},
                {"cus_lic_taphere", "Dotknij tutaj..."},

                {"cus_unlock_title", "Odblokuj"},
                {"cus_unlock_title2", "Odblokowano"},
                {"cus_unlock_select", "Wybierz"},
                {"cus_unlock_title3", "Pozostało dni: {0}"},
                {"cus_unlock_dbd_info", "Auto zostanie odblokowane po {0} dniach"},

                // Gameplay

                {"game_level_nr", "Poziom {0}"},
                {"game_time_attack", "Time Attack"},
                {"game_free_ride", "Free Ride"},

                // Time attack

                {"ta_best_result", "Rekord"},
                {"ta_time_goals", "Limity czasowe"},
                {"ta_reward_total", "SUMA"},
                {"ta_reward_level", "Ukończenie poziomu <b><size=115%><color=#F6D75DFF>{0}</color></size></b>"},
                {"ta_reward_pr", "Osobisty rekord"},
                {"ta_reward_dist", "Dystans"},
                {"ta_reward_prec", "Precyzja"},
                {"ta_start", "Start <sprite name=fuel>{0}"},
                {"ta_change_level", "Zmień poziom"},
                {"ta_garage", "Garaż"},
                {"ta_restart", "Restart"},
                {"ta_next", "Następny"},
                {"ta_paygo", "Jadę dalej! <sprite name=cur2>{0}"},
                {"ta_tap_to_start", "Dotknij ekranu aby rozpocząć"},
                {"ta_success", "Sukces!"},
                {"ta_crash", "Kolizja"},
                {"ta_too_slow", "Za wolno"},
                {"ta_video", "Zdobądź\r\n<sprite name=fuel>{0}  <sprite name=cur2>{1}"},

                // Free ride

                {"fr_message", "Baw się dobrze!"},
                {"fr_start", "Start"},
                
                // Test drive

                {"test_drive_title", "Jazda testowa"},

                // Profile

                {"pro_score", "Punkty"},
                {"pro_mileage", "Przebieg"},
                {"pro_completed", "Ukończone poziomy"},
                {"pro_cars", "Odblokowane auta"},
                {"pro_cur_earn", "Zarobiono"},
                {"pro_cur_buy", "Kupiono"},
                {"pro_cur_spent", "Wydano"},
                {"pro_ta_parked", "Udane parkowania"},
                {"pro_ta_crashed", "Kolizje"},
                {"pro_ta_tooslow", "Za wolne parkowania"},

                // Credits
                
                {"credits_info", "Info"},
                {"credits_developed_by", "Stworzone przez"},
                {"credits_developed_team", "Zespół developerski"},
                {"credits_music", "Muzyka"},
                {"credits_sound_effects", "Efekty dźwiękowe"},

                // Achievements

                {"achi_my_first_car_t", "Mój pierwszy samochód"},
                {"achi_my_first_car_d", "Odblokuj swoje pierwsze auto"},

                {"achi_real_player_1_t", "Prawdziwy gracz 1/3"},
                {"achi_real_player_1_d", "Osiągnij poziom 5"},
                {"achi_real_player_2_t", "Prawdziwy gracz 2/3"},
                {"achi_real_player_2_d", "Osiągnij poziom 15"},
                {"achi_real_player_3_t", "Prawdziwy gracz 3/3"},
                {"achi_real_player_3_d", "Osiągnij poziom 30"},

                {"achi_collect_all_1_t", "Mega kolekcja 1/3"},
                {"achi_collect_all_1_d", "Odblokuj 3 auta"},
                {"achi_collect_all_2_t", "Mega kolekcja 2/3"},
                {"achi_collect_all_2_d", "Odblokuj 8 aut"},
                {"achi_collect_all_3_t", "Mega kolekcja 3/3"},
                {"achi_collect_all_3_d", "Odblokuj 12 aut"},

                {"achi_traveller_1_t", "Podróżnik 1/2"},
                {"achi_traveller_1_d", "Przejedź 10 mil"},
                {"achi_traveller_2_t", "Podróżnik 2/2"},
                {"achi_traveller_2_d", "Przejedź 100 mil"},

                {"achi_my_favourite_car_t", "Mój ulubiony samochód"},
                {"achi_my_favourite_car_d", "Przejedź 50 mil jednym samochodem"},

                {"achi_get_rich_1_t", "Stań się bogaty 1/4"},
                {"achi_get_rich_1_d", "Zarób <sprite name=cur1> 25 000"},
                {"achi_get_rich_2_t", "Stań się bogaty 2/4"},
                {"achi_get_rich_2_d", "Zarób <sprite name=cur1> 100 000"},
                {"achi_get_rich_3_t", "Stań się bogaty 3/4"},
                {"achi_get_rich_3_d", "Zarób <sprite name=cur1> 500 000"},
                {"achi_get_rich_4_t", "Stań się bogaty 4/4"},
                {"achi_get_rich_4_d", "Zarób <sprite name=cur1> 2 000 000"},

                {"achi_vault_owner_1_t", "Właściciel skarbca 1/4"},
                {"achi_vault_owner_1_d", "Zarób <sprite name=cur2> 100"},
                {"achi_vault_owner_2_t", "Właściciel skarbca 2/4"},
                {"achi_vault_owner_2_d", "Zarób <sprite name=cur2> 500"},
                {"achi_vault_owner_3_t", "Właściciel skarbca 3/4"},
                {"achi_vault_owner_3_d", "Zarób <sprite name=cur2> 2 500"},
                {"achi_vault_owner_4_t", "Właściciel skarbca 4/4"},
                {"achi_vault_owner_4_d", "Zarób <sprite name=cur2> 10 000"},

                {"achi_tuning_shop_1_t", "Tuning 1/3"},
                {"achi_tuning_shop_1_d", "Kup 5 ulepszeń"},
                {"achi_tuning_shop_2_t", "Tuning 2/3"},
                {"achi_tuning_shop_2_d", "Kup 25 ulepszeń"},
                {"achi_tuning_shop_3_t", "Tuning 3/3"},
                {"achi_tuning_shop_3_d", "Kup 100 ulepszeń"},

                {"achi_tuning_enthusiast_t", "Entuzjasta tuningu"},
                {"achi_tuning_enthusiast_d", "Ulepsz jedno auto na maksa"},

                {"achi_whats_your_name_1_t", "Jak masz na imię? 1/2"},
                {"achi_whats_your_name_1_d", "Zmień blachy 1 raz"},
                {"achi_whats_your_name_2_t", "Jak masz na imię? 2/2"},
                {"achi_whats_your_name_2_d", "Zmień blachy 12 razy"},

                {"achi_new_point_of_view_1_t", "Nowy punkt widzenia 1/3"},
                {"achi_new_point_of_view_1_d", "Odblokuj szyby 3 razy"},
                {"achi_new_point_of_view_2_t", "Nowy punkt widzenia 2/3"},
                {"achi_new_point_of_view_2_d", "Odblokuj szyby 15 razy"},
                {"achi_new_point_of_view_3_t", "Nowy punkt widzenia 3/3"},
                {"achi_new_point_of_view_3_d", "Odblokuj szyby 50 razy"},

                {"achi_about_the_color_1_t", "Liczy się tylko kolor! 1/3"},
                {"achi_about_the_color_1_d", "Odblokuj 5 kolorów"},
                {"achi_about_the_color_2_t", "Liczy się tylko kolor! 2/3"},
                {"achi_about_the_color_2_d", "Odblokuj 15 kolorów"},
                {"achi_about_the_color_3_t", "Liczy się tylko kolor! 3/3"},
                {"achi_about_the_color_3_d", "Odblokuj 50 kolorów"},

                {"achi_pimp_my_car_1_t", "Odpicuj mi brykę 1/3"},
                {"achi_pimp_my_car_1_d", "Odblokuj 5 felg"},
                {"achi_pimp_my_car_2_t", "Odpicuj mi brykę 2/3"},
                {"achi_pimp_my_car_2_d", "Odblokuj 25 felg"},
                {"achi_pimp_my_car_3_t", "Odpicuj mi brykę 3/3"},
                {"achi_pimp_my_car_3_d", "Odblokuj 100 felg"},

                {"achi_be_careful_t", "Ostrożnie!"},
                {"achi_be_careful_d", "Potrąć 10 pachołków"},

                {"achi_ta_master_1_t", "Mistrz Time Attack 1/3"},
                {"achi_ta_master_1_d", "Zaparkuj 25 razy w trybie Time Attack"},
                {"achi_ta_master_2_t", "Mistrz Time Attack 2/3"},
                {"achi_ta_master_2_d", "Zaparkuj 150 razy w trybie Time Attack"},
                {"achi_ta_master_3_t", "Mistrz Time Attack 3/3"},
                {"achi_ta_master_3_d", "Zaparkuj 1000 razy w trybie Time Attack"},

                {"achi_born_to_drive_1_t", "Born to drive 1/3"},
                {"achi_born_to_drive_1_d", "Ukończ wszystkie poziomy 1 autem w trybie Time Attack"},
                {"achi_born_to_drive_2_t", "Born to drive 2/3"},
                {"achi_born_to_drive_2_d", "Ukończ wszystkie poziomy 5 autami w trybie Time Attack"},
                {"achi_born_to_drive_3_t", "Born to drive 3/3"},
                {"achi_born_to_drive_3_d", "Ukończ wszystkie poziomy 12 autami w trybie Time Attack"},

                {"achi_right_path_t", "Na dobrym kursie"},
                {"achi_right_path_d", "Ukończ wszystkie poziomy dowolnego parkingu dowolnym autem"},

                {"achi_perfectionist_1_t", "Perfekcjonista 1/3"},
                {"achi_perfectionist_1_d", "Ukończ wszystkie poziomy na brąz w trybie Time Attack"},
                {"achi_perfectionist_2_t", "Perfekcjonista 2/3"},
                {"achi_perfectionist_2_d", "Ukończ wszystkie poziomy na srebro w trybie Time Attack"},
                {"achi_perfectionist_3_t", "Perfekcjonista 3/3"},
                {"achi_perfectionist_3_d", "Ukończ wszystkie poziomy na złoto w trybie Time Attack"},

                {"achi_fr_veteran_1_t", "Weteran Free Ride 1/2"},
                {"achi_fr_veteran_1_d", "Uruchom 10 gier w trybie Free Ride"},
                {"achi_fr_veteran_2_t", "Weteran Free Ride 2/2"},
                {"achi_fr_veteran_2_d", "Uruchom 75 gier w trybie Free Ride"},

                {"achi_test_driver_1_t", "Kierowca testowy 1/2"},
                {"achi_test_driver_1_d", "Uruchom 5 gier 1 autem w trybie Free Ride"},
                {"achi_test_driver_2_t", "Kierowca testowy 2/2"},
                {"achi_test_driver_2_d", "Uruchom 5 gier 12 autami w trybie Free Ride"},

                {"achi_world_record_t", "Rekordzista"},
                {"achi_world_record_d", "Zdobądź najlepszy czas wśród wszystkich graczy w trybie Time Attack"},

                {"achi_king_t", "Kim jesteś? Jesteś zwycięzcą!"},
                {"achi_king_d", "Ukończ wszystkie poziomy wszystkimi autami"},
            };
        }
    }
}
