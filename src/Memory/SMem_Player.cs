/*
 * Holds the persistent player profile: currencies, level, experience, keys, counters and two card
 * lists, all read and written through SCore_BBox keys. Each *_l property reads the same key as its
 * pair, with the extra flag set. Cards are stored packed as id*100+level: the 30-slot deck under
 * keys ending in D, and the repository of repoNum cards under keys ending in E. Battle rewards
 * take two steps: PrepareReward stores pending win and loss amounts, then InitReward grants one
 * side, lets SMem_BattleTypes update ratings, clears the pending amounts and converts experience
 * into levels and glory into keys. Shop purchases spend through CheckPayment, which deducts
 * nothing unless every cost is covered.
 */
using UnityEngine;
using Core.Global;
using Core.Consts;
using UI;


namespace Memory{
public class SMem_Player : MonoBehaviour {
	
	#region +++ Сохранения и настройки
	//  Данные о последней синхронизации. Если дата изменилась - включаем кд игровой сессии.
	public static string lastSyncDate {
		get { return SCore_BBox.GetString("sPSD", true); }
		set { SCore_BBox.SetString("sPSD", value); }
	}
	
	//  ID аватарки профиля.
	public static int avatar {
		get { return SCore_BBox.GetInt("PAV"); }
		set { SCore_BBox.SetInt("PAV",value); }
	}
	/// <summary>
	/// avatar_l is what InitNewBattle passes to the player's ReInit, so battles use this flagged
	/// read of the avatar key rather than avatar.
	/// </summary>
	public static int avatar_l {
		get { return SCore_BBox.GetInt("PAV", true); }
	}
	
	//  Имя игрока.
	public static string plName {
		get { return SCore_BBox.GetString("sPNM", true); }
		set { SCore_BBox.SetString("sPNM",value); }
	}
	
	//  GooglePlay синхронизация (раз за день).
	public static int syncNum {
		get { return SCore_BBox.GetInt("PSYN"); }
		set { SCore_BBox.SetInt("PSYN",value); }
	}
	
	//  Номер текущего уровня.
	public static int lvl {
		// InitNewBattle derives the player's ReInit value 100 + lvl*5 from this and gives the
		// enemy card 10 in slot 0 while it is below 2; CheckNewLevel discards experience from 100
		// up.
		get { return SCore_BBox.GetInt("PLV"); }
		set { SCore_BBox.SetInt("PLV",value); }
	}
	public static int lvl_l {
		get { return SCore_BBox.GetInt("PLV", true); }
	}
	
	//  Опыт
	public static int exp {
		get { return SCore_BBox.GetInt("PEX"); }
		set { SCore_BBox.SetInt("PEX",value); }
	}
	public static int exp_l {
		get { return SCore_BBox.GetInt("PEX", true); }
	}
	
	//  Медали славы
	public static int glory {
		get { return SCore_BBox.GetInt("PGL"); }
		set { SCore_BBox.SetInt("PGL",value); }
	}
	public static int glory_l {
		get { return SCore_BBox.GetInt("PGL", true); }
	}
	
	//  Количество ключей.
	public static int keys {
		get { return SCore_BBox.GetInt("PKS"); }
		set { SCore_BBox.SetInt("PKS",value); }
	}
	public static int keys_l {
		get { return SCore_BBox.GetInt("PKS", true); }
	}
	
	//  Количество использованных ключей славы до мифического набора.
	public static int gloryVip {
		get { return SCore_BBox.GetInt("PGLV"); }
		set { SCore_BBox.SetInt("PGLV",value); }
	}
	public static int gloryVip_l {
		get { return SCore_BBox.GetInt("PGLV", true); }
	}
	
	//  Количество использованных ключей славы, счетчик (потом показывать отдельным окоённом в статистике в игре).
	public static int valorTimes {
		get { return SCore_BBox.GetInt("PVT"); }
		set { SCore_BBox.SetInt("PVT",value); }
	}
	
