/*
 * Runs a battle as a queue of short string codes, handled one at a time and paced by a shared
 * countdown. Each UpdateActions call subtracts Time.deltaTime from actionTimer, and once it
 * reaches zero it handles the code at the head of listActions and then removes it. Handlers set
 * actionTimer to hold back the next code, and they may append codes: the turn code queues draws
 * and the enemy step, and the enemy step asks S_BATTLE_AI.TargetStep for its next code. Attack
 * codes go through CardAttack, which sends damage either to the opposing card or to an avatar.
 * Those paths end in CardInitDamageWithoutDragAnim or AvatarInitDamage, which clamp damage to
 * current hp, write hp back to SMem_Battle, count quests and play effects; UpdateHealth ends the
 * battle by clearing the queue.
 */
using UnityEngine;
using System.Collections.Generic;

using Core.Global;
using Core.Consts;
using Core;

using Memory;


namespace UI.Battle {
	public class ActionsParser : MonoBehaviour {
		#region STATIC
		/// <summary>
		/// Action codes, oldest first. The first character picks the handler: A attack or burn, S
		/// skill, U refresh, P pause, C draw, T end turn, E enemy step, M mana. The rest of the
		/// code is that handler's arguments.
		/// </summary>
		public static List<string> listActions = new List<string>();
        /// <summary>
        /// Seconds left before the next code may run. It keeps counting down while the queue is
        /// empty, so a code queued later still waits out whatever time is left.
        /// </summary>
        public static float actionTimer = 0;       

        /// <summary>
        /// Merges the damage and shield flags into an attack type. For example, Damage plus
        /// isShield gives DamageAndShield, and Normal plus isDamage gives Damage. With neither flag
        /// set, AT is returned unchanged.
        /// </summary>
        private static attackType UpdateAttack(attackType AT, bool isDamage, bool isShield) {
            if (isDamage && isShield) return attackType.DamageAndShield;

            if (isDamage) {
                if (AT == attackType.DamageAndShield || AT == attackType.Shield) return attackType.DamageAndShield;
                return attackType.Damage;
            }

            if (isShield) {
                if (AT == attackType.DamageAndShield || AT == attackType.Damage) return attackType.DamageAndShield;
                return attackType.Shield;
            }

            return AT;
        }

        public static UIBattle ui {
            get { return UIBattle.inst; }
        }

