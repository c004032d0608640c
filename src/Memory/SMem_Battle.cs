/*
 * Keeps the battle state for two sides, the player and the target, each with a four-slot deck and
 * a four-slot field of cards. Most values live in SCore_BBox under string keys built by chaining
 * prefixes: side, then collection, then slot, then stat. Playing a card runs TryActivateCard,
 * which spends mana and then SetStats, and SetStats fires any start ability. Setting turn hands
 * mana to one side, queues the other side's end-of-turn actions and re-arms the new side's cards
 * for skills. UseSkillWithTarget checks readiness and mana, then applies a skill, often through
 * half-second delayed events so the values change in step with the animations.
 */
using UnityEngine;
using System.Collections.Generic;
using Core.Global;
using Core.Consts;
using Core;

using UI;
using UI.Battle;

namespace Memory 
{
	public class SMem_Battle : MonoBehaviour
	{	
		/// <summary>
		/// Both sides are static, so every CardStats and CardsCollection method reaches the
		/// opposing side through GetPlayer(!isPlayer) instead of holding a reference to it.
		/// </summary>
		public static Player player = new Player("PL");
		public static Player target = new Player("TG");
		
		public static Player GetPlayer(bool isPlayer)
		{
			return isPlayer? player: target;
		}
		
		/// <summary>
		/// One card slot. Its prefix, such as "PLFI2" for the player's field slot 2, is the key
		/// root for each stat. Only cardNum, the slot index, is kept in the object itself.
		/// </summary>
		public class CardStats{											//ОБЪЕКТ ДЛЯ OOP статистики одной карты
			/// <summary>
			/// The slot index (0-3), used to find the card's UI view and the slot facing it on the
			/// other side's field. It can change after creation through SwitchCardNum.
			/// </summary>
			private int cardNum;
			public string prefix;
			
			public CardStats (string newPrefix, int newNum){
				prefix = newPrefix;
				cardNum = newNum;
				num = -1;
				id = -1;
			}
			
			/// <summary>
			/// Trades only the slot indices and leaves the prefixes alone. After a swap, the stored
			/// stats stay with each object while its cardNum follows its new slot.
			/// </summary>
			public void SwitchCardNum(CardStats CS)
			{
				int temp = cardNum;
				cardNum = CS.cardNum;
				CS.cardNum = temp;
			}
			
			/// <summary>
			/// Sets num first, then looks up the card's id and level through num in the player's
			/// card source or the target's. With isFull false, only num, id and lvl change, which
			/// is how deck slots are filled. With isFull true, hp, ap, state, actionStat and the
			/// start ability are applied as well.
			/// </summary>
			public void SetStats(int newNum, bool isFull){				//установка через систему OOP
			num = newNum;
			
			VectorInt2 info = null;
				if (isPlayer){
					info = SMem_Player.GetCard(newNum, true);
				} else {
					info = SMem_BattleTypes.GetTargetCard(newNum);
				}
				
				int newId = info.x;
				int newLvl = info.y;
				
				
			id = newId;
			lvl = newLvl;
			
			int otherCardId;
			int bonus;
				// Only full placement onto the field resets combat stats and triggers the start
				// ability. Deck shifts pass false so that moving a card between deck slots has no
				// side effects.
				if (isFull){
				
					hp = SConst_Cards.cardsList[newId].getHealth(newLvl);
					ap = SConst_Cards.cardsList[newId].getAttack(newLvl);
					state = 0;
					
					// FastStart gives actionStat 1 and other cards get 0. Skills need 2, which
					// only NewTurn grants, so no card can use a skill on the turn it is placed.
					if (SConst_Cards.cardsList[id].CAT == SConst_Cards.CardAbilityType.FastStart){
						actionStat = 1;
					} else {
						actionStat = 0;
					}
					
					
					// The facing card is the other side's field card with the same slot index. It
					// is silenced only if that slot holds a card (id >= 0).
					if (SConst_Cards.cardsList[id].CAT == SConst_Cards.CardAbilityType.BlockNeighborSkill){
						otherCardId = GetPlayer(!isPlayer).field.cards[cardNum].id;
						
						if (otherCardId >= 0){
							GetPlayer(!isPlayer).field.cards[cardNum].isShutuping = true;
						}
					} else if (SConst_Cards.cardsList[id].CAT == SConst_Cards.CardAbilityType.HealAllWhenStart){
						// The heal is half the card's attack at its level, using integer division:
						// attack 7 gives 3. It goes to every other occupied slot on the same side,
						// and each heal also clears their negative effects.
						bonus = SConst_Cards.cardsList[newId].getAttack(newLvl) / 2;	
						for (int i = 0; i < 4; i++){
							if (i != cardNum){
								otherCardId = GetPlayer(isPlayer).field.cards[i].id;
					
								if (otherCardId >= 0){
									GetPlayer(isPlayer).field.cards[i].Heal(bonus, true);
									if (isPlayer) SMem_Quests.IncrementQuest(4, 1);	//HEAL
								}
							}
						}
					} else if (SConst_Cards.cardsList[id].CAT == SConst_Cards.CardAbilityType.GiftCardWhenStart){
						// Adds one mana on top of the current amount, then queues "CP" or "CT" for
						// ActionsParser, depending on which side played the card.
						GetPlayer(isPlayer).mp += 1;	
						ActionsParser.UpdateManaAll();

						if (isPlayer){
							ActionsParser.listActions.Add("CP");
						} else {
							ActionsParser.listActions.Add("CT");
						}
					} else if (SConst_Cards.cardsList[id].CAT == SConst_Cards.CardAbilityType.ReturnHeighborWhenStart){
						
						// The facing card's num is read before Reset, because Reset sets num to
						// -1. That num is needed to put the card back into its owner's deck.
						int otherCardNum = GetPlayer(!isPlayer).field.cards[cardNum].num;
						otherCardId = GetPlayer(!isPlayer).field.cards[cardNum].id;
						bonus = GetPlayer(!isPlayer).field.cards[cardNum].lvl;
						
						if (otherCardId >= 0){
							GetPlayer(!isPlayer).field.cards[cardNum].Reset();
							
							GetPlayer(!isPlayer).deck.AddAsDeck(otherCardNum);
							UIBattle.inst.GetCardAtPos(cardNum, !isPlayer).PlayDestroyAnimation();
							
							if (!isPlayer){
								ActionsParser.ui.deck.InitNewCard(otherCardNum);
							} else {
								ActionsParser.UpdateTargetCardNum(false);
							}
						}
					}
					
				}
			}
			
