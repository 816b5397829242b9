/*
 * Builds the French text table for the game's interface. A single static method fills a new
 * string-to-string dictionary, keyed by identifiers, and returns it. Keys are grouped by screen:
 * store, popups, settings, garage, levels, profile, credits and achievements. Each value is the
 * text shown for its key. Some values hold composite-format placeholders such as {0} and {1}, and
 * some hold inline rich-text tags for sprites, colour, size and bold. Nothing is cached or kept
 * between calls, so every call builds a separate table that the caller alone holds and may change.
 */
using System.Collections.Generic;

namespace CarParkingGame.Game.Translations
{
    /// <summary>
    /// Static holder with no fields; all the data lives in the dictionary built on each call to the
    /// method below.
    /// </summary>
    public static class French
    {
        /// <summary>
        /// Allocates and fills a new dictionary each time it runs, one entry per Add call below, so
        /// a caller that looks up many keys gains by keeping the returned table rather than calling
        /// again.
        /// </summary>
        public static Dictionary<string, string> GetTranslations()
        {
            // The default string comparer is ordinal and case-sensitive, so lookups must match the
            // lower-case keys exactly as written here; Add throws ArgumentException on a repeated
            // key, so any new entry needs a key not already used anywhere in this method.
            Dictionary<string, string> res = new Dictionary<string, string>();

            // Short generic labels come first; the keys further down carry a prefix such as
            // store_, set_, ta_ or achi_ that groups them with the screen section comment above
            // them.
            res.Add("yes", "Oui");
            res.Add("no", "Non");
            res.Add("back", "Retour");
            res.Add("ok", "OK");
            res.Add("rate", "Notez");
            res.Add("later", "Plus tard");
            res.Add("loading", "Téléchargement en cours");
            
            //store
            res.Add("store_free_gold", "Or gratuit");
            res.Add("store_free_cash", "Argent gratuit");
            // The \r\n splits the value into two lines and the sprite tag draws an icon inline
            // before the amount; {0} receives that amount, so 50 gives a second line of the icon
            // followed by +50.
            res.Add("store_get_free_gold", "Obtenez de l’or gratuit\r\n<sprite name=cur2> +{0}");
            
            res.Add("store_gold", "Or");
            res.Add("store_cash", "Argent");
            res.Add("store_get_gold", "Obtenez plus d’or!");
            res.Add("store_get_cash", "Obtenez plus d’argent!");
            
            // The cur1 and cur2 families follow one pattern, amount1 to amount6 in growing
            // container sizes, and differ only in the currency noun: cur1 uses the same word as
            // store_cash and cur2 the same word as store_gold, matching the cur1 and cur2 sprite
            // names used in other values.
            res.Add("store_cur1_amount1", "Un peu d’argent");
            res.Add("store_cur1_amount2", "Piles d’argent");
            res.Add("store_cur1_amount3", "Sac d’argent");
            res.Add("store_cur1_amount4", "Valise d’argent");
            res.Add("store_cur1_amount5", "Chambre forte d’argent");
            res.Add("store_cur1_amount6", "Camion d’argent");

            res.Add("store_cur2_amount1", "Un peu d’or");
            res.Add("store_cur2_amount2", "Piles d’or");
            res.Add("store_cur2_amount3", "Sac d’or");
            res.Add("store_cur2_amount4", "Valise d’or");
            res.Add("store_cur2_amount5", "Chambre forte d’or");
            res.Add("store_cur2_amount6", "Camion d’or");
            
            //popups
            res.Add("starterpack_title", "Kit de départ");
            res.Add("specialoffer_title", "Offre spéciale");
            
            res.Add("newver_title", "Nouvelle version");
            res.Add("newver_message", "Une nouvelle est prête à être téléchargée");
            
            res.Add("reward_title", "Récompense");
            res.Add("reward_message", "Merci pour votre écoute");
            res.Add("reward_collect", "Recueillez votre récomponse");
            // {0} is the day number, so 3 gives Journée 3.
            res.Add("reward_day", "Journée {0}");
                
            res.Add("levelup_title", "Niveau supérieur!");
            res.Add("levelup_collect", "Recueillez votre récompense");
            // The size tag applies only to the text between its opening and closing tags, so the
            // second line is drawn at size 24 while the first keeps the default.
            res.Add("levelup_message", "Félicitations!\r\n<size=24> Recueillez votre récompense </size>");
                
            res.Add("shortmoney_title", "Vous avez besoin de plus de fonds");
            res.Add("shortmoney_use_gold", "Utilisez de l’or");
            
            res.Add("likegame_message", "Aimez vous jouez a ce jeu?");
            
            res.Add("rate_title", "Notez");
            // {0} takes a single value shown in bold orange on its own line, and the two \r\n
            // pairs after it leave a blank line before the closing sentence, whose second colour
            // tag highlights only the phrase about five stars.
            res.Add("rate_message", "Merci d’avoir joue\r\n<color=#FF7700><b>{0}</b></color>\r\n\r\nVotre <color=#FFF800>note de 5 etoiles</color> nous motivent a faire des mises a jour pour rendre le jeu encore meilleur!");
            
            res.Add("confpay_title", "Confirmer le paiement");
            // Across the three confirm-payment strings, {0} always follows the cur1 sprite and {1}
            // always follows the cur2 sprite, so one argument pair of cur1 amount then cur2 amount
            // fits whichever variant is chosen; a value holding {1} needs at least two arguments
            // when filled with string.Format, even where {0} does not appear in it.
            res.Add("confpay_message_c1", "Vous allez dépenser \r\n<sprite name=cur1> {0}");
            res.Add("confpay_message_c2", "Vous allez dépenser\r\n<sprite name=cur2> {1}");
            res.Add("confpay_message_c1_c2", "Vous allez dépenser\r\n<sprite name=cur1> {0}   <sprite name=cur2> {1}");
            
            res.Add("quit_title", "Quitter");
            res.Add("quit_message", "Êtes-vous certain?");
            
            res.Add("pause_title", "Pause");
            res.Add("pause_resume", "Reprendre");
            res.Add("pause_restart", "Recommencer");
            res.Add("pause_garage", "Garage");
            
            res.Add("refuel_title", "Carburant");
            // {0} is the gold price placed after the gold icon, so 20 gives the label, the icon
            // and 20.
            res.Add("refuel_fill_tank", "Remplir le réservoir: <sprite name=cur2> {0}");
            res.Add("refuel_free_gas", "Obtenir du carburant gratuit");
            // No space is placed between the word and {0}, so any gap before the inserted value
            // has to come from the argument itself.
            res.Add("refuel_wait", "Patientez{0}");
            res.Add("refuel_ready", "Prêt à partir!");
            
            //UI
            res.Add("mm_quit_title", "Quittez");
            res.Add("mm_credits_title", "Collaborateurs");
            res.Add("mm_profile_title", "Profil");
            res.Add("mm_achievements_title", "Réussites");
            res.Add("mm_settings_title", "Réglages");
            res.Add("mm_play_title", "Jouer");
            
            res.Add("set_social_title", "Social");
            res.Add("set_language_title", "Langue");
            res.Add("set_graphics_title", "Images");
            res.Add("set_sound_title", "Son");
            res.Add("set_gameplay_title", "Gameplay");
            res.Add("set_steering_title", "Direction");
            
            // These sign-in labels break with a bare \n rather than the \r\n used elsewhere; each
            // wraps after the same first words before naming the service.
            res.Add("apple_sign_in", "Se connecter avec\nGame Center");
            res.Add("amazon_sign_in", "Se connecter avec\nGame Circle");
            res.Add("gpgs_sign_in", "Se connecter avec\nGoogle Play Games");
            res.Add("gpgs_sign_out", "Se déconnecter");
            res.Add("gpgs_achievements", "Réussites");
            res.Add("gpgs_leaderboards", "Classement");
            
            // These option words are shared values for the settings rows below: on and off for
            // toggles, and low, medium and high for quality choices.
            res.Add("set_opt_on", "Activé");
            res.Add("set_opt_off", "Désactivé");
            res.Add("set_opt_low", "Faible");
            res.Add("set_opt_med", "Moyenne");
            res.Add("set_opt_high", "Élevée");
            res.Add("set_gfx_static_quality", "Qualité des voitures garées");
            res.Add("set_gfx_player_quality", "Qualité de la voiture du joueur");
            res.Add("set_gfx_tire_marks", "Marques de pneu");
            res.Add("set_gfx_resolution", "Résolution");
            
            // The percent sign after the placeholder is literal text and not a format specifier,
            // so 75 gives Son: 75%; the same holds for the steering scale and position entries.
            res.Add("set_audio_sound", "Son: {0}%");
            res.Add("set_audio_music", "Musique: {0}%");
            
            res.Add("set_steer_cscale", "Échelle des contrôles: {0}%");
            res.Add("set_steer_cposition", "Position des contrôles: {0}%");
            res.Add("set_steer_tilt", "Inclinaison de la direction");
            
            
            // Garage screen keys use the mg_ prefix, and the upgr_ and cus_ groups below fill its
            // upgrade and customisation tabs.
            res.Add("mg_menu_title", "Menu");
            res.Add("mg_cars_title", "Voitures");
            res.Add("mg_car_info_title", "Statistiques");
            res.Add("mg_upgrades_title", "Améliorations");
            res.Add("mg_customization_title", "Personnalisation");
            res.Add("mg_drive_title", "Conduire");
            
            res.Add("upgr_title", "Améliorer");
            res.Add("upgr_maxed", "Limite atteinte!");
            res.Add("upgr_speed", "Vitesse");
            res.Add("upgr_acceleration", "Accélération");
            res.Add("upgr_brakes", "Freins");
            res.Add("upgr_turning", "Virage");
            
            res.Add("cus_windows_title", "Fenêtres");
            res.Add("cus_paint_title", "Peinture");
            res.Add("cus_rims_title", "Jantes");
            res.Add("cus_plates_title", "Plaques");
            res.Add("cus_decals_title", "Décalque");
            res.Add("cus_lic_taphere", "Tapez ici...");
            res.Add("cus_unlock_title", "Déverouiller");
            res.Add("cus_unlock_title2", "Déverouillé");
            res.Add("cus_unlock_select", "Selectionner");
            // {0} in both entries is a day count, so 4 gives Days left: 4 and 4 in the second
            // gives a sentence ending in 4 days.
            res.Add("cus_unlock_title3", "Days left: {0}");
            res.Add("cus_unlock_dbd_info", "Car will be unlocked after {0} days");
            
            //game
            res.Add("game_level_nr", "Niveau {0}");
            // The mode names Time Attack and Free Ride are written the same way here, in the fr_
            // keys and inside the achievement texts below, so the same words appear on every
            // screen that names a mode.
            res.Add("game_time_attack", "Time Attack");
            res.Add("game_free_ride", "Free Ride");
            
            res.Add("ta_best_result", "Meilleur résultat");
            res.Add("ta_time_goals", "Objectifs de temps");
            
            res.Add("ta_reward_total", "TOTAL");
            // The level number from {0} is wrapped in bold, a 115% size and a colour given with an
            // alpha byte; 7 gives Niveau 7 complété with only the 7 styled.
            res.Add("ta_reward_level", "Niveau <b><size=115%><color=#F6D75DFF>{0}</color></size></b> complété");
            res.Add("ta_reward_pr", "Record personnel");
            res.Add("ta_reward_dist", "Distance");
            res.Add("ta_reward_prec", "Précision");
            
            // {0} is the fuel amount shown after the fuel icon, so 10 gives Commencer, the icon
            // and 10.
            res.Add("ta_start", "Commencer <sprite name=fuel>{0}");
            res.Add("ta_change_level", "Changer de niveau");
            res.Add("ta_garage", "Garage");
            res.Add("ta_restart", "Recommencer");
            res.Add("ta_next", "Suivant");
            // {0} is a gold amount shown after the cur2 icon, the same icon used by the refuel and
            // store entries.
            res.Add("ta_paygo", "Payez et partez <sprite name=cur2>{0}");
            res.Add("ta_tap_to_start", "Cliquez pour commencer");
            res.Add("ta_success", "Réussi!");
            res.Add("ta_crash", "Collision");
            res.Add("ta_too_slow", "Trop lent");
            
            // {0} is the fuel amount and {1} the gold amount, each after its own icon, on the line
            // below Obtenez; 5 and 2 give the fuel icon with 5, two spaces, then the gold icon
            // with 2.
            res.Add("ta_video", "Obtenez\r\n<sprite name=fuel>{0}  <sprite name=cur2>{1}");
            
            res.Add("fr_message", "Amusez-vous!");
            res.Add("fr_start", "Commencer");
            
            //test drive
            res.Add("test_drive_title", "Test drive");
            
            //profile
            res.Add("pro_score", "Score");
            // Profile labels are plain text with no placeholders, so any numbers beside them come
            // from elsewhere on the screen.
            res.Add("pro_mileage", "Kilométrage");
            res.Add("pro_completed", "Niveaux complétés");
            res.Add("pro_cars", "Voitures déverrouillées");
            
            // Earned, bought and spent are kept as three separate keys, so each currency row can
            // label its figures without building the word from parts.
            res.Add("pro_cur_earn", "Gagné");
            res.Add("pro_cur_buy", "Acheté");
            res.Add("pro_cur_spent", "Dépensé");
            
            // These three results match the Time Attack outcomes in the ta_ group above, with
            // their own keys so the profile wording can change alone.
            res.Add("pro_ta_parked", "Garée");
            res.Add("pro_ta_crashed", "Collision");
            res.Add("pro_ta_tooslow", "Trop lent");
            
            
            //credits
            res.Add("credits_info", "Info");
            // Credit headings hold only labels; the names listed under them are not part of this
            // table.
            res.Add("credits_developed_by", "Développé par");
            res.Add("credits_developed_team", "Équipe du développement");
            res.Add("credits_music", "Musique");
            res.Add("credits_sound_effects", "Effets sonores");
            
            //achievements
            res.Add("achi_my_first_car_t", "Ma première voiture");
            res.Add("achi_my_first_car_d", "Déverrouillez votre première voiture");
            res.Add("achi_real_player_1_t", "Le vrai joueur 1/3");
            res.Add("achi_real_player_1_d", "Atteindre le niveau 5");
            res.Add("achi_real_player_2_t", "Le vrai joueur 2/3");
            res.Add("achi_real_player_2_d", " Atteindre le niveau 15");
            res.Add("achi_real_player_3_t", " Le vrai joueur 3/3");
            res.Add("achi_real_player_3_d", " Atteindre le niveau 30");
            res.Add("achi_collect_all_1_t", "Collectionnez-les tous 1/3");
            res.Add("achi_collect_all_1_d", "Déverrouillez 3 voitures");
            res.Add("achi_collect_all_2_t", "Collectionnez-les tous 2/3");
            res.Add("achi_collect_all_2_d", "Déverrouillez 8 voitures");
            res.Add("achi_collect_all_3_t", "Collectionnez-les tous 3/3");
            res.Add("achi_collect_all_3_d", "Déverrouillez 12 voitures");
            res.Add("achi_traveller_1_t", "Voyageur 1/2");
            res.Add("achi_traveller_1_d", "Parcourir 10 miles");
            res.Add("achi_traveller_2_t", "Voyageur 2/2");
            res.Add("achi_traveller_2_d", "Parcourir 100 miles");
            res.Add("achi_my_favourite_car_t", "Ma voiture préférée");
            res.Add("achi_my_favourite_car_d", "Parcourir 50 miles avec une seule voiture");
            res.Add("achi_get_rich_1_t", "Devenez riche 1/4");
            // The amounts are typed into the text with a space as the thousands separator; they
            // are not placeholders, so the figures shown stay fixed whatever the caller passes.
            res.Add("achi_get_rich_1_d", "Gagnez <sprite name=cur1> 25 000");
            res.Add("achi_get_rich_2_t", "Devenez riche 2/4");
            res.Add("achi_get_rich_2_d", "Gagnez <sprite name=cur1> 100 000");
            res.Add("achi_get_rich_3_t", "Devenez riche 3/4");
            res.Add("achi_get_rich_3_d", "Gagnez <sprite name=cur1> 500 000");
            res.Add("achi_get_rich_4_t", "Devenez riche 4/4");
            res.Add("achi_get_rich_4_d", "Gagnez <sprite name=cur1> 2 000 000");
            // Each owner tier pairs its title with a gold target shown after the cur2 icon, rising
            // from 100 to 10 000 over four tiers.
            res.Add("achi_vault_owner_1_t", "Propriétaire de la chambre forte 1/4");
            res.Add("achi_vault_owner_1_d", "Gagnez <sprite name=cur2> 100");
            res.Add("achi_vault_owner_2_t", "Propriétaire de la chambre forte 2/4");
            res.Add("achi_vault_owner_2_d", "Gagnez <sprite name=cur2> 500");
            res.Add("achi_vault_owner_3_t", "Propriétaire de la chambre forte 3/4");
            res.Add("achi_vault_owner_3_d", "Gagnez <sprite name=cur2> 2 500");
            res.Add("achi_vault_owner_4_t", "Propriétaire de la chambre forte 4/4");
            res.Add("achi_vault_owner_4_d", "Gagnez <sprite name=cur2> 10 000");
            res.Add("achi_tuning_shop_1_t", "Centre de mécanique 1/3");
            res.Add("achi_tuning_shop_1_d", "Appliquez 5 améliorations");
            res.Add("achi_tuning_shop_2_t", "Centre de mécanique 2/3");
            res.Add("achi_tuning_shop_2_d", "Appliquez 25 améliorations");
            res.Add("achi_tuning_shop_3_t", "Centre de mécanique 3/3");
            res.Add("achi_tuning_shop_3_d", "Appliquez 100 améliorations");
            res.Add("achi_tuning_enthusiast_t", "Adepte de mécanique");
            res.Add("achi_tuning_enthusiast_d", "Appliquer toutes les améliorations disponibles à une seule voiture");
            // The plate counts in these descriptions, 1 and 12, are literal text in the same way
            // as the currency targets above.
            res.Add("achi_whats_your_name_1_t", "Quel est votre nom? 1/2");
            res.Add("achi_whats_your_name_1_d", "Changer la plaque d’immatriculation 1 fois");
            res.Add("achi_whats_your_name_2_t", "Quel est votre nom? 2/2");
            res.Add("achi_whats_your_name_2_d", "Changer la plaque d’immatriculation 12 fois");
            res.Add("achi_new_point_of_view_1_t", "Nouveau point de vue 1/3");
            res.Add("achi_new_point_of_view_1_d", "Déverrouillez les fenêtres 3 fois");
            res.Add("achi_new_point_of_view_2_t", "Nouveau point de vue 2/3");
            res.Add("achi_new_point_of_view_2_d", "Déverrouillez les fenêtres 15 fois");
            res.Add("achi_new_point_of_view_3_t", "Nouveau point de vue 3/3");
            res.Add("achi_new_point_of_view_3_d", "Déverrouillez les fenêtres 50 fois");
            res.Add("achi_about_the_color_1_t", "Tout est une question de couleurs! 1/3");
            res.Add("achi_about_the_color_1_d", "Déverrouillez 5 couleurs personnalisées");
            res.Add("achi_about_the_color_2_t", "Tout est une question de couleurs! 2/3");
            res.Add("achi_about_the_color_2_d", "Déverrouillez 15 couleurs personnalisées");
            res.Add("achi_about_the_color_3_t", "Tout est une question de couleurs! 3/3");
            res.Add("achi_about_the_color_3_d", "Déverrouillez 50 couleurs personnalisées");
            res.Add("achi_pimp_my_car_1_t", "Relooker ma voiture 1/3");
            res.Add("achi_pimp_my_car_1_d", "Déverrouillez 5 jantes personnalisées");
            res.Add("achi_pimp_my_car_2_t", "Relooker ma voiture 2/3");
            res.Add("achi_pimp_my_car_2_d", "Déverrouillez 5 jantes personnalisées");
            res.Add("achi_pimp_my_car_3_t", "Relooker ma voiture 3/3");
            res.Add("achi_pimp_my_car_3_d", "Déverrouillez 5 jantes personnalisées");
            res.Add("achi_be_careful_t", "Soyez prudent!");
            res.Add("achi_be_careful_d", "Frappez 10 cônes de signalisation");
            // The Time Attack tier titles each carry their own description key, so the text for
            // any one tier can be changed without touching the others.
            res.Add("achi_ta_master_1_t", "Expert Time Attack 1/3");
            res.Add("achi_ta_master_1_d", "Se garer 25 fois en mode Time Attack");
            res.Add("achi_ta_master_2_t", "Expert Time Attack 2/3");
            res.Add("achi_ta_master_2_d", "Se garer 25 fois en mode Time Attack");
            res.Add("achi_ta_master_3_t", "Expert Time Attack 3/3");
            res.Add("achi_ta_master_3_d", "Se garer 25 fois en mode Time Attack");
            res.Add("achi_born_to_drive_1_t", "Né pour conduire 1/3");
            res.Add("achi_born_to_drive_1_d", "Complétez tous les niveaux avec 1 voiture en mode Time Attack");
            res.Add("achi_born_to_drive_2_t", "Né pour conduire 2/3");
            res.Add("achi_born_to_drive_2_d", "Complétez tous les niveaux avec 5 voitures en mode Time Attack");
            res.Add("achi_born_to_drive_3_t", "Né pour conduire 3/3");
            res.Add("achi_born_to_drive_3_d", "Complétez tous les niveaux avec 12 voitures en mode Time Attack");
            res.Add("achi_right_path_t", "Sur la bonne voie");
            res.Add("achi_right_path_d", "Complétez tous les niveaux à n’importe quelle étape avec n’importe quelle voiture");
            res.Add("achi_perfectionist_1_t", "Perfectionniste 1/3");
            res.Add("achi_perfectionist_1_d", "Complétez tous les niveaux de bronze en mode Time Attack");
            res.Add("achi_perfectionist_2_t", "Perfectionniste 2/3");
            res.Add("achi_perfectionist_2_d", "Complétez tous les niveaux d’argent en mode Time Attack");
            res.Add("achi_perfectionist_3_t", "Perfectionniste 3/3");
            res.Add("achi_perfectionist_3_d", "Complétez tous les niveaux d’or en mode Time Attack");
            // Free Ride achievement values name the mode in the same words as game_free_ride,
            // keeping the two screens consistent.
            res.Add("achi_fr_veteran_1_t", "Vétéran Free Ride 1/2");
            res.Add("achi_fr_veteran_1_d", "Jouez à 10 jeux en mode Free Ride");
            res.Add("achi_fr_veteran_2_t", "Vétéran Free Ride 2/2");
            res.Add("achi_fr_veteran_2_d", "Jouez à 75 jeux en mode Free Ride");
            res.Add("achi_test_driver_1_t", "Pilote d’essai 1/2");
            res.Add("achi_test_driver_1_d", "Jouez à 5 jeux avec 1 voiture en mode Free Ride");
            res.Add("achi_test_driver_2_t", "Pilote d’essai 2/2");
            res.Add("achi_test_driver_2_d", "Jouez à 5 jeux avec 12 voitures en mode Free Ride ");
            // The last two achievement pairs have no tier marker in their titles, unlike most of
            // the families above.
            res.Add("achi_world_record_t", "Nouveau record mondial");
            res.Add("achi_world_record_d", "Faites le meilleur temps en ligne en mode Time Attack");
            res.Add("achi_king_t", "Roi du monde");
            res.Add("achi_king_d", "Compléter le jeu");

            // The entries from here to the end sit under no section comment and belong to several
            // screens, so their prefixes are the only grouping.
            res.Add("mg_loading_car", "Chargement de la voiture...");
            
            // Settings toggles and the reset options share the set_ prefix with the settings
            // entries further up, even though they are added at this later point.
            res.Add("set_vibrate_on_crash", "Vibration lors d’une collision");
            res.Add("set_show_notifications", "Afficher les notifications");
            res.Add("set_invert_controllers", "Inverser les contrôles");
            res.Add("set_def_settings", "Réglages par défaut");
            res.Add("set_restore_def_settings", "Réinitialiser les réglages par défaut");
            res.Add("set_other", "Autre");
            // Welcome-back texts use the start_screen_ prefix; start_screen_enjoy has the same
            // French text as fr_message but is a separate key.
            res.Add("start_screen_welcome_back", "Bon retour!");
            res.Add("start_screen_coming_back", "Merci d’être à nouveau parmi nous");
            res.Add("start_screen_enjoy", "Amusez-vous!");
            res.Add("video_ad_watch_video", "Regardez la vidéo");
            res.Add("mm_low_fuel", "Faible niveau de carburant");
            res.Add("mm_no_fuel", "Aucun carburant");
            res.Add("mm_our_games", "Nos jeux");
            res.Add("mm_store", "Boutique");
            res.Add("levelup_choose_your_reward", "Choisissez votre récompense");
            
            // The caller receives the only reference to this dictionary, and later calls return
            // new tables unaffected by any change made to it.
            return res;
        }
    }
}
