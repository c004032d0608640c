/*
 * Sets up and settles battles in three modes chosen by the persisted match_type: quick match (1),
 * staged challenge (2) and card evolution (3). InitNewBattle queues the win and loss rewards in
 * SMem_Player, builds a 30-card enemy deck from a rating and re-initialises both sides.
 * UpdateMatchRating is reached from SMem_Player.InitReward; it adjusts the mode's rating or
 * counters and then clears match_type. Ratings, counters and enemy cards all live in SCore_BBox
 * under string keys, and each enemy card is packed as id*100+level.
 */
using UnityEngine;
using Core.Global;
using Core.Consts;
using System.Collections.Generic;

namespace Memory{
public class SMem_BattleTypes : MonoBehaviour{
	// Награда в золоте за победу/поражение
	private const int rew_gd_w = 4;
	private const int rew_gd_l = 1;
	// Награда в кристалах за победу/поражение
	private const int rew_gm_w = 40;
	private const int rew_gm_l = 20;
	// Награда в медали за победу/поражение
	private const int rew_vl_w = 30;
	private const int rew_vl_l = 0;
	// Награда в опыте за победу/поражение
	private const int rew_ex_w = 50;
	private const int rew_ex_l = 30;

	/// <summary>
	/// Counts the copies of each card id already placed in the enemy deck being generated, 1 or 2;
	/// it is cleared at the start of each GenerateTargetDeck.
	/// </summary>
	private static Dictionary<int, int> dictCounter = new Dictionary<int, int>();
	/// <summary>
	/// Holds the rating the latest enemy deck was built from; InitNewBattle reads it after
	/// GenerateTargetDeck to size the enemy.
	/// </summary>
	private static int lastRating = 0;

		public static void InitNewBattle () {
			int mType = match_type;
			
			#region +++ Инициализация наград

			// Быстрая игра (РВР)
			if (mType == 1) {
				SMem_Player.PrepareReward(rew_gd_w, rew_gm_w, rew_vl_w, rew_ex_w, rew_gd_l, rew_gm_l, rew_vl_l, rew_ex_l);
				GenerateTargetDeck( fast_match_rating );
			}
			
			// Вызов на дуэль (ТВТ)
			else if (mType == 2) {
			  // Rounds 1 to 3 raise the rewards and scale the deck rating to 80, 100 and 125
			  // percent, so a rating of 2000 gives 1600, 2000 and 2500. Any other round neither
			  // prepares rewards nor builds a deck.
			  int num = challange_step;
			  int rating = challange_rating;
				// 1
				if (num == 1) {
					SMem_Player.PrepareReward(8, 80, 60, 100, 1, rew_gm_l, 0, 30);
					GenerateTargetDeck( rating*80/100 );
				}
				// 2
				else if (num == 2) {
					SMem_Player.PrepareReward(12, 120, 90, 150, 1, rew_gm_l, 0, 30);
					GenerateTargetDeck( rating*100/100 );			
				}
				// 3
				else if (num == 3) {
					SMem_Player.PrepareReward(16, 160, 120, 200, 1, rew_gm_l, 0, 30);
					GenerateTargetDeck( rating*125/100 );
				}
			}
			// Эволюция карт (РВК)
			else if (mType == 3) {
				SMem_Player.PrepareReward(20, 200, 150, 250, 2, 40, 0, 60);
				// The deck rating grows linearly with wins: story 5 with 110 cards in cardsList
				// gives 110000/110 = 1000.
				GenerateTargetDeck( (int)((float)(story*22000) / (float)SConst_Cards.cardsList.Length) );
			}			
			#endregion +++ Инициализация наград
			
			// The player's ReInit value is 100 plus 5 per level, so level 10 gives 150.
			SMem_Battle.player.ReInit( SMem_Player.avatar_l, 100 + SMem_Player.lvl*5 );
			
			
			
			// The enemy value is 50 when halp is 1 and 100+5*story in evolution. Otherwise it is
			// 100 plus 5 per full 400 of lastRating, capped at 100 steps (600), so a lastRating of
			// 2000 gives 125.
			int br = 0;
			
			if (SMem_Player.halp == 1)
				br = 50; // бонус из сферы.
				
			else if (mType == 3)
				br = 100 + story *5;
				
			else {
				int ratingSteps = lastRating / 400;
				if (ratingSteps > 100)
					ratingSteps = 100;
				br = 100 + ratingSteps *5;
			}
			
			// This runs after GenerateTargetDeck, whose lastRating feeds the value above; the
			// enemy avatar is a random index into the avatar sprites.
			SMem_Battle.target.ReInit(
				NGUITools.RandomRange(0, SpriteCollection.inst.sprAvatars.Length-1),
				br
			);
			
			// Флаг первого одбра.
			SMem_Battle.turn = 1;
		}
		