			/// <summary>
			/// Healing reuses the damage path with a negative amount. With healStat true it first
			/// keeps only the thousands digit and above of state, so paralysis, fire and silence
			/// are dropped while rage and shield remain: 12321 becomes 12000.
			/// </summary>
			public void Heal(int val, bool healStat){
				if (healStat){
					int newState = state / 1000;
					newState *= 1000;
					state = newState;
					UIBattle.inst.GetCardAtPos(cardNum, isPlayer).UpdateEffects(newState);
				}
				
				ActionsParser.CardInitDamageD(cardNum, isPlayer, -val, 0, ActionsParser.attackType.Normal, false, true);
			}
			
			/// <summary>
			/// A side is recognised by "PL" appearing in the prefix; target prefixes start with
			/// "TG". A field slot is recognised by "FI", and deck slots use "DE".
			/// </summary>
			private bool isPlayer {get {return prefix.IndexOf("PL")>=0;}}
			private bool isField {get {return prefix.IndexOf("FI")>=0;}}
			
			public SConst_Cards.CardInfo info {get {return SConst_Cards.cardsList[id];}}
			
			/// <summary>
			/// num and id are stored plus one, so a stored 0 reads back as -1, the marker for an
			/// empty slot that the rest of the file checks with &lt; 0 or &gt;= 0.
			/// </summary>
			public int num {get {return SCore_BBox.GetInt(prefix+"N")-1;} set {SCore_BBox.SetInt(prefix+"N", value+1);}}
			public int id {get {return SCore_BBox.GetInt(prefix+"C")-1;} set {SCore_BBox.SetInt(prefix+"C", value+1);}}
			public int lvl {get {return SCore_BBox.GetInt(prefix+"L");} set {SCore_BBox.SetInt(prefix+"L", value);}}
			public int hp {get {return SCore_BBox.GetInt(prefix+"HP");} set {SCore_BBox.SetInt(prefix+"HP", value);}}
			public int ap {get {return SCore_BBox.GetInt(prefix+"AP");} set {SCore_BBox.SetInt(prefix+"AP", value);}}
			/// <summary>
			/// Writing actionStat also refreshes the skill button, which happens only for player
			/// field slots (see UpdateSkillBtn).
			/// </summary>
			public int actionStat {get {return SCore_BBox.GetInt(prefix+"S");} set {SCore_BBox.SetInt(prefix+"S", value); UpdateSkillBtn();}}
			/// <summary>
			/// Stored plus one like num and id. Each decimal digit of state is one effect counter
			/// from 0 to 3: ones paralysis, tens fire, hundreds silence, thousands rage,
			/// ten-thousands shield.
			/// </summary>
			public int state {get {return SCore_BBox.GetInt(prefix+"E")-1;} set {SCore_BBox.SetInt(prefix+"E", value+1);}}
			
				private int GetStatePosInt(int pos)
				{
					return (state/pos) % 10;
				}
				
				/// <summary>
				/// An effect is active when its digit is 1 or more. For state 210, position 10
				/// gives (210/10)%10 = 1, so the card is on fire.
				/// </summary>
				private bool GetStatePos(int pos)
				{
					return (state/pos) % 10 >= 1;
				}
				
