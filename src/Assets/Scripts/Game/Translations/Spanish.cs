/*
 * Builds the Spanish text table for the game's interface as a dictionary that maps string keys to
 * display strings. One static method creates a new dictionary, fills it with one Add call per
 * entry grouped by screen, and returns it to the caller. Many values hold composite-format
 * placeholders such as {0} and {1}, plus inline rich-text tags for sprites, sizes, colors and
 * bold. This table stores them as plain text; only whatever later formats and renders the strings
 * gives them meaning. Every key must be unique, because the table is filled with Add.
 */
using System.Collections.Generic;

namespace CarParkingGame.Game.Translations {
	/// <summary>
	/// The class is static and keeps no fields, so the table's contents exist only in the
	/// dictionary each call returns.
	/// </summary>
	public static class Spanish {
		/// <summary>
		/// Every call builds a fresh dictionary, so each caller owns its copy and changes made to
		/// it do not show up in any other call's result. The cost is that every entry below is
		/// added again on each call.
		/// </summary>
		public static Dictionary<string, string> GetTranslations() {
			// With no comparer passed, string keys are compared ordinally and case-sensitively, so
			// a lookup must spell the key exactly; "Yes" would not find "yes". Dictionary.Add
			// throws ArgumentException when a key is already present, so repeating any key
			// anywhere below makes the whole method throw instead of returning a partial table.
			Dictionary<string, string> translations = new Dictionary<string, string> ();

			// Common
			translations.Add ("yes", "Si");
			// Keys in this group are bare generic words, while later groups put a screen prefix
			// such as store_, pause_ or ta_ in front of their keys, which keeps the single flat
			// key space free of collisions between screens.
			translations.Add ("no", "No");
			translations.Add ("back", "Atrás");
			translations.Add ("ok", "OK");
			translations.Add ("rate", "Puntúe");
			translations.Add ("later", "Luego");
			translations.Add ("loading", "Cargando");

			// In-App Store
			translations.Add ("store_free_gold", "Oro gratis");
			translations.Add ("store_free_cash", "Dinero gratis");
			// \r\n puts a line break inside the value and {0} is a format slot. For example,
			// formatting this with 50 gives "Obtén oro gratis", a new line, the cur2 sprite tag,
			// then "+50".
			translations.Add ("store_get_free_gold", "Obtén oro gratis\r\n<sprite name=cur2> +{0}");
			translations.Add ("store_gold", "Oro");
			translations.Add ("store_cash", "Dinero");
			translations.Add ("store_get_gold", "Obtén más oro!");
			translations.Add ("store_get_cash", "Obtén más dinero!");
			// The six amount keys for each currency are numbered 1 to 6. Throughout this table,
			// cur1 goes with dinero (cash) texts and cur2 with oro (gold) texts; the
			// confirm-payment and achievement entries pair the sprite tags the same way.
			translations.Add ("store_cur1_amount1", "Algo de dinero");
			translations.Add ("store_cur1_amount2", "Pila de dinero");
			translations.Add ("store_cur1_amount3", "Bolsa de dinero");
			translations.Add ("store_cur1_amount4", "Valija de dinero");
			translations.Add ("store_cur1_amount5", "bóveda de dinero");
			translations.Add ("store_cur1_amount6", "Camión de dinero");
			translations.Add ("store_cur2_amount1", "Algo de oro");
			translations.Add ("store_cur2_amount2", "Pila de oro");
			translations.Add ("store_cur2_amount3", "Bolsa de oro");
			translations.Add ("store_cur2_amount4", "valija de oro");
			translations.Add ("store_cur2_amount5", "Bóveda de oro");
			translations.Add ("store_cur2_amount6", "Camión de oro");

			// In-App Offers
			translations.Add ("starterpack_title", "Paquete de inicio");
			translations.Add ("specialoffer_title", "Oferta especial");

			// New version
			translations.Add ("newver_title", "Nueva versión");
			translations.Add ("newver_message", "Nueva versión lista para descargar");

			// Rewards
			translations.Add ("reward_title", "Recompensa");
			translations.Add ("reward_message", "Gracias por mirar");
			translations.Add ("reward_collect", "Colecta tu recompensa");
			// For example, formatting with 3 yields "Día 3".
			translations.Add ("reward_day", "Día {0}");

			// Level-up reward
			translations.Add ("levelup_title", "Subiste de nivel!");
			translations.Add ("levelup_collect", "Colectar recompensa");
			// Adjacent literals joined with + form one constant string, so this is a single value
			// with an embedded line break, and the size tag applies only to the text on the second
			// line.
			translations.Add ("levelup_message", "Felicitaciones!\r\n" +
				"<size=24>Colecta tu recompensa</size>");

			// Not Enough Money
			translations.Add ("shortmoney_title", "Necesitas más fondos");
			translations.Add ("shortmoney_use_gold", "Usar oro");

			// Rate Game
			translations.Add ("likegame_message", "¿Te gusta jugar este juego? ");
			translations.Add ("rate_title", "Puntúe");
			// The three literals form one value: a thank-you line, then {0} bold and colored on
			// its own line, then a blank line from the doubled \r\n, then the closing sentence
			// with a colored phrase.
			translations.Add ("rate_message", "Gracias por jugar\r\n" +
				"<color=#FF7700><b>{0}</b></color>\r\n\r\n" +
				"Tu calificación de <color=#FFF800>5 estrellas</color> nos mantiene motivados para producir actualizaciones futuras para hacer este juego incluso mejor!");

			// Confirm Payment
			translations.Add ("confpay_title", "Confirmar pago");
			// The three confirm variants number their slots so that one argument list fits them
			// all: c1 reads only {0}, c2 reads only {1}, and c1_c2 reads both. With arguments
			// (200, 5), c1 shows 200, c2 shows 5, and c1_c2 shows both, separated by three spaces.
			// If string.Format were given a single argument, c2's {1} would make it throw
			// FormatException.
			translations.Add ("confpay_message_c1", "Vas a usar\r\n" +
				"<sprite name=cur1> {0}");
			translations.Add ("confpay_message_c2", "Vas a usar\r\n" +
				"<sprite name=cur2> {1}");
			translations.Add ("confpay_message_c1_c2", "Vas a usar\r\n" +
				"<sprite name=cur1> {0}   <sprite name=cur2> {1}");

			// Quit Game
			translations.Add ("quit_title", "Salir");
			// Values may repeat across keys, as "Salir" does for quit_title, mm_quit_title and
			// gpgs_sign_out; only keys have to differ.
			translations.Add ("quit_message", "Estas seguro?");

			// Pause Game
			translations.Add ("pause_title", "Pausa");
			translations.Add ("pause_resume", "Continuar");
			translations.Add ("pause_restart", "Reiniciar");
			translations.Add ("pause_garage", "Garaje");

			// Refuel
			translations.Add ("refuel_title", "Rellenar");
			// {0} follows the cur2 sprite tag, so the number shown sits beside the gold icon.
			translations.Add ("refuel_fill_tank", "llenar el tanque: <sprite name=cur2> {0}");
			translations.Add ("refuel_free_gas", "Obtener combustible gratis");
			translations.Add ("refuel_wait", "Esperar {0}");
			translations.Add ("refuel_ready", "Listo para salir!");

			// Main Menu
			translations.Add ("mm_quit_title", "Salir");
			translations.Add ("mm_credits_title", "Créditos");
			translations.Add ("mm_profile_title", "Perfil");
			translations.Add ("mm_achievements_title", "Logros");
			translations.Add ("mm_settings_title", "Ajustes");
			translations.Add ("mm_play_title", "Jugar");

			// Settings
			translations.Add ("set_social_title", "Social");
			translations.Add ("set_language_title", "Lenguaje");
			translations.Add ("set_graphics_title", "Graficas");
			translations.Add ("set_sound_title", "Sonido");
			translations.Add ("set_gameplay_title", "Jugabilidad");
			translations.Add ("set_steering_title", "Manejo");
			// The three sign-in labels break with \n alone, unlike the \r\n used elsewhere in this
			// table, and put the service name on the second line.
			translations.Add ("apple_sign_in", "Ingresar con\nGame Center");
			translations.Add ("amazon_sign_in", "Ingresar con\nGame Circle");
			translations.Add ("gpgs_sign_in", "Ingresar con\nGoogle Play Games");
			translations.Add ("gpgs_sign_out", "Salir");
			translations.Add ("gpgs_achievements", "Logros");
			// The leading space is stored verbatim and appears in the label as written. The same
			// holds for the other values below that begin with a space.
			translations.Add ("gpgs_leaderboards", " Tablas de clasificación");
			translations.Add ("set_opt_on", "Encendido");
			translations.Add ("set_opt_off", "Apagado");
			translations.Add ("set_opt_low", "Bajo");
			translations.Add ("set_opt_med", "Medio");
			translations.Add ("set_opt_high", "Alto");
			translations.Add ("set_gfx_static_quality", " Calidad de los autos estacionados");
			translations.Add ("set_gfx_player_quality", "Calidad del auto del jugador");
			translations.Add ("set_gfx_tire_marks", "Marcas de llantas");
			translations.Add ("set_gfx_resolution", "Resolución");
			// The % after {0} is literal text, not a format specifier, so formatting with 80 gives
			// "Sonido: 80%". The two steering entries below work the same way.
			translations.Add ("set_audio_sound", "Sonido: {0}%");
			translations.Add ("set_audio_music", "Música: {0}%");
			translations.Add ("set_steer_cscale", "Escala de los Controles: {0}%");
			translations.Add ("set_steer_cposition", "Posición de los controles: {0}%");
			translations.Add ("set_steer_tilt", "Inclinación de las guía");

			// My Garage
			translations.Add ("mg_menu_title", "Menú");
			translations.Add ("mg_cars_title", "Autos");
			translations.Add ("mg_car_info_title", "Estadísticas");
			translations.Add ("mg_upgrades_title", "Mejoras");
			translations.Add ("mg_customization_title", "Personalización");
			translations.Add ("mg_drive_title", "Manejo");

			// Upgrade & Tuning
			translations.Add ("upgr_title", "Mejora");
			translations.Add ("upgr_maxed", "Maximizado!");
			translations.Add ("upgr_speed", "Velocidad");
			translations.Add ("upgr_acceleration", "Aceleración");
			translations.Add ("upgr_brakes", "Frenos");
			translations.Add ("upgr_turning", "Modificaciones");

			// Customization
			translations.Add ("cus_windows_title", "Ventanas");
			translations.Add ("cus_paint_title", "Pintura");
			translations.Add ("cus_rims_title", "Rines");
			translations.Add ("cus_plates_title", "Matricula");
			translations.Add ("cus_decals_title", "Calcomanías");
			translations.Add ("cus_lic_taphere", "Toca aquí...");
			translations.Add ("cus_unlock_title", "Desbloquea");
			translations.Add ("cus_unlock_title2", "Desbloqueado");
			translations.Add ("cus_unlock_select", "Seleccionar");
			// Both this value and the next take one slot, {0}, for a number of days.
			translations.Add ("cus_unlock_title3", "Days left: {0}");
			translations.Add ("cus_unlock_dbd_info", "Car will be unlocked after {0} days");

			// Game Play
			translations.Add ("game_level_nr", "Nivel {0}");
			// These two mode names are stored the same way in the mode-related entries further
			// down, such as the Time Attack achievement descriptions.
			translations.Add ("game_time_attack", "Time Attack");
			translations.Add ("game_free_ride", "Free Ride");

			// Time Attack
			translations.Add ("ta_best_result", "Mejor resultado");
			translations.Add ("ta_time_goals", " Tiempo final");
			translations.Add ("ta_reward_total", "TOTAL");
			// The level number is wrapped in bold, a 115% size and an eight-digit hex color. For
			// example, formatting with 12 yields "Nivel 12 completado", with 12 shown emphasized.
			translations.Add ("ta_reward_level", "Nivel <b><size=115%><color=#F6D75DFF>{0}</color></size></b> completado");
			translations.Add ("ta_reward_pr", "Record personal");
			translations.Add ("ta_reward_dist", "Distancia");
			translations.Add ("ta_reward_prec", "Precisión");
			// The fuel sprite tag sits right before {0}, so the value shown reads as a fuel
			// amount.
			translations.Add ("ta_start", "Inicio <sprite name=fuel>{0}");
			translations.Add ("ta_change_level", "Cambiar nivel");
			translations.Add ("ta_garage", "Garaje");
			translations.Add ("ta_restart", "Reiniciar");
			translations.Add ("ta_next", "Siguiente");
			// For example, formatting with 10 gives the label followed by the cur2 sprite and "10"
			// with no space between them.
			translations.Add ("ta_paygo", "Paga’y’ve <sprite name=cur2>{0}");
			translations.Add ("ta_tap_to_start", "Toca para iniciar");
			translations.Add ("ta_success", "Éxito!");
			translations.Add ("ta_crash", "Choque");
			translations.Add ("ta_too_slow", "Muy lento");
			// This value uses two slots: {0} after the fuel sprite and {1} after the cur2 sprite,
			// with two spaces between them, on a line below "Obtén". Formatting therefore needs at
			// least two arguments.
			translations.Add ("ta_video", "Obtén\r\n" +
				"<sprite name=fuel>{0}  <sprite name=cur2>{1}");

			// Free Ride
			translations.Add ("fr_message", "Diviértete!");
			translations.Add ("fr_start", "Inicio");

			// Test Drive
			translations.Add ("test_drive_title", "Prueba de conducción");

			// Profile
			translations.Add ("pro_score", "Puntuación");
			// The profile labels hold no placeholders; any numbers next to them must come from
			// separate text.
			translations.Add ("pro_mileage", "Millaje");
			translations.Add ("pro_completed", "Niveles completados");
			translations.Add ("pro_cars", "Autos desbloqueados");
			translations.Add ("pro_cur_earn", "Obtenidos");
			translations.Add ("pro_cur_buy", "Comprado");
			translations.Add ("pro_cur_spent", "Gastado");
			translations.Add ("pro_ta_parked", "Estacionado");
			translations.Add ("pro_ta_crashed", "Choques");
			translations.Add ("pro_ta_tooslow", "Muy lento");

			// MyGarage
			translations.Add ("mg_loading_car", "Cargando auto...");

			// Game Settings
			translations.Add ("set_vibrate_on_crash", "Vibrar al chocar");
			translations.Add ("set_show_notifications", "Mostrar notificaciones");
			translations.Add ("set_invert_controllers", "Controles invertidos");
			translations.Add ("set_def_settings", "Ajustes por defecto");
			translations.Add ("set_restore_def_settings", "Restaurar los ajustes por defecto");
			translations.Add ("set_other", "Otros");

			// Main Menu
			translations.Add ("start_screen_welcome_back", "Bienvenido!");
			translations.Add ("start_screen_coming_back", "Gracias por regresar");
			translations.Add ("start_screen_enjoy", "Disfruta!");
			translations.Add ("credits_info", "Info");
			translations.Add ("credits_developed_by", "Desarrollado por");
			translations.Add ("credits_developed_team", "Equipo de desarrollo");
			translations.Add ("credits_music", "Música");
			translations.Add ("credits_sound_effects", "Efectos de sonido");
			translations.Add ("video_ad_watch_video", "Mirar video");
			translations.Add ("mm_low_fuel", "Bajo combustible");
			translations.Add ("mm_no_fuel", "Sin combustible");
			translations.Add ("mm_our_games", "Nuestros juegos");
			translations.Add ("mm_store", "Tienda");

			// Reward after Level Up
			translations.Add ("levelup_choose_your_reward", "Elije tu recompensa");

			// Achievements
			translations.Add ("achi_my_first_car_t", "Mi primer auto");
			translations.Add ("achi_my_first_car_d", "Desbloquea tu primer auto");
			translations.Add ("achi_real_player_1_t", "El verdadero jugador 1/3");
			translations.Add ("achi_real_player_1_d", "Alcanza el nivel 5");
			translations.Add ("achi_real_player_2_t", "El verdadero jugador 2/3");
			translations.Add ("achi_real_player_2_d", "Alcanza el nivel 15");
			translations.Add ("achi_real_player_3_t", "El verdadero jugador 3/3");
			translations.Add ("achi_real_player_3_d", "Alcanza el nivel 30");
			translations.Add ("achi_collect_all_1_t", "Coléctalos todos 1/3");
			translations.Add ("achi_collect_all_1_d", "Desbloquea 3 autos");
			translations.Add ("achi_collect_all_2_t", "Coléctalos todos 2/3");
			translations.Add ("achi_collect_all_2_d", "Desbloquea 8 autos");
			translations.Add ("achi_collect_all_3_t", "Coléctalos todos 3/3");
			translations.Add ("achi_collect_all_3_d", "Desbloquea 12 autos");
			translations.Add ("achi_traveller_1_t", "Viajero 1/2");
			translations.Add ("achi_traveller_1_d", "Maneja 10 millas");
			translations.Add ("achi_traveller_2_t", "Viajero 2/2");
			translations.Add ("achi_traveller_2_d", "Maneja 100 millas");
			translations.Add ("achi_my_favourite_car_t", "Mi auto favorito");
			translations.Add ("achi_my_favourite_car_d", "Maneja 50 millas con un solo auto");
			translations.Add ("achi_get_rich_1_t", "Vuelvete rico 1/4");
			// The amounts are fixed text with spaces as digit separators, such as "25 000", and
			// they follow the cur1 sprite tag; the later vault-owner entries do the same with
			// cur2.
			translations.Add ("achi_get_rich_1_d", "Obtén <sprite name=cur1> 25 000");
			translations.Add ("achi_get_rich_2_t", "Vuelvete rico 2/4");
			translations.Add ("achi_get_rich_2_d", "Obtén <sprite name=cur1> 100 000");
			translations.Add ("achi_get_rich_3_t", "Vuelvete rico 3/4");
			translations.Add ("achi_get_rich_3_d", "Obtén <sprite name=cur1> 500 000");
			translations.Add ("achi_get_rich_4_t", "Vuelvete rico 4/4");
			translations.Add ("achi_get_rich_4_d", "Obtén <sprite name=cur1> 2 000 000");
			translations.Add ("achi_vault_owner_1_t", "Propietario de bóveda 1/4");
			translations.Add ("achi_vault_owner_1_d", "Obtén <sprite name=cur2> 100");
			translations.Add ("achi_vault_owner_2_t", "Propietario de bóveda 2/4");
			translations.Add ("achi_vault_owner_2_d", "Obtén <sprite name=cur2> 500");
			translations.Add ("achi_vault_owner_3_t", "Propietario de bóveda 3/4");
			translations.Add ("achi_vault_owner_3_d", "Obtén <sprite name=cur2> 2 500");
			translations.Add ("achi_vault_owner_4_t", "Propietario de bóveda 4/4");
			translations.Add ("achi_vault_owner_4_d", "Obtén <sprite name=cur2> 10 000");
			translations.Add ("achi_tuning_shop_1_t", "Tienda de ajustes 1/3");
			translations.Add ("achi_tuning_shop_1_d", "Aplica 5 Mejoras");
			translations.Add ("achi_tuning_shop_2_t", "Tienda de ajustes 2/3");
			translations.Add ("achi_tuning_shop_2_d", "Aplica 25 Mejoras");
			translations.Add ("achi_tuning_shop_3_t", "Tienda de ajustes 3/3");
			translations.Add ("achi_tuning_shop_3_d", "Aplica 100 Mejoras");
			translations.Add ("achi_tuning_enthusiast_t", "Entusiasta de los ajustes");
			translations.Add ("achi_tuning_enthusiast_d", " Aplica todas las mejoras disponibles a un solo auto");
			translations.Add ("achi_whats_your_name_1_t", "Cuál es tu nombre? 1/2");
			translations.Add ("achi_whats_your_name_1_d", "Cambia tu matricula 1 vez");
			translations.Add ("achi_whats_your_name_2_t", "Cuál es tu nombre? 2/2");
			translations.Add ("achi_whats_your_name_2_d", "Cambia tu matricula 12 vez");
			translations.Add ("achi_new_point_of_view_1_t", "Nuevo punto de vista 1/3");
			translations.Add ("achi_new_point_of_view_1_d", "Desbloquea ventanas 3 veces");
			translations.Add ("achi_new_point_of_view_2_t", "Nuevo punto de vista 2/3");
			translations.Add ("achi_new_point_of_view_2_d", "Desbloquea ventanas 15 veces");
			translations.Add ("achi_new_point_of_view_3_t", "Nuevo punto de vista 3/3");
			translations.Add ("achi_new_point_of_view_3_d", "Desbloquea ventanas 50 veces");
			translations.Add ("achi_about_the_color_1_t", "El color lo es todo! 1/3");
			translations.Add ("achi_about_the_color_1_d", "Desbloquea 5 colores personalizados");
			translations.Add ("achi_about_the_color_2_t", "El color lo es todo! 2/3");
			translations.Add ("achi_about_the_color_2_d", "Desbloquea15 colores personalizados");
			translations.Add ("achi_about_the_color_3_t", "El color lo es todo! 3/3");
			translations.Add ("achi_about_the_color_3_d", "Desbloquea 50 colores personalizados");
			translations.Add ("achi_pimp_my_car_1_t", "Enchúlame mi auto 1/3");
			translations.Add ("achi_pimp_my_car_1_d", "Desbloquea5 rines personalizados");
			translations.Add ("achi_pimp_my_car_2_t", "Enchúlame mi auto 2/3");
			translations.Add ("achi_pimp_my_car_2_d", "Desbloquea 25 rines personalizados");
			translations.Add ("achi_pimp_my_car_3_t", "Enchúlame mi auto 3/3");
			translations.Add ("achi_pimp_my_car_3_d", "Desbloquea 100 rines personalizados");
			translations.Add ("achi_be_careful_t", "Se cuidadoso!");
			translations.Add ("achi_be_careful_d", "Golpea 10 conos");
			// Each Time Attack achievement value keeps the mode name exactly as the
			// game_time_attack entry stores it.
			translations.Add ("achi_ta_master_1_t", "Time Attack maestro 1/3");
			translations.Add ("achi_ta_master_1_d", "Estaciónate 25 veces en Time Attack modo");
			translations.Add ("achi_ta_master_2_t", "Time Attack maestro 2/3");
			translations.Add ("achi_ta_master_2_d", "Estaciónate 150 veces en Time Attack modo");
			translations.Add ("achi_ta_master_3_t", "Time Attack maestro 3/3");
			translations.Add ("achi_ta_master_3_d", "Estaciónate 1000 veces en Time Attack modo");
			translations.Add ("achi_born_to_drive_1_t", "Nacido para manejar 1/3");
			translations.Add ("achi_born_to_drive_1_d", "Completa todos los niveles con 1 auto en Time Attack modo");
			translations.Add ("achi_born_to_drive_2_t", "Nacido para manejar 2/3");
			translations.Add ("achi_born_to_drive_2_d", "Completa todos los niveles con 5 autos en Time Attack modo");
			translations.Add ("achi_born_to_drive_3_t", "Nacido para manejar 3/3");
			translations.Add ("achi_born_to_drive_3_d", "Completa todos los niveles con 12 autos en Time Attack modo");
			translations.Add ("achi_right_path_t", "En el camino correcto");
			translations.Add ("achi_right_path_d", "Completa todos los niveles en cualquier etapa con cualquier auto");
			translations.Add ("achi_perfectionist_1_t", "Perfeccionista 1/3");
			translations.Add ("achi_perfectionist_1_d", "Completa todos los niveles en bronce en Time Attack modo");
			translations.Add ("achi_perfectionist_2_t", "Perfeccionista 2/3");
			translations.Add ("achi_perfectionist_2_d", "Completa todos los niveles en plata en Time Attack modo");
			translations.Add ("achi_perfectionist_3_t", "Perfeccionista 3/3");
			translations.Add ("achi_perfectionist_3_d", "Completa todos los niveles en oro en Time Attack modo");
			translations.Add ("achi_fr_veteran_1_t", "Free Ride veterano 1/2");
			translations.Add ("achi_fr_veteran_1_d", "Juega 10 Juegos en Free Ride modo");
			translations.Add ("achi_fr_veteran_2_t", "Free Ride veterano 2/2");
			translations.Add ("achi_fr_veteran_2_d", "Juega 75 Juegos en Free Ride modo");
			translations.Add ("achi_test_driver_1_t", "Manejo de prueba 1/2");
			translations.Add ("achi_test_driver_1_d", "Maneja 5 Juegos con 1 auto en Free Ride modo");
			translations.Add ("achi_test_driver_2_t", "Manejo de prueba 2/2");
			translations.Add ("achi_test_driver_2_d", "Maneja 5 Juegos con 12 auto en Free Ride modo");
			translations.Add ("achi_world_record_t", "Rompedor de records mundiales");
			translations.Add ("achi_world_record_d", "Obten el mejor record en línea en Time Attack modo");
			translations.Add ("achi_king_t", "Rey del mundo");
			translations.Add ("achi_king_d", "Completa el juego");

			// Execution reaches this point only if every Add above succeeded, so the returned
			// dictionary always holds the full set of entries.
			return translations;
		}
	}
}