		/// <summary>
		/// Quest tiers 1 to 3 set win-only amounts with zero loss amounts; any other value leaves
		/// the pending reward unchanged.
		/// </summary>
		public static void RewardQuest (int val) {
			switch (val) {
				case 1 :
					Memory.SMem_Player.PrepareReward(8, 80, 120, 200, 0, 0, 0, 0 );
					break;
					
				case 2 : 
					Memory.SMem_Player.PrepareReward(12, 120, 180, 300, 0, 0, 0, 0 );
					break;
				
				case 3 :
					Memory.SMem_Player.PrepareReward(16, 160, 240, 400, 0, 0, 0, 0 );
					break;
			}
		}
		
		#region +++ Сохранения и настройки
		
		// Рейтинг для РВР.
		private static int fast_match_rating {
			// UpdateRating_FastMatch moves this value and never lets it go below 0 on a loss.
			get { return SCore_BBox.GetInt("P_FMR"); }
			set { SCore_BBox.SetInt("P_FMR", value); }
		}
		
		// Рейтинг для РВР. максимальный рейтинг на который доходил игрок (если он выиграет то сразу даем ему этот рейтинг)
		private static int fast_match_rating_max {
			get { return SCore_BBox.GetInt("P_FMRX"); }
			set { SCore_BBox.SetInt("P_FMRX", value); }
		}
		
		// Рейтинг для ТВТ.
		private static int challange_rating
		{
			get { return SCore_BBox.GetInt("P_CHGR"); }
			set { SCore_BBox.SetInt("P_CHGR", value); }
		}
		
		//  Номер раунда для ТВТ.
		public static int challange_step
		{
			get { return SCore_BBox.GetInt("P_CHGS"); }
			set { SCore_BBox.SetInt("P_CHGS", value); }
		}
		
		//  Номер раунда для ТВТ.
		public static int challange_step_l
		{
			// Reads the same key as challange_step, with the extra flag set.
			get { return SCore_BBox.GetInt("P_CHGS", true); }
		}
		
		//  Счетчик Эволюции карт (сколько раз выигрывал)
		public static int story
		{
			get { return SCore_BBox.GetInt("P_STR"); }
			set { SCore_BBox.SetInt("P_STR",value); }
		}
		
		//  Тип текущего боя.
		public static int match_type {
			get { return SCore_BBox.GetInt("P_MTYPE"); }
			set { SCore_BBox.SetInt("P_MTYPE",value); }
		}
		
		//  Возвращает данные об карте вражеской колоды. x - id, y - lvl.
		public static VectorInt2 GetTargetCard(int pos){
			// Unpacks the value SetTargetCard wrote, so 1207 becomes id 12, level 7.
			string Ch = "B_TARG_" + pos.ToString();
			int id = SCore_BBox.GetInt(Ch);
			return new VectorInt2( id/100 , id%100 );
		}

		#endregion +++ Сохранения и настройки
		
		
		
		#region +++ Расчет рейтинга после боя
		
		// Обновление рейтинга.
		public static void UpdateMatchRating (bool isWin) {
			int mType = match_type;
			// Cleared before any branch runs, so a repeated call for the same battle finds type 0
			// and changes nothing.
			match_type = 0;
			
			// Быстрая игра (РВР)
			if (mType == 1) {
				UpdateRating_FastMatch(isWin);
			}
			
			// Вызов на дуэль (ТВТ)
			else if (mType == 2) {
				if (isWin) {
					// A win advances to the next challenge round; a loss keeps the round and
					// starts a 3600-second cooldown.
					challange_step++;
				}
				else {
					SMem_Timer.timerChallengeCooldawn.cooldawn = 1*3600;
					// 1 час КД на ТВТ
				}
			}
			// Эволюция карт (РВК)
			else if (mType == 3) {
				if (isWin) {
					UIMainMenu_Battle_Story.isAnim = true;
					story++;
					// Every tenth evolution win (story 10, 20, ...) also adds a random rarity-3
					// card to the repository through CardOne and hands its id to the reward UI.
					if (story % 10 == 0) {
						UI.UIReward.oneCardId = SConst_Cards.GetRandomRarityId(3);
						SMem_Player.CardOne( UI.UIReward.oneCardId );		// Передаем для анимации.
					}
				}
				else {
					SMem_Timer.timerStory.cooldawn = 60 * 60;
				}
			}
		}
		
		// Расчет рейтинга для РВР. (_It_Mach).
		private static void UpdateRating_FastMatch (bool isWin) {
			int r = fast_match_rating;
			
			if (isWin) {
				// The max is the rating before this win, not after it; a win below the max first
				// restores it. A later loss while above it costs 250 instead of 50.
				if (r < fast_match_rating_max)
					fast_match_rating = r = fast_match_rating_max;
				fast_match_rating_max = r;
				
				// Gains shrink as the rating grows: +150 below 1000, +100 below 2000, +50 from
				// 2000. For example, a rating of 900 with a max of 1200 is restored to 1200, the
				// max becomes 1200 and the win ends at 1300; a following loss, being above the
				// max, drops it to 1050.
				if (r < 1000)
					fast_match_rating += 150;
				
				else if (r < 2000)
					fast_match_rating += 100;
				
				else
					fast_match_rating +=  50;
			}
			else {
				if (r > fast_match_rating_max)
					r -= 250;
				else
					r -= 50;
				if (r < 0) r = 0;
				fast_match_rating = r;
			}
		}
		
