/*
 * Builds the French text table for the game's interface. The constructor fills one
 * string-to-string dictionary with keys and their French texts, stores it in a private field, and
 * the overridden D property hands that same dictionary to anything reading through the
 * Localization_Main base type. Keys are grouped by screen or feature, and numbered families such
 * as card, talent and skill names share a prefix with a number appended, so each number has its
 * own entry. Some texts carry composite-format slots such as {0} and {1}, which are left unfilled
 * here. The table is filled once per instance, and this class never changes it afterward.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


namespace Locals{
	/// <summary>
	/// French variant of Localization_Main; its only job is to expose the filled table through the
	/// overridden D property.
	/// </summary>
	public class Localization_french:Localization_Main{
		
		/// <summary>
		/// Holds the finished table; written once, at the end of the constructor, and returned
		/// as-is by D.
		/// </summary>
		private Dictionary<string,string> val;
		
		/// <summary>
		/// Fills the whole table in one pass. Dictionary.Add throws ArgumentException on a key that
		/// is already present, so a repeated key makes construction fail and no instance is
		/// produced. Any new entry must therefore use a key not yet added above it.
		/// </summary>
		public Localization_french()
		{
			// Built in a local and copied to the field only after every Add has succeeded, so the
			// field never points at a half-filled table.
			Dictionary<string,string> dict = new Dictionary<string, string>();
			
			// Error messages; each begins with the same "Erreur:" prefix, except the unknown-error
			// text, which has its own wording.
			dict.Add("errors_field_empty","Erreur: tous les champs doivent être remplis");
			dict.Add("errors_login_exist","Erreur: un utilisateur ayant le même identifiant est déjà enregistré");
			dict.Add("errors_login_wrong","Erreur: l'utilisateur avec cette connexion et mot de passe n'est pas trouvé");
			// {0} is a composite-format slot for the error number; the raw text shows the braces
			// literally unless it is formatted with an argument.
			dict.Add("errors_unkonown_error","Inconnu Erreur # {0}");
			
			// General words reused across screens, such as yes, no and the glory resource label.
			dict.Add("main_logIn","S'identifier");
			dict.Add("main_newGame","Nouveau jeu");
			dict.Add("main_no","Non");
			dict.Add("main_res_glory","Gloire");
			dict.Add("main_yes","Oui");
			
			// Main menu entries; menu_deck and menu_cards_deck below are separate keys that hold
			// the same text, so changing one does not change the other.
			dict.Add("menu_deck","Plate-forme");
			dict.Add("menu_fastMatch","Match rapide");
			dict.Add("menu_feat","Défi");
			dict.Add("menu_quests","Quêtes");
			dict.Add("menu_shop","Boutique");
			dict.Add("menu_tournament","Tournoi");
			
			// Tab labels for the card screens: deck, storage and encyclopedia.
			dict.Add("menu_cards_deck","Plate-forme");
			dict.Add("menu_cards_save","Espace de rangement");
			dict.Add("menu_cards_book","Encyclopédie");

			// Reward screen labels: the collect button and the starter pack title.
			dict.Add("reward_get","Ramasser");
			dict.Add("reward_startPack","Kit de départ");
			
			// Settings labels; setting_notifications near the end of the table is a different key
			// with the same text, because keys are compared character for character.
			dict.Add("settings_notifications","Notifications");
			dict.Add("settings_volume","Le volume");
			dict.Add("settings_volume_background","Musique de fond");
			dict.Add("settings_volume_effects","Effets sonores");
			
			// Registration and login screen texts, with the title and description lines for the
			// login and password rules.
			dict.Add("start_login","S'identifier");
			// The {0} slot comes before the range text, so anything inserted there appears between
			// "Longueur:" and "4 à 16 caractères". The same layout is used by start_pass_descr_1
			// and both descr_2 lines.
			dict.Add("start_login_descr_1","Longueur: {0} 4 à 16 caractères.");
			// The escaped \" pairs put literal double quotes around the underscore in the
			// displayed text.
			dict.Add("start_login_descr_2","Contenu: {0} caractères en cyrillique ou latin, chiffres et caractère \"_\".");
			dict.Add("start_login_descr_3","La connexion doit commencer par une lettre.");
			dict.Add("start_login_descr_title","Créez une connexion.");
			dict.Add("start_pass","Mot de passe");
			dict.Add("start_pass_descr_1","Longueur: {0} 4 à 16 caractères.");
			dict.Add("start_pass_descr_2","Contenu: {0} lettres et nombres latins.");
			dict.Add("start_pass_descr_title","Créer un mot de passe.");
			dict.Add("start_reg","Jouer");
			
			// Passive talent names numbered 1 to 15 with no gaps; a lookup for a number outside
			// that range finds no entry in this table.
			dict.Add("talant_name_1","Tueur de héros");
			dict.Add("talant_name_2","La préparation absolue");
			dict.Add("talant_name_3","La zone de dégâts");
			dict.Add("talant_name_4","Vampirisme");
			dict.Add("talant_name_5","Détonation");
			dict.Add("talant_name_6","Silence");
			dict.Add("talant_name_7","Garde du corps");
			dict.Add("talant_name_8","Contre-attaque");
			dict.Add("talant_name_9","Furtif");
			dict.Add("talant_name_10","Allumage");
			dict.Add("talant_name_11","La vie de voleur");
			dict.Add("talant_name_12","Balise");
			dict.Add("talant_name_13","L'événement de sauvegarde");
			dict.Add("talant_name_14","Appel à des renforts");
			dict.Add("talant_name_15","L'injection de terreur");
			
			// Talent descriptions share numbers with talant_name_N, so for example talant_name_4
			// "Vampirisme" and talant_description_4 describe the same talent.
			dict.Add("talant_description_1","Inflige deux dégâts au héros");
			dict.Add("talant_description_2","Prêt à attaquer immédiatement après l'appel");
			dict.Add("talant_description_3","Lorsque la carte attaque la carte devant la carte adverse voisine, recevez 50% de dégâts");
			dict.Add("talant_description_4","Lorsque la carte attaque une carte devant 50% des dommages converti en carte de santé");
			dict.Add("talant_description_5","Avec la destruction explosée, infligeant des dégâts à toutes les cartes adjacentes de 50% des dernières valeurs de santé");
			dict.Add("talant_description_6","Pendant l'appel, il impose un silence sur la carte du prochain adversaire");
			dict.Add("talant_description_7","Si un adversaire de carte attaque le héros, le héros ne reçoit pas de dégâts, mais au lieu de 50% des dégâts reçus cette carte");
			dict.Add("talant_description_8","Retourne 50% du dégât de l'attaque des cartes de l'adversaire");
			dict.Add("talant_description_9","Cette carte ne peut pas être bloquée, elle attaque directement le héros");
			dict.Add("talant_description_10","En cas d'attaque de la carte soprenika - elle s'enflamme");
			dict.Add("talant_description_11","Convertit 50% de dégâts sur la santé du héros");
			dict.Add("talant_description_12","Avec la destruction du héros et son adversaire apporte une carte supplémentaire");
			dict.Add("talant_description_13","Lorsque CALLS améliore la santé de toutes les cartes de personnage pour 50% de la carte d'alimentation et les guérit des effets négatifs");
			dict.Add("talant_description_14","Pendant l'appel au héros, il y a une carte supplémentaire");
			dict.Add("talant_description_15","Pendant l'appel suivant, la carte retourne dans la main de l'adversaire");
			
			
			// Active skill names numbered 1 to 16; the skill family has one more entry than the
			// talent family.
			dict.Add("skill_name_1","Opération spéciale");
			dict.Add("skill_name_2","Coup");
			dict.Add("skill_name_3","Paralyser");
			dict.Add("skill_name_4","Orage");
			dict.Add("skill_name_5","Fou furieux");
			dict.Add("skill_name_6","Silence");
			dict.Add("skill_name_7","Enflammer");
			dict.Add("skill_name_8","Pare-feu");
			dict.Add("skill_name_9","Guérison");
			dict.Add("skill_name_10","Bénédiction");
			dict.Add("skill_name_11","Support tactique");
			dict.Add("skill_name_12","Bouclier magique");
			dict.Add("skill_name_13","Dôme magique");
			dict.Add("skill_name_14","Manœuvre tactique");
			dict.Add("skill_name_15","Source du mana");
			dict.Add("skill_name_16","Retraite tactique");
			
			// Skill descriptions paired with skill_name_N by number; for example skill_name_15
			// "Source du mana" matches skill_description_15 "Apportez 2 mana supplémentaires".
			dict.Add("skill_description_1","Détruisez la carte dans la main de l'adversaire");
			dict.Add("skill_description_2","Attaquez la carte de l'adversaire sélectionnée");
			dict.Add("skill_description_3","Paralyse la carte de l'adversaire sélectionnée");
			dict.Add("skill_description_4","Attaque toutes les cartes sauf lui-même 50% de la puissance");
			dict.Add("skill_description_5","Vous endommagez alors double son pouvoir d'attaque de 1 coup");
			dict.Add("skill_description_6","Appliquer un silence sur la carte de l'adversaire de 1 coup");
			dict.Add("skill_description_7","Allume la carte sélectionnée pendant 2 temps");
			dict.Add("skill_description_8","Inflame toutes les cartes de l'adversaire");
			dict.Add("skill_description_9","Augmente la santé de la carte sélectionnée de 50% à partir de la carte actuelle de force et supprime tous les effets négatifs");
			dict.Add("skill_description_10","Augmente la santé de toutes les cartes au montant de 25% de la force actuelle de la carte et supprime tous les effets négatifs");
			dict.Add("skill_description_11","Double force d'attaque de la carte sélectionnée au cours de 1");
			dict.Add("skill_description_12","Donne le bouclier magique sur la carte sélectionnée");
			dict.Add("skill_description_13","Donne un bouclier magique pour toutes les cartes de personnage");
			dict.Add("skill_description_14","Places de commerce avec une autre carte");
			dict.Add("skill_description_15","Apportez 2 mana supplémentaires");
			dict.Add("skill_description_16","Il est retourné à la main du héros et apporte 2 mana supplémentaires");
			
			
			// Status effect texts keyed by a word rather than a number. Each text starts with the
			// effect's name and a bracketed positive or negative tag, followed by the rule.
			dict.Add("effect_description_fire","Allumage [effet négatif] Prend 20% de la santé maximale au début de l'action de la carte."); 
			dict.Add("effect_description_paralize","Paralyse [effet négatif] La carte saute à son tour et ne peut pas utiliser la compétence.");
			dict.Add("effect_description_shout","Silence [effet négatif] La carte ne peut pas utiliser la compétence."); 
			dict.Add("effect_description_rage","Rage [effet positif] double le dégât direct."); 
			dict.Add("effect_description_defend","Protection [effet positif] Réduit les dommages causés aux cartes de 50% par attaque directe.");
			
			// Headings and the cost label used when a card's talent and skill are shown.
			dict.Add("talant_title", "Effet passif");
			dict.Add("skill_title", "Effet actif");
			dict.Add("skill_cost", "Le coût de l'utilisation");
			
			
			// Card names numbered 1 to 100 with no gaps. Several entries keep English wording as
			// their text, and what appears on screen is exactly the string stored here.
			dict.Add("card_name_1","Hobbit");
			dict.Add("card_name_2","Hobbit entraîné");
			dict.Add("card_name_3","Loup");
			dict.Add("card_name_4","Pikeman");
			dict.Add("card_name_5","Elemental of Fire");
			dict.Add("card_name_6","The Fiery Wizard");
			dict.Add("card_name_7","Croisé");
			dict.Add("card_name_8","Tireur");
			dict.Add("card_name_9","Réservoir");
			dict.Add("card_name_10","Dragon Rider");
			// Escaped quotes make the nickname appear in double quotes on screen.
			dict.Add("card_name_11","Dragon \"Spark\"");
			dict.Add("card_name_12","Bot");
			dict.Add("card_name_13","Araign? e");
			dict.Add("card_name_14","Sanglier");
			dict.Add("card_name_15","Sorcière du nord");
			dict.Add("card_name_16","Loup-garou");
			dict.Add("card_name_17","Griffon");
			dict.Add("card_name_18","Elf Guardian");
			dict.Add("card_name_19","The Dragonborn");
			dict.Add("card_name_20","Armure enchantée");
			dict.Add("card_name_21","Crabe");
			dict.Add("card_name_22","Bourdon");
			dict.Add("card_name_23","L'arbre");
			dict.Add("card_name_24","Priestess of the Moon");
			dict.Add("card_name_25","Le commandant");
			dict.Add("card_name_26","Essaim");
			dict.Add("card_name_27","Esprit de la forêt");
			dict.Add("card_name_28","Minotaure");
			dict.Add("card_name_29","Cave Dragon");
			dict.Add("card_name_30","Thor");
			dict.Add("card_name_31","Dragon de la Source");
			dict.Add("card_name_32","La nymphe du lac");
			dict.Add("card_name_33","Battle Wizard");
			dict.Add("card_name_34","Cavalier de l'Est");
			dict.Add("card_name_35","Prêtresse d'incendie");
			dict.Add("card_name_36","Wild Griffin");
			dict.Add("card_name_37","Zombi");
			dict.Add("card_name_38","ange");
			dict.Add("card_name_39","Oakbreaker");
			dict.Add("card_name_40","Démon de l'éther");
			dict.Add("card_name_41","Poulet magique");
			dict.Add("card_name_42","Scorpion");
			dict.Add("card_name_43","L'horreur de la nuit");
			dict.Add("card_name_44","Priestess of the Dawn");
			dict.Add("card_name_45","Pégase");
			dict.Add("card_name_46","Arthur");
			dict.Add("card_name_47","Mousquetaire");
			dict.Add("card_name_48","L'entraîneur");
			dict.Add("card_name_49","Roi enchanté");
			dict.Add("card_name_50","Poseidon");
			dict.Add("card_name_51","Rampe");
			dict.Add("card_name_52","Précurseur");
			dict.Add("card_name_53","Dévoreur");
			dict.Add("card_name_54","Wolfhound");
			dict.Add("card_name_55","Sabretooth du Nord");
			dict.Add("card_name_56","Horreur des profondeurs");
			dict.Add("card_name_57","Dragon étherique");
			dict.Add("card_name_58","Leshy");
			dict.Add("card_name_59","Demon of the Underworld");
			dict.Add("card_name_60","Golem Météorologique");
			dict.Add("card_name_61","Mignon Cthulhu");
			dict.Add("card_name_62","Wizard of Outland");
			dict.Add("card_name_63","Assassin");
			dict.Add("card_name_64","Priestess of Hope");
			dict.Add("card_name_65","Chevalier");
			dict.Add("card_name_66","Canari");
			dict.Add("card_name_67","Victorieux");
			dict.Add("card_name_68","Éleveur ethnique");
			dict.Add("card_name_69","Ruch");
			dict.Add("card_name_70","Chevalier des ténèbres");
			dict.Add("card_name_71","Méduse");
			dict.Add("card_name_72","Fée");
			dict.Add("card_name_73","Prêtresse des ténèbres");
			dict.Add("card_name_74","Sorcière");
			dict.Add("card_name_75","Serpent aux ailes");
			dict.Add("card_name_76","Le Messager du Soleil");
			dict.Add("card_name_77","The Guardian of the North");
			dict.Add("card_name_78","Chevalier des profondeurs");
			dict.Add("card_name_79","Le dragon");
			dict.Add("card_name_80","Blood Demon");
			dict.Add("card_name_81","Mandragore");
			dict.Add("card_name_82","Araignée insidieuse");
			dict.Add("card_name_83","Sirène");
			dict.Add("card_name_84","Incube");
			dict.Add("card_name_85","cyclope");
			dict.Add("card_name_86","Phénix");
			dict.Add("card_name_87","Licorne");
			dict.Add("card_name_88","Le Chevalier Noir");
			dict.Add("card_name_89","jumeaux");
			dict.Add("card_name_90","Titan of Darkness");
			dict.Add("card_name_91","Nymphe");
			dict.Add("card_name_92","Deep Crab");
			dict.Add("card_name_93","Ranger");
			dict.Add("card_name_94","Gardien de la paix");
			dict.Add("card_name_95","sorcier");
			dict.Add("card_name_96","Inquisiteur");
			dict.Add("card_name_97","Chevalier de l'éther");
			dict.Add("card_name_98","La nymphe de l'éternité");
			dict.Add("card_name_99","moissonneuse");
			dict.Add("card_name_100","Enfer");
			
			

			// Card quality tiers 1 to 4, from standard up to legendary.
			dict.Add("cards_quality_1","Cartes standard");
			dict.Add("cards_quality_2","Cartes rares");
			dict.Add("cards_quality_3","Cartes mythiques");
			dict.Add("cards_quality_4","Cartes légendaires");


			// Prompt heading for the language choice screen.
			dict.Add("menu_langs_choose","Choisissez la langue");


			// From here on keys use mixed case. The default string comparer is case-sensitive, so
			// "Upgrade" further down and "upgrade" here are two distinct entries with different
			// texts.
			dict.Add("SETTINGS", "PARAMÈTRES");
			dict.Add("Volume_of_music", "Volume de musique");
			dict.Add("Volume_of_effects","Volume d'effets");
			dict.Add("Language", "La langue");
			dict.Add("Exit", "Sortie");
			dict.Add("dialogs_exit_game", "Voulez-vous quitter le jeu?");


			// Card detail and deck-editing labels.
			dict.Add("CHOOSE_CARD", "CHOISIR UNE CARTE DE REMPLACEMENT");
			dict.Add("Challenge", "Défi");
			// {0} takes the required level number. For example, formatting with 5 gives "Nécessite
			// lvl. 5".
			dict.Add("require_lvl","Nécessite lvl. {0}");
			dict.Add("Talent", "Talent");
			dict.Add("Skill", "Compétence");
			dict.Add("Replace", "Remplacer");
			dict.Add("Add_to_deck", "Ajouter au pont");
			dict.Add("Card_info_max_lvl", "Niveau maximal atteint");
			dict.Add("Strength", "Force");
			dict.Add("Health", "Santé");
			// The plus and minus signs are part of the stored text, so they are shown as written.
			dict.Add("upgrade", "+ UPGRADE +");
			dict.Add("disacrd", "- DISCAMBRE -");
			// {0} takes the level number. For example, formatting with 3 gives "Niveau 3".
			dict.Add("level_n", "Niveau {0}");
			dict.Add("Silver_status", "Statut d'argent");
			dict.Add("Gold_status", "Statut d'or");
			dict.Add("Platinum_status", "Statut Platine");


			// Card disassembly dialog texts and the storage-full notice.
			dict.Add("Disassemble_the_card", "Démonter la carte");
			dict.Add("You_will_receive", "Vous allez recevoir");
			dict.Add("The_storage_is_full", "Le stockage est plein");
			dict.Add("Some_of_the_cards_were_dismantled", "Certaines cartes ont été démantelées");
			dict.Add("You_received", "Tu as reçu");


			//shop map set
			dict.Add("Sets_of_cards", "Ensembles de cartes");
			// Shop headings and set names; Buy_for is a bare prefix with no slot, so any price is
			// shown next to it rather than inside it.
			dict.Add("Premium", "Prime");
			dict.Add("Gold", "Or");
			
			dict.Add("Classic_set", "Ensemble classique");
			dict.Add("Mystical_set", "Ensemble mystique");
			dict.Add("Legendary_set", "Ensemble légendaire");
			dict.Add("Buy_for", "Acheter pour");
			
			
			// Shop failure and premium status messages; no_spheres names the level-10 threshold
			// for disassembly directly in the text.
			dict.Add("no_gold", "Pas assez d'or");
			dict.Add("no_crystalls", "Pas assez de cristaux");
			dict.Add("no_spheres", "Pas assez de sphères d'âmes. Désassemblez les cartes de niveau 10 et plus pour obtenir plus de sphères de douche.");
			dict.Add("vip_no_active", "Premium non activé");
			dict.Add("vip_active", "Premium activé");
			// Premium description; a single fixed sentence with no slots.
			dict.Add("vip_descr", "Premium double expérience, valeur et cristaux obtenus en combat et pour quêtes");
			dict.Add("vip_activated_1", "Premium activé avec succès");
			dict.Add("vip_activated_2", "Premium Premium");
			dict.Add("vip_activated_limit", "La limite de durée supérieure est atteinte");
			dict.Add("set_cards_buy", "Vous avez bien acheté un jeu de cartes");
			dict.Add("set_of_cards", "Ensemble de cartes");
			// Valor reward texts tied to the mythic card set.
			dict.Add("valor_descr_myth", "Le nombre de prix de valeur à un ensemble mythique de cartes");
			dict.Add("valor_reward_myth", "Vous avez un jeu mythique de cartes!");

			//TIM
			dict.Add("time_day_1", "journée");
			// Day words come in four keys with suffixes 1, 2, 5 and 21. Here the 2, 5 and 21
			// entries hold the same plural text, so only the _1 entry differs.
			dict.Add("time_day_2", "journées");
			dict.Add("time_day_5", "journées");
			dict.Add("time_day_21", "journées");
			
			// Hour words follow the same four-suffix pattern as the day words: singular under _1,
			// plural under the rest.
			dict.Add("time_hour_1", "heure");
			dict.Add("time_hour_2", "heures");
			dict.Add("time_hour_5", "heures");
			dict.Add("time_hour_21", "heures");
			
			// Minute words follow the same four-suffix pattern.
			dict.Add("time_min_1", "minute");
			dict.Add("time_min_2", "minutes");
			dict.Add("time_min_5", "minutes");
			dict.Add("time_min_21", "minutes");
			
			// Second words follow the same four-suffix pattern.
			dict.Add("time_sec_1", "seconde");
			dict.Add("time_sec_2", "secondes");
			dict.Add("time_sec_5", "secondes");
			dict.Add("time_sec_21", "secondes");
			
			
			// Short unit labels; seconds have two short forms, time_sec_sh and time_sec_sh2,
			// stored under separate keys.
			dict.Add("time_day_sh", "ré");
			dict.Add("time_hour_sh", "H");
			dict.Add("time_min_sh", "M");
			dict.Add("time_sec_sh", "S");
			dict.Add("time_sec_sh2", "sec");

			//quests
			
			dict.Add("quest_descr_1", "Offre {0} dommage aux Héros de l'adversaire");
			// Quest descriptions numbered 1 to 9. Each holds one {0} slot for the target count;
			// for example, quest_descr_2 formatted with 3 gives "Obtenez 3 victoires".
			dict.Add("quest_descr_2", "Obtenez {0} victoires");
			// The bracketed words name skills and effects inline; they are plain text, not
			// references to other keys.
			dict.Add("quest_descr_3", "Utilisez [Ignition], [Silence] et [Paralyse] {0} fois");
			dict.Add("quest_descr_4", "Utilisez [Armure], [Fureur] et [Guérissez] {0} fois");
			dict.Add("quest_descr_5", "Destroyer {0} Héros d'un adversaire");
			dict.Add("quest_descr_6", "Invocation {0} Héros sur le champ de bataille");
			dict.Add("quest_descr_7", "Faire un don de {0} cartes au Mana");
			dict.Add("quest_descr_8", "Offrez {0} des dégâts aux Héros de la Soprene avec des compétences et des talents");
			dict.Add("quest_descr_9", "Utilisez {0} points Mana dans les batailles");

			
			

			// Quest list status labels and the refresh-timer caption.
			dict.Add("quest_completed", "Terminé");
			dict.Add("quest_timed", "Une nouvelle quête sera disponible après la mise à jour");
			dict.Add("quest_timer", "Heure de mettre à jour les quêtes");
			
			
			//story			
			dict.Add("story_descr", "Vous recevrez une carte légendaire pour chaque 10ème étape que vous avez terminée!");
			// Ends with "après" and no slot, so any remaining time must be shown after this text.
			// chal_defeated below holds the identical sentence under its own key.
			dict.Add("story_defeated", "Vous avez été vaincu. La prochaine tentative sera acquise après");

			
			//chellenge
			dict.Add("chal_previus", "Compléter les défis précédents");
			// Challenge screen texts; chal_timer and chal_completed_all refer to the challenge
			// refresh cycle.
			dict.Add("chal_passed", "Passé");
			dict.Add("chal_timer", "Il est temps de mettre à jour les défis");
			dict.Add("chal_completed_all", "Tous les défis sont passés avec succès! Attendez la mise à jour des défis");
			dict.Add("chal_descr", "Passer des défis et obtenir des récompenses accrues!");
			dict.Add("chal_defeated", "Vous avez été vaincu. La prochaine tentative sera acquise après");
			dict.Add("chal_tooltip_passed", "Le défi est déjà passé");
			// Challenge difficulty labels numbered 1 to 3, from easiest to hardest.
			dict.Add("chal_1", "Simple");
			dict.Add("chal_2", "Normal");
			dict.Add("chal_3", "Compliqué");
			

			//help

			dict.Add("halp_0_0", "Bonjour cher ami! Je m'appelle Milisa et je suis heureux de vous accueillir ici!");
			// Tutorial lines keyed halp_<step>_<line>. Both numbers start at 0; the steps run from
			// 0 to 8, and each step has between one and four lines.
			dict.Add("halp_0_1", "Pratiquons ensemble !? Je vais vous montrer comment tout est arrangé ici!");
			
			// Step 1 explains mana and mana channels over four lines, halp_1_0 to halp_1_3.
			dict.Add("halp_1_0", "C'est le champ de bataille! Maintenant, je vais vous dire quelque chose de très important, soyez attentifs!");
			dict.Add("halp_1_1", "Au cours des combats, la principale ressource est la Mana.");
			dict.Add("halp_1_2", "Chaque fois, Mana est rempli à la valeur des canaux Mana.");
			dict.Add("halp_1_3", "Chaque TWO tourne les canaux Mana augmenter d'un point.");
			
			// Step 2 introduces card parameters and where to find talent and skill details.
			dict.Add("halp_2_0", "Chaque tour vous donne des cartes Hero. Les principaux paramètres des cartes sont le coût, la santé et la force.");
			dict.Add("halp_2_1", "Aussi chaque carte a un talent et une compétence spéciaux! Plus de détails que vous pouvez trouver en cliquant sur une carte.");
			

			// Step 3 explains sacrificing a card for an extra mana point.
			dict.Add("halp_3_0", "Oh, il semble que vous n'avez pas assez de Mana pour convoquer un héros. Mais je vais vous dire un tour!");
			dict.Add("halp_3_1", "Vous pouvez sacrifier une carte pour obtenir un point Mana supplémentaire!");
			

			dict.Add("halp_4_0", "Maintenant, vous pouvez appeler votre premier héros!");
			
			
			// Step 5 covers attack timing and passing the turn.
			dict.Add("halp_5_0", "Le héros attaquera dès le prochain virage dans la plupart des cas.");
			dict.Add("halp_5_1", "Eh bien, donnez-moi le tour et préparez-vous à vous défendre!");
			
			
			// Steps 6 and 7 lead into upgrading a card.
			dict.Add("halp_6_0", "Pour chaque bataille, vous obtenez les ressources que vous pouvez consacrer à l'amélioration de vos cartes!");
			dict.Add("halp_6_1", "Mettons-nous l'un d'entre eux?");
			
			
			dict.Add("halp_7_0", "Choisissez la carte que vous souhaitez mettre à niveau et cliquez dessus!");
			
			
			// Step 8 closes the tutorial with three lines.
			dict.Add("halp_8_0", "Je vous ai montré que le plus basique! Il y a beaucoup de surprises agréables ici!");
			dict.Add("halp_8_1", "Par conséquent, je vous souhaite un temps agréable, un succès et une bonne chance!");
			dict.Add("halp_8_2", "Je suis sûr que vous réussirez!");
			
			// Resource labels for mana and mana channels, kept apart from the tutorial keys.
			dict.Add("mana","Mana");
			dict.Add("mana_channels","Canaux Mana");

			// Notification title and message; the smiley in notification_message is part of the
			// stored text.
			dict.Add("notification_title", "Message de Melissa");
			dict.Add("card_cost", "Coût");

			dict.Add("notification_message", "Courage! Les aventures vous attendent! :)");
			
			// Speaker label shown with tutorial lines; it ends with a colon, so any dialogue goes
			// after it.
			dict.Add("halp_girl","Mélisse:");
			// Battle result banners in capitals, plus upgrade and resource labels.
			dict.Add("reward_win","LA VICTOIRE");
			dict.Add("reward_lose","DÉFAITE");
			dict.Add("Upgrade","Surclassement");
			dict.Add("Your_resources","Vos ressources");
			dict.Add("main_res_exp","Expérience");

			// Notice that the current language was machine-translated; the angle brackets are
			// literal characters in the text.
			dict.Add("translate_inaccuracies","La traduction dans la langue actuelle est effectuée au moyen de <Google Translate> et peut contenir des inexactitudes");
			
			// Encyclopedia lock messages 1 to 3 match quality tiers 2 to 4 by their wording: rare,
			// mythic, legendary. Each states a threshold of 10 cards.
			dict.Add("enciclopedia_disable_1","Obtenez 10 cartes rares pour ouvrir cette catégorie");
			dict.Add("enciclopedia_disable_2","Obtenez 10 cartes mythiques pour ouvrir cette catégorie");
			dict.Add("enciclopedia_disable_3","Obtenez 10 cartes légendaires pour ouvrir cette catégorie");
			
			// Network and sync messages; sync_timeout ends with a colon and no slot, so any
			// remaining time must be shown after it.
			dict.Add("Synchronization","Synchronisation");
			dict.Add("internet_no_login","Une connexion Internet est requise pour la connexion");
			dict.Add("internet_no_sync","Une connexion Internet est requise pour la synchronisation");
			dict.Add("internet_no_shop","Une connexion Internet est nécessaire pour acheter de l'or");
			dict.Add("internet_no_serv","Il n'y a pas de connexion avec le serveur. Essayer plus tard.");
			dict.Add("sync_timeout","La synchronisation suivante sera disponible après:");
			dict.Add("sync_last","Dernière synchronisation");
			// Two critical error lines, kept as separate keys so they can be shown as two
			// sentences.
			dict.Add("net_error_critical_1","Une violation de l'intégrité des données a été détectée.");
			dict.Add("net_error_critical_2","Entrez le jeu en utilisant votre identifiant et votre mot de passe.");
			
			
			//глобальные сообщения
			dict.Add("not_2_cards","Vous ne pouvez pas ajouter plus de deux cartes identiques au pont");
			// In-battle messages. no_mana_counter takes two arguments in order: {0} is the amount
			// required and {1} the amount held, so 3 and 1 give "Obligatoire: 3. Vous avez: 1".
			dict.Add("not_your_turn","Maintenant, ce n'est pas votre tour");
			dict.Add("no_mana","Pas assez Mana");
			dict.Add("no_mana_counter","Obligatoire: {0}. Vous avez: {1}");
			dict.Add("rating","Classement des joueurs");
			dict.Add("will_be_later","Sera disponible dans les mises à jour suivantes");
			// card_is_shout is the general refusal; the suffixes 1 to 4 give the specific reasons:
			// silenced, not yet active, no target, paralysed.
			dict.Add("card_is_shout","Il est impossible d'utiliser cette compétence");
			dict.Add("card_is_shout_1","La carte est \"silencieuse\"");
			dict.Add("card_is_shout_2","La carte n'est pas encore active");
			dict.Add("card_is_shout_3","Pas de cibles appropriées");
			dict.Add("card_is_shout_4","La carte est paralysée");
			// Confirmation prompt for leaving a battle.
			dict.Add("battle_quit","Voulez-vous vraiment quitter le terrain?");
			
			//дополнительная инфа к магазину ресурсов
			dict.Add("shop_res_header","Vous pouvez désassembler les cartes inutiles ici:");
			// Resource shop texts; the 12-hour interval is fixed inside the footer text.
			dict.Add("shop_res_footer","Vous pouvez acheter des ressources 1 fois par 12 heures");
			// {0} takes the remaining wait, inserted at the end after "après".
			dict.Add("shop_res_timer","L'achat suivant sera disponible après {0}");
			dict.Add("shop_res","Ressources");
			// Resource sources: crystals from battles or disassembly, soul spheres only from cards
			// of level 10 and up.
			dict.Add("shop_res_crystals","Des cristaux peuvent être obtenus dans des combats et en désassemblant toute carte");
			dict.Add("shop_res_orbs","Les sphères d'âmes peuvent être obtenues en désassemblant toutes les cartes du niveau 10 et supérieures");

			// Standalone notice with no slots.
			dict.Add("better_translations","Une meilleure traduction devrait être ajoutée dans les futures mises à jour");
			
			// Separate key from settings_notifications above; both hold the same text.
			dict.Add("setting_notifications","Notifications");



			
			// Publishes the table only after every Add has completed, so D never sees a partly
			// filled dictionary.
			val = dict;
		}
		/// <summary>
		/// Returns the one dictionary instance built in the constructor, not a copy. Any change
		/// made through it is seen by every later reader of this object.
		/// </summary>
		public override Dictionary<string,string> D{
			get{
				return val;
			}
		}
		
	}
}
