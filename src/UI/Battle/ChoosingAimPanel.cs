/*
 * Checks and queues a player card's skill in battle. InitPlayerSkill tests the card in a field
 * slot in order: isShutuping, isParalized, an id of at least 0, actionStat of at least 2, and
 * enough mana. It then either adds an action string to ActionsParser.listActions or, for a skill
 * that needs an aim when none was given (aimNum 9), shows this panel with only the valid slot
 * buttons. The ChoosePos handlers call InitPlayerSkill again with the remembered slot and the
 * chosen aim, so every check runs again before anything is queued.
 */
using UnityEngine;
using Memory;
using UI;

namespace UI.Battle
{
	public class ChoosingAimPanel : MonoBehaviour
	{
		/// <summary>
		/// Skill type of the last checked card, read from cardsList by card id; it is set only
		/// after the actionStat check passes.
		/// </summary>
		private Core.Consts.SConst_Cards.CardSkillType skill;

		/// <summary>
		/// Field slot of the card last passed the status checks, starting at -1; the ChoosePos
		/// handlers reuse it, so InitPlayerSkill must run before them.
		/// </summary>
		private int cardNumLast = -1;

		public void InitPlayerSkill(int cardNum, int aimNum)
		{
			if(!SMem_Battle.player.field.cards[cardNum].isShutuping){
				if(SMem_Battle.player.field.cards[cardNum].isParalized){
					Debug.LogError("CARD IS PARALIZED");
					UITooltips.ShowToolTip(FENNOVO_Localization.GetText("card_is_shout")+"\n"+FENNOVO_Localization.GetText("card_is_shout_4"));
					return;
				}
				this.cardNumLast = cardNum;
				int cardID = SMem_Battle.player.field.cards[cardNum].id;
				Debug.Log("SKILL CARD ID = "+cardID);
				if(cardID >= 0){
					if(SMem_Battle.player.field.cards[cardNum].actionStat >= 2){
						skill = Core.Consts.SConst_Cards.cardsList[cardID].CST;
						
						Debug.Log("skill = "+skill);
						// The cost is looked up per skill type and compared with mp_l, so having
						// exactly the cost is enough.
						if(Core.Consts.SConst_Cards.skillCost[skill] <= Memory.SMem_Battle.player.mp_l){
							switch (skill) {
							case Core.Consts.SConst_Cards.CardSkillType.DestroyTargetCard:
							case Core.Consts.SConst_Cards.CardSkillType.DamageStorm:
							case Core.Consts.SConst_Cards.CardSkillType.Berserk:
							case Core.Consts.SConst_Cards.CardSkillType.FireAllCards:
							case Core.Consts.SConst_Cards.CardSkillType.HealAll:
							case Core.Consts.SConst_Cards.CardSkillType.ShieldAll:
							case Core.Consts.SConst_Cards.CardSkillType.Mana:
							case Core.Consts.SConst_Cards.CardSkillType.ReturnWithMana:
								// Skills with no aim are queued with 9 in the aim place, e.g. slot
								// 2 gives "S129".
								ActionsParser.listActions.Add ("S1"+cardNum+"9");
								break;
							case Core.Consts.SConst_Cards.CardSkillType.AttackCustomCard:
							case Core.Consts.SConst_Cards.CardSkillType.ParalizeCard:
							case Core.Consts.SConst_Cards.CardSkillType.ShutUping:
							case Core.Consts.SConst_Cards.CardSkillType.FireCard:
								// 9 means no aim chosen yet, so the panel is shown instead of
								// queuing.
								if(aimNum == 9){
									bool hasTarget = false;
									// enables holds the index of each slot whose button is hidden
									// and -1 for each slot that can be aimed at; e.g. enemy ids
									// [5,-1,7,-1] give [-1,1,-1,3], leaving buttons 0 and 2.
									int[] enables = new int[]{-1, -1, -1, -1};

									for(int i=0; i<4; i++){
										int targetCardId =  SMem_Battle.target.field.cards[i].id;

										if(targetCardId < 0){
											enables[i] = i;
										} else {
											hasTarget = true;
										}
									}

									if(hasTarget)
									{
										// Passing true shows the "Target" button row.
										DeactivateOneLine(true, enables);
										this.gameObject.SetActive(true);
									} else {
										Debug.LogError("NO TARGET FOR SKILL");
										UITooltips.ShowToolTip(FENNOVO_Localization.GetText("card_is_shout")+"\n"+FENNOVO_Localization.GetText("card_is_shout_3"));
									}
								} else {
									// A chosen aim is appended as a digit, e.g. slot 1 aiming at 3
									// gives "S113".
									ActionsParser.listActions.Add ("S1"+cardNum+aimNum);
									this.Close();
								}
								break;
							case Core.Consts.SConst_Cards.CardSkillType.HealCard:
							case Core.Consts.SConst_Cards.CardSkillType.RageCard:
							case Core.Consts.SConst_Cards.CardSkillType.ShieldCard:
							case Core.Consts.SConst_Cards.CardSkillType.ChangePlace:
								if(aimNum == 9){
									bool hasTarget = false;
									int[] enables = new int[]{-1, -1, -1, -1};

									for(int i=0; i<4; i++){
										int playerCardId = SMem_Battle.player.field.cards[i].id;

										// The caster's own slot is hidden along with the empty
										// ones, so these skills cannot aim at the casting card.
										if(playerCardId < 0 || (i == cardNum)){
											enables[i] = i;
										} else {
											hasTarget = true;
										}
									}

									if(hasTarget)
									{
										DeactivateOneLine(false, enables);
										this.gameObject.SetActive(true);
									} else {
										Debug.LogError("NO TARGET FOR SKILL");
										UITooltips.ShowToolTip(FENNOVO_Localization.GetText("card_is_shout")+"\n"+FENNOVO_Localization.GetText("card_is_shout_3"));
									}
								} else {
									ActionsParser.listActions.Add ("S1"+cardNum+aimNum);
									this.Close();
								}
								break;
							default:
								Debug.LogError("NO SKILL ID = "+cardID);
								UITooltips.ShowToolTip(FENNOVO_Localization.GetText("card_is_shout"));
								break;
							}
						} else {
							Debug.LogError("NOT ENOUGHT MANA - NEED "+Core.Consts.SConst_Cards.skillCost[skill]);
							UITooltips.ShowToolTip(FENNOVO_Localization.GetText("card_is_shout")+"\n"+FENNOVO_Localization.GetText("no_mana"));
						}
					} else {
						Debug.LogError("Нельзя использовать умение сейчас "+cardNum);
						UITooltips.ShowToolTip(FENNOVO_Localization.GetText("card_is_shout")+"\n"+FENNOVO_Localization.GetText("card_is_shout_2"));
					}
				} else {
					Debug.LogError("NO PLAYER CARD AT POS "+cardNum);
					UITooltips.ShowToolTip(FENNOVO_Localization.GetText("card_is_shout"));
				}
			} else {
				Debug.LogError("CARD IS SHUTUPED");
				UITooltips.ShowToolTip(FENNOVO_Localization.GetText("card_is_shout")+"\n"+FENNOVO_Localization.GetText("card_is_shout_1"));
			}
		}