	//  Золото.
	public static int val {
		get { return SCore_BBox.GetInt("PVA"); }
		set { SCore_BBox.SetInt("PVA",value); }
	}
	public static int val_l {
		get { return SCore_BBox.GetInt("PVA", true); }
	}
	
	public static int gems {
		get { return SCore_BBox.GetInt("PGE"); }
		set { SCore_BBox.SetInt("PGE",value); }
	}
	public static int gems_l {
		get { return SCore_BBox.GetInt("PGE", true); }
	}
	
	public static int orbs {
		get { return SCore_BBox.GetInt("POR"); }
		set { SCore_BBox.SetInt("POR",value); }
	}
	public static int orbs_l {
		get { return SCore_BBox.GetInt("POR", true); }
	}
	
	public static string c {
		get { return SCore_BBox.GetString("CSHP", false); }
		set { SCore_BBox.SetString("CSHP",value); }
	}
	
	//  Отметка о новичке. Выдает спец подсказки и помогает в разных ситуациях.
	public static int halp {
		// At value 1, InitNewBattle gives the enemy a fixed ReInit value of 50 instead of one
		// derived from rating or story.
		get { return SCore_BBox.GetInt("HALP"); }
		set { SCore_BBox.SetInt("HALP",value); }
	}
	
	//  Счетчики полученных карт по редкости.
	public static int enc_1 {
		// CardPack and CardOne raise these for rarities 1 to 3 only; rarity 0 cards are never
		// counted.
		get { return SCore_BBox.GetInt("HENC1"); }
		set { SCore_BBox.SetInt("HENC1",value); }
	}
	public static int enc_2 {
		get { return SCore_BBox.GetInt("HENC2"); }
		set { SCore_BBox.SetInt("HENC2",value); }
	}
	public static int enc_3 {
		get { return SCore_BBox.GetInt("HENC3"); }
		set { SCore_BBox.SetInt("HENC3",value); }
	}
	
	//  Статистика (Количество совершенных платежей)
	public static int statPays {
		get { return SCore_BBox.GetInt("PSTP"); }
		set { SCore_BBox.SetInt("PSTP",value); }
	}
	
	//  Статистика (Количество траченного золота)
	public static int statSpend {
		get { return SCore_BBox.GetInt("PSTS"); }
		set { SCore_BBox.SetInt("PSTS",value); }
	}
	
	//  Статистика (Общее количество сыгранных боев)
	public static int statMatches {
		get { return SCore_BBox.GetInt("PSTM"); }
		set { SCore_BBox.SetInt("PSTM",value); }
	}
	
	//  Настройки (Общая переменная уведов и опций)
	public static int set_notif {
		get { return SCore_BBox.GetInt("STNT"); }
		set { SCore_BBox.SetInt("STNT",value); }
	}
	#endregion +++ Сохранения и настройки
	
	
	#region +++ Работа с картами
	
	//  Устанавливает данные об карте в колоде. x - id, y - lvl.
	public static void SetCard (int id, int levl, int pos, bool isDeck) {
		// The key is PC plus the slot plus D for the deck or E for the repository, so slot 3 of
		// the deck is PC3D. Id 14 at level 2 is stored as 1402, which only round-trips while the
		// level stays below 100.
		string Ch = "PC"+pos.ToString();
		Ch += (isDeck)? "D" : "E";
		SCore_BBox.SetInt(Ch, id*100 + levl);
	}
	
	//  Возвращает данные об карте в колоде. x - id, y - lvl.
	public static VectorInt2 GetCard (int pos, bool isDeck) {
		string Ch = "PC"+pos.ToString();
		Ch += (isDeck)? "D" : "E";
		int id = SCore_BBox.GetInt(Ch);
		return new VectorInt2( id/100 , id%100 );
	}
	
	// Возвращает урон карты.
	public static int GetCardDamage (int pos, bool isDeck) {
		VectorInt2 V2 = GetCard(pos, isDeck);
		// The attack comes from the card definition at the stored id, evaluated at the stored
		// level.
		return Core.Consts.SConst_Cards.cardsList[V2.x].getAttack(V2.y);
	}
	