		// Расчет рейтинга для ТВТ.
		public static void UpdateRating_Challange () {
			int X = challange_rating;
			int rating = 0;

			int bufRar = 0;
			// Scores the player's 30 deck cards: 3 points for each of cardRarity[1], [2] and [3]
			// the id reaches, plus the card level, then the total is multiplied by 10.
			for (int i = 0; i < 30; i++) {
				VectorInt2 V2 = SMem_Player.GetCard(i, true);
				if (V2.x >= SConst_Cards.cardRarity[1])
					bufRar += 3;
				if (V2.x >= SConst_Cards.cardRarity[2])
					bufRar += 3;
				if (V2.x >= SConst_Cards.cardRarity[3])
					bufRar += 3;
				bufRar += V2.y;
			}
			
			rating = bufRar *10;
			
			// The stored rating only rises, by a fifth of the gap: 1000 against a deck score of
			// 1500 becomes 1100, while gaps under 5 give no change through integer division.
			int h = (rating-X) / 5;
			if (h > 0) {
				X += h;
			}
			
			challange_rating = X;
			Debug.LogError("UpdateRating_Challange New Rating = " + X.ToString() + "   __ pl_rating = " + rating.ToString() );
		}
		#endregion +++ Расчет рейтинга после боя
		
		#region +++ Генерация вражеской колоды
		
		// Генерация карт.
		private static void GenerateTargetDeck (int rating) {
			lastRating = rating;
			int cardFirst = -1;
			// In evolution mode the first slots hold card id story: 8 copies if its cost is 4 or
			// less, or 4 copies if higher, since each such copy uses up two of firstCount.
			int firstCount = 8;
			if (match_type == 3) cardFirst = story;
			
			dictCounter.Clear();
			
			// Each card's level averages rating/300 and is drawn between half and one and a half
			// times that mean.
			float meanLevel = (float)rating / 300;
			
			for (int i = 0; i < 30; i++)  {
				float rawLevel = meanLevel * (0.5f + Random.value);
				int level = (int)rawLevel;
				// The fractional part rounds up with probability equal to itself, so 4.3 becomes 5
				// about 30 percent of the time and 4 otherwise.
				if ( (Random.value - (rawLevel-level)) < 0 ) {
					
					level++;
				}
				
				int rarityBuf =0;
				for (int j = 0; j < 3 ; j++) {
					// Up to three times, three levels are traded for one step of rarity: always
					// above 13, otherwise above 7 on a 25 percent roll, failing that above 4 on a
					// 60 percent roll. The first failure stops the loop, and the level is then
					// capped at 13.
					if (level > 13 || (level > 7 && Random.value > 0.75f) || (level > 4 && Random.value > 0.4f) ) {
						rarityBuf++;
						level-=3;
					}
					else 
						break;
				}
				if (level>13) level = 13;
				
				if (cardFirst >= 0 && firstCount > 0) {
					firstCount--;
					// The first card counts as already doubled, so random picks never add more
					// copies of it.
					if (!dictCounter.ContainsKey(cardFirst))
						dictCounter[cardFirst] = 2;
					SetTargetCard(cardFirst, level, i);
					if (SConst_Cards.cardsList[cardFirst].cost > 4) {
						firstCount--;
					}
					continue;
				}
				
				bool isFound = false;
				
				// Up to 10 draws at the chosen rarity look for an id with fewer than 2 copies; a
				// new id is recorded as 1, and a second copy raises it to 2.
				for (int j = 0; j < 10 && isFound == false; j++) {
					int cardBuf = SConst_Cards.GetRandomRarityId(rarityBuf);
					if (dictCounter.ContainsKey(cardBuf)) {
						if (dictCounter[cardBuf] >= 2)
							continue;
						else {
							dictCounter[cardBuf] = 2;
							isFound = true;
						}
					} else {
						dictCounter[cardBuf] = 1;
						isFound = true;
					}
					if (isFound) {
						SetTargetCard(cardBuf, level, i);
					}
				}
				// If every draw hit a doubled id, card id 0 fills the slot at the computed level.
				if (!isFound) {
					SetTargetCard(0, level, i);
				}
			}
			
			if (SMem_Player.lvl < 2) {
				// Players below level 2 always face card 10 at level 0 in slot 0, which overwrites
				// what was generated there.
				SetTargetCard(10, 0, 0);
			}
		}
		
		//  Устанавливает данные об карте вражеской колоде. x - id, y - lvl.
		private static void SetTargetCard (int id, int levl, int pos) {
			string Ch = "B_TARG_" + pos.ToString();
			// Uses the same packing as SMem_Player.SetCard, under keys B_TARG_0 to B_TARG_29.
			SCore_BBox.SetInt(Ch, id*100 + levl );
		}
		
		
	#endregion +++ Генерация вражеской колоды
}
}