		/// <summary>
		/// Button handlers for aim slots 0 to 3; each runs InitPlayerSkill again, which queues the
		/// action and closes the panel because the aim is not 9.
		/// </summary>
		public void ChoosePos_0()
		{
			InitPlayerSkill(cardNumLast, 0);
		}

		public void ChoosePos_1()
		{
			InitPlayerSkill(cardNumLast, 1);
		}

		public void ChoosePos_2()
		{
			InitPlayerSkill(cardNumLast, 2);
		}
	
		public void ChoosePos_3()
		{
			InitPlayerSkill(cardNumLast, 3);
		}

		public void Close(){
			this.gameObject.SetActive(false);
		}

		/// <summary>
		/// Shows the "Target" row when isPlayerLine is true and the "Player" row otherwise. Within
		/// that row it activates Btn_i only where cards[i] is negative, so cards needs at least
		/// four entries.
		/// </summary>
		void DeactivateOneLine (bool isPlayerLine, params int[] cards)
		{
			this.transform.FindChild("Target").gameObject.SetActive(isPlayerLine);
			this.transform.FindChild("Player").gameObject.SetActive(!isPlayerLine);

			Transform targetOrPlayer = isPlayerLine ? this.transform.FindChild("Target") : this.transform.FindChild("Player");

			for(int i=0; i<4; i++){
				targetOrPlayer.FindChild("Btn_"+i).gameObject.SetActive(cards[i] < 0);
			}
		}
	}	
}
