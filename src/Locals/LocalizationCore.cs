/*
 * Holds the current interface language as static state and resolves text keys against the matching
 * language object. The langs enum indexes langsArray, and the lang property returns the entry for
 * the current language. Setting currentLang to a different value notifies
 * Core.Global.GCore_Localization.OnLangChanged. GetValue checks a key against the current
 * language's D and falls back to string.Empty with a logged error. Each public static string field
 * holds its own name as its text, so code can name a key through a field instead of a literal.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Locals
{
	public class LocalizationCore : MonoBehaviour
	{
		#region children
		/// <summary>
		/// The numeric value of each member is its index into langsArray, so members and array
		/// entries must stay in the same order. Inserting a member without a matching entry at the
		/// same place shifts every later language onto the wrong object.
		/// </summary>
		public enum langs
		{
			russian,
			english,
			china,
			japan,
			spanish,
			italian,
			french,
			german
		}
		#endregion

		#region static
		/// <summary>
		/// Static, so one choice is shared by every user of the class; it starts as russian until
		/// currentLang is set.
		/// </summary>
		static langs currentLangValue=langs.russian;
		/// <summary>
		/// One object per language, built by the static initializer. Example: langs.english is 1,
		/// so lang returns langsArray[1], the Localization_english instance.
		/// </summary>
		static Localization_Main[] langsArray={new Localization_russian(),
			new Localization_english(), new Localization_china(),
			new Localization_japan(), new Localization_spanish(),
			new Localization_italian(), new Localization_french(),
			new Localization_german()};
		/// <summary>
		/// There is no bounds check: a langs value cast from an integer outside 0 to 7 throws
		/// IndexOutOfRangeException here.
		/// </summary>
		public static Localization_Main lang 
		{
			get
			{
				return langsArray[(int)currentLangValue];
			}
		}
		public static langs currentLang
		{
			get
			{
				return currentLangValue;
			}
			// Assigning the language that is already current does nothing, so OnLangChanged fires
			// only on a real change. It is called after the new value is stored, so lang already
			// returns the new language during that call.
			set
			{
				if (currentLangValue!=value)
				{
					currentLangValue=value;
					Core.Global.GCore_Localization.OnLangChanged();
				}
			}
		}
		/// <summary>
		/// The key is checked with ContainsKey before the indexer is used. A missing key logs an
		/// error that does not name the key and returns string.Empty without reaching the indexer.
		/// </summary>
		public static string GetValue(string val)
		{
			if (lang.D.ContainsKey(val))
			{
				return lang.D[val];
			}
			Debug.LogError("LocalizationCore: Wrong Key");
			return string.Empty;
		}

		#region strings
		//общие
		public static string errors_field_empty="errors_field_empty";
		/// <summary>
		/// Each key field's text equals its own name. Renaming a field without changing its string,
		/// or the reverse, breaks that match, and only the string takes part in a lookup.
		/// </summary>
		public static string errors_login_exist="errors_login_exist";
		public static string errors_login_wrong="errors_login_wrong";
		public static string errors_unkonown_error="errors_unkonown_error";
		public static string main_logIn="main_logIn";
		public static string main_newGame="main_newGame";
		public static string main_no="main_no";
		public static string main_yes="main_yes";
		public static string main_res_glory="main_res_glory";

		/// <summary>
		/// Keys are passed to D verbatim; GetValue does no prefix or group handling, so the menu_
		/// grouping exists only in the names.
		/// </summary>
		public static string menu_deck="menu_deck";//колода
		public static string menu_fastMatch="menu_fastMatch";//быстрый бой
		public static string menu_feat="menu_feat";//подвиги
		public static string menu_quests="menu_quests";
		public static string menu_shop="menu_shop";//магазин
		public static string menu_tournament="menu_tournament";

		/// <summary>
		/// The menu_cards keys are three independent entries, like every key in this class; none is
		/// derived from another.
		/// </summary>
		public static string menu_cards_deck="menu_cards_deck";
		public static string menu_cards_save="menu_cards_save";
		public static string menu_cards_book="menu_cards_book";

		public static string reward_get="reward_get";
		public static string reward_startPack="reward_startPack";

		/// <summary>
		/// The settings_ keys here are distinct strings from the capitalised settings keys further
		/// down, such as Volume_of_music.
		/// </summary>
		public static string settings_notifications="settings_notifications";
		public static string settings_volume="settings_volume";
		public static string settings_volume_background="settings_volume_background";
		public static string settings_volume_effects="settings_volume_effects";

		/// <summary>
		/// The numbered descr keys are separate entries, and nothing here joins them. Each must be
		/// present in the current language's D for its own lookup to return text.
		/// </summary>
		public static string start_login="start_login";
		public static string start_login_descr_1="start_login_descr_1";
		public static string start_login_descr_2="start_login_descr_2";
		public static string start_login_descr_3="start_login_descr_3";
		public static string start_login_descr_title="start_login_descr_title";

		public static string start_pass="start_pass";
		public static string start_pass_descr_1="start_pass_descr_1";
		public static string start_pass_descr_2="start_pass_descr_2";
		public static string start_pass_descr_title="start_pass_descr_title";

		public static string start_reg="start_reg";
		//умения
		//названия
		public static string talant_name_1="talant_name_1";
		/// <summary>
		/// Talant names run from 1 to 15, and the descriptions below also run from 1 to 15, so one
		/// index pairs a name with its description.
		/// </summary>
		public static string talant_name_2="talant_name_2";
		public static string talant_name_3="talant_name_3";
		public static string talant_name_4="talant_name_4";
		public static string talant_name_5="talant_name_5";
		public static string talant_name_6="talant_name_6";
		public static string talant_name_7="talant_name_7";
		public static string talant_name_8="talant_name_8";
		public static string talant_name_9="talant_name_9";
		public static string talant_name_10="talant_name_10";
		public static string talant_name_11="talant_name_11";
		public static string talant_name_12="talant_name_12";
		public static string talant_name_13="talant_name_13";
		public static string talant_name_14="talant_name_14";
		public static string talant_name_15="talant_name_15";
		//описание
		public static string talant_description_1="talant_description_1";
		public static string talant_description_2="talant_description_2";
		public static string talant_description_3="talant_description_3";
		public static string talant_description_4="talant_description_4";
		public static string talant_description_5="talant_description_5";
		public static string talant_description_6="talant_description_6";
		public static string talant_description_7="talant_description_7";
		public static string talant_description_8="talant_description_8";
		public static string talant_description_9="talant_description_9";
		public static string talant_description_10="talant_description_10";
		public static string talant_description_11="talant_description_11";
		public static string talant_description_12="talant_description_12";
		public static string talant_description_13="talant_description_13";
		public static string talant_description_14="talant_description_14";
		public static string talant_description_15="talant_description_15";
		
		//скилы
		//названия
		public static string skill_name_1="skill_name_1";
		/// <summary>
		/// Skill names and descriptions both run from 1 to 16, one more than the talant keys.
		/// </summary>
		public static string skill_name_2="skill_name_2";	
		public static string skill_name_3="skill_name_3";
		public static string skill_name_4="skill_name_4";
		public static string skill_name_5="skill_name_5";
		public static string skill_name_6="skill_name_6";
		public static string skill_name_7="skill_name_7";
		public static string skill_name_8="skill_name_8";
		public static string skill_name_9="skill_name_9";
		public static string skill_name_10="skill_name_10";
		public static string skill_name_11="skill_name_11";
		public static string skill_name_12="skill_name_12";
		public static string skill_name_13="skill_name_13";
		public static string skill_name_14="skill_name_14";
		public static string skill_name_15="skill_name_15";
		public static string skill_name_16="skill_name_16";
		//описание
		public static string skill_description_1="skill_description_1";
		public static string skill_description_2="skill_description_2";	
		public static string skill_description_3="skill_description_3";
		public static string skill_description_4="skill_description_4";
		public static string skill_description_5="skill_description_5";
		public static string skill_description_6="skill_description_6";
		public static string skill_description_7="skill_description_7";
		public static string skill_description_8="skill_description_8";
		public static string skill_description_9="skill_description_9";
		public static string skill_description_10="skill_description_10";
		public static string skill_description_11="skill_description_11";
		public static string skill_description_12="skill_description_12";
		public static string skill_description_13="skill_description_13";
		public static string skill_description_14="skill_description_14";
		public static string skill_description_15="skill_description_15";
		public static string skill_description_16="skill_description_16";
		//эффекты
		public static string effect_description_fire="effect_description_fire";
		/// <summary>
		/// Effect keys end in a word rather than a number, so they cannot be reached by an index.
		/// </summary>
		public static string effect_description_paralize="effect_description_paralize";	
		public static string effect_description_shout="effect_description_shout";
		public static string effect_description_rage="effect_description_rage";
		public static string effect_description_defend="effect_description_defend";

//tooltips
		public static string talant_title="talant_title";
		/// <summary>
		/// These tooltip keys sit outside the numbered talant and skill series.
		/// </summary>
		public static string skill_title="skill_title";
		public static string skill_cost="skill_cost";

//карты
		//названия 
		public static string card_name_1="card_name_1";
		/// <summary>
		/// Card names run from 1 to 100. Unlike talants and skills, no per-card description series
		/// is declared here.
		/// </summary>
		public static string card_name_2="card_name_2";
		public static string card_name_3="card_name_3";
		public static string card_name_4="card_name_4";
		public static string card_name_5="card_name_5";
		public static string card_name_6="card_name_6";
		public static string card_name_7="card_name_7";
		public static string card_name_8="card_name_8";
		public static string card_name_9="card_name_9";
		public static string card_name_10="card_name_10";
		public static string card_name_11="card_name_11";
		public static string card_name_12="card_name_12";
		public static string card_name_13="card_name_13";
		public static string card_name_14="card_name_14";
		public static string card_name_15="card_name_15";
		public static string card_name_16="card_name_16";
		public static string card_name_17="card_name_17";
		public static string card_name_18="card_name_18";
		public static string card_name_19="card_name_19";
		public static string card_name_20="card_name_20";
		public static string card_name_21="card_name_21";
		public static string card_name_22="card_name_22";
		public static string card_name_23="card_name_23";
		public static string card_name_24="card_name_24";
		public static string card_name_25="card_name_25";
		public static string card_name_26="card_name_26";
		public static string card_name_27="card_name_27";
		public static string card_name_28="card_name_28";
		public static string card_name_29="card_name_29";
		public static string card_name_30="card_name_30";
		public static string card_name_31="card_name_31";
		public static string card_name_32="card_name_32";
		public static string card_name_33="card_name_33";
		public static string card_name_34="card_name_34";
		public static string card_name_35="card_name_35";
		public static string card_name_36="card_name_36";
		public static string card_name_37="card_name_37";
		public static string card_name_38="card_name_38";
		public static string card_name_39="card_name_39";
		public static string card_name_40="card_name_40";
		public static string card_name_41="card_name_41";
		public static string card_name_42="card_name_42";
		public static string card_name_43="card_name_43";
		public static string card_name_44="card_name_44";
		public static string card_name_45="card_name_45";
		public static string card_name_46="card_name_46";
		public static string card_name_47="card_name_47";
		public static string card_name_48="card_name_48";
		public static string card_name_49="card_name_49";
		public static string card_name_50="card_name_50";
		public static string card_name_51="card_name_51";
		public static string card_name_52="card_name_52";
		public static string card_name_53="card_name_53";
		public static string card_name_54="card_name_54";
		public static string card_name_55="card_name_55";
		public static string card_name_56="card_name_56";
		public static string card_name_57="card_name_57";
		public static string card_name_58="card_name_58";
		public static string card_name_59="card_name_59";
		public static string card_name_60="card_name_60";
		public static string card_name_61="card_name_61";
		public static string card_name_62="card_name_62";
		public static string card_name_63="card_name_63";
		public static string card_name_64="card_name_64";
		public static string card_name_65="card_name_65";
		public static string card_name_66="card_name_66";
		public static string card_name_67="card_name_67";
		public static string card_name_68="card_name_68";
		public static string card_name_69="card_name_69";
		public static string card_name_70="card_name_70";
		public static string card_name_71="card_name_71";
		public static string card_name_72="card_name_72";
		public static string card_name_73="card_name_73";
		public static string card_name_74="card_name_74";
		public static string card_name_75="card_name_75";
		public static string card_name_76="card_name_76";
		public static string card_name_77="card_name_77";
		public static string card_name_78="card_name_78";
		public static string card_name_79="card_name_79";
		public static string card_name_80="card_name_80";
		public static string card_name_81="card_name_81";
		public static string card_name_82="card_name_82";
		public static string card_name_83="card_name_83";
		public static string card_name_84="card_name_84";
		public static string card_name_85="card_name_85";
		public static string card_name_86="card_name_86";
		public static string card_name_87="card_name_87";
		public static string card_name_88="card_name_88";
		public static string card_name_89="card_name_89";
		public static string card_name_90="card_name_90";
		public static string card_name_91="card_name_91";
		public static string card_name_92="card_name_92";
		public static string card_name_93="card_name_93";
		public static string card_name_94="card_name_94";
		public static string card_name_95="card_name_95";
		public static string card_name_96="card_name_96";
		public static string card_name_97="card_name_97";
		public static string card_name_98="card_name_98";
		public static string card_name_99="card_name_99";
		public static string card_name_100="card_name_100";

		//качество карт 
		public static string cards_quality_1="cards_quality_1";
		/// <summary>
		/// Quality keys run from 1 to 4.
		/// </summary>
		public static string cards_quality_2="cards_quality_2";
		public static string cards_quality_3="cards_quality_3";
		public static string cards_quality_4="cards_quality_4";

		public static string menu_langs_choose="menu_langs_choose";

		//settings
		public static string SETTINGS="SETTINGS";
		/// <summary>
		/// These capitalised settings keys hold different strings from the settings_ keys near the
		/// top, so each set needs its own entries in D.
		/// </summary>
		public static string Volume_of_music="Volume_of_music";
		public static string Volume_of_effects="Volume_of_effects";
		public static string Language="Language";
		public static string Exit="Exit";

		//messageBox
		public static string dialogs_exit_game="dialogs_exit_game";

		//карты
		public static string CHOOSE_CARD="CHOOSE_CARD";//Выбор карты
		/// <summary>
		/// Card-screen keys mix capitalised and lower-case names. The text of each is still exactly
		/// its field name.
		/// </summary>
		public static string Challenge="Challenge";//Вызов
		public static string require_lvl="require_lvl";//Требуется уровень
		public static string Talent="Talent";
		public static string Skill="Skill";
		public static string Replace="Replace";//Заменить
		public static string Add_to_deck="Add_to_deck";//Добавить
		public static string Card_info_max_lvl="Card_info_max_lvl";//Максимальный уровень карты достигнут
		public static string Strength="Strength";
		public static string Health="Health";
		public static string upgrade="upgrade";
		public static string disacrd="disacrd";
		public static string level_n="level_n";
		public static string Silver_status="Silver_status";
		public static string Gold_status="Gold_status";
		public static string Platinum_status="Platinum_status";
		public static string Disassemble_the_card="Disassemble_the_card";
		public static string You_will_receive="You_will_receive";//Вы получите
		public static string The_storage_is_full="The_storage_is_full";//Хранилище заполнено
		public static string Some_of_the_cards_were_dismantled="Some_of_the_cards_were_dismantled";
		public static string You_received="You_received";//Вы получили
		public static string Sets_of_cards="Sets_of_cards";//Комплекты карт

		//shop
		public static string Premium="Premium";//Премиум
		/// <summary>
		/// Shop keys follow; the no_ keys cover the three currencies separately.
		/// </summary>
		public static string Gold="Gold";//Голда
		public static string Classic_set="Classic_set";
		public static string Mystical_set="Mystical_set";
		public static string Legendary_set="Legendary_set";
		public static string Buy_for="Buy_for";
		public static string no_gold="no_gold";//Недостаточно голды
		public static string no_crystalls="no_crystalls";//Недостаточно кристаллов
		public static string no_spheres="no_spheres";//Недостаточно сфер
		public static string vip_no_active="vip_no_active";
		public static string vip_active="vip_active";
		public static string vip_descr="vip_descr";
		public static string vip_activated_1="vip_activated_1";
		public static string vip_activated_2="vip_activated_2";
		public static string vip_activated_limit="vip_activated_limit";
		public static string set_cards_buy="set_cards_buy";
		public static string set_of_cards="set_of_cards";

		//valor
		public static string valor_descr_myth="valor_descr_myth";
		/// <summary>
		/// The valor keys exist only in the myth variant here.
		/// </summary>
		public static string valor_reward_myth="valor_reward_myth";
		
		//Таймер
		public static string time_day_1="time_day_1";
		/// <summary>
		/// Each time unit has keys suffixed 1, 2, 5 and 21. GetValue takes the key as given and
		/// never picks among them, so the suffix has to be chosen before the lookup.
		/// </summary>
		public static string time_day_2="time_day_2";
		public static string time_day_5="time_day_5";
		public static string time_day_21="time_day_21";

		public static string time_hour_1="time_hour_1";
		public static string time_hour_2="time_hour_2";
		public static string time_hour_5="time_hour_5";
		public static string time_hour_21="time_hour_21";

		public static string time_min_1="time_min_1";
		public static string time_min_2="time_min_2";
		public static string time_min_5="time_min_5";
		public static string time_min_21="time_min_21";

		public static string time_sec_1="time_sec_1";
		public static string time_sec_2="time_sec_2";
		public static string time_sec_5="time_sec_5";
		public static string time_sec_21="time_sec_21";

		/// <summary>
		/// Short forms, one per unit, except seconds, which have two.
		/// </summary>
		public static string time_day_sh="time_day_sh";
		public static string time_hour_sh="time_hour_sh";
		public static string time_min_sh="time_min_sh";
		public static string time_sec_sh="time_sec_sh";
		public static string time_sec_sh2="time_sec_sh2";

		//content quests
		public static string quest_descr_1="quest_descr_1";
		/// <summary>
		/// Quest descriptions run from 1 to 9.
		/// </summary>
		public static string quest_descr_2="quest_descr_2";
		public static string quest_descr_3="quest_descr_3";
		public static string quest_descr_4="quest_descr_4";
		public static string quest_descr_5="quest_descr_5";
		public static string quest_descr_6="quest_descr_6";
		public static string quest_descr_7="quest_descr_7";
		public static string quest_descr_8="quest_descr_8";
		public static string quest_descr_9="quest_descr_9";

		public static string quest_completed="quest_completed";//Выполнено
		public static string quest_timed="quest_timed";

		//story
		public static string quest_timer="quest_timer";
		/// <summary>
		/// Story keys, alongside quest_timer above.
		/// </summary>
		public static string story_descr="story_descr";
		public static string story_defeated="story_defeated";

		//challenge
		public static string chal_previus="chal_previus";
		/// <summary>
		/// The challenge keys end with three numbered entries, chal_1 to chal_3.
		/// </summary>
		public static string chal_passed="chal_passed";
		public static string chal_timer="chal_timer";
		public static string chal_completed_all="chal_completed_all";
		public static string chal_descr="chal_descr";
		public static string chal_defeated="chal_defeated";
		public static string chal_tooltip_passed="chal_tooltip_passed";
		public static string chal_1="chal_1";
		public static string chal_2="chal_2";
		public static string chal_3="chal_3";
		
		//halps
		public static string halp_0_0="halp_0_0";
		public static string halp_0_1="halp_0_1";
		
		/// <summary>
		/// Halp keys pair two numbers, and the count of second numbers differs per group. Group 0
		/// has two, 1 has four, 4 and 7 have one each, 8 has three, and the rest have two.
		/// </summary>
		public static string halp_1_0="halp_1_0";
		public static string halp_1_1="halp_1_1";
		public static string halp_1_2="halp_1_2";
		public static string halp_1_3="halp_1_3";
		
		public static string halp_2_0="halp_2_0";
		public static string halp_2_1="halp_2_1";
		
		public static string halp_3_0="halp_3_0";
		public static string halp_3_1="halp_3_1";
		
		public static string halp_4_0="halp_4_0";
		
		public static string halp_5_0="halp_5_0";
		public static string halp_5_1="halp_5_1";
		
		public static string halp_6_0="halp_6_0";
		public static string halp_6_1="halp_6_1";
		
		public static string halp_7_0="halp_7_0";
		
		public static string halp_8_0="halp_8_0";
		public static string halp_8_1="halp_8_1";
		public static string halp_8_2="halp_8_2";
		
		/// <summary>
		/// These keys have no shared prefix; card_cost is spaced differently but is an ordinary key
		/// like the others.
		/// </summary>
		public static string mana="mana";
		public static string mana_channels="mana_channels";
		public static string notification_title="notification_title";
		public static string card_cost = "card_cost";
		public static string notification_message="notification_message";

		public static string halp_girl="halp_girl";
		public static string reward_win="reward_win";
		public static string reward_lose="reward_lose";

		/// <summary>
		/// Upgrade and upgrade hold different strings, so they are two separate keys.
		/// </summary>
		public static string Upgrade="Upgrade";
		
		//resours
		public static string Your_resources="Your_resources";
		/// <summary>
		/// main_res_exp is listed here, while main_res_glory appears among the main_ keys at the
		/// top.
		/// </summary>
		public static string main_res_exp="main_res_exp";
		public static string translate_inaccuracies="translate_inaccuracies";
		
		//enciclopedia_description
		public static string enciclopedia_disable_1="enciclopedia_disable_1";
		/// <summary>
		/// Encyclopedia keys run from 1 to 3.
		/// </summary>
		public static string enciclopedia_disable_2="enciclopedia_disable_2";
		public static string enciclopedia_disable_3="enciclopedia_disable_3";

		//Синхронизация
		public static string Synchronization="Synchronization";
		/// <summary>
		/// The internet_no keys are separate per screen: login, sync, shop and server.
		/// </summary>
		public static string internet_no_login="internet_no_login";
		public static string internet_no_sync="internet_no_sync";
		public static string internet_no_shop="internet_no_shop";
		public static string internet_no_serv="internet_no_serv";
		public static string sync_timeout="sync_timeout";
		public static string sync_last=  "sync_last";

		/// <summary>
		/// Two critical network error keys, numbered 1 and 2.
		/// </summary>
		public static string net_error_critical_1="net_error_critical_1";
		public static string net_error_critical_2="net_error_critical_2";

		//Окна
		public static string not_2_cards="not_2_cards";
		/// <summary>
		/// The card_is_shout key has a plain form plus numbered forms 1 to 4, each a separate
		/// entry.
		/// </summary>
		public static string not_your_turn="not_your_turn";
		public static string no_mana="no_mana";
		public static string no_mana_counter="no_mana_counter";
		public static string rating="rating";
		public static string will_be_later="will_be_later";
		public static string card_is_shout="card_is_shout";
		public static string card_is_shout_1="card_is_shout_1";
		public static string card_is_shout_2="card_is_shout_2";
		public static string card_is_shout_3="card_is_shout_3";
		public static string card_is_shout_4="card_is_shout_4";
		public static string battle_quit="battle_quit";
		//магазин
		public static string shop_res_header="shop_res_header";
		/// <summary>
		/// The shop_res keys cover header, footer, timer and per-currency entries.
		/// </summary>
		public static string shop_res_footer="shop_res_footer";
		public static string shop_res_timer="shop_res_timer";
		public static string shop_res="shop_res";
		public static string shop_res_crystals="shop_res_crystals";
		public static string shop_res_orbs="shop_res_orbs";
		/// <summary>
		/// setting_notifications below and settings_notifications near the top hold different
		/// strings, so they are two separate keys.
		/// </summary>
		public static string better_translations="better_translations";

		//настройки
		public static string setting_notifications="setting_notifications";
	}
	#endregion
	#endregion

}