				/// <summary>
				/// Changes one decimal digit of state without touching the others, by subtracting
				/// the old digit times pos and adding the new one.
				/// </summary>
				private void SetStatePos(int pos, int val)
				{
					int iState = state;
					int currentStatePos = (iState/pos) % 10;
					
					// val 0 clears the digit.
					if (val == 0){
						if (currentStatePos > 0){
							iState -= pos * currentStatePos;
							state = iState;
						}
					} else {
						// A positive val adds to the digit, capped at 3. A digit already at 3 is
						// left as it is. Example: fire digit 2, add 2, gives 4, capped to 3.
						if (currentStatePos < 3){
							int newStatePos = currentStatePos + val;
							if (newStatePos > 3){
								newStatePos = 3;
							}
							
							iState -= pos * currentStatePos;
							iState += pos * newStatePos;
						
							state = iState;
						}
					}
					
					
					// A clear refreshes the card view at once. An increase waits 0.5s, checks that
					// the view still exists, plays the effect animation and then refreshes. iState
					// is captured by the delegate, so the view shows the value computed here.
					if (val <= 0){
						UIBattle.inst.GetCardAtPos(cardNum, isPlayer).UpdateEffects(iState);
					} else {
						GameCore.listEvents.Add(new GameCore.DelaySystem(0.5f, new EventDelegate(delegate (){
							if (UIBattle.inst.GetCardAtPos(cardNum, isPlayer) != null){
								
								if (val > 0){
									UIBattle.inst.GetCardAtPos(cardNum, isPlayer).PlayEffectAnimation(pos);
								}
							
								UIBattle.inst.GetCardAtPos(cardNum, isPlayer).UpdateEffects(iState);
							}
						})));
					}
				}

				/// <summary>
				/// Each setter adds a fixed step to its digit: paralysis, silence and rage add 1,
				/// fire and shield add 2.
				/// </summary>
				public bool isParalized {get {return GetStatePos(1);} set {SetStatePos(1, 1);}}
				public bool isFired {get {return GetStatePos(10);} set {SetStatePos(10, 2);}}
				public bool isShutuping {get {return GetStatePos(100);} set {SetStatePos(100, 1);}}
				
				public bool isPowered {get {return GetStatePos(1000);} set {
					if (value) GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.EffectRage], UIBattle.inst.GetCardAtPos(cardNum, isPlayer).gameObject, 555);
					SetStatePos(1000, 1);
				}}
				