	//  Количество карт в Репозитории
	public static int repoNum {
		get { return SCore_BBox.GetInt("PGREN"); }
		set { SCore_BBox.SetInt("PGREN",value); }
	}
	public static int repoNum_l {
		get { return SCore_BBox.GetInt("PGREN", true); }
	}
	#endregion +++ Работа с картами
	
	//Инициализация нового игрока
	public static void InitNewPlayer (string name, int ava) {
		//Аватар
		avatar = ava;
		//Имя
		plName = name;
		//Уровень
		lvl = 0;
		//Опыт
		exp = 0;
		//Славы
		glory = 0;
		//Ключей славы
		keys = 0;
		//Добычи от ключей славы
		gloryVip = 0;
		//Наград за ключи славы
		valorTimes = 0;
		//Золота
		val = 0;
		//Кристаллов
		gems = 0;
		//Сфер душ
		orbs = 0;
		//Сихнронизация с гугл 
		syncNum = 0;
		// Only the profile fields above are reset; halp, the rarity counters, the statistics and
		// repoNum keep their stored values, and the deck is rewritten last.
		InitNewStartDeck();
	}
	
	//Инициализации нового стартового набора деки
	public static void InitNewStartDeck() {
		// Fills all 30 deck slots with two level-0 copies of each id from 0 to 14, in slot pairs
		// 0-1 through 28-29.
		SetCard( 0,  0,  0, true);
		SetCard( 0,  0,  1, true);
		SetCard( 1,  0,  2, true);
		SetCard( 1,  0,  3, true);
		SetCard( 2,  0,  4, true);
		SetCard( 2,  0,  5, true);
		SetCard( 3,  0,  6, true);
		SetCard( 3,  0,  7, true);
		SetCard( 4,  0,  8, true);
		SetCard( 4,  0,  9, true);
		SetCard( 5,  0, 10, true);
		SetCard( 5,  0, 11, true);
		SetCard( 6,  0, 12, true);
		SetCard( 6,  0, 13, true);
		SetCard( 7,  0, 14, true);
		SetCard( 7,  0, 15, true);
		SetCard( 8,  0, 16, true);
		SetCard( 8,  0, 17, true);
		SetCard( 9,  0, 18, true);
		SetCard( 9,  0, 19, true);
		SetCard(10,  0, 20, true);
		SetCard(10,  0, 21, true);
		SetCard(11,  0, 22, true);
		SetCard(11,  0, 23, true);
		SetCard(12,  0, 24, true);
		SetCard(12,  0, 25, true);
		SetCard(13,  0, 26, true);
		SetCard(13,  0, 27, true);
		SetCard(14,  0, 28, true);
		SetCard(14,  0, 29, true);
	}
	
	/// <summary>
	/// Each CardPack call overwrites this with the six ids it drew, in pack order.
	/// </summary>
	public static int[] intCardIds = new int[6];
	/// <summary>
	/// GloryReward does nothing until this is true and resets it after each use; nothing in this
	/// class sets it.
	/// </summary>
	public static bool canGloryReward = false;

	//Функция для удаления карт в репозитории

	public static void RemoveFromReposes (int num) {
		// Indexes at or past repoNum are ignored. Later entries shift down one slot and the count
		// drops, so with repoNum 5, removing 2 copies slot 3 to 2 and slot 4 to 3 and leaves 4
		// cards; the old last key is not cleared but falls outside the count.
		if (num >= repoNum) 
			return;
		
		repoNum--;
		for (int i = num; i < repoNum; i++) {
			VectorInt2 V2 = GetCard(i+1, false);
			SetCard(V2.x, V2.y, i, false);
		}
	}
	