		/// <summary>
		/// The timer is decremented before the check, so when it is already at zero the head code
		/// runs on this call. At most one code runs per call.
		/// </summary>
		public static void UpdateActions() {
			if (listActions.Count > 0) {
                actionTimer -= Time.deltaTime;
				if(actionTimer <= 0) {
					switch (listActions[0][0]) {
						case 'A':
                            // Format is "A", then 'P' for a player card (any other character means
                            // the target's card), then a one-digit slot. Any fourth character
                            // turns it into a burn tick instead of an attack. For example, "AP2"
                            // makes player slot 2 attack and then ages its status counters.
                            bool isPlayerCard = listActions[0][1] == 'P';
                            int pos1 = int.Parse(listActions[0].Substring(2,1));
                            if (listActions[0].Length > 3) {
                                CardFired(pos1, isPlayerCard);
                            } else {
                                CardAttack(pos1, isPlayerCard);
                                CardStateDegree(pos1, isPlayerCard);                                
                            }                            
						break;
						
						case 'S':
                            // Format "S" + side (1 = player) + caster's slot + target slot, each
                            // one digit. A target of 9 means the skill takes no target.
                            bool isPlayer = (int.Parse(listActions[0][1].ToString()) == 1);
                            int fieldFrom = int.Parse(listActions[0][2].ToString());
                            int fieldTo = int.Parse(listActions[0][3].ToString());
                            // actionTimer is set only when the skill call reports success, so a
                            // skill that fails lets the next code follow at once.
                            if (fieldTo != 9) {
                                if (SMem_Battle.UseSkillWithTarget(fieldFrom, fieldTo, isPlayer)) {
                                    actionTimer = 1;
                                }
                            } else {
                                if (SMem_Battle.UseSkill(fieldFrom, isPlayer)) {
                                    actionTimer = 1;
                                }
                            }
						break;
						
						case 'U':                            
                            // Plain "U" refreshes only the hp labels, while "UA" also sets
                            // avatars. The target shows the helper icon when either helper state
                            // is zero or more, or the small sprite of the card indexed by
                            // SMem_BattleTypes.story when match_type is 3, or otherwise its
                            // avatar.
                            if (listActions[0].Length > 1) if (listActions[0][1] == 'A') {
                                ui.sprAvatarPlayer.sprite2D = SpriteCollection.inst.sprAvatars[SMem_Battle.player.av_l];
                                if (UIBattle.halpState >= 0 || UIBattle.halpStateTarget >= 0) {
                                    ui.sprAvatarTarget.sprite2D = SpriteCollection.inst.halperGirlIco;
                                } else if(SMem_BattleTypes.match_type == 3) {
                                    SConst_Cards.cardsList[SMem_BattleTypes.story].LoadSmallSprite(ui.sprAvatarTarget);
                                } else {
                                    ui.sprAvatarTarget.sprite2D = SpriteCollection.inst.sprAvatars[SMem_Battle.target.av_l];
                                }
                            }
                            ui.labelHpPlayer.text = SMem_Battle.player.hp_l.ToString();
                            ui.labelHpTarget.text = SMem_Battle.target.hp_l.ToString();
						break;
						
						case 'P':
							// The number after P is in hundredths of a second, so "P100" waits 1
							// second.
							actionTimer = float.Parse(listActions[0].Substring(1))*0.01f;
						break;
						
						case 'C':
							switch (listActions[0][1]) {
								
								// Player draw. While halpState is zero or more, the card is forced
								// to 2 when the deck holds fewer than 2 cards, and to 10
								// otherwise. The VectorInt2 from GetCard gives the two values
								// passed to InitNewCard.
								case 'P':
                                    actionTimer = 0.5f;
									int freeCard = SMem_Battle.player.GetFreeCard();
                                    if (UIBattle.halpState >= 0) {
                                        if (SMem_Battle.player.deck.cardNumbers < 2) {
                                            freeCard = 2;
                                        } else {
                                            freeCard = 10;
                                        }
                                    }
									VectorInt2 newVal = SMem_Player.GetCard(freeCard, true);
									SMem_Battle.player.deck.AddAsDeck(freeCard);
									ui.deck.InitNewCard(newVal.x, newVal.y);
                                    GCore_Audio.PlayFx(GCore_Audio.inst.battleNewCard);
									break;
								
								// Target draw. The card is forced to 0 while halpStateTarget is
								// zero or more. The counter label is refreshed with its tween.
								case 'T':
                                    actionTimer=0.3f;
                                    int freeCardTarget = SMem_Battle.target.GetFreeCard();
                                    if (UIBattle.halpStateTarget >= 0) {
                                        freeCardTarget = 0;
                                    }
                                    SMem_Battle.target.deck.AddAsDeck(freeCardTarget);                                   
                                    UpdateTargetCardNum(true);
                                    GCore_Audio.PlayFx(GCore_Audio.inst.battleNewCard);
									break;
								
								default:
                                Debug.LogError("WRONG ACTION 2");
									break;
							}
						break;
						
						// Ends a turn. After the increment, an odd turn enables the next-turn
						// button and queues a mana refresh and one player draw. An even turn hides
						// the button, queues one target draw (three when the new turn is 2), and
						// then "E" to start the enemy's moves.
						case 'T':
                            SMem_Battle.turn++;
							UpdateManaAll();			
							actionTimer = 0.25f;
                            int turn = SMem_Battle.turn;
                            if (turn % 2 == 1) {
                                GCore_Audio.PlayFx(GCore_Audio.inst.battleFinishTurn);
                                UIBattle.inst.btnNextTurn.SetActive(true);
                                listActions.Add("MU");
                                listActions.Add("CP");
                            } else {
                                UIBattle.inst.btnNextTurn.SetActive(false);   
                            
                                listActions.Add("CT");
                                if (turn == 2) {
                                    listActions.Add("CT");
                                    listActions.Add("CT");
                                }
                                listActions.Add("E");
                            }
                        break;
						
						case 'E':
							// A bare "E" appends whatever code TargetStep returns, and that code
							// is handled as a later queue entry. Of its two-letter forms, "EC"
							// appends another step, "ET" queues "T" to end the enemy turn, and
							// "ES" appends nothing.
							if(listActions[0].Length == 1) {
								listActions.Add(S_BATTLE_AI.TargetStep());
							} else {
								switch(listActions[0][1]) {
                                    case 'C':
                                        actionTimer = 0.5f;
                                        // "EC" + deck slot digit + field slot digit. On a
                                        // successful activation a pooled card is placed on that
                                        // target anchor and animated in. Mana, the card count and
                                        // the next AI step happen whether or not it succeeded.
                                        int deckPos = int.Parse(listActions[0].Substring(2, 1));
                                        int fieldPos = int.Parse(listActions[0].Substring(3, 1));
                                        if (SMem_Battle.target.TryActivateCard(deckPos, fieldPos)) {
                                            UIBattle.poolCards.InitObject(ui.objAnchorsTarget[fieldPos].gameObject).GetComponent<CardComponent>().PlayTargetInitAnimation(0.2f, fieldPos);
                                        }
                                        
										UpdateManaAll();                                        
                                        UpdateTargetCardNum(false);                                        
										listActions.Add(S_BATTLE_AI.TargetStep());
                                        GCore_Audio.PlayFx(GCore_Audio.inst.battleCardField);
									break;
									
									case 'S':
                                        actionTimer = 1f;
										// "ES" + card number, which may have several digits
										// because the whole rest of the string is parsed. A
										// successful removal gives the target one mana.
										int numCard = int.Parse(listActions[0].Substring(2));
										
                                        if (SMem_Battle.target.deck.RemoveFromDeck(numCard, true)) {
											SMem_Battle.target.mp++;
										}
                                        
                                        UpdateTargetCardNum(false);
                                        ui.PlayCardToManaAnim();
                                        GCore_Audio.PlayFx(GCore_Audio.inst.battleCardDelete);
									break;
									
									case 'T':
										listActions.Add("T");
									break;
									
									default:
                                    Debug.LogError("WRONG ACTION 2");
									break;
								}
							}
						break;
						
						case 'M':
							// "MP<n>" and "MT<n>" set player or target mana to n and refresh that
							// label. "MU" refreshes both mana displays.
							switch(listActions[0][1]) {
								case 'P':
									int manaPlayer = int.Parse(listActions[0].Substring(2));
									SMem_Battle.player.mp = manaPlayer;
									ui.labelMpPlayer.text = SMem_Battle.player.strManaValue;
								break;
								
								case 'T':
									int manaTarget = int.Parse(listActions[0].Substring(2));
									SMem_Battle.target.mp = manaTarget;
									ui.labelMpTarget.text = SMem_Battle.target.strManaValue;
								break;
								
								case 'U':
									UpdateManaAll();
								break;
									
                                default:
                                Debug.LogError("WRONG ACTION 2");
									break;
							}
						break;
						
						default:
                        Debug.LogError("WRONG ACTION 1");
						break;
						
					}

					// The guard matters because a handler can empty the list, for example when
					// UpdateHealth clears it after a win or loss. Handlers that insert codes keep
					// the current code at index 0 so that this removes the right entry.
					if(listActions.Count>0)	listActions.RemoveAt(0);
				}
			} else if(actionTimer > 0) {
                // With the queue empty, only the countdown advances.
                actionTimer -= Time.deltaTime;					
			}
		}		
		
