/*
 * Builds the Korean string table for the game. GetTranslations creates a fresh Dictionary that
 * maps fixed English lookup keys to Korean display text, with the keys grouped by a screen or
 * feature prefix. Many values carry composite-format placeholders such as {0} and {1}, rich-text
 * tags such as <sprite name=cur2>, <color>, <size> and <b>, and \r\n or \n line breaks. Whatever
 * reads a value must therefore fill the placeholders and render the tags. The class keeps no
 * state, and each call returns a new, independent dictionary.
 */
using System.Collections.Generic;

namespace CarParkingGame.Game.Translations
{
    /// <summary>
    /// Has no fields, so nothing is cached between calls and the table exists only as the return
    /// value of GetTranslations.
    /// </summary>
    public static class Korean
    {
        /// <summary>
        /// Rebuilds every entry from scratch on each call. Changes a caller makes to the returned
        /// dictionary never reach later calls, and each call pays the full cost of filling the
        /// table again.
        /// </summary>
        public static Dictionary<string, string> GetTranslations()
        {
            // Uses the default string comparer, which is ordinal and case-sensitive. A lookup for
            // "Yes" would not find "yes", so keys must be requested exactly as they are written
            // below.
            Dictionary<string, string> translations = new Dictionary<string, string>();

            // Dictionary.Add throws ArgumentException when a key is already present. Every key in
            // this method must be distinct, because one repeated key makes the whole call fail and
            // no table is returned.
            translations.Add("yes", "네");
            translations.Add("no", "아니오");
            translations.Add("back", "뒤로");
            translations.Add("ok", "OK");
            translations.Add("rate", "평가");
            translations.Add("later", "나중에");
            translations.Add("loading", "로딩중");

            // The prefix on each key (store_, reward_, set_, achi_ and so on) groups the entries
            // by the screen or feature they belong to.
            translations.Add("store_free_gold", "무료 골드");
            translations.Add("store_free_cash", "무료 현금");
            // Only {0} is a placeholder; the sprite tag, the plus sign and the line break are
            // fixed text in the value. Formatting with 50 gives the label, a new line, then
            // <sprite name=cur2> +50.
            translations.Add("store_get_free_gold", "무료 골드 얻기\r\n<sprite name=cur2> +{0}");
            translations.Add("store_gold", "골드");
            translations.Add("store_cash", "현금");
            translations.Add("store_get_gold", "더 많은 골드 얻기!");
            translations.Add("store_get_cash", "더 많은 현금 얻기!");

            // These keys and the cur2 series below differ only in the currency tag and a tier
            // suffix from 1 to 6. Both series define the same six tiers, so a key can be built
            // from a currency and a tier number.
            translations.Add("store_cur1_amount1", "약간의 현금");
            translations.Add("store_cur1_amount2", "현금 뭉치");
            translations.Add("store_cur1_amount3", "현금 가방");
            translations.Add("store_cur1_amount4", "현금 상자");
            translations.Add("store_cur1_amount5", "현금 금고");
            translations.Add("store_cur1_amount6", "현금 트럭");

            translations.Add("store_cur2_amount1", "약간의 골드");
            translations.Add("store_cur2_amount2", "골드 뭉치");
            translations.Add("store_cur2_amount3", "골드 가방");
            translations.Add("store_cur2_amount4", "골드 상자");
            translations.Add("store_cur2_amount5", "골드 금고");
            translations.Add("store_cur2_amount6", "골드 트럭");

            translations.Add("starterpack_title", "스타터 팩");
            translations.Add("specialoffer_title", "특별 메뉴");

            translations.Add("newver_title", "신규 버전");
            translations.Add("newver_message", "신규 버전을 다운로드 할 수 있습니다.");

            translations.Add("reward_title", "보상");
            translations.Add("reward_message", "시청해 주셔서 감사합니다");
            translations.Add("reward_collect", "보상을 받으세요");
            // The number comes after the word here, so formatting with 3 gives "일 3". Word order
            // is carried by the string itself.
            translations.Add("reward_day", "일 {0}");

            translations.Add("levelup_title", "레벨 업!");
            translations.Add("levelup_collect", "보상 받기");
            // The <size=24> tag applies only to the text between it and </size>, which here is the
            // second line after the \r\n break.
            translations.Add("levelup_message", "축하합니다!\r\n<size=24>보상을 받으세요</size>");

            translations.Add("shortmoney_title", "펀드가 더 필요합니다");
            translations.Add("shortmoney_use_gold", "골드 사용하기");

            translations.Add("likegame_message", "당신은 이 게임을 즐기십니까?");

            translations.Add("rate_title", "평가");
            // The value has three parts: {0} wrapped in bold and an orange color tag, a blank line
            // from \r\n\r\n, and a sentence with its own colored span. Each opening tag is matched
            // by a closing tag before the next one starts.
            translations.Add("rate_message", "즐겨 주셔서 감사합니다\r\n<color=#FF7700><b>{0}</b></color>\r\n\r\n당신의 <color=#FFF800>5 스타 등급</color> 우리가 동기를 유지하도록 다가오는 업데이트를 생산하기 위해 이 게임을 더 좋게 만들기 위해!");

            translations.Add("confpay_title", "지불 확인");
            // The three payment messages keep fixed argument positions: {0} is always the cur1
            // amount and {1} the cur2 amount. That is why c2 uses only {1}, and one two-argument
            // format call fits all three. With 500 and 20, c1_c2 shows both amounts, c1 shows only
            // 500, and c2 shows only 20.
            translations.Add("confpay_message_c1", "지출 예정 \r\n<sprite name=cur1> {0}");
            translations.Add("confpay_message_c2", "지출 예정 \r\n<sprite name=cur2> {1}");
            translations.Add("confpay_message_c1_c2", "지출 예정 \r\n<sprite name=cur1> {0}   <sprite name=cur2> {1}");

            translations.Add("quit_title", "종료");
            translations.Add("quit_message", "맞습니까?");

            translations.Add("pause_title", "잠시멈춤");
            translations.Add("pause_resume", "재개");
            translations.Add("pause_restart", "재시작");
            translations.Add("pause_garage", "차고");

            translations.Add("refuel_title", "연료 재급유");
            // The cost goes after the cur2 sprite, so 40 gives "탱크 채우기: <sprite name=cur2> 40".
            translations.Add("refuel_fill_tank", "탱크 채우기: <sprite name=cur2> {0}");
            translations.Add("refuel_free_gas", "무료 연료 얻기");
            // There is no space before {0}, so the formatted argument follows the word directly.
            translations.Add("refuel_wait", "기다려주세요{0}");
            translations.Add("refuel_ready", "출발!");

            // mm_quit_title has the same text as quit_title but is its own key, so either can be
            // changed without touching the other.
            translations.Add("mm_quit_title", "종료");
            translations.Add("mm_credits_title", "제작진");
            translations.Add("mm_profile_title", "프로필");
            translations.Add("mm_achievements_title", "업적");
            translations.Add("mm_settings_title", "설정");
            translations.Add("mm_play_title", "플레이");

            translations.Add("set_social_title", "소셜");
            translations.Add("set_language_title", "언어");
            translations.Add("set_graphics_title", "그래픽");
            translations.Add("set_sound_title", "시운드");
            translations.Add("set_gameplay_title", "게임플레이");
            translations.Add("set_steering_title", "스티어링");

            // A bare \n, not \r\n, splits each sign-in label over two lines. The service names
            // stay in their original spelling.
            translations.Add("apple_sign_in", "Game Center으로\n로그인하세요");
            translations.Add("amazon_sign_in", "Game Circle으로\n로그인하세요");
            translations.Add("gpgs_sign_in", "Google Play Game으로\n로그인하세요");
            translations.Add("gpgs_sign_out", "로그아웃");
            translations.Add("gpgs_achievements", "업적");
            translations.Add("gpgs_leaderboards", "리더보드");

            translations.Add("set_opt_on", "켜짐");
            translations.Add("set_opt_off", "꺼짐");
            translations.Add("set_opt_low", "낮음");
            translations.Add("set_opt_med", "중간");
            translations.Add("set_opt_high", "높음");
            translations.Add("set_gfx_static_quality", "주차된 차 품질");
            translations.Add("set_gfx_player_quality", "플레이어의 차 품질");
            translations.Add("set_gfx_tire_marks", "타이어 마크");
            translations.Add("set_gfx_resolution", "해상도");
            // These four labels expect a plain number in {0}, because the percent sign is already
            // in the string: 75 gives "사운드: 75%". A value that is already formatted as a
            // percentage would show the sign twice.
            translations.Add("set_audio_sound", "사운드: {0}%");
            translations.Add("set_audio_music", "음악: {0}%");
            translations.Add("set_steer_cscale", "컨트롤러 크기: {0}%");
            translations.Add("set_steer_cposition", "컨트롤러 위치: {0}%");
            translations.Add("set_steer_tilt", "틸트 운전");

            translations.Add("mg_menu_title", "메뉴");
            translations.Add("mg_cars_title", "차");
            translations.Add("mg_car_info_title", "통계");
            translations.Add("mg_upgrades_title", "업그레이드");
            translations.Add("mg_customization_title", "커스터마이징");
            translations.Add("mg_drive_title", "운전");
            translations.Add("upgr_title", "업그레이드");
            translations.Add("upgr_maxed", "최대!");
            translations.Add("upgr_speed", "속도");
            translations.Add("upgr_acceleration", "악셀");
            translations.Add("upgr_brakes", "브레이크");
            translations.Add("upgr_turning", "회전");
            translations.Add("cus_windows_title", "창문");
            translations.Add("cus_paint_title", "페인트");
            translations.Add("cus_rims_title", "바퀴테");
            translations.Add("cus_plates_title", "번호판");
            translations.Add("cus_decals_title", "데칼");
            translations.Add("cus_lic_taphere", "여기를 탭하세요...");
            translations.Add("cus_unlock_title", "잠금해제");
            translations.Add("cus_unlock_title2", "잠금해제됨");
            translations.Add("cus_unlock_select", "선택");
            // Both entries take a day count in {0}: 3 gives "Days left: 3" and "Car will be
            // unlocked after 3 days".
            translations.Add("cus_unlock_title3", "Days left: {0}");
            translations.Add("cus_unlock_dbd_info", "Car will be unlocked after {0} days");

            // Takes the level number, so 7 gives "레벨 7".
            translations.Add("game_level_nr", "레벨 {0}");
            translations.Add("game_time_attack", "Time Attack");
            translations.Add("game_free_ride", "Free Ride");

            translations.Add("ta_best_result", "최고 결과");
            translations.Add("ta_time_goals", "시간 목표");
            translations.Add("ta_reward_total", "총");
            // The level number in {0} is shown bold, at 115% size, in an eight-digit hex color
            // whose last pair is the alpha channel. The three tags close in the reverse order of
            // opening.
            translations.Add("ta_reward_level", "레벨 <b><size=115%><color=#F6D75DFF>{0}</color></size></b> 완료됨");
            translations.Add("ta_reward_pr", "개인 기록");
            translations.Add("ta_reward_dist", "거리");
            translations.Add("ta_reward_prec", "정확성");
            // The fuel sprite sits directly before {0} with no space, so a cost of 5 reads as the
            // icon, 5, then the word. ta_paygo follows the same pattern with the cur2 sprite.
            translations.Add("ta_start", "<sprite name=fuel>{0} 시작");
            translations.Add("ta_change_level", "레벨 변경");
            translations.Add("ta_garage", "차고");
            translations.Add("ta_restart", "다시시작");
            translations.Add("ta_next", "다음");
            translations.Add("ta_paygo", "<sprite name=cur2>{0} 내고 시작");
            translations.Add("ta_tap_to_start", "시작하려면 탭하세요");
            translations.Add("ta_success", "성공!");
            translations.Add("ta_crash", "박살남");
            translations.Add("ta_too_slow", "너무 느림");
            // Takes two values: {0} goes after the fuel sprite and {1} after the cur2 sprite. With
            // 3 and 10, the second line reads <sprite name=fuel>3  <sprite name=cur2>10.
            translations.Add("ta_video", "얻다\r\n<sprite name=fuel>{0}  <sprite name=cur2>{1}");

            translations.Add("fr_message", "즐겨보세요!");
            translations.Add("fr_start", "시작");

            translations.Add("test_drive_title", "테스트 드라이브");

            // The profile entries reuse words found elsewhere, such as pro_ta_crashed and
            // ta_crash, but under separate keys, so they can diverge.
            translations.Add("pro_score", "점수");
            translations.Add("pro_mileage", "마일리지");
            translations.Add("pro_completed", "레벨 완료");
            translations.Add("pro_cars", "잠금해제된 차");
            translations.Add("pro_cur_earn", "획득");
            translations.Add("pro_cur_buy", "구매");
            translations.Add("pro_cur_spent", "써버림");
            translations.Add("pro_ta_parked", "주차됨");
            translations.Add("pro_ta_crashed", "박살남");
            translations.Add("pro_ta_tooslow", "너무 느림");

            translations.Add("mg_loading_car", "차 로딩중...");

            // These settings labels contain no placeholders or tags and are shown exactly as
            // written.
            translations.Add("set_vibrate_on_crash", "박살시 진동");
            translations.Add("set_show_notifications", "알림 표시");
            translations.Add("set_invert_controllers", "역 컨트롤러");
            translations.Add("set_def_settings", "기본 설정");
            translations.Add("set_restore_def_settings", "기본설정으로 복귀");
            translations.Add("set_other", "기타");

            translations.Add("start_screen_welcome_back", "다시오신것을 환영합니다!");
            translations.Add("start_screen_coming_back", "다시와주셔서 감사합니다");
            translations.Add("start_screen_enjoy", "즐겨보세요!");

            translations.Add("credits_info", "정보");
            translations.Add("credits_developed_by", "개발자");
            translations.Add("credits_developed_team", "개발팀");
            translations.Add("credits_music", "음악");
            translations.Add("credits_sound_effects", "음향 효과");

            // video_ad_watch_video and the mm_ and levelup_ keys after it are plain labels with no
            // placeholders.
            translations.Add("video_ad_watch_video", "동영상 보기");
            translations.Add("mm_low_fuel", "연료 낮음");
            translations.Add("mm_no_fuel", "연료 없음");
            translations.Add("mm_our_games", "우리 게임들");
            translations.Add("mm_store", "상점");
            translations.Add("levelup_choose_your_reward", "보상을 선택하세요");

            // Achievement entries come in pairs that share a stem: the _t key holds the title and
            // the _d key holds the description. A stem with only one half leaves the other lookup
            // without a value.
            translations.Add("achi_my_first_car_t", "나의 첫 차");
            translations.Add("achi_my_first_car_d", "첫 차를 잠금해제하세요");
            // The n/3 counters in the titles and the goal numbers in the descriptions, here levels
            // 5, 15 and 30, are literal text, not placeholders, so they change only by editing
            // these strings.
            translations.Add("achi_real_player_1_t", "실제 플레이어 1/3");
            translations.Add("achi_real_player_1_d", "레벨 5에 도달하세요");
            translations.Add("achi_real_player_2_t", "실제 플레이어2/3");
            translations.Add("achi_real_player_2_d", "레벨 15에 도달하세요");
            translations.Add("achi_real_player_3_t", "실제 플레이어3/3");
            translations.Add("achi_real_player_3_d", "레벨 30에 도달하세요");

            translations.Add("achi_collect_all_1_t", "모두 수집하세요 1/3");
            // The car counts 3, 8 and 12 are written inside the text, next to the word for car,
            // rather than supplied through {0}.
            translations.Add("achi_collect_all_1_d", "차3 개를 잠금해제 하세요");
            translations.Add("achi_collect_all_2_t", "모두 수집하세요2/3");
            translations.Add("achi_collect_all_2_d", "차8 개를 잠금해제 하세요");
            translations.Add("achi_collect_all_3_t", "모두 수집하세요3/3");
            translations.Add("achi_collect_all_3_d", "차12 개를 잠금해제 하세요");

            translations.Add("achi_traveller_1_t", "트래블러 1/2");
            translations.Add("achi_traveller_1_d", "10마일 운전");
            translations.Add("achi_traveller_2_t", "트래블러 2/2");
            translations.Add("achi_traveller_2_d", "100마일 운전");

            translations.Add("achi_my_favourite_car_t", "내가 좋아하는 차");
            translations.Add("achi_my_favourite_car_d", "차 한대로50마일을 운전하세요");

            translations.Add("achi_get_rich_1_t", "부자되세요 1/4");
            // Large amounts use a space as the thousands separator, typed into the text. 25 000
            // does not come from number formatting, so culture settings cannot change how it
            // appears.
            translations.Add("achi_get_rich_1_d", "획득 <sprite name=cur1> 25 000");
            translations.Add("achi_get_rich_2_t", "부자되세요 2/4");
            translations.Add("achi_get_rich_2_d", "획득 <sprite name=cur1> 100 000");
            translations.Add("achi_get_rich_3_t", "부자되세요 3/4");
            translations.Add("achi_get_rich_3_d", "획득 <sprite name=cur1> 500 000");
            translations.Add("achi_get_rich_4_t", "부자되세요 4/4");
            translations.Add("achi_get_rich_4_d", "획득 <sprite name=cur1> 2 000 000");

            translations.Add("achi_vault_owner_1_t", "금고 주인 1/4");
            // The cur2 thresholds follow the same pattern as the cur1 series above: the sprite
            // tag, then a literal amount.
            translations.Add("achi_vault_owner_1_d", "획득 <sprite name=cur2> 100");
            translations.Add("achi_vault_owner_2_t", "금고 주인 2/4");
            translations.Add("achi_vault_owner_2_d", "획득 <sprite name=cur2> 500");
            translations.Add("achi_vault_owner_3_t", "금고 주인 3/4");
            translations.Add("achi_vault_owner_3_d", "획득 <sprite name=cur2> 2 500");
            translations.Add("achi_vault_owner_4_t", "금고 주인 4/4");
            translations.Add("achi_vault_owner_4_d", "획득 <sprite name=cur2> 10 000");

            translations.Add("achi_tuning_shop_1_t", "튜닝 상점 1/3");
            translations.Add("achi_tuning_shop_1_d", "업그레이드 5회 하기");
            translations.Add("achi_tuning_shop_2_t", "튜닝 상점 2/3");
            translations.Add("achi_tuning_shop_2_d", "업그레이드 25회 하기");
            translations.Add("achi_tuning_shop_3_t", "튜닝 상점 3/3");
            translations.Add("achi_tuning_shop_3_d", "업그레이드 100회 하기");

            // This entry has no n/N counter, unlike the tiered pairs around it.
            translations.Add("achi_tuning_enthusiast_t", "튜닝 광");
            translations.Add("achi_tuning_enthusiast_d", "하나의 차에 할 수 있는 모든 업그레이드하기");

            translations.Add("achi_whats_your_name_1_t", "이름이 무엇인가요? 1/2");
            translations.Add("achi_whats_your_name_1_d", "번호판 1회 교체하기");
            translations.Add("achi_whats_your_name_2_t", "이름이 무엇인가요? 2/2");
            translations.Add("achi_whats_your_name_2_d", "번호판 12회 교체하기");

            translations.Add("achi_new_point_of_view_1_t", "새로운 관점 1/3");
            translations.Add("achi_new_point_of_view_1_d", "창문 3회 잠금해제");
            translations.Add("achi_new_point_of_view_2_t", "새로운 관점 2/3");
            translations.Add("achi_new_point_of_view_2_d", "창문 15회 잠금해제");
            translations.Add("achi_new_point_of_view_3_t", "새로운 관점 3/3");
            translations.Add("achi_new_point_of_view_3_d", "창문 50회 잠금해제");

            translations.Add("achi_about_the_color_1_t", "색은 정말 중요하죠! 1/3");
            translations.Add("achi_about_the_color_1_d", "커스텀 색상 5회 잠금해제");
            translations.Add("achi_about_the_color_2_t", "색은 정말 중요하죠! 2/3");
            translations.Add("achi_about_the_color_2_d", "커스텀 색상 15회 잠금해제");
            translations.Add("achi_about_the_color_3_t", "색은 정말 중요하죠! 3/3");
            translations.Add("achi_about_the_color_3_d", "커스텀 색상 50회 잠금해제");

            translations.Add("achi_pimp_my_car_1_t", "내 차를 멋지게 1/3");
            translations.Add("achi_pimp_my_car_1_d", "커스텀 바퀴테 5 회 잠금해제");
            translations.Add("achi_pimp_my_car_2_t", "내 차를 멋지게 2/3");
            translations.Add("achi_pimp_my_car_2_d", "커스텀 바퀴테 25 회 잠금해제");
            translations.Add("achi_pimp_my_car_3_t", "내 차를 멋지게 3/3");
            translations.Add("achi_pimp_my_car_3_d", "커스텀 바퀴테 100 회 잠금해제");

            translations.Add("achi_be_careful_t", "조심하세요!");
            translations.Add("achi_be_careful_d", "10개의 원뿔 치기");

            // The mode names "Time Attack" and "Free Ride" appear both in game_time_attack and
            // game_free_ride and inside these descriptions. Renaming a mode means editing every
            // value that spells it out.
            translations.Add("achi_ta_master_1_t", "Time Attack 마스터 1/3");
            translations.Add("achi_ta_master_1_d", "Time Attack 모드에서25 회 주차하기");
            translations.Add("achi_ta_master_2_t", "Time Attack 마스터 2/3");
            translations.Add("achi_ta_master_2_d", "Time Attack 모드에서150 회 주차하기");
            translations.Add("achi_ta_master_3_t", "Time Attack 마스터 3/3");
            translations.Add("achi_ta_master_3_d", "Time Attack 모드에서1000 회 주차하기");

            translations.Add("achi_born_to_drive_1_t", "운전은 내 운명 1/3");
            translations.Add("achi_born_to_drive_1_d", "Time Attack 모드에서 차1대로 모든 레벨 완료");
            translations.Add("achi_born_to_drive_2_t", "운전은 내 운명 2/3");
            translations.Add("achi_born_to_drive_2_d", "Time Attack 모드에서 차5대로 모든 레벨 완료");
            translations.Add("achi_born_to_drive_3_t", "운전은 내 운명 3/3");
            translations.Add("achi_born_to_drive_3_d", "Time Attack 모드에서 차12대로 모든 레벨 완료");

            translations.Add("achi_right_path_t", "올바른 길 위에서");
            translations.Add("achi_right_path_d", "아무 스테이지에서 차에 관계없이 모든 레벨 완료");

            translations.Add("achi_perfectionist_1_t", "완벽주의자 1/3");
            // The three perfectionist tiers differ only in the medal word, bronze, silver or gold,
            // embedded in each description.
            translations.Add("achi_perfectionist_1_d", "Time Attack 모드에서 브론즈로 모든 레벨 완료");
            translations.Add("achi_perfectionist_2_t", "완벽주의자 2/3");
            translations.Add("achi_perfectionist_2_d", "Time Attack 모드에서 실버로 모든 레벨 완료");
            translations.Add("achi_perfectionist_3_t", "완벽주의자 3/3");
            translations.Add("achi_perfectionist_3_d", "Time Attack 모드에서 골드로 모든 레벨 완료");

            translations.Add("achi_fr_veteran_1_t", "Free Ride 베테랑 1/2");
            translations.Add("achi_fr_veteran_1_d", "Free Ride 모드에서 10회 게임 플레이");
            translations.Add("achi_fr_veteran_2_t", "Free Ride 베테랑 2/2");
            translations.Add("achi_fr_veteran_2_d", "Free Ride 모드에서 75회 게임 플레이");

            translations.Add("achi_test_driver_1_t", "테스트 드라이버 1/2");
            // The counts 1 and 12 cars and 5 games are again literal text, not placeholders.
            translations.Add("achi_test_driver_1_d", "Free Ride 모드에서 차1대로 5게임 실행");
            translations.Add("achi_test_driver_2_t", "테스트 드라이버 2/2");
            translations.Add("achi_test_driver_2_d", "Free Ride 모드에서 차12대로 5게임 실행");

            // Title and description pair with no tier counter. The description refers to an online
            // best record in Time Attack mode.
            translations.Add("achi_world_record_t", "세계기록보유자");
            translations.Add("achi_world_record_d", "Time Attack 모드에서 온라인 최고기록을 세우세요");

            translations.Add("achi_king_t", "세계의 왕");
            // The last achievement pair; like achi_world_record, it has no counter suffix.
            translations.Add("achi_king_d", "게임 완료하기");

            // Returns the filled dictionary. The caller owns it from here, and nothing in this
            // class keeps a reference.
            return translations;
        }
    }
}