	//Функция коллапса карт (массовое сжигание)
	#region +++ ReforgeFromReposes
		public static void ReforgeFromReposes () {
			// Trims the repository to 50 cards, so with 53 stored, cnt is 3 and three cards are
			// burned.
			int rv = repoNum;
			int cnt = rv-50;
			if (cnt <= 0) 
				return;
			if (cnt > rv) 
				cnt = rv;
			
			VectorInt2[] cards = new VectorInt2[rv];
			System.Collections.Generic.List<int> toRemList = new System.Collections.Generic.List<int>();
			
			for (int i = 0; i < rv; i++) {
				cards[i] = GetCard(i, false);
			}
			// Ищем x=редкость, y=уровень, z=номер.
			for (int i = 0; i < cnt; i++) {
				VectorInt3 V3 = new VectorInt3(-1,-1,-1);

				for (int j = 0; j < rv; j++) {
					if (toRemList.Contains(j)) 
						continue;
						//если карта уже в очереди на удаление, то пропускаем ее.
					
					bool ind = false;
					if (V3.z < 0) 						//Первый проход цикла
						ind = true;
					else if (V3.x > SConst_Cards.GetRarityBuId(cards[j].x)) // Ищем редкость меньше
						ind = true;
					else if (V3.x == SConst_Cards.GetRarityBuId(cards[j].x) && V3.y > cards[j].y) // Среди карт этой редкости ищем минимальный уровень
						ind = true;
					if(ind)
						V3 = new VectorInt3( SConst_Cards.GetRarityBuId(cards[j].x), cards[j].y, j);
				}
				
				toRemList.Add(V3.z);
			}
			
			// Removal runs from the highest slot down after sorting, because RemoveFromReposes
			// shifts later slots and would otherwise invalidate the remaining indexes.
			toRemList.Sort();
		
			VectorInt2 res = new VectorInt2(0, 0);
			
			for (int i = cnt-1; i >=0 ; i--) {
				// Each card's value is read before it is removed; resForReforge's x adds to gems
				// and its y to orbs.
				VectorInt2 t = SConst_Main.resForReforge( GetCard( toRemList[i], false) );
				res.Add(t.x, t.y);
				RemoveFromReposes(toRemList[i]);
			}

			UnityEngine.Debug.LogError(res.x.ToString() + " _ " + res.y.ToString() );
			UI.UITooltips.inst.ShowDialogAutoReforge(res);
			
			gems += res.x;
			if (res.y > 0)
					orbs += res.y;
			UI.UIMainMenu.inst.header.UpdateHeader();
		}
	#endregion +++ ReforgeFromReposes

	//Функция расчета наград.
	public static void PrepareReward (int n_gold_w, int n_gems_w, int n_valor_w, int n_exp_w,
	  int n_gold_l, int n_gems_l, int n_valor_l, int n_exp_l) {
			v_gold_w = n_gold_w;
			v_gems_w = n_gems_w;
			v_valor_w = n_valor_w;
			v_exp_w = n_exp_w;
			v_gold_l = n_gold_l;
			v_gems_l = n_gems_l;
			v_valor_l = n_valor_l;
			v_exp_l = n_exp_l;
	}
	private static int v_gold_w, v_gems_w, v_valor_w, v_exp_w;									//золото, кристаллы, медали, опыт
	private static int v_gold_l, v_gems_l, v_valor_l, v_exp_l;									//золото, кристаллы, медали, опыт
	/// <summary>
	/// Premium doubling applies only when it is requested and the premium timer is still running.
	/// It doubles gems, experience and glory but not gold, and the UI receives the undoubled base
	/// amounts plus the premium flag.
	/// </summary>
	public static void InitReward(bool isWin, bool isCheckPremium = false, string rewardTitle = null ) {
		if (isCheckPremium && SMem_Timer.timerPremium.cooldawn<=0)
			isCheckPremium = false;
		int multi = (isCheckPremium)? 2 : 1;
		
		UI.UIReward.Init(true);

		if (isWin) {
			val  += v_gold_w;
			gems += v_gems_w *multi;
			exp  += v_exp_w *multi;
			glory+= v_valor_w *multi;
			
			if (rewardTitle == null)
				rewardTitle = FENNOVO_Localization.GetText("reward_win");
			
			UIReward.inst.PlayMainRewards( rewardTitle, isWin, v_gold_w, v_gems_w, v_exp_w, v_valor_w, 0, isCheckPremium);
		}
		else {
			val  += v_gold_l;
			gems += v_gems_l *multi;
			exp  += v_exp_l *multi;
			glory+= v_valor_l *multi;
			
			if (rewardTitle == null)
				rewardTitle = FENNOVO_Localization.GetText("reward_lose");
			UIReward.inst.PlayMainRewards( rewardTitle, isWin, v_gold_l, v_gems_l, v_exp_l, v_valor_l, 0, isCheckPremium);
		
		}
		
		// UpdateMatchRating reads and clears match_type, so only the first InitReward after a
		// battle changes ratings or counters; later calls find type 0 and change nothing there.
		SMem_BattleTypes.UpdateMatchRating( isWin );
		
		// Clearing the pending amounts means that a further InitReward without a new PrepareReward
		// grants nothing.
		v_gold_w = 0;
		v_gems_w = 0;
		v_valor_w = 0;
		v_exp_w = 0;
		v_gold_l = 0;
		v_gems_l = 0;
		v_valor_l = 0;
		v_exp_l = 0;
		
		// Levels are checked before keys, and both run before the header refresh so it shows the
		// converted totals.
		CheckNewLevel();
		CheckNewKey();
		
		UI.UIMainMenu.inst.header.UpdateHeader();
	}
	