		/// <summary>
		/// Writes both current mana strings and SMem_Battle.maxMP. The max value goes into a child
		/// named "MaxManaValue" under each mana label, so that child must exist in the hierarchy.
		/// </summary>
		public static void UpdateManaAll() {
			ui.labelMpPlayer.text=SMem_Battle.player.strManaValue;
			ui.labelMpTarget.text=SMem_Battle.target.strManaValue;            
            ui.labelMpPlayer.transform.FindChild("MaxManaValue").GetComponent<UILabel>().text = SMem_Battle.maxMP.ToString();
            ui.labelMpTarget.transform.FindChild("MaxManaValue").GetComponent<UILabel>().text = SMem_Battle.maxMP.ToString();
		}
		
		/// <summary>
		/// val is the new hp and damage is the amount taken, which is negative for a heal. On
		/// damage the effect is Destroy when val is zero or less, AttackSuper for Damage or
		/// DamageAndShield, and Attack otherwise, with Blood added on top. A heal plays only the
		/// number with an empty effect name.
		/// </summary>
		public static void UpdateHealth(bool isPlayer, int val, int damage, attackType AT) {
            if (damage != 0) {
                string strName = string.Empty;
			    if (damage > 0) {
                    if (val <= 0) {
                        strName = GCore_Effects.dEffects[GCore_Effects.effectType.Destroy];
                    } else if (AT == attackType.Damage || AT == attackType.DamageAndShield) {
                        strName = GCore_Effects.dEffects[GCore_Effects.effectType.AttackSuper];
                    }else {
                        strName = GCore_Effects.dEffects[GCore_Effects.effectType.Attack];
                    }
                }
                if (isPlayer) {
                    ui.PlayHpDamageAnimation(damage, ui.sprAvatarPlayer.transform.parent.gameObject, 0.1f, Vector3.zero, Vector3.up * 100, strName);
                    if (damage > 0) {
                        ui.PlayHpDamageAnimation(damage, ui.sprAvatarPlayer.transform.parent.gameObject, 0.1f, Vector3.zero, Vector3.up * 100, GCore_Effects.dEffects[GCore_Effects.effectType.Blood]);
                    }
                } else {
                    ui.PlayHpDamageAnimation(damage, ui.sprAvatarTarget.transform.parent.gameObject, 0.1f, Vector3.zero, Vector3.up * 100, strName);
                    if (damage > 0) {
                        ui.PlayHpDamageAnimation(damage, ui.sprAvatarTarget.transform.parent.gameObject, 0.1f, Vector3.zero, Vector3.up * 100, GCore_Effects.dEffects[GCore_Effects.effectType.Blood]);
                    }
                }
            }

            // At zero hp the win/lose animation gets true when the target fell, and the queue is
            // cleared so no queued code runs afterwards. The hp label is not rewritten in that
            // case.
            if (val <= 0) {
                if (isPlayer) {
                    Debug.LogError("LOSE");
                } else {
                    Debug.LogError("WIN");
                }
                UIBattle.inst.PlayWinLoseAnimation(!isPlayer);
                listActions.Clear();
            } else {
                if (isPlayer) {
                    ui.labelHpPlayer.text = val.ToString();
                } else {
                    ui.labelHpTarget.text = val.ToString();
                }
            }
		}
		
