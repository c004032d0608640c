/*
 * Builds the Italian text table for the game's interface and exposes it through the D property
 * that overrides a member of Localization_Main. The constructor fills a local dictionary, one
 * entry per key, grouped by feature: errors, menus, login rules, talents, skills, effects, card
 * names, shop, quests, challenges, tutorial and network messages. It then stores the dictionary in
 * the private field val. The D getter returns that one stored dictionary, so every lookup on an
 * instance reads the same table. Keys use the default ordinal, case-sensitive string comparison,
 * and some values carry {0} or {1} placeholders in composite format syntax.
 */
using System.Collections.Generic;

namespace Locals
{
	/// <summary>
	/// Adds only a constructor, a backing field and the D override, and the whole table is built
	/// once per instance inside the constructor.
	/// </summary>
	public class Localization_italian: Localization_Main
	{
		/// <summary>
		/// Each new instance builds a fresh dictionary from scratch. Dictionary.Add throws
		/// ArgumentException when a key is already present, so adding a duplicate key anywhere
		/// below makes this constructor throw and no instance is produced.
		/// </summary>
		public Localization_italian(){
			// This local is also named D, so inside the constructor it hides the inherited D
			// property. Every Add below writes to the local dictionary, and the property cannot
			// return it until the assignment to val at the end.
			Dictionary<string, string> D = new Dictionary<string, string>();

			//Lokalizacja
			D.Add ("errors_field_empty","Errore: tutti i campi devono essere compilati");
			// Login errors are looked up by exact key. A value can be edited freely, but renaming
			// a key breaks any lookup that still uses the old spelling.
			D.Add ("errors_login_exist","Errore: un utente con lo stesso login è già registrato");
			D.Add ("errors_login_wrong","Errore: l'utente con questo login e la password non è stato trovato");
			// The key is matched character for character, so it must be used exactly as spelled
			// here. The value has one placeholder; formatting it with the argument 42 gives
			// "Errore sconosciuto # 42".
			D.Add ("errors_unkonown_error","Errore sconosciuto # {0}");

			D.Add ("main_logIn","Accesso");
			D.Add ("main_newGame","Nuovo gioco");
			D.Add ("main_no","No");
			D.Add ("main_res_glory","Gloria");
			D.Add ("main_yes","sì");

			// "menu_deck" and "menu_cards_deck" hold the same text but are separate entries, so
			// editing one leaves the other unchanged.
			D.Add ("menu_deck","Deck");
			D.Add ("menu_fastMatch","Partita veloce");
			D.Add ("menu_feat","Sfida");
			D.Add ("menu_quests","Ricerche");
			D.Add ("menu_shop","Negozio");
			D.Add ("menu_tournament","Torneo");
			D.Add ("menu_cards_deck","Deck");
			D.Add ("menu_cards_save","Conservazione");
			D.Add ("menu_cards_book","Enciclopedia");

			D.Add ("reward_get","Raccogliere");
			D.Add ("reward_startPack","Pacchetto Starter");

			D.Add ("settings_notifications","Notifiche");
			D.Add ("settings_volume","Volume");
			D.Add ("settings_volume_background","Musica di sottofondo");
			D.Add ("settings_volume_effects","Effetti sonori");

			D.Add ("start_login","Accesso");
			// The {0} marker sits inside the sentence, while the range 4 to 16 is literal text.
			// Changing that range means editing this string and the matching password string
			// below.
			D.Add ("start_login_descr_1","Lunghezza: {0} da 4 a 16 caratteri.");
			D.Add ("start_login_descr_2","Contenuti: {0} lettere cirilliche o latine, numeri e carattere \"_\".");
			D.Add ("start_login_descr_3","L'accesso deve iniziare con una lettera.");
			D.Add ("start_login_descr_title","Crea un login.");
			D.Add ("start_pass","Parola d'ordine");
			// The password rules use the same wording as the login rules above. Each string is
			// stored on its own, so keep the two in step by hand.
			D.Add ("start_pass_descr_1","Lunghezza: {0} da 4 a 16 caratteri.");
			D.Add ("start_pass_descr_2","Contenuti: {0} lettere e numeri latini.");
			D.Add ("start_pass_descr_title","Crea una password.");
			D.Add ("start_reg","Giocare");

			// Talent names run from talant_name_1 to talant_name_15. Each one pairs with the
			// talant_description entry that has the same number suffix, and that shared number is
			// the only link between them. A new talent needs both keys under one number.
			D.Add ("talant_name_1","Uccidere gli eroi");
			D.Add ("talant_name_2","La prontezza assoluta");
			D.Add ("talant_name_3","L'area dei danni");
			D.Add ("talant_name_4","Vampirismo");
			D.Add ("talant_name_5","Detonazione");
			D.Add ("talant_name_6","Silenzio");						
			D.Add ("talant_name_7","Guardia del corpo");			
			D.Add ("talant_name_8","Contrattacco");
			D.Add ("talant_name_9","Invisibile");
			D.Add ("talant_name_10","Accensione");
			D.Add ("talant_name_11","La vita del ladro");
			D.Add ("talant_name_12","Faro");
			D.Add ("talant_name_13","L'evento di salvataggio");
			D.Add ("talant_name_14","Richiedi rinforzi");
			D.Add ("talant_name_15","L'iniezione del terrore");

			// Descriptions 1 to 15 match the talent names above by number. A description with no
			// matching name, or the reverse, is simply a lone key; the dictionary does not check
			// pairs.
			D.Add ("talant_description_1","Dà un doppio danno all'eroe");
			D.Add ("talant_description_2","Pronto all'attacco subito dopo la chiamata");
			D.Add ("talant_description_3","Quando la carta sta attaccando la carta davanti alla prossima carta rivale riceve un danno del 50%");
			D.Add ("talant_description_4","Quando la carta sta attaccando la carta davanti al 50% dei danni convertiti in carta sanitaria");
			D.Add ("talant_description_5","Con la distruzione esplodere, affrontare danni a tutte le carte adiacenti in quantità pari al 50% degli ultimi valori sanitari");
			D.Add ("talant_description_6","Durante la chiamata impone il silenzio sulla carta successiva dell'avversario");
			D.Add ("talant_description_7","Se un qualsiasi avversario che attacca l'eroe, l'eroe non riceve danni, ma al posto del 50% del danno ricevuto questa carta");
			D.Add ("talant_description_8","Restituisce il 50% dei danni dall'attacco delle carte dell'avversario");
			D.Add ("talant_description_9","Questa carta non può essere bloccata, attacca direttamente l'eroe");
			D.Add ("talant_description_10","Quando attacca la scheda soprenika - si accende");
			D.Add ("talant_description_11","Converte il 50% dei danni alla salute dell'eroe");
			D.Add ("talant_description_12","Con la distruzione dell'eroe e il suo avversario porta una carta aggiuntiva");
			D.Add ("talant_description_13","Quando CALLS migliora la salute di tutte le carte personali per il 50% della scheda di potenza e li guarisce dagli effetti negativi");
			D.Add ("talant_description_14","Durante la chiamata all'eroe porta la carta supplementare");
			D.Add ("talant_description_15","Durante la prossima chiamata restituisce la carta nella mano dell'avversario");


			// Skill names run from skill_name_1 to skill_name_16 and pair by number with
			// skill_description_1 to skill_description_16 below. "Silenzio" appears both here and
			// as talant_name_6, but they are independent keys.
			D.Add ("skill_name_1","Funzionamento speciale");						
			D.Add ("skill_name_2","Tiro");			
			D.Add ("skill_name_3","Paralizzare");	
			D.Add ("skill_name_4","Tempesta");						
			D.Add ("skill_name_5","Berserk");			
			D.Add ("skill_name_6","Silenzio");	
			D.Add ("skill_name_7","Accendi");						
			D.Add ("skill_name_8","Firewall");			
			D.Add ("skill_name_9","Guarigione");	
			D.Add ("skill_name_10","Benedizione");						
			D.Add ("skill_name_11","Supporto tattico");			
			D.Add ("skill_name_12","Schermo magico");	
			D.Add ("skill_name_13","Cupola magica");						
			D.Add ("skill_name_14","Manovra tattica");			
			D.Add ("skill_name_15","Fonte di mana");	
			D.Add ("skill_name_16","Ritirata tattica");			

			// There are sixteen skill descriptions, numbered to match the sixteen skill names, and
			// the percentages and turn counts in them are fixed text, not placeholders.
			D.Add ("skill_description_1","Distruggi la carta nella mano dell'avversario");
			D.Add ("skill_description_2","Attacca la carta dell'avversario selezionata");
			D.Add ("skill_description_3","Paralizza la carta dell'avversario selezionata");
			D.Add ("skill_description_4","Attacca tutte le carte tranne se il 50% del potere");
			D.Add ("skill_description_5","Danneggia poi raddoppia il suo potere d'attacco per 1 colpo");
			D.Add ("skill_description_6","Imporre il silenzio sulla carta dell'avversario per 1 colpo");
			D.Add ("skill_description_7","Accende la mappa selezionata per 2 tempi");
			D.Add ("skill_description_8","Inflami tutte le carte l'avversario");
			D.Add ("skill_description_9","Aumenta la salute della carta selezionata nella quantità del 50% rispetto alla mappa corrente di forza e rimuove tutti gli effetti negativi");
			D.Add ("skill_description_10","Aumenta la salute di tutte le carte nel valore del 25% della forza corrente della scheda e rimuove tutti gli effetti negativi");
			D.Add ("skill_description_11","Doppia potenza di attacco della carta selezionata nel corso di 1");
			D.Add ("skill_description_12","Consente lo scudo magico sulla mappa selezionata");
			D.Add ("skill_description_13","Consente uno scudo magico per tutte le carte personali");
			D.Add ("skill_description_14","Luoghi di scambio con un'altra carta");
			D.Add ("skill_description_15","Portate 2 mana extra");
			D.Add ("skill_description_16","È tornato alla mano dell'eroe e porta ulteriori 2 mana");

			// Effect descriptions are keyed by a word suffix (fire, paralize, shout, rage, defend)
			// rather than a number. Each value holds the effect's name, a bracketed positive or
			// negative tag and its explanation together in one string.
			D.Add ("effect_description_fire","Accensione [effetto negativo] Ottiene il 20% della massima salute all'inizio dell'azione della scheda.");
			D.Add ("effect_description_paralize","Paralizzando [effetto negativo] La carta salta il suo turno e non può utilizzare l'abilità.");
			D.Add ("effect_description_shout","Silenzio [effetto negativo] La scheda non può utilizzare l'abilità.");
			D.Add ("effect_description_rage","Rage [effetto positivo] Doppia il danno diretto.");
			D.Add ("effect_description_defend","Protezione [effetto positivo] Riduce i danni causati alle carte dal 50% per attacco diretto.");
	

			// These labels head the talent and skill panels. Talents are labelled as the passive
			// effect and skills as the active one, and skill_cost gives the label for the usage
			// cost.
			D.Add ("talant_title","Effetto passivo");
			D.Add ("skill_title","Effetto attivo");
			D.Add ("skill_cost","Il costo dell'uso");

			// Card names form an unbroken run from card_name_1 to card_name_100. The blank lines
			// further down only group them visually. A lookup with any number outside 1 to 100
			// finds no entry.
			D.Add ("card_name_1","Hobbit");
			D.Add ("card_name_2","Hobbit addestrato");
			D.Add ("card_name_3","Lupo");
			D.Add ("card_name_4","Pikeman");
			D.Add ("card_name_5","Elementare del fuoco");
			D.Add ("card_name_6","Fiery Wizard");
			D.Add ("card_name_7","Crociato");
			D.Add ("card_name_8","Sparatutto");
			D.Add ("card_name_9","Carro armato");
			D.Add ("card_name_10","Dragon Rider");
			D.Add ("card_name_11","Dragon \"Spark\"");
			D.Add ("card_name_12","Bot");
			D.Add ("card_name_13","Ragno");
			D.Add ("card_name_14","Cinghiale");
			D.Add ("card_name_15","Stregone del Nord");
			D.Add ("card_name_16","Mannaro");
			D.Add ("card_name_17","Grifone");
			D.Add ("card_name_18","Elf Guardian");
			D.Add ("card_name_19","Il Dragonborn");
			D.Add ("card_name_20","Armatura Incantata");
			D.Add ("card_name_21","Granchio");
			D.Add ("card_name_22","Bombo");
			D.Add ("card_name_23","L'albero");						
			D.Add ("card_name_24","Sacerdotessa della Luna");			
			D.Add ("card_name_25","Comandante");	
			D.Add ("card_name_26","Sciame");						
			D.Add ("card_name_27","Spirito della foresta");			
			D.Add ("card_name_28","Minotauro");	
			D.Add ("card_name_29","Dragon della caverna");						
			D.Add ("card_name_30","Thor");			
			D.Add ("card_name_31","Drago della fonte");	
			D.Add ("card_name_32","Il lago Nymph");						
			D.Add ("card_name_33","Creazione guidata battaglia");			
			D.Add ("card_name_34","Cavaliere d'Oriente");	
			D.Add ("card_name_35","Sacerdozio di Fuoco");						
			D.Add ("card_name_36","Wild Griffin");			
			D.Add ("card_name_37","Zombie");	
			D.Add ("card_name_38","Angelo");						
			D.Add ("card_name_39","Oakbreaker");			
			D.Add ("card_name_40","Demone dell'etere");	
			D.Add ("card_name_41","Pollo magico");						
			D.Add ("card_name_42","Scorpione");			
			D.Add ("card_name_43","Orrore della notte");	
			D.Add ("card_name_44","Sacerdotessa dell'alba");						
			D.Add ("card_name_45","Pegasus");			
			D.Add ("card_name_46","Arthur");	
			D.Add ("card_name_47","Moschettiere");						
			D.Add ("card_name_48","L'allenatore");			
			D.Add ("card_name_49","Re incantato");	
			D.Add ("card_name_50","Poseidone");
			D.Add ("card_name_51","Rampa");
			D.Add ("card_name_52","Precursore");
			D.Add ("card_name_53","Devourer");
			D.Add ("card_name_54","Wolfhound");
			D.Add ("card_name_55","Sabretooth del nord");
			D.Add ("card_name_56","Orrore delle profondità");
			D.Add ("card_name_57","Drago eterico");
			D.Add ("card_name_58","Leshy");
			D.Add ("card_name_59","Demone dell'Interworld");

			// The card-name numbering carries on without gaps across these blocks, so a new card
			// should take the next free number rather than reuse one.
			D.Add ("card_name_60","Golem meteorico");
			D.Add ("card_name_61","Mignon Cthulhu");
			D.Add ("card_name_62","Wizard di Outland");
			D.Add ("card_name_63","Assassino");
			D.Add ("card_name_64","Sacerdozio di speranza");
			D.Add ("card_name_65","Cavaliere");
			D.Add ("card_name_66","Canarino");
			D.Add ("card_name_67","Vittorioso");
			D.Add ("card_name_68","Vagante etereo");
			D.Add ("card_name_69","Ruch");
			D.Add ("card_name_70","Cavaliere dell'oscurità");

			D.Add ("card_name_71","Medusa");
			D.Add ("card_name_72","Fata");
			D.Add ("card_name_73","Sacerdozio di oscurità");
			D.Add ("card_name_74","Strega");
			D.Add ("card_name_75","Serpente alato");
			D.Add ("card_name_76","Il Messaggero del Sole");
			D.Add ("card_name_77","Il Guardiano del Nord");
			D.Add ("card_name_78","Cavaliere delle profondità");
			D.Add ("card_name_79","Il drago");
			D.Add ("card_name_80","Demone sangue");

			D.Add ("card_name_81","Mandragora");
			D.Add ("card_name_82","Spider insidioso");
			D.Add ("card_name_83","Sirena");
			D.Add ("card_name_84","Incubo");
			D.Add ("card_name_85","Ciclopi");
			D.Add ("card_name_86","Fenice");
			D.Add ("card_name_87","Unicorno");
			D.Add ("card_name_88","Il Cavaliere Oscuro");
			D.Add ("card_name_89","Gemelli");
			D.Add ("card_name_90","Titano dell'oscurità");

			D.Add ("card_name_91","Ninfa");
			D.Add ("card_name_92","Deep Granchio");
			D.Add ("card_name_93","Ranger");
			D.Add ("card_name_94","Custode della pace");
			D.Add ("card_name_95","procedura guidata");
			D.Add ("card_name_96","Inquisitore");
			D.Add ("card_name_97","Cavaliere dell'etere");
			D.Add ("card_name_98","La Ninfa dell'Eternità");
			D.Add ("card_name_99","Mietitrice");
			D.Add ("card_name_100","Inferno");
		

			// Quality labels are numbered 1 to 4.
			D.Add ("cards_quality_1","Carte standard");
			D.Add ("cards_quality_2","Carte rare");
			D.Add ("cards_quality_3","Carte mitiche");
			D.Add ("cards_quality_4","Le carte legittime");

			// From here the key names mix styles, including lower case, capitalised words and all
			// capitals. Because the comparison is case-sensitive, "Exit" and "exit" would be
			// different keys and only the spelling shown here is found.
			D.Add ("menu_langs_choose","Scegli la lingua");
			D.Add ("SETTINGS","IMPOSTAZIONI");
			D.Add ("Volume_of_music","Volume della musica");
			D.Add ("Volume_of_effects","Volume degli effetti");
			D.Add ("Language","Lingua");
			D.Add ("Exit","Uscita");
			D.Add ("dialogs_exit_game","Vuoi uscire dal gioco?");

			D.Add ("CHOOSE_CARD","SCEGLI UNA SCHEDA PER LA SOSTITUZIONE");
			D.Add ("Challenge","Sfida");
			// require_lvl holds one placeholder for the level number, so level 5 would give
			// "Richiede lvl. 5".
			D.Add ("require_lvl","Richiede lvl. {0}");
			D.Add ("Talent","Talento");
			D.Add ("Skill","Abilità");
			D.Add ("Replace","Sostituire");
			// Values can be rewritten without touching callers, provided the key on the left stays
			// the same.
			D.Add ("Add_to_deck","Aggiungi al ponte");
			D.Add ("Card_info_max_lvl","Massimo livello raggiunto");
			D.Add ("Strength","Forza");
			D.Add ("Health","Salute");

			// "upgrade" here and "Upgrade" further down differ only in case. Under the ordinal
			// comparer they are two distinct keys with different text, so both Add calls succeed.
			D.Add ("upgrade","+ UPGRADE +");
			D.Add ("disacrd","- DISCAMBIO -");
			// level_n puts the level into {0}, so the value 3 gives "Livello 3".
			D.Add ("level_n","Livello {0}");
			D.Add ("Silver_status","Stato argento");
			D.Add ("Gold_status","Stato dell'oro");
			D.Add ("Platinum_status","Stato del platino");
			D.Add ("Disassemble_the_card","Smontare la scheda");
			D.Add ("You_will_receive","Riceverai");
			D.Add ("The_storage_is_full","L'immagazzinaggio è pieno");
			D.Add ("Some_of_the_cards_were_dismantled","Alcune delle carte sono state smantellate");
			D.Add ("You_received","Hai ricevuto");

			// "Sets_of_cards" and the later "set_of_cards" differ in case and in one letter, so
			// they are separate entries even though their text is the same.
			D.Add ("Sets_of_cards","Set di schede");
			D.Add ("Premium","Premium");
			D.Add ("Gold","Oro");
			D.Add ("Classic_set","Set classico");
			D.Add ("Mystical_set","Set mistico");
			D.Add ("Legendary_set","Set leggendario");
			D.Add ("Buy_for","Compra per");

			// Shortage messages for each currency. no_spheres carries its own advice text, with
			// the level threshold written as a literal number.
			D.Add ("no_gold","Non abbastanza oro");
			D.Add ("no_crystalls","Non abbastanza cristalli");
			D.Add ("no_spheres","Non sono abbastanza sfere di anime. Smontare le carte di livello 10 e superiori per ottenere più sfere di doccia.");
			D.Add ("vip_no_active","Premium non è attivato");
			D.Add ("vip_active","Premium attivato");
			D.Add ("vip_descr","Esperienza tripla doppia, valore e cristalli ottenuti in combattimento e per missioni");
			D.Add ("vip_activated_1","Premium attivato correttamente");
			D.Add ("vip_activated_2","Premium è stato esteso con successo");
			D.Add ("vip_activated_limit","Viene raggiunto il limite di durata premium");
			D.Add ("set_cards_buy","Hai acquistato con successo un insieme di schede");

			D.Add ("set_of_cards","Set di schede");
			D.Add ("valor_descr_myth","Il numero di riconoscimenti di valore a un set mitico di carte");
			D.Add ("valor_reward_myth","Hai un set mitico di carte!");

			// Each time unit has four numbered variants (1, 2, 5, 21) plus the short forms below.
			// A lookup must use one of exactly these suffixes; any other suffix finds nothing.
			D.Add ("time_day_1","giorno");
			D.Add ("time_day_2","Giorni");
			D.Add ("time_day_5","Giorni");
			D.Add ("time_day_21","Giorni");
			D.Add ("time_hour_1","ora");
			D.Add ("time_hour_2","ore");
			D.Add ("time_hour_5","ore");
			D.Add ("time_hour_21","ore");
			D.Add ("time_min_1","Minuti");
			D.Add ("time_min_2","minuti");
			D.Add ("time_min_5","minuti");
			D.Add ("time_min_21","minuti");
			D.Add ("time_sec_1","secondo");
			D.Add ("time_sec_2","Secondi");
			D.Add ("time_sec_5","Secondi");
			D.Add ("time_sec_21","Secondi");
			// Single-letter short forms for day, hour, minute and second, plus a longer seconds
			// form under time_sec_sh2.
			D.Add ("time_day_sh","D");
			D.Add ("time_hour_sh","H");
			D.Add ("time_min_sh","M");
			D.Add ("time_sec_sh","S");
			D.Add ("time_sec_sh2","Sec");

			// Quest descriptions 1 to 9 each carry one {0} for the target count. The bracketed
			// words inside some of them are plain text, not placeholders.
			D.Add ("quest_descr_1","Deal {0} danni agli Eroi dell'avversario");
			D.Add ("quest_descr_2","Ottieni {0} vittorie");
			D.Add ("quest_descr_3","Utilizzare [Ignition], [Silence] e [Paralyze] {0} volte");
			D.Add ("quest_descr_4","Utilizza [Armor], [Fury] e [Heal] {0} volte");
			D.Add ("quest_descr_5","Distruggere {0} Eroi di un avversario");
			D.Add ("quest_descr_6","Summon {0} Eroi sul campo di battaglia");
			D.Add ("quest_descr_7","Donate {0} carte alla Mana");
			D.Add ("quest_descr_8","Affrontare {0} danni agli Eroi del Soprene con abilità e talenti");
			D.Add ("quest_descr_9","Utilizza {0} punti Mana in battaglie");
			D.Add ("quest_completed","Completato");
			D.Add ("quest_timed","Nuova ricerca sarà disponibile dopo l'aggiornamento");
			D.Add ("quest_timer","Tempo per aggiornare le missioni");
			D.Add ("story_descr","Riceverai una carta leggendaria per ogni decima fase che hai completato!");
			// story_defeated and chal_defeated below have the same text but are separate keys, and
			// each ends where a time value would follow.
			D.Add ("story_defeated","Sei stato sconfitto. Il prossimo tentativo sarà acquisito dopo");

			D.Add ("chal_previus","Completa le sfide precedenti");
			D.Add ("chal_passed","Passato");
			D.Add ("chal_timer","Tempo per aggiornare le sfide");
			D.Add ("chal_completed_all","Tutte le sfide sono passate con successo! Attendi le sfide per aggiornare");
			D.Add ("chal_descr","Passare le sfide e ottenere premi più ricchi!");
			D.Add ("chal_defeated","Sei stato sconfitto. Il prossimo tentativo sarà acquisito dopo");
			D.Add ("chal_tooltip_passed","La sfida è già passata");
			// The three challenge difficulty labels are numbered 1 to 3.
			D.Add ("chal_1","Semplice");
			D.Add ("chal_2","Normale");
			D.Add ("chal_3","Complicato");


			//Обучение
			D.Add ("halp_0_0","Ciao caro amico! Mi chiamo Milisa e sono lieto di accogliervi qui!");
			// Tutorial keys follow halp_<step>_<line>. Steps run from 0 to 8, and the second
			// number orders the lines within a step. The number of lines differs per step, from
			// one (steps 4 and 7) to four (step 1), so a reader of these keys cannot assume a
			// fixed count.
			D.Add ("halp_0_1","Prendiamoci pratica insieme !? Ti mostrerò come tutto è organizzato qui!");

			// Step 1 has four lines, halp_1_0 to halp_1_3, which is the longest step in the
			// tutorial.
			D.Add ("halp_1_0","Questo è il campo di battaglia! Ora vi dirò qualcosa di molto importante, essere attento!");
			D.Add ("halp_1_1","Durante le battaglie, la risorsa principale è la Mana.");
			D.Add ("halp_1_2","Ogni volta Mana è riempito fino al valore dei canali Mana.");
			D.Add ("halp_1_3","Ogni TWO giri i canali Mana aumentano di un punto.");

			D.Add ("halp_2_0","Ogni turno ti offre carte Hero. I principali parametri delle carte sono il costo, la salute e la forza.");
			D.Add ("halp_2_1","Inoltre ogni carta ha un talento e abilità speciali! Ulteriori dettagli sono disponibili cliccando su una scheda.");

			D.Add ("halp_3_0","Oh, sembra che tu non abbia abbastanza Mana per chiamare un eroe. Ma ti dirò un trucco!");
			D.Add ("halp_3_1","Puoi sacrificare una carta per ottenere un ulteriore punto Mana!");

			D.Add ("halp_4_0","Ora puoi chiamare il tuo primo Eroe!");

			D.Add ("halp_5_0","L'eroe attacca dal turno successivo nella maggior parte dei casi.");
			D.Add ("halp_5_1","Beh, adesso mi dia la svolta e preparati a difendervi!");

			D.Add ("halp_6_0","Per ogni battaglia, ottieni le risorse che puoi spendere per migliorare le tue carte!");
			D.Add ("halp_6_1","Aggiorniamo uno di loro ?!");

			D.Add ("halp_7_0","Scegli la scheda che vuoi aggiornare e clicca su di essa!");

			D.Add ("halp_8_0","Ti ho mostrato solo le più elementari! Ci sono molte sorprese piacevoli qui!");
			D.Add ("halp_8_1","Pertanto, vi auguro un bel tempo, un successo e una buona fortuna!");
			D.Add ("halp_8_2","Sono sicuro che avrai successo!");

			// notification_title and halp_girl give a speaker name; it is fixed text and appears
			// in more than one entry.
			D.Add ("mana","Mana");
			D.Add ("mana_channels","Canali Mana");
			D.Add ("notification_title","Messaggio di Melissa");
			D.Add ("card_cost","Costo");
			D.Add ("notification_message","Tirati su! Le avventure ti aspettano! :)");
			D.Add ("halp_girl","Melissa:");
			D.Add ("reward_win","VITTORIA");
			D.Add ("reward_lose","LA SCONFITTA");
			// This is the capitalised "Upgrade" key, separate from the lower-case "upgrade" added
			// earlier.
			D.Add ("Upgrade","Aggiorna");
			D.Add ("Your_resources","Le tue risorse");
			D.Add ("main_res_exp","Esperienza");
			D.Add ("translate_inaccuracies","La traduzione nella lingua corrente avviene tramite <Google Translate> e può contenere imprecisioni");
			D.Add ("enciclopedia_disable_1","Ottieni 10 carte rare per aprire questa categoria");
			D.Add ("enciclopedia_disable_2","Ottieni 10 carte mitiche per aprire questa categoria");
			D.Add ("enciclopedia_disable_3","Ottieni 10 carte leggendarie per aprire questa categoria");

			// Synchronisation and connectivity messages. net_error_critical_1 and _2 are two
			// halves of a single notice, stored under separate keys.
			D.Add ("Synchronization","Sincronizzazione");
			D.Add ("internet_no_login","È necessaria una connessione a Internet per l'accesso");
			D.Add ("internet_no_sync","Per la sincronizzazione è necessaria una connessione a Internet");
			D.Add ("internet_no_shop","È necessaria una connessione internet per l'acquisto di oro");
			D.Add ("internet_no_serv","Non esiste alcuna connessione al server. Prova più tardi.");
			D.Add ("sync_timeout","La seguente sincronizzazione sarà disponibile dopo:");
			D.Add ("sync_last","Ultima sincronizzazione");
			D.Add ("net_error_critical_1","È stata rilevata una violazione dell'integrità dei dati.");
			D.Add ("net_error_critical_2","Inserisci il gioco usando il tuo login e la tua password.");
			// The limit of two identical cards stated here is only text; the dictionary does not
			// enforce it.
			D.Add ("not_2_cards","Non è possibile aggiungere più di due carte identiche al mazzo");
			D.Add ("not_your_turn","Ora non è il tuo turno");
			D.Add ("no_mana","Non abbastanza Mana");
			// This entry has two placeholders: {0} for the Mana required and {1} for the Mana the
			// player has. Formatting it with 3 and 1 gives "Obbligatorio: 3. Hai: 1". If
			// string.Format is given only one argument, it throws FormatException because {1} has
			// nothing to fill it.
			D.Add ("no_mana_counter","Obbligatorio: {0}. Hai: {1}");
			D.Add ("rating","Classifiche dei giocatori");
			D.Add ("will_be_later","Sarà disponibile nei seguenti aggiornamenti");
			// card_is_shout is the general refusal message, and card_is_shout_1 to card_is_shout_4
			// give the specific reasons (silenced, not yet active, no suitable targets,
			// paralysed).
			D.Add ("card_is_shout","È impossibile usare questa abilità");
			D.Add ("card_is_shout_1","La scheda è \"silenziata\"");
			D.Add ("card_is_shout_2","La scheda non è ancora attiva");
			D.Add ("card_is_shout_3","Nessun obiettivi adatti");
			D.Add ("card_is_shout_4","La carta è paralizzata");

			// battle_quit confirms leaving a battle, in the same way dialogs_exit_game confirms
			// leaving the game.
			D.Add ("battle_quit","Vuoi veramente lasciare il campo?");

			D.Add ("shop_res_header","Qui puoi disassemblare le carte inutili:");
			D.Add ("shop_res_footer","È possibile acquistare risorse 1 volta per 12 ore");
			// shop_res_timer puts the remaining wait into {0}. The 12-hour interval in
			// shop_res_footer is literal text.
			D.Add ("shop_res_timer","L'acquisto successivo sarà disponibile dopo {0}");
			D.Add ("shop_res","Risorse");
			D.Add ("shop_res_crystals","I cristalli possono essere ottenuti in battaglie e disassemblando qualsiasi carta");
			D.Add ("shop_res_orbs","Le sfere delle anime possono essere ottenute disassemblando tutte le carte del livello 10 e superiori");

			// This value is shown to players as is; the key only selects it.
			D.Add ("better_translations","Una migliore traduzione è prevista per essere aggiunta negli aggiornamenti futuri");
			// "setting_notifications" differs from "settings_notifications" near the top by one
			// letter, so both entries exist with the same text.
			D.Add ("setting_notifications","Notifiche");

			// This assignment is the last statement, so val stays null until the constructor
			// reaches it. C# runs the base constructor first, and a virtual call made there
			// reaches the D override below and would return null.
			val = D;
		}

		/// <summary>
		/// This field has private access by default and is assigned only in this constructor. It
		/// holds the one table that D hands out.
		/// </summary>
		Dictionary<string, string> val;
		/// <summary>
		/// Overrides the base class's D property. Callers see the table only through this getter.
		/// </summary>
		public override Dictionary<string, string> D {
			get {
				// Returns the stored instance itself rather than a new dictionary, so any change a
				// caller makes to the returned dictionary is seen by every later reader of this
				// object.
				return val;
			}
		}
	}
}