	//Функция проверки не открылся ли новый уровень
	public static void CheckNewLevel(){
		// Если максимальное значение, то нинада.
		if (lvl >= 100) {
			exp = 0;
			return;
		}
			
		// Уровни.
		while (exp >= SConst_Main.expNeed) {
			exp -= SConst_Main.expNeed;
			lvl ++;
			UI.UIReward.isNewLevel = true;
			val += SConst_Main.goldByLbl;
		}
	}
	
	//Функция проверки на получение ключей за славу
	public static void CheckNewKey() {
		// Glory converts the same way: each full valorNeed becomes one key, and the remainder is
		// kept.
		while (glory >= SConst_Main.valorNeed) {
			glory -= SConst_Main.valorNeed;
			keys++;
		}
	}
	
	//Функции проверки платежей золотом, кристаллами, и сферами
	public static bool CheckPayment(VectorInt2 V2) {
		// In the two-value overload, x is the gem cost and y the gold cost, with no orb cost.
		return CheckPayment( V2.x, V2.y, 0 );
	}
	public static bool CheckPayment(VectorInt3 V3) {
		return CheckPayment( V3.x, V3.y, V3.z );
	}
	public static bool CheckPayment(int costGems, int costGold, int costOrbs) {
		// Gems are checked first, then gold, then orbs; the first shortfall shows its tooltip and
		// returns false before anything is deducted. A zero cost skips its check.
		if (costGems > 0)
			if (costGems > gems) {
				UI.UITooltips.ShowToolTip(FENNOVO_Localization.GetText("no_crystalls"));
				Debug.LogError("Недостаточно кристаллов"); 
				return false;
			}
		if (costGold > 0)
			if (costGold > val) { 
				UI.UITooltips.ShowToolTip(FENNOVO_Localization.GetText("no_gold"));
				Debug.LogError("Недостаточно золота"); 
				return false;
			}
		if (costOrbs > 0)
			if (costOrbs > orbs) { 
				UI.UITooltips.ShowToolTip(FENNOVO_Localization.GetText("no_spheres"));
				Debug.LogError("Недостаточно сфер душ"); 
				return false;
			}
		
		gems-=costGems;
		val-=costGold;
		orbs-=costOrbs;
		// Only the gold part of a payment is added to statSpend.
		statSpend+=costGold;
		
		UI.UIMainMenu.inst.header.UpdateHeader();
		return true;
	}
	