        /// <summary>
        /// Appends the opening sequence: avatars and hp, mana labels, a 1-second pause, then three
        /// player draws. It appends to whatever is already queued; Reset is what empties the queue
        /// and zeroes the timer.
        /// </summary>
        public static void StartGame() {            
            listActions.Add("UA");
            listActions.Add("MU");
            listActions.Add("P100");
            listActions.Add("CP");
            listActions.Add("CP");
            listActions.Add("CP");

            UpdateTargetCardNum(false);
        }
        public static void UpdateTargetCardNum(bool isPlayAnim = false) {
            ui.TS_targetCardNum.GetComponent<UILabel>().text = SMem_Battle.target.deck.cardNumbers.ToString();
            if (isPlayAnim) {
                SCore_Tweens.PlayTweenForward(ui.TS_targetCardNum);
            }
        }
        
        public static void Reset() {
			listActions.Clear();			
			actionTimer=0;
		}
        #endregion

        #region CARD_ABILITIES

        /// <summary>
        /// Damage marks a boosted hit (powered or HeroDamager), Shield marks a hit halved by a
        /// shield or a HeroDefender block, DamageAndShield marks both, and SmallBang marks
        /// detonation splash. The type only selects effects; it does not change amounts.
        /// </summary>
        public enum attackType { Normal, Damage, Shield, DamageAndShield, SmallBang }
        
        /// <summary>
        /// Treats state as six decimal digits, each a countdown, and lowers every nonzero digit by
        /// one. The hundreds digit is held when the units digit was nonzero. For example, 305
        /// becomes 304, while 300 becomes 200. Digits above the sixth are dropped from the result.
        /// Empty slots (id below zero) are skipped.
        /// </summary>
        public static void CardStateDegree(int num, bool isPlayerCard) {
            if (SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].id < 0) return;