				public bool isShield {get {return GetStatePos(10000);} set {
					if (value) GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.EffectShield], UIBattle.inst.GetCardAtPos(cardNum, isPlayer).gameObject, 555);
					SetStatePos(10000, 2);
				}}
				
			public void Reset(){
				Reset(false);
			}
			
			/// <summary>
			/// When isAddToDeleted is true, the card's num goes into its side's deleted list before
			/// being cleared, which keeps it out of later GetFreeCard draws. Only num, id and state
			/// are cleared; hp, ap, lvl and actionStat keep their stored values.
			/// </summary>
			public void Reset(bool isAddToDeleted){
				if (isAddToDeleted){
					if (isPlayer){
						player.AddAsDelete(num);
					} else {
						target.AddAsDelete(num);
					}
				}
				
				num = -1;
				id = -1;
				state = 0;
				
				UpdateSkillBtn();
			}			
			
			/// <summary>
			/// Only the player's field slots have skill buttons, so deck slots and target slots do
			/// nothing here.
			/// </summary>
			public void UpdateSkillBtn(){
				if (isPlayer && isField){
					UIBattle.UpdateSkillBtnState(cardNum);
				}
			}
		}																//END OF CALSS
	
		/// <summary>
		/// Four CardStats slots, kept packed from slot 0 upward by AddAsDeck and RemoveFromDeck, so
		/// the empty slots always come last.
		/// </summary>
		public class CardsCollection{									//ОБЪЕКТ ДЛЯ OOP статистики коллекции карты
			public void Reset(){
				for (int i = 0; i < 4; i++){
					cards[i].Reset();
				}
			}
			
			Player pl;
			public string prefix;
			public CardStats[] cards = new CardStats[4];	//4 cards
			
			public CardsCollection(string newPrefix, Player v){
				pl = v;
				prefix = newPrefix;
				
				for (int i = 0; i < 4; i++){
					// A slot prefix is the collection prefix plus the index, for example "TGDE"
					// plus 3 gives "TGDE3".
					cards[i] = new CardStats(prefix+i.ToString(), i);
				}
			}
			
			/// <summary>
			/// Fills the first empty slot. If all four are full, slots 1-3 shift down to 0-2,
			/// dropping the card in slot 0, and the new card goes into slot 3.
			/// </summary>
			public void AddAsDeck(int numValue){
				VectorInt2 info = null;
				if (pl == player){
					info = SMem_Player.GetCard(numValue, true);
				} else {
					info = SMem_BattleTypes.GetTargetCard(numValue);
				}
				
				int newId = info.x;
				int newLvl = info.y;
				
				for (int i = 0; i < 4; i++){
					if (cards[i].num < 0){
						AddToPosition(numValue, i, false);
						return;
					}
				}
				
				for (int i = 0; i < 3; i++){
					AddToPosition(cards[i+1].num, i, false);
				}
				
				AddToPosition(numValue, 3, false);
			}
			
			public bool RemoveFromDeck(int Pos){
				return RemoveFromDeck(Pos, false);
			}
			
			/// <summary>
			/// Returns false if the slot is empty. Otherwise it optionally records the card as
			/// deleted, shifts later slots down one and empties slot 3. Example: removing from slot
			/// 1 moves slot 2 to 1 and slot 3 to 2, then clears 3.
			/// </summary>
			public bool RemoveFromDeck(int Pos, bool isSacrifed){
				int num = cards[Pos].num;
				
				if (num < 0){
					return false;
				} else {
					if (isSacrifed){
						pl.AddAsDelete(num);
					}
					
					for (int i = Pos; i < 3; i++){
						AddToPosition(cards[i+1].num, i, false);
					}
					cards[3].Reset();
					return true;
				}
			}
			
			public void AddToPosition(int num, int pos, bool isFull){
				cards[pos].SetStats(num, isFull);
			}
			
			public void ShowInfo(string prefix){
				prefix += ": ";
				for (int i = 0; i < 4; i++){
					prefix += "<"+cards[i].id.ToString()+"> ";
				}
				Debug.Log(prefix);
			}
			
			/// <summary>
			/// Counts the occupied slots by num rather than by id.
			/// </summary>
			public int cardNumbers {
				get {
					int count = 0;
					for (int i = 0; i < 4; i++){
						if (cards[i].num >= 0){
							count ++;
						}
					}
					return count;
				}
			}
		}																//END OF CALSS
	
		/// <summary>
		/// The stored turn number decides whose turn it is: odd turns belong to the player, even
		/// turns to the target. Setting it refills the active side to maxMP and sets the other side
		/// to -1, which strManaValue shows as "-".
		/// </summary>
		public static int turn {
			get {
				return SCore_BBox.GetInt("BTU");
			}
			set {
				SCore_BBox.SetInt("BTU", value);
				if (value % 2 == 1){			//ИГРОК
					player.mp = maxMP;
					target.mp = -1;
					
					// Turn 1 opens the battle, so there is no previous target turn to finish.
					if (value > 1){					//ЕСЛИ НЕ ПЕРВЫЙ ХОД.
						FinishTurn(target, player);
					}
					
					NewTurn(player);
				} else {						//ВРАГ					//change turn!
					player.mp = -1;
					target.mp = maxMP;
					
					FinishTurn(player, target);
					NewTurn(target);
				}
			}
		}
		
		/// <summary>
		/// For each of the four slots of the finishing side, queues an action with a "fire" suffix
		/// followed by the bare action, for example "AP0fire" then "AP0". ActionsParser works
		/// through them in list order. The to parameter is not read.
		/// </summary>
		public static void FinishTurn(Player from, Player to)
		{
			for (int i = 0; i < 4; i++){
				string action = "A";
				
				if (from == player){
					action += "P";
				} else {
					action += "T";
				}				
				
				action += i.ToString();
				ActionsParser.listActions.Add(action+"fire");
				ActionsParser.listActions.Add(action);
			}
		}
		
		public static int turn_l
		{
			get {
				return SCore_BBox.GetInt("BTU", true);
			}
		}
		
		public static int maxMP {
			get {
				// Mana grows by one every four turns and stops at 10. Turn 1 gives 1, turn 5 gives
				// 2, turn 9 gives 3, and turn 37 or later gives 10.
				int val = (turn_l-1) / 4 + 1;
				if (val > 10){
					val = 10;
				}
				return val;
			}
		}
		
		/// <summary>
		/// One side of the battle. Its av, hp and mp are stored under its prefix plus "BAV", "BHP"
		/// and "BMP". The _l variants call GetInt with a second argument of true.
		/// </summary>
		public class Player							//ОБЪЕКТ ДЛЯ OOP статистики игрока
		{
			string prefix;
			
			public int av {get {return SCore_BBox.GetInt(prefix+"BAV");} set {SCore_BBox.SetInt(prefix+"BAV", value);} }
			public int av_l {get {return SCore_BBox.GetInt(prefix+"BAV", true);} }
			
			public int hp {get {return SCore_BBox.GetInt(prefix+"BHP");} set {SCore_BBox.SetInt(prefix+"BHP", value);} }
			public int hp_l {get {return SCore_BBox.GetInt(prefix+"BHP", true);} }
			
			public int mp {get {return SCore_BBox.GetInt(prefix+"BMP");} set {SCore_BBox.SetInt(prefix+"BMP", value);} }
			public int mp_l {get {return SCore_BBox.GetInt(prefix+"BMP", true);} }
			
			/// <summary>
			/// Nums of recently removed cards, kept in memory rather than in SCore_BBox. It holds
			/// at most eight; see AddAsDelete.
			/// </summary>
			List<int> DeletedCardsNums = new List<int>();
			
			public Player (string p){
				prefix = p;
				deck = new CardsCollection(prefix+"DE", this);
				field = new CardsCollection(prefix+"FI", this);
			}
			
			/// <summary>
			/// Starts a battle side with the given av and hp and zero mana, and empties all eight
			/// card slots without adding them to the deleted list.
			/// </summary>
			public void ReInit(int a, int h){
				av = a;
				hp = h;
				mp = 0;
				deck.Reset();
				field.Reset();
			}
			
			public CardsCollection deck;
			public CardsCollection field;
			
			public void ShowInfo(){
				deck.ShowInfo("deck");
				field.ShowInfo("field");
			}
			
			public string strManaValue {get{
				if (mp_l < 0){
					return "-";
				} else {
					return mp_l.ToString();
				}
			}}
			
			/// <summary>
			/// Checks that the field slot is free and the deck slot is occupied before spending
			/// mana, so a failed check costs nothing. The card is placed with full stats before it
			/// is removed from the deck, because RemoveFromDeck shifts the deck slots.
			/// </summary>
			public bool TryActivateCard(int deckPos, int fieldPos){
				if (field.cards[fieldPos].num >= 0){
					Debug.LogError("POSITION NOT EMPTY!");
					return false;
				}
				
				if (deck.cards[deckPos].num < 0){
					Debug.LogError("TRY TO SET NULL CARD!");
					return false;
				}
				
				int cardId = deck.cards[deckPos].id;
				
				if (CheckManaCost(SConst_Cards.cardsList[cardId].cost)){
					
				
					field.cards[fieldPos].SetStats(deck.cards[deckPos].num, true);
					deck.RemoveFromDeck(deckPos);
					
					UIBattle.UpdateSkillBtnState(fieldPos);
					
					return true;
				} else {
					return false;
				}
			}
			
			/// <summary>
			/// Deducts the cost when it can be paid, so this is a spend, not just a test. On
			/// failure it shows the not-enough-mana tooltip for either side and leaves mp
			/// unchanged. Spends by the player also count toward quest 9.
			/// </summary>
			public bool CheckManaCost(int cost){
				if (mp >= cost){
					mp -= cost;
					
					if (this == player){
						SMem_Quests.IncrementQuest(9, cost);			//mans spent
					}
					return true;
				} else {
					
					UITooltips.ShowToolTip(FENNOVO_Localization.GetText("no_mana")+"\n"+string.Format(FENNOVO_Localization.GetText("no_mana_counter"), cost.ToString(), mp_l.ToString()));
					Debug.LogError("Нехватает маны "+cost);
					return false;
				}
			}
			
			/// <summary>
			/// A first-in, first-out list of at most eight: a ninth entry drops the oldest.
			/// </summary>
			public void AddAsDelete(int num){
				if (DeletedCardsNums.Count >= 8){
					DeletedCardsNums.RemoveAt(0);
				}
				DeletedCardsNums.Add(num);
			}
			
			/// <summary>
			/// Draws a card num from 0-29 that is not on the deleted list and not in any of this
			/// side's deck or field slots, so the same card cannot be drawn twice at once.
			/// </summary>
			public int GetFreeCard(){
				List<int> listFreeCards = new List<int>();
															//добавляем все свободные карты
				
				for (int i = 0; i < 30; i++){
					listFreeCards.Add(i);
				}
															//убираем удаленные
				foreach (int val in DeletedCardsNums){
					if (listFreeCards.Contains(val)){
						listFreeCards.Remove(val);
					}
				}
															//убираем попавшиеся в колоду или на поле
				for (int i = 0; i < 4; i++){
					int temp = deck.cards[i].num;
					if (listFreeCards.Contains(temp)){
						listFreeCards.Remove(temp);
					}

					temp = field.cards[i].num;
					if (listFreeCards.Contains(temp)){
						listFreeCards.Remove(temp);
					}
				}
				
				// Picks a random index between 0 and Count-1 of the remaining candidates.
				int numCard = listFreeCards[NGUITools.RandomRange(0, listFreeCards.Count-1)]; 	//вытаскиваем карту
				
				// When SMem_Player.halp is 1, a drawn card costing 5 or more is dropped and
				// redrawn, up to three times. Each rejected card is removed from the candidates
				// first, so it cannot come up again in the same draw.
				if (SMem_Player.halp == 1){
					for (int i = 0; i < 3; i++){
						VectorInt2 info = SMem_Player.GetCard(numCard, true);
						if (SConst_Cards.cardsList[info.x].cost >= 5){
							listFreeCards.Remove(numCard);
							numCard = listFreeCards[NGUITools.RandomRange(0, listFreeCards.Count-1)];
						}
					}
				}
				
				return numCard;
			}
		}
	
		static EventDelegate.Callback bv; 
		
		/// <summary>
		/// With checkStat above zero, the slot must hold a card whose actionStat is at least
		/// checkStat. With checkStat 2, for example, only cards re-armed by NewTurn pass. With zero
		/// or below, the slot only has to be occupied.
		/// </summary>
		public static bool CheckCardAtPosition(int num, bool isPlayer, int checkStat){
			if (checkStat > 0){
				if (isPlayer){
					return (player.field.cards[num].id >= 0) && !(player.field.cards[num].actionStat < checkStat);
				} else {
					return (target.field.cards[num].id >= 0) && !(target.field.cards[num].actionStat < checkStat);
				}
			} else {
				if (isPlayer){
					return (player.field.cards[num].id >= 0);
				} else {
					return (target.field.cards[num].id >= 0);
				}
			}
		}

		/// <summary>
		/// Passes -1 as the target slot. Skills that index a field slot through fieldTo need a slot
		/// from 0 to 3, so this form suits only the skills that do not use it.
		/// </summary>
		public static bool UseSkill(int fieldFrom, bool isPlayer)
		{
			return UseSkillWithTarget(fieldFrom, -1, isPlayer);
		}
		
		public static bool UseSkillWithTarget(int fieldFrom, int fieldTo, bool isPlayer)
		{
			int damage = 0;
			
			
			
			CardStats CS = GetPlayer(isPlayer).field.cards[fieldFrom];	//активированная	
			
			int cardId = CS.id;
			
			if (cardId < 0){
				Debug.LogError("В слоте нет карты "+fieldFrom);
				return false;
			}

			SConst_Cards.CardSkillType  skillType = SConst_Cards.cardsList[cardId].CST;
			
			if (skillType == SConst_Cards.CardSkillType.None){
				Debug.LogError("Карта не имеет Skill");
				return false;
			}
			
			// Skills need actionStat 2, which NewTurn sets. The checks run before CheckManaCost,
			// so a card that cannot act spends no mana.
			if (CS.actionStat < 2){
				Debug.LogError("Карта не может использовать скилл сейчас");
				return false;
			}
			
			if (!GetPlayer(isPlayer).CheckManaCost(SConst_Cards.skillCost[skillType])){
				return false;
			}
			ActionsParser.UpdateManaAll();
			
			// Setting actionStat to 1 blocks a second skill this turn. Some skills below go
			// further and set it to 0, darkening the card.
			CS.actionStat = 1;
			
			switch (skillType){
				case SConst_Cards.CardSkillType.DestroyTargetCard:
					GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Magick], UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).gameObject, 555);
					
					
					// The opponent loses deck slot 0 after 0.5s, and the deck then shifts up. With
					// an empty deck the mana and the action are still spent.
					if (GetPlayer(!isPlayer).deck.cardNumbers > 0){
						GameCore.listEvents.Add(new GameCore.DelaySystem(0.5f, new EventDelegate(
						delegate (){
							if (isPlayer){
								GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Destroy], UIBattle.inst.objCardHolder, 555);
							} else {
								GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Destroy], UIBattle.inst.deck.listOfCards[0], 555);
								UIBattle.inst.deck.PlayCardAnimation_Delete(UIBattle.inst.deck.listOfCards[0], false);
							}
							
							GetPlayer(!isPlayer).deck.RemoveFromDeck(0);
							ActionsParser.UpdateTargetCardNum(false);
						})));
					} else {
						Debug.LogError("У Врага уже нету карт - нечего уничтожать");
					}
					break;
				// Attacks the opponent's fieldTo slot with this card's full attack, then sets
				// actionStat to 0 and darkens the card.
				case SConst_Cards.CardSkillType.AttackCustomCard:
					ActionsParser.CardInitAttack(fieldFrom, isPlayer);
					damage = GetPlayer(isPlayer).field.cards[fieldFrom].ap;
					GetPlayer(isPlayer).field.cards[fieldFrom].actionStat = 0;
					UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).isDarkDisabled = true;
					
					ActionsParser.CardInitDamageD(fieldTo, !isPlayer, damage, 0, ActionsParser.attackType.Normal, false, false);
					ActionsParser.actionTimer = 0.5f;
					
					if (isPlayer) SMem_Quests.IncrementQuest(8, damage);	//damage dealed
					break;
				// Heals the user's own fieldTo slot by the caster's attack after 0.5s. damage is
				// captured when the skill is used, so later changes to ap do not alter the heal.
				case SConst_Cards.CardSkillType.HealCard:
					damage = GetPlayer(isPlayer).field.cards[fieldFrom].ap;
					GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Magick], UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).gameObject, 555);
					
					GameCore.listEvents.Add(new GameCore.DelaySystem(0.5f, new EventDelegate(
						delegate (){
							
							GetPlayer(isPlayer).field.cards[fieldTo].Heal(damage, true);
							
							if (isPlayer) SMem_Quests.IncrementQuest(4, 1);	//HEAL					
						})));
					
					ActionsParser.actionTimer = 0.5f;
					break;
				case SConst_Cards.CardSkillType.RageCard:
					GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Magick], UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).gameObject, 555);
					
					GameCore.listEvents.Add(new GameCore.DelaySystem(0.5f, new EventDelegate(
						delegate (){
							GetPlayer(isPlayer).field.cards[fieldTo].isPowered = true;;
							if (isPlayer) SMem_Quests.IncrementQuest(4, 1);	//HEAL
							Debug.LogError("БЕРСЕРК :)");
						})));
					
					ActionsParser.actionTimer = 0.5f;
					break;
				// Shielding targets the caster's own side and takes effect at once, adding 2 to
				// the shield digit.
				case SConst_Cards.CardSkillType.ShieldCard:
					ActionsParser.CardInitAttack(fieldFrom, isPlayer);
			
					GetPlayer(isPlayer).field.cards[fieldTo].isShield = true;
					
					
					ActionsParser.actionTimer = 0.5f;
					if (isPlayer) SMem_Quests.IncrementQuest(4, 1);	//HEAL
					break;
				// Paralysis and silence are applied to the opponent's fieldTo slot after 0.5s.
				// Fire is applied at once and adds 2 to the fire digit.
				case SConst_Cards.CardSkillType.ParalizeCard:
					GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Magick], UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).gameObject, 555);
					
					GameCore.listEvents.Add(new GameCore.DelaySystem(0.5f, new EventDelegate(
						delegate (){
							GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Paralized], UIBattle.inst.GetCardAtPos(fieldTo, !isPlayer).gameObject, 555);
							GetPlayer(!isPlayer).field.cards[fieldTo].isParalized = true;
							
							if (isPlayer){
								SMem_Quests.IncrementQuest(3, 1);
							}
							
							Debug.LogError("ПАРАЛИЗОВАЛИ КАРТУ ВРАГА :)");
						})));
						
					ActionsParser.actionTimer = 0.5f;
					break;
				case SConst_Cards.CardSkillType.ShutUping:
					GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Magick], UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).gameObject, 555);
					
					GameCore.listEvents.Add(new GameCore.DelaySystem(0.5f, new EventDelegate(
						delegate (){
							GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.EffectShutUp], UIBattle.inst.GetCardAtPos(fieldTo, !isPlayer).gameObject, 555);
							GetPlayer(!isPlayer).field.cards[fieldTo].isShutuping = true;
							
							if (isPlayer){
								SMem_Quests.IncrementQuest(3, 1);
							}
							
							Debug.LogError("ЗАМОЛЧАЛИ КАРТУ ВРАГА :)");
						})));
					
					ActionsParser.actionTimer = 0.5f;
					break;
				case SConst_Cards.CardSkillType.FireCard:
					GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Magick], UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).gameObject, 555);
					
					GetPlayer(!isPlayer).field.cards[fieldTo].isFired = true;
					
					if (isPlayer){
						SMem_Quests.IncrementQuest(3, 1);
					}
					
					Debug.LogError("ВОСПЛАМЕНИЛИ КАРТУ ВРАГА :)");
					ActionsParser.actionTimer = 0.5f;
					break;
				// The card takes damage equal to its own attack, then gains rage 0.5s later.
				case SConst_Cards.CardSkillType.Berserk:
					
					damage = GetPlayer(isPlayer).field.cards[fieldFrom].ap;
					ActionsParser.CardInitDamageD(fieldFrom, isPlayer, damage, 0, ActionsParser.attackType.Normal, false, false);
					
					GameCore.listEvents.Add(new GameCore.DelaySystem(0.5f, new EventDelegate(
						delegate (){
							GetPlayer(isPlayer).field.cards[fieldFrom].isPowered = true;;
							Debug.LogError("БЕРСЕРК :)");
						})));
					
					ActionsParser.actionTimer = 0.5f;
					break;
				// Half the caster's attack goes to every occupied enemy slot and to each of the
				// caster's own other occupied slots. With ap 9, each card takes 4.
				case SConst_Cards.CardSkillType.DamageStorm:
					damage = GetPlayer(isPlayer).field.cards[fieldFrom].ap / 2;
					GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Magick], UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).gameObject, 555);
				
					GameCore.listEvents.Add(new GameCore.DelaySystem(0.5f, new EventDelegate(
						delegate (){
							for (int i = 0; i < 4; i++){
								if (i != fieldFrom && GetPlayer(isPlayer).field.cards[i].id >= 0){
									ActionsParser.CardInitDamageD(i, isPlayer, damage, 0, ActionsParser.attackType.SmallBang, false, false);
								}
							}
							
							for (int i = 0; i < 4; i++){
								if (GetPlayer(!isPlayer).field.cards[i].id >= 0){
									ActionsParser.CardInitDamageD(i, !isPlayer, damage, 0, ActionsParser.attackType.SmallBang, false, false);
										
									if (isPlayer) SMem_Quests.IncrementQuest(8, damage);	//damage dealed
								}
							}
						})));
					
					GetPlayer(isPlayer).field.cards[fieldFrom].actionStat = 0;
					UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).isDarkDisabled = true;
					
					ActionsParser.actionTimer = 0.5f;
					break;
				// Sets fire on every occupied enemy slot at once, and each one counts toward quest
				// 3 for the player.
				case SConst_Cards.CardSkillType.FireAllCards:
					GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Magick], UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).gameObject, 555);
				
					for (int i = 0; i < 4; i++){
						if (GetPlayer(!isPlayer).field.cards[i].id >= 0){
							
							if (isPlayer){
								SMem_Quests.IncrementQuest(3, 1);
							}
							
							GetPlayer(!isPlayer).field.cards[i].isFired = true;
						}
					}
					
					ActionsParser.actionTimer = 0.5f;
					break;
				// Unlike the start ability, this heal includes the caster itself: half its attack
				// to each occupied slot on its side.
				case SConst_Cards.CardSkillType.HealAll:
					damage = GetPlayer(isPlayer).field.cards[fieldFrom].ap/2;
					GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Magick], UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).gameObject, 555);
				
					GameCore.listEvents.Add(new GameCore.DelaySystem(0.5f, new EventDelegate(
						delegate (){
							
							for (int i = 0; i < 4; i++){
								if (GetPlayer(isPlayer).field.cards[i].id >= 0){
									GetPlayer(isPlayer).field.cards[i].Heal(damage, true);
									if (isPlayer) SMem_Quests.IncrementQuest(4, 1);	//HEAL
								}
							}
						})));
					
					ActionsParser.actionTimer = 0.5f;
					break;
				case SConst_Cards.CardSkillType.ShieldAll:
					ActionsParser.CardInitAttack(fieldFrom, isPlayer);
					damage = GetPlayer(isPlayer).field.cards[fieldFrom].ap/4;
					

					for (int i = 0; i < 4; i++){
						if (GetPlayer(isPlayer).field.cards[i].id >= 0){
							GetPlayer(isPlayer).field.cards[i].isShield = true;
							if (isPlayer) SMem_Quests.IncrementQuest(4, 1);	//HEAL
						}
					}
					
					ActionsParser.actionTimer = 0.5f;
					break;
				// The card is darkened and five mana is added 0.25s later, so the gain appears
				// together with the mana label effect.
				case SConst_Cards.CardSkillType.Mana:
					GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Magick], UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).gameObject, 555);
					
					// The mana label's effect and the mana itself follow after 0.25s.
					GameCore.listEvents.Add(new GameCore.DelaySystem(0.25f, new EventDelegate(
						delegate ()
						{
							if (isPlayer){
								GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.EffectMana], UIBattle.inst.labelMpPlayer.gameObject, 555);
							} else {
								GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.EffectMana], UIBattle.inst.labelMpTarget.gameObject, 555);
							}
							
							GetPlayer(isPlayer).field.cards[fieldFrom].actionStat = 0;
							UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).isDarkDisabled = true;
							
							GetPlayer(isPlayer).mp += 5;	
							ActionsParser.UpdateManaAll();
						})));
					
					ActionsParser.actionTimer = 0.5f;
					break;
				case SConst_Cards.CardSkillType.ReturnWithMana:
			
					// id and num are saved before Reset clears them to -1. num returns the card to
					// the deck, and id looks up the cost refunded 0.25s later.
					int id = GetPlayer(isPlayer).field.cards[fieldFrom].id;
					int num = GetPlayer(isPlayer).field.cards[fieldFrom].num;

					GetPlayer(isPlayer).field.cards[fieldFrom].Reset();
					GetPlayer(isPlayer).deck.AddAsDeck(num);
					
					UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).PlayDestroyAnimation();
					
					if (isPlayer){
						ActionsParser.ui.deck.InitNewCard(num);
					} else {
						ActionsParser.UpdateTargetCardNum(false);
					}
					
					GameCore.listEvents.Add(new GameCore.DelaySystem(0.25f, new EventDelegate(
						delegate ()
						{
							GetPlayer(isPlayer).mp += SConst_Cards.cardsList[id].cost;
							ActionsParser.UpdateManaAll();
						})));
					
					ActionsParser.actionTimer = 0.5f;
					break;
				
				// CS_Temp holds the caster's slot object before the delay. After 0.5s the two
				// array entries are swapped and their cardNum values traded, so each object's
				// cardNum matches its new slot while its stored stats, keyed by its own prefix,
				// move with it. Both views are then rebuilt and their effects redrawn.
				case SConst_Cards.CardSkillType.ChangePlace:
					CardStats CS_Temp = GetPlayer(isPlayer).field.cards[fieldFrom];
					
					
					UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).PlaySwitchAnimation(UIBattle.inst.GetCardAtPos(fieldTo, isPlayer));
					
					GameCore.listEvents.Add(new GameCore.DelaySystem(0.5f, new EventDelegate(
						delegate ()
						{
							GetPlayer(isPlayer).field.cards[fieldFrom] = GetPlayer(isPlayer).field.cards[fieldTo];
							GetPlayer(isPlayer).field.cards[fieldTo] = CS_Temp;
							GetPlayer(isPlayer).field.cards[fieldFrom].SwitchCardNum(GetPlayer(isPlayer).field.cards[fieldTo]);
							
							UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).InitCard(GetPlayer(isPlayer).field.cards[fieldFrom], false);
							UIBattle.inst.GetCardAtPos(fieldTo, isPlayer).InitCard(GetPlayer(isPlayer).field.cards[fieldTo], false);
							UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).ResetTweenPos();
							UIBattle.inst.GetCardAtPos(fieldTo, isPlayer).ResetTweenPos();
							UIBattle.UpdateSkillBtnState(-1);
							
							UIBattle.inst.GetCardAtPos(fieldFrom, isPlayer).UpdateEffects(GetPlayer(isPlayer).field.cards[fieldFrom].state);
							UIBattle.inst.GetCardAtPos(fieldTo, isPlayer).UpdateEffects(GetPlayer(isPlayer).field.cards[fieldTo].state);
						})));
					
					
					ActionsParser.actionTimer = 0.5f;
					
					break;
			}
			
			return true;
		}
		
		public static void NewTurn(Player from){
			for (int i = 0; i < 4; i++){
				// Every slot is re-armed to 2, empty ones included. Only occupied slots have their
				// card view undarkened.
				from.field.cards[i].actionStat = 2;
				if (from.field.cards[i].num >= 0){
					UIBattle.inst.GetCardAtPos(i, from == player).isDarkDisabled = false;
				}
			}
		}
		
		public static void TestSkill(){
		}
	}
}