	//Функции апгрейда стороны инвентаря (апгрейд уровней)
	public static bool UpgradeCard (int deckNum) {
		VectorInt2 V2 = GetCard(deckNum, true);
		// The upgrade price depends on the card's current id and level; once paid, the same slot
		// is rewritten one level higher.
		if (CheckPayment(SConst_Main.resNeedToUpgrade(V2.x, V2.y))) {
			
			SetCard(V2.x, V2.y+1, deckNum, true);
			return true;
		}
		return false;
	}
	
	//Функции пережига карт репозитория. (по штуке. не путать с массовым коллапсом карт)
	public static bool ReforgeCard (int deckNum) {
		// Slots at or past repoNum return false without charging or removing anything.
		if (deckNum >= repoNum) return false;
		
		// The value is taken before RemoveFromReposes shifts the slot's contents.
		VectorInt2 V2 = SConst_Main.resForReforge( GetCard(deckNum, false) );
		
		RemoveFromReposes(deckNum);
		
		gems += V2.x;
		orbs += V2.y;

		UI.UIMainMenu.inst.header.UpdateHeader();
		return true;
	}
	
	//Функция выдачи карт в репозиторий из наборов (бохи)
	private static void CardPack (int packType) {
		// Type 1 gives one rarity-1 card and five rarity-0 cards. Type 2 gives one rarity-2, two
		// rarity-1 and three rarity-0, and type 3 gives one rarity-3, two rarity-2 and three
		// rarity-1. The encounter counters rise by the number of rarity 1 to 3 cards drawn.
		switch (packType) {
			case 1 :	//обычная боха
				enc_1++;
				
				intCardIds[0] = SConst_Cards.GetRandomRarityId(1);
				intCardIds[1] = SConst_Cards.GetRandomRarityId(0);
				intCardIds[2] = SConst_Cards.GetRandomRarityId(0);
				intCardIds[3] = SConst_Cards.GetRandomRarityId(0);
				intCardIds[4] = SConst_Cards.GetRandomRarityId(0);
				intCardIds[5] = SConst_Cards.GetRandomRarityId(0);
				break;
				
			case 2 :	//серебрянная
				enc_2++;
				enc_1+= 2;
				
				intCardIds[0] = SConst_Cards.GetRandomRarityId(2);
				intCardIds[1] = SConst_Cards.GetRandomRarityId(1);
				intCardIds[2] = SConst_Cards.GetRandomRarityId(1);
				intCardIds[3] = SConst_Cards.GetRandomRarityId(0);
				intCardIds[4] = SConst_Cards.GetRandomRarityId(0);
				intCardIds[5] = SConst_Cards.GetRandomRarityId(0);
				break;
				
			case 3 :	//золотая
				enc_3++;
				enc_2+= 2;
				enc_1+= 3;
				
				intCardIds[0] = SConst_Cards.GetRandomRarityId(3);
				intCardIds[1] = SConst_Cards.GetRandomRarityId(2);
				intCardIds[2] = SConst_Cards.GetRandomRarityId(2);
				intCardIds[3] = SConst_Cards.GetRandomRarityId(1);
				intCardIds[4] = SConst_Cards.GetRandomRarityId(1);
				intCardIds[5] = SConst_Cards.GetRandomRarityId(1);
				break;
		}
		
		// The count is raised first, so the six new cards fill slots repoNum-6 to repoNum-1 at
		// level 0, after the existing ones.
		repoNum+=6;
		for (int i = 0; i < 6; i++) {
			SetCard( intCardIds[i], 0, repoNum-6+i, false );
			
		}
	}
	

	//функция выдачи одной карты для анимации ответа. (например в режиме развития карт в битве)
	public static void CardOne (int cardId) {
		// A rarity 0 card is added without touching any encounter counter.
		int rarity = SConst_Cards.GetRarityBuId(cardId);
		if( rarity == 1)
			enc_1++;
		else if( rarity == 2)
			enc_2++;
		else if( rarity == 3)
			enc_3++;
		
		repoNum ++;
		SetCard( cardId, 0, repoNum-1, false );
	}
	