            int state = SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].state;
            int result = 0;
            int currentDegree = 0;
            bool sideback = false;
            for (int i = 1; i < 999999; i *= 10) {
                currentDegree = state / (i) % 10;
                if (currentDegree > 0) {
                    if (i == 1) sideback = true;
                    if (i == 100 && sideback) currentDegree += 1;                    
                    currentDegree -= 1;
                } 
                result += currentDegree * i;
            }
            SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].state = result;
            ui.GetCardAtPos(num, isPlayerCard).UpdateEffects(result);
        }
		
		/// <summary>
		/// Burn damage is the card's base health at its level times SConst_Main.fireDamage / 100,
		/// using integer division. For example, health 40 and fireDamage 10 give 4. It hits the
		/// burning card itself without the hit animation, and waits 1 second only when a burn
		/// actually happened.
		/// </summary>
		public static void CardFired(int num, bool isPlayerCard) {
            if (SMem_Battle.CheckCardAtPosition(num, isPlayerCard, 1)) {
                if (SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].isFired) {
                    int damage = SConst_Cards.cardsList[SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].id].getHealth(SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].lvl) * SConst_Main.fireDamage/100;
                    CardInitDamageD(num, isPlayerCard, damage, 0,attackType.Normal, false, true);
                    GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Fired], ui.GetCardAtPos(num, isPlayerCard).gameObject, 555);
                    actionTimer = 1;
                    if (!isPlayerCard) {
                        SMem_Quests.IncrementQuest(SMem_Quests.QuestType.AttackDamageAll, damage);
                    }
                }
            }
        }

        public static void CardAttack(int num, bool isPlayerCard) {
            attackType AT = attackType.Normal;
            if (SMem_Battle.CheckCardAtPosition(num, isPlayerCard, 1)) {
                bool isPowered = false;
                // A paralysed card plays its effect and waits 0.75 s, with no attack animation and
                // no damage.
                if (SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].isParalized) {
                    GCore_Effects.InitEffect(GCore_Effects.dEffects[GCore_Effects.effectType.Paralized], ui.GetCardAtPos(num, isPlayerCard).gameObject, 555);
                    actionTimer = 0.75f;
                    return;
                } else 
                    if (SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].isPowered) {
                        isPowered = true;
                        AT = UpdateAttack(AT, true, false);
                        ui.GetCardAtPos(num, isPlayerCard).PlayOverlayAnimation(SpriteCollection.inst.sprCardOverlays[0]);
                    }

                CardInitAttack(num, isPlayerCard);                

                int damage = SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].ap;                
                // Power doubles attack, so ap 6 deals 12.
                if(isPowered) damage*=2;
                int myCardId = SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].id;
                // Reads the card facing this one in the same slot on the other side. An id below
                // zero means an empty slot, which leaves targetCAT as None.
                int targetCardId = SMem_Battle.GetPlayer(!isPlayerCard).field.cards[num].id;

                SConst_Cards.CardAbilityType myCAT = SConst_Cards.cardsList[myCardId].CAT;
                SConst_Cards.CardAbilityType targetCAT = SConst_Cards.CardAbilityType.None;
                if (targetCardId >= 0) {
                    targetCAT = SConst_Cards.cardsList[targetCardId].CAT;
                }                               
                // Computed before the hit lands, so DeathDetonation uses the defender's hp before
                // it is destroyed. For example, hp 9 gives 4. ReturnDamage uses half the
                // attacker's base ap, unaffected by power.
                int returnDamage = 0;
                if (targetCAT == SConst_Cards.CardAbilityType.DeathDetonation) {
                    returnDamage = SMem_Battle.GetPlayer(!isPlayerCard).field.cards[num].hp / 2;
                } else if (targetCAT == SConst_Cards.CardAbilityType.ReturnDamage) {
                    returnDamage = SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].ap / 2;                    
                }                

                // The hit goes to the opposing card only when the position check passes and the
                // attacker lacks IgnoreNeighbor. Otherwise it goes to the avatar branch below.
                if (SMem_Battle.CheckCardAtPosition(num, !isPlayerCard, 0) && myCAT != SConst_Cards.CardAbilityType.IgnoreNeighbor) {
                    // A shield halves positive damage, so 12 becomes 6. A powered hit becomes
                    // DamageAndShield.
                    if (damage > 0 && SMem_Battle.GetPlayer(!isPlayerCard).field.cards[num].isShield) {
                        damage /= 2;
                        AT = UpdateAttack(AT, false, true);                        
                    }
                    // The heal is half of the damage, capped first at the defender's current hp.
                    // For example, damage 10 against hp 6 heals 3. The heal is shown as a negative
                    // number.
                    if (myCAT == SConst_Cards.CardAbilityType.Vampirism) {
                        int subDamage = damage;
                        int hp = SMem_Battle.GetPlayer(!isPlayerCard).field.cards[num].hp;
                        if (subDamage > hp) subDamage = hp;
                        subDamage /= 2;                        
                        SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].hp += subDamage;
                        ui.PlayHpDamageAnimation(-subDamage, ui.GetCardAtPos(num, isPlayerCard).transform.parent.gameObject, 0.5f, Vector3.zero, Vector3.up * 100, null);
                        ui.GetCardAtPos(num, isPlayerCard).UpdateHp(SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].hp);
                        if (isPlayerCard) {
                            SMem_Quests.IncrementQuest(SMem_Quests.QuestType.VampirizeCard, 1);
                        }
                    } else if (myCAT == SConst_Cards.CardAbilityType.MassAttack) {
                        // Half the attacker's base ap, ignoring power and shield, goes to each
                        // occupied opposing neighbour in slots num-1 and num+1, within 0 to 3.
                        int subDamage = SMem_Battle.GetPlayer(isPlayerCard).field.cards[num].ap / 2;
                        if (num > 0) {
                            if (SMem_Battle.GetPlayer(!isPlayerCard).field.cards[num - 1].id >= 0) {
                                CardInitDamageD(num - 1, !isPlayerCard, subDamage, 0);
                                if (isPlayerCard) {
                                    SMem_Quests.IncrementQuest(SMem_Quests.QuestType.AttackDamageAll, subDamage);
                                }
                            }
                        }
                        if (num < 3) {
                            if (SMem_Battle.GetPlayer(!isPlayerCard).field.cards[num + 1].id >= 0) {
                                CardInitDamageD(num + 1, !isPlayerCard, subDamage, 0);
                                if (isPlayerCard) {
                                    SMem_Quests.IncrementQuest(SMem_Quests.QuestType.AttackDamageAll, subDamage);
                                }
                            }
                        }
                    } else if (myCAT == SConst_Cards.CardAbilityType.FireNeighborWhenAttack) {
                        if (isPlayerCard) SMem_Quests.IncrementQuest(SMem_Quests.QuestType.FireCard, 1);
                        // Sets the flag that CardFired checks on later burn ticks for that card.
                        SMem_Battle.GetPlayer(!isPlayerCard).field.cards[num].isFired = true;
                    }
                    // The main hit lands after every side effect above has been applied.
                    CardInitDamageD(num, !isPlayerCard, damage, 0, AT);

                    // An id below zero after the hit means the defender was destroyed and its slot
                    // is now empty.
                    if (SMem_Battle.GetPlayer(!isPlayerCard).field.cards[num].id < 0) {
                        if (targetCAT == SConst_Cards.CardAbilityType.DeathDetonation) {
                            if (num > 0) {
                                if (SMem_Battle.GetPlayer(!isPlayerCard).field.cards[num - 1].id >= 0) {
                                    CardInitDamageD(num - 1, !isPlayerCard, returnDamage, 0.2f, attackType.SmallBang);
                                }
                            }
                            if (num < 3) {
                                if (SMem_Battle.GetPlayer(!isPlayerCard).field.cards[num + 1].id >= 0) {
                                    CardInitDamageD(num + 1, !isPlayerCard, returnDamage, 0.2f, attackType.SmallBang);
                                }
                            }
                            // The detonation hits the destroyed card's occupied neighbours and the
                            // attacker, each for returnDamage after 0.2 s.
                            CardInitDamageD(num, isPlayerCard, returnDamage, 0.2f, attackType.SmallBang);
                            if (!isPlayerCard) {
                                SMem_Quests.IncrementQuest(SMem_Quests.QuestType.AttackDamageAll, returnDamage);
                            }
                        } else if (targetCAT == SConst_Cards.CardAbilityType.GiftCardsWhenDestroy) {
                            // Inserts a player draw and a target draw right after the current
                            // head. arr[0] stays first so that UpdateActions removes this attack
                            // code, and both draws run next.
                            string[] arr = listActions.ToArray();
                            listActions.Clear();
                            listActions.Add(arr[0]);
                            listActions.Add("CP");
                            listActions.Add("CT");
                            for (int i = 1; i < arr.Length; i++) {
                                listActions.Add(arr[i]);
                            }
                        }
                    }else if (targetCAT == SConst_Cards.CardAbilityType.ReturnDamage) {
                        CardInitDamageD(num, isPlayerCard, returnDamage, 0.25f, attackType.Normal);
                        if (!isPlayerCard) {
                            SMem_Quests.IncrementQuest(SMem_Quests.QuestType.AttackDamageAll, returnDamage);
                        }
                    }
                } else {
                    // Each HeroDefender card on the defending side takes half the damage as a
                    // shielded hit. If any exists, the avatar takes nothing. Otherwise HeroDamager
                    // scales damage by 1.5 and truncates, so 7 becomes 10.
                    bool isAvatarDefend = false;
                    for (int i = 0; i < 4; i++) {
                        int id = SMem_Battle.GetPlayer(!isPlayerCard).field.cards[i].id;
                        if (id >= 0) {
                            if (SConst_Cards.cardsList[id].CAT == SConst_Cards.CardAbilityType.HeroDefender) {
                                isAvatarDefend = true;
                                CardInitDamageD(i, !isPlayerCard, damage/2, 0, attackType.Shield);
                            }
                        }
                    }
                    if (!isAvatarDefend) {
                        if (myCAT == SConst_Cards.CardAbilityType.HeroDamager) {
                            damage = (int)(damage * 1.5f);
                            AT = UpdateAttack(AT,true,false);
                        }
                        AvatarInitDamage(!isPlayerCard, damage, 0.1f, AT);
                        if (myCAT == SConst_Cards.CardAbilityType.DamageToHeroHealth) {
                            // After 0.5 s the attacker's own avatar is healed by half the damage
                            // dealt, passed as negative damage. For example, 10 dealt heals 5.
                            GameCore.listEvents.Add(new GameCore.DelaySystem(0.5f, new EventDelegate(delegate()
                            {
                                AvatarInitDamage(isPlayerCard, -damage/2, 0.15f, attackType.Normal);
                            })));
                        }
                    }                                               
                }
                // Every attack that reached a present, unparalysed card waits 1 second before the
                // next code.
                actionTimer = 1;
            }
		}

        public static void CardInitAttack(int pos, bool isPlayer) {
            ui.GetCardAtPos(pos, isPlayer).PlayAttackAnimation(0.2f, isPlayer);
        }

        /// <summary>
        /// Adds 0.1 s to every delay. isWithoutDragAnimation skips the card's hit animation, and
        /// onlyAnim is passed only on the animated path.
        /// </summary>
        public static void CardInitDamageD(int pos, bool isPlayer, int damage, float delay, attackType AT = attackType.Normal, bool onlyAnim = false, bool isWithoutDragAnimation = false) {
            if (!isWithoutDragAnimation) {
                CardInitDamage(pos, isPlayer, damage, delay + 0.1f, AT, onlyAnim);
            } else {                
                CardInitDamageWithoutDragAnim(pos, isPlayer, damage, delay + 0.1f, AT); 
            }            
        }
        
		/// <summary>
		/// With onlyAnim the hit animation plays but hp is not changed.
		/// </summary>
		public static void CardInitDamage(int pos, bool isPlayer, int damage, float delay, attackType AT, bool onlyAnim = false) {
			ui.GetCardAtPos(pos, isPlayer).PlayDamageAnimation(0.1f, delay, isPlayer);
			if (onlyAnim) return;
			CardInitDamageWithoutDragAnim(pos, isPlayer, damage, delay, AT);
        }		

		/// <summary>
		/// Damage is clamped to current hp, so hp 5 hit for 8 takes 5 and ends at 0. Negative
		/// damage always passes the clamp and raises hp with no cap here. Sound and the hit
		/// animation play only for positive damage, and UpdateHealth receives the clamped amount.
		/// </summary>
		public static void AvatarInitDamage(bool isPlayer, int damage, float delay, attackType AT) {
            if (damage > 0) {
                GCore_Audio.PlayFx(GCore_Audio.inst.battleAttack);
            }
			int value = SMem_Battle.GetPlayer(isPlayer).hp;					
			if(damage > value) damage = value;                        					
			value -= damage;

			SMem_Battle.GetPlayer(isPlayer).hp = value;
            if (damage > 0f) ui.PlayDamageAnimation(0.1f, 0.1f, isPlayer);
			
			UpdateHealth(isPlayer, SMem_Battle.GetPlayer(isPlayer).hp, damage, AT);
		}

		/// <summary>
		/// Clamps damage to the card's hp. The quest counts the clamped amount, and only for cards
		/// on the target's side. At zero hp the card data is reset, which is why callers check the
		/// slot id afterwards.
		/// </summary>
		public static void CardInitDamageWithoutDragAnim(int pos, bool isPlayer, int damage, float delay, attackType AT) {
            if (damage > 0) GCore_Audio.PlayFx(GCore_Audio.inst.battleAttack);
			int value = SMem_Battle.GetPlayer(isPlayer).field.cards[pos].hp;
			if(damage > value) damage = value;											
			value -= damage;

            if (!isPlayer) {
                SMem_Quests.IncrementQuest(SMem_Quests.QuestType.AttackDamageCard, damage);
            }
            
			SMem_Battle.GetPlayer(isPlayer).field.cards[pos].hp = value;                                    

            if (value <= 0) {
                if(!isPlayer) SMem_Quests.IncrementQuest(SMem_Quests.QuestType.DestroyCard, 1);
				SMem_Battle.GetPlayer(isPlayer).field.cards[pos].Reset(true);
			}

			// Effect choice: Destroy when the card died, SmallBang for splash, and otherwise
			// AttackSuper or Attack plus Blood. Shielded types instead add a shield overlay and
			// BloodShield.
			if(value <= 0) {                
                GCore_Audio.PlayFx(GCore_Audio.inst.battleExplodeCard);
                ui.PlayHpDamageAnimation(damage, ui.GetCardAtPos(pos, isPlayer).transform.parent.gameObject, delay, Vector3.zero, Vector3.up * 100, GCore_Effects.dEffects[GCore_Effects.effectType.Destroy]);
            } else if (AT == attackType.SmallBang) {
                ui.PlayHpDamageAnimation(damage, ui.GetCardAtPos(pos, isPlayer).transform.parent.gameObject, delay, Vector3.zero, Vector3.up * 100, GCore_Effects.dEffects[GCore_Effects.effectType.SmallBang]);
            } else {
                if (AT == attackType.Damage || AT == attackType.DamageAndShield) {
                    ui.PlayHpDamageAnimation(damage, ui.GetCardAtPos(pos, isPlayer).transform.parent.gameObject, delay, Vector3.zero, Vector3.up * 100, GCore_Effects.dEffects[GCore_Effects.effectType.AttackSuper]);
                } else {
                    ui.PlayHpDamageAnimation(damage, ui.GetCardAtPos(pos, isPlayer).transform.parent.gameObject, delay, Vector3.zero, Vector3.up * 100, GCore_Effects.dEffects[GCore_Effects.effectType.Attack]);
                }                
                if (AT == attackType.Shield || AT == attackType.DamageAndShield) {
                    ui.GetCardAtPos(pos, isPlayer).PlayOverlayAnimation(SpriteCollection.inst.sprCardOverlays[1]);
                    ui.PlayHpDamageAnimation(damage, ui.GetCardAtPos(pos, isPlayer).transform.parent.gameObject, delay, Vector3.zero, Vector3.up * 100, GCore_Effects.dEffects[GCore_Effects.effectType.BloodShield]);
                } else {
                    ui.PlayHpDamageAnimation(damage, ui.GetCardAtPos(pos, isPlayer).transform.parent.gameObject, delay, Vector3.zero, Vector3.up * 100, GCore_Effects.dEffects[GCore_Effects.effectType.Blood]);
                }
                				
			}
			
			// The label update is delayed to match the hit animation, and it reads hp from the
			// model at that moment. It therefore shows the value after any reset or later change,
			// not the value computed here.
			GameCore.listEvents.Add(new GameCore.DelaySystem(delay, new EventDelegate(delegate () {            
				ui.GetCardAtPos(pos, isPlayer).UpdateHp(SMem_Battle.GetPlayer(isPlayer).field.cards[pos].hp);
			})));
        }


        #endregion
    }
}
