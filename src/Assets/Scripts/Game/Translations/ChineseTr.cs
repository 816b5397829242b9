/*
 * Supplies a lookup table that maps fixed ASCII keys to Chinese interface text for menus, the
 * store, settings, gameplay results, the player profile and achievements. The one static method
 * builds and returns a new Dictionary on each call, so no state is shared between callers and no
 * call order is needed. Many values carry numbered placeholders such as {0} and {1} meant for
 * composite formatting, plus rich-text tags like <sprite name=cur2>, <color=#FF7700>, <size=24>
 * and <b>, and embedded line breaks. Whatever shows these strings has to fill the placeholders and
 * render the tags, or they appear as raw text.
 */
using System.Collections.Generic;

namespace CarParkingGame.Game.Translations {
    /// <summary>
    /// Static holder with no fields and no instances; its only job is to hand out the table built
    /// in GetTranslations, so calling it has no side effects beyond allocating that table.
    /// </summary>
    public static class ChineseTr {
        /// <summary>
        /// Each call allocates a fresh Dictionary and gives it to the caller, so a caller may add,
        /// remove or overwrite entries without affecting later calls, at the cost of rebuilding
        /// every pair each time. The default comparer is used, so keys match by exact,
        /// case-sensitive ordinal comparison: "Yes" would not find the "yes" entry. Reading a key
        /// that is absent through the indexer throws KeyNotFoundException, while TryGetValue
        /// returns false instead. The collection initializer calls Add once per pair, so any key
        /// written twice in the list would throw ArgumentException when this method runs, not when
        /// the project compiles.
        /// </summary>
        public static Dictionary<string, string> GetTranslations() {
            return new Dictionary<string, string> {
                {"yes", "是"},
                {"no", "否"},
                {"back", "返回"},
                {"ok", "確定"},
                {"rate", "評分"},
                {"later", "稍後"},
                {"loading", "正在加載"},

                {"store_free_gold", "免費黃金"},
                {"store_get_free_gold", "獲得免費黃金\r\n<sprite name=cur2> +{0}"},
                {"store_gold", "黃金"},
                {"store_cash", "現金"},
                {"store_get_gold", "獲得更多黃金!"},
                {"store_get_cash", "獲得更多現金!"},
                {"store_cur1_amount1", "壹些現金"},
                {"store_cur1_amount2", "壹堆現金"},
                {"store_cur1_amount3", "壹袋現金"},
                {"store_cur1_amount4", "壹箱現金"},
                {"store_cur1_amount5", "現金庫"},
                {"store_cur1_amount6", "壹卡車現金"},
                {"store_cur2_amount1", "壹些黃金"},
                {"store_cur2_amount2", "壹堆黃金"},
                {"store_cur2_amount3", "壹袋黃金"},
                {"store_cur2_amount4", "壹箱黃金"},
                {"store_cur2_amount5", "金庫"},
                {"store_cur2_amount6", "壹卡車黃金"},

                {"starterpack_title", "入門包"},
                {"specialoffer_title", "特價"},

                {"newver_title", "新版本"},
                {"newver_message", "現在我們已推出了新版本"},

                {"reward_title", "獎勵"},
                {"reward_message", "感謝您的觀看"},

                {"reward_collect", "收集您的獎勵"},
                {"reward_day", "天 {0}"},

                {"levelup_title", "升級！"},
                {"levelup_collect", "收集獎勵"},
                {"levelup_message", "恭喜您！\r\n<size=24>收集您的獎勵</size>"},

                {"shortmoney_title", "您需要更多的資金"},
                {"shortmoney_use_gold", "使用黃金"},

                {"likegame_message","你喜歡玩這個遊戲嗎？"},

                {"rate_title","評分"},
                {"rate_message","謝謝你來玩\r\n<color=#FF7700><b>{0}</b></color>\r\n\r\n您的 <color=#FFF800>5星評級</color>讓我們有動力產生即將到來的更新，使這個遊戲更好！"},

                {"confpay_title", "確認付款"},
                {"confpay_message_c1", "您將花費\r\n<sprite name=cur1> {0}"},
                {"confpay_message_c2", "您將花費\r\n<sprite name=cur2> {1}"},
                {"confpay_message_c1_c2", "您將花費\r\n<sprite name=cur1> {0}   <sprite name=cur2> {1}"},

                {"quit_title", "退出"},
                {"quit_message", "您確定嗎？"},

                {"pause_title", "暫停"},
                {"pause_resume", "恢復"},
                {"pause_restart", "重新開始"},
                {"pause_garage", "車庫"},

                {"refuel_title", "加油"},
                {"refuel_fill_tank", "油箱加油: <sprite name=cur2> {0}"},
                {"refuel_free_gas", "獲得免費汽油"},
                {"refuel_wait", "等待{0}"},
                {"refuel_ready", "準備好出發！"},

                {"mm_quit_title", "退出"},
                {"mm_credits_title", "積分"},
                {"mm_profile_title", "個人資料"},
                {"mm_achievements_title", "成就"},
                {"mm_settings_title", "設置"},
                {"mm_play_title", "開始遊戲"},


                {"set_social_title", "社交"},
                {"set_language_title", "語言"},
                {"set_graphics_title", "圖形"},
                {"set_sound_title", "聲音"},
                {"set_gameplay_title", "遊戲"},
                {"set_steering_title", "轉向"},

                {"apple_sign_in", "使用 Game Center\n帳護登錄"},
                {"amazon_sign_in", "使用 Game Circle\n帳護登錄"},
                {"gpgs_sign_in", "使用 Google Play Games\n帳護登錄"},
                {"gpgs_sign_out", "退出"},
                {"gpgs_achievements", "成就"},
                {"gpgs_leaderboards", "排行榜"},

                {"set_opt_on",  "開啟"},
                {"set_opt_off", "關閉"},
                {"set_opt_low", "低"},
                {"set_opt_med", "中"},
                {"set_opt_high", "高"},

                {"set_gfx_static_quality", "停車質量"},
                {"set_gfx_player_quality", "玩家的汽車質量"},
                {"set_gfx_tire_marks", "輪胎標誌"},
                {"set_gfx_resolution", "分辨率"},

                {"set_audio_sound", "聲音: {0}%"},
                {"set_audio_music", "音樂: {0}%"},

                {"set_steer_cscale", "控制器範圍: {0}%"},
                {"set_steer_cposition", "控制器位置: {0}%"},
                {"set_steer_tilt", "傾斜轉向"},

                {"mg_menu_title", "菜單"},
                {"mg_cars_title", "汽車"},
                {"mg_car_info_title", "統計"},
                {"mg_upgrades_title", "升級"},
                {"mg_customization_title", "定制"},
                {"mg_drive_title", "駕駛"},

                {"upgr_title", "升級"},
                {"upgr_maxed", "滿級！"},
                {"upgr_speed", "速度"},
                {"upgr_acceleration", "加速"},
                {"upgr_brakes", "剎車"},
                {"upgr_turning", "轉彎"},

                {"cus_windows_title", "窗玻璃"},
                {"cus_paint_title", "油漆"},
                {"cus_rims_title", "輪轂"},
                {"cus_plates_title", "鋼板"},
                {"cus_decals_title", "貼花"},
                {"cus_lic_taphere", "點擊這裏..."},
                {"cus_unlock_title", "解鎖"},
                {"cus_unlock_title2", "已解鎖"},
                {"cus_unlock_select", "選擇"},
                {"cus_unlock_title3", "Days left: {0}"},
                {"cus_unlock_dbd_info", "Car will be unlocked after {0} days"},

                {"game_level_nr", "關卡 {0}"},
                {"game_time_attack", "Time Attack"},
                {"game_free_ride", "Free Ride"},

                {"ta_best_result", "最佳結果"},
                {"ta_time_goals", "時間目標"},
                {"ta_reward_total", "總計"},
                {"ta_reward_level", "關卡 <b><size=115%><color=#F6D75DFF>{0}</color></size></b> 已完成"},
                {"ta_reward_pr", "個人記錄"},
                {"ta_reward_dist", "距離"},
                {"ta_reward_prec", "精度"},
                {"ta_start", "開始 <sprite name=fuel>{0}"},
                {"ta_change_level", "更改關卡"},
                {"ta_garage", "車庫"},
                {"ta_restart", "重新開始"},
                {"ta_next", "下壹個"},
                {"ta_paygo", "支付並繼續 <sprite name=cur2>{0}"},
                {"ta_tap_to_start", "點擊開始"},
                {"ta_success", "成功!"},
                {"ta_crash", "撞毀"},
                {"ta_too_slow", "太慢"},
                {"ta_video", "得到\r\n<sprite name=fuel>{0}  <sprite name=cur2>{1}"},

                {"fr_message", "祝您玩得愉快!"},
                {"fr_start", "開始"},

                {"test_drive_title", "試駕"},
                {"pro_score", "得分"},
                {"pro_mileage", "裏程"},
                {"pro_completed", "關卡完成"},
                {"pro_cars", "汽車已解鎖"},
                {"pro_cur_earn", "贏得"},
                {"pro_cur_buy", "已購買"},
                {"pro_cur_spent", "已花費"},
                {"pro_ta_parked", "停車"},
                {"pro_ta_crashed", "撞毀"},
                {"pro_ta_tooslow", "太慢"},

                {"mg_loading_car", "正在加載汽車..."},
                {"set_vibrate_on_crash", "撞毀時震動"},
                {"set_show_notifications", "顯示通知"},
                {"set_invert_controllers", "反轉控制器"},
                {"set_def_settings", "默認設置"},
                {"set_restore_def_settings", "恢復默認設置"},
                {"set_other", "其他"},

                {"start_screen_welcome_back", "歡迎回來!"},
                {"start_screen_coming_back", "感謝您的歸來"},
                {"start_screen_enjoy", "享受這款遊戲吧！"},

                {"credits_info", "信息" },
                {"credits_developed_by", "開發者" },
                {"credits_developed_team", "開發團隊" },
                {"credits_music" ,"音樂" },
                {"credits_sound_effects", "音效" },

                {"video_ad_watch_video", "觀看視頻"},
                {"mm_low_fuel", "油量低"},
                {"mm_no_fuel", "沒有汽油了"},
                {"mm_our_games", "我們的遊戲"},
                {"mm_store", "商店"},

                {"levelup_choose_your_reward", "選擇您的獎勵"},

                {"achi_my_first_car_t", "我的第1輛汽車"},
                {"achi_my_first_car_d", "解鎖您的第1輛汽車"},

                {"achi_real_player_1_t", "真正的玩家 1/3"},
                {"achi_real_player_1_d", "達到5級"},

                {"achi_real_player_2_t", "真正的玩家 2/3"},
                {"achi_real_player_2_d", "達到十五級"},

                {"achi_real_player_3_t", "真正的玩家 3/3"},
                {"achi_real_player_3_d", "達到30級"},

                {"achi_collect_all_1_t", "收集所有 1/3"},
                {"achi_collect_all_1_d", "解鎖3輛汽車"},

                {"achi_collect_all_2_t", "收集所有 2/3"},
                {"achi_collect_all_2_d", "解鎖8輛汽車"},

                {"achi_collect_all_3_t", "收集所有 3/3"},
                {"achi_collect_all_3_d", "解鎖12輛汽車"},

                {"achi_traveller_1_t", "旅行者 1/2"},
                {"achi_traveller_1_d", "駕駛10英裏"},

                {"achi_traveller_2_t", "旅行者 2/2"},
                {"achi_traveller_2_d", "駕駛100英裏"},

                {"achi_my_favourite_car_t", "我最喜愛的汽車"},
                {"achi_my_favourite_car_d", "用壹輛汽車駕駛50英裏"},

                {"achi_get_rich_1_t", "變得富有 1/4"},
                {"achi_get_rich_1_d", "贏得 <sprite name=cur1> 25 000"},

                {"achi_get_rich_2_t", "變得富有 2/4"},
                {"achi_get_rich_2_d", "贏得 <sprite name=cur1> 100 000"},

                {"achi_get_rich_3_t", "變得富有 3/4"},
                {"achi_get_rich_3_d", "贏得 <sprite name=cur1> 500 000"},

                {"achi_get_rich_4_t", "變得富有 4/4"},
                {"achi_get_rich_4_d", "贏得 <sprite name=cur1> 2 000 000"},

                {"achi_vault_owner_1_t", "金庫所有者 1/4"},
                {"achi_vault_owner_1_d", "贏得 <sprite name=cur2> 100"},

                {"achi_vault_owner_2_t", "金庫所有者 2/4"},
                {"achi_vault_owner_2_d", "贏得 <sprite name=cur2> 500" },

                {"achi_vault_owner_3_t", "金庫所有者 3/4"},
                {"achi_vault_owner_3_d", "贏得 <sprite name=cur2> 2 500"},

                {"achi_vault_owner_4_t", "金庫所有者 4/4"},
                {"achi_vault_owner_4_d", "贏得 <sprite name=cur2> 10 000"},

                {"achi_tuning_shop_1_t", "調整店 1/3"},
                {"achi_tuning_shop_1_d", "應用5次升級"},

                {"achi_tuning_shop_2_t", "調整店 2/3"},
                {"achi_tuning_shop_2_d", "應用25次升級"},

                {"achi_tuning_shop_3_t", "調整店 3/3"},
                {"achi_tuning_shop_3_d", "應用100次升級"},

                {"achi_tuning_enthusiast_t", "調整愛好者"},
                {"achi_tuning_enthusiast_d", "將所有可用的升級應用到壹輛汽車"},

                {"achi_whats_your_name_1_t", "妳叫什麽名字? 1/2"},
                {"achi_whats_your_name_1_d", "改變車牌1次"},

                {"achi_whats_your_name_2_t", "妳叫什麽名字? 2/2"},
                {"achi_whats_your_name_2_d", "改變車牌12次"},

                {"achi_new_point_of_view_1_t", "新視角 1/3"},
                {"achi_new_point_of_view_1_d", "解鎖窗玻璃3次"},

                {"achi_new_point_of_view_2_t", "新視角 2/3"},
                {"achi_new_point_of_view_2_d", "解鎖窗玻璃15次"},

                {"achi_new_point_of_view_3_t", "新視角 3/3"},
                {"achi_new_point_of_view_3_d", "解鎖窗玻璃50次"},

                {"achi_about_the_color_1_t", "都是關於顏色! 1/3"},
                {"achi_about_the_color_1_d", "解鎖5種定制顏色"},

                {"achi_about_the_color_2_t", "都是關於顏色! 2/3"},
                {"achi_about_the_color_2_d", "解鎖15種定制顏色"},

                {"achi_about_the_color_3_t", "都是關於顏色! 3/3"},
                {"achi_about_the_color_3_d", "解鎖50種定制顏色"},

                {"achi_pimp_my_car_1_t", "推銷我的汽車 1/3"},
                {"achi_pimp_my_car_1_d", "解鎖5個定制輪輞"},

                {"achi_pimp_my_car_2_t", "推銷我的汽車 2/3"},
                {"achi_pimp_my_car_2_d", "解鎖25個定制輪輞"},

                {"achi_pimp_my_car_3_t", "推銷我的汽車 3/3"},
                {"achi_pimp_my_car_3_d", "解鎖100個定制輪輞"},

                {"achi_be_careful_t", "小心!"},
                {"achi_be_careful_d", "撞擊10個警告路標"},

                {"achi_ta_master_1_t", "Time Attack大師 1/3"},
                {"achi_ta_master_1_d", "在Time Attack模式中，停車25次"},

                {"achi_ta_master_2_t", "Time Attack大師 2/3"},
                {"achi_ta_master_2_d", "在Time Attack模式中，停車150次"},

                {"achi_ta_master_3_t", "Time Attack大師 3/3"},
                {"achi_ta_master_3_d", "在Time Attack模式中，停車1000次"},

                {"achi_born_to_drive_1_t", "賽車天才 1/3"},
                {"achi_born_to_drive_1_d", "在Time Attack模式中，用1輛汽車完成所有關卡"},

                {"achi_born_to_drive_2_t", "賽車天才 2/3"},
                {"achi_born_to_drive_2_d", "在Time Attack模式中，用5輛汽車完成所有關卡"},

                {"achi_born_to_drive_3_t", "賽車天才 3/3"},
                {"achi_born_to_drive_3_d", "在Time Attack模式中，用12輛汽車完成所有關卡"},

                {"achi_right_path_t", "在正確的道路"},
                {"achi_right_path_d", "用任意汽車在任何路程完成所有關卡"},

                {"achi_perfectionist_1_t", "完美主義者 1/3"},
                {"achi_perfectionist_1_d", "在Time Attack模式中，完成所有的青銅關卡"},

                {"achi_perfectionist_2_t", "完美主義者 2/3"},
                {"achi_perfectionist_2_d", "在Time Attack模式中，完成所有的白銀關卡"},

                {"achi_perfectionist_3_t", "完美主義者 3/3"},
                {"achi_perfectionist_3_d", "在Time Attack模式中，完成所有的黃金關卡"},

                {"achi_fr_veteran_1_t", "Free Ride老手 1/2"},
                {"achi_fr_veteran_1_d", "在Free Ride模式中，玩10次遊戲"},

                {"achi_fr_veteran_2_t", "Free Ride老手 2/2"},
                {"achi_fr_veteran_2_d", "在Free Ride模式中，玩75次遊戲"},

                {"achi_test_driver_1_t", "試車駕駛員 1/2"},
                {"achi_test_driver_1_d", "在Free Ride中，用1輛汽車完成5次遊戲"},

                {"achi_test_driver_2_t", "試車駕駛員 2/2"},
                {"achi_test_driver_2_d", "在Free Ride中，用12輛汽車完成5次遊戲"},

                {"achi_world_record_t", "世界紀錄保持者"},
                {"achi_world_record_d", "在Time Attack模式中，設置最好的在線時間"},

                {"achi_king_t", "世界之王"},
                {"achi_king_d", "完成遊戲"}
            };
        }
    }
}