	//функция выдачи награды за медали (клю)
	public static void GloryReward () {
		// Needs both canGloryReward and at least one key; a key is spent and the flag cleared
		// before the pack is granted.
		if (!canGloryReward ) return;
		if ( keys <= 0) return;
		
		valorTimes ++;
		keys--;
		canGloryReward = false;
		
		#region + Обработка + (не трогать, лучше не трогать)
		// Inside this block, the local val shadows the gold property val. Every tenth key gives
		// pack type 2 and resets the counter, while the others give type 1 and show how many
		// remain: a stored 6 becomes 7 and shows 3.
		int val = gloryVip + 1;
		gloryVip = val;
		if (val >= 10) {
			gloryVip = 0;
			CardPack(2);
			UIReward.Init(true);
			UIReward.inst.PlayCardPack(FENNOVO_Localization.GetText("set_of_cards").ToUpper(),
				FENNOVO_Localization.GetText("valor_reward_myth").ToUpper(), 2 );
		}
		else {
			CardPack(1);
			UIReward.Init(true);
			UIReward.inst.PlayCardPack(FENNOVO_Localization.GetText("set_of_cards").ToUpper(),
				FENNOVO_Localization.GetText("valor_descr_myth").ToUpper() + ": " + (10-val).ToString() , 1 );
		}
		#endregion + Обработка + (не трогать, лучше не трогать)
		
	}
	
	//Функция покупки наборов карт, золота, кристаллов, сфер души и премиума
	public static void BuyBoosterPack (int num) {
		// num indexes the price table and selects pack type num+1, so values 0 to 2 map to the
		// three pack types.
		if ( CheckPayment(0, SConst_Main.boosts[num], 0) ) {
			CardPack(num+1);
			UIReward.Init(true);
			UIReward.inst.PlayCardPack(FENNOVO_Localization.GetText("set_of_cards").ToUpper(), FENNOVO_Localization.GetText("set_cards_buy").ToUpper(), num+1 );
		}
	}
	public static void BuyGoldPack (int num) {
		if ( CheckPayment(0, SConst_Main.gld[num], 0) ) {
			PrepareReward( SConst_Main.gld[num], 0, 0, 0, 0, 0, 0, 0 );
			// The gold is granted through InitReward without the premium check, so nothing is
			// doubled.
			InitReward( true, false, FENNOVO_Localization.GetText("You_received") );
		}
	}
	public static void BuyGemsPack () {
		// Costs 990 gold for 5000 gems and starts the shared shop cooldown of 12 hours (43200
		// seconds); the cooldown is not checked here.
		if ( CheckPayment(0, 990, 0) ) {
			SMem_Timer.timerShopRes.cooldawn = 12*3600;
			PrepareReward( 0, 5000, 0, 0, 0, 0, 0, 0 );
			InitReward( true, false, FENNOVO_Localization.GetText("You_received") );
		}
	}
	public static void BuyOrbsPack () {
		if ( CheckPayment(0, 3600, 0) ) {
			SMem_Timer.timerShopRes.cooldawn = 12*3600;
			UIReward.Init(true);
			// Orbs are added directly and shown through PlayMainRewards, bypassing InitReward, so
			// no rating update or level check follows.
			orbs += 4;
			UIReward.inst.PlayMainRewards( FENNOVO_Localization.GetText("You_received"), true, 0, 0, 0, 0, 4, false );
		}
	}
	public static void BuyPremiumPack (int num) {
		// -1 - отменить покупку.
		if (num < 0) {
			SMem_Timer.timerPremium.cooldawn = -1;
			return;
		}
			
		int vl = SMem_Timer.timerPremium.cooldawn;
		// Refuses before charging when the remaining plus the added premium time would exceed 65
		// days (5,616,000 seconds); for example, 60 days left plus a 7-day package is refused.
		if (vl + SConst_Main.premst[num] > 65*24*3600 ) {
			UI.UITooltips.ShowToolTip ( FENNOVO_Localization.GetText("vip_activated_limit") );
			return;
		}
		if ( CheckPayment(0, SConst_Main.prems[num], 0) ) {
			// A timer of exactly 0 selects the first activation message; any other value selects
			// the second.
			if (vl == 0)
				UI.UITooltips.ShowToolTip ( FENNOVO_Localization.GetText("vip_activated_1") );
			else
				UI.UITooltips.ShowToolTip ( FENNOVO_Localization.GetText("vip_activated_2") );

			SMem_Timer.timerPremium.cooldawn += SConst_Main.premst[num];
			
			UIMainMenu_Shop_Premium.UpdateValues();
		}
	}
	
	//Функция время окончания премиального кредита
	public static string premTimeText {
		get {
			int vl = SMem_Timer.timerPremium.cooldawn;
			// Returns null rather than text once premium time has run out or been set to -1.
			if (vl <= 0) return null;
			return STool_Timer.GetTimerTwoValues( SMem_Timer.timerPremium.cooldawn, true );
		}
	}
	
	//Функция вывода текста. В зависимости от суффикса меняются слова (времени, групп)
	private static string TimeToStr (int val) {
		// Pads single digits to two, so 7 becomes 07 and 12 stays 12.
		if (val >= 10)
			return val.ToString();
		else
			return "0"+val.ToString();
	}
	public static string NumWithText_days (int num, bool isTimeToStr) {
		return NumWithText( num, isTimeToStr, FENNOVO_Localization.GetText("time_day_1"), FENNOVO_Localization.GetText("time_day_2"),FENNOVO_Localization.GetText("time_day_5"), FENNOVO_Localization.GetText("time_day_21"));
	}
	public static string NumWithText_hours (int num, bool isTimeToStr) {
		return NumWithText( num, isTimeToStr, FENNOVO_Localization.GetText("time_hour_1"), FENNOVO_Localization.GetText("time_hour_2"),FENNOVO_Localization.GetText("time_hour_5"), FENNOVO_Localization.GetText("time_hour_21"));
	}
	public static string NumWithText_mins (int num, bool isTimeToStr) {
		return NumWithText( num, isTimeToStr, FENNOVO_Localization.GetText("time_min_1"), FENNOVO_Localization.GetText("time_min_2"),FENNOVO_Localization.GetText("time_min_5"), FENNOVO_Localization.GetText("time_min_21"));
	}
	public static string NumWithText_secs (int num, bool isTimeToStr) {
		return NumWithText( num, isTimeToStr, FENNOVO_Localization.GetText("time_sec_1"), FENNOVO_Localization.GetText("time_sec_2"),FENNOVO_Localization.GetText("time_sec_5"), FENNOVO_Localization.GetText("time_sec_21"));
	}
	/// <summary>
	/// Picks one of four word forms by the number: 0 and 5 to 19 take str_5, 1 takes str_1, and 2
	/// to 4 take str_2. From 20 up the last digit decides: 1 takes str_21, 2 to 4 take str_2, and 0
	/// or 5 to 9 take str_5. So 21 gives str_21, 23 gives str_2 and 25 gives str_5.
	/// </summary>
	public static string NumWithText (int num, bool isTimeToStr, string str_1, string str_2, string str_5, string str_21) {
		string textNum = num.ToString();
		// Padding only changes the printed digits, never which word form is chosen.
		if (isTimeToStr) textNum = TimeToStr(num);
		
		if (num == 0) 
			return textNum + " " + str_5;
		
		//меньше 20
		if (num < 20) {
			if (num <= 1) 		return textNum + " " + str_1;
			else if (num <= 4) 	return textNum + " " + str_2;
			else 				return textNum + " " + str_5;
		}
		
		//число кратное 10
		int x = num % 10;
		if (x == 0) 			return textNum + " " + str_5;
		
		if (x <= 1)				return textNum + " " + str_21;
		else if (x <= 4)		return textNum + " " + str_2;
		else 					return textNum + " " + str_5;
	}
}
}
