/*
 * Picks at most one card skill for the computer-controlled side of a four-slot battle field and
 * records how to use it. The acting side's cards sit in the targetField arrays of S_BATTLE_AI and
 * the opposing cards in the playerField arrays, with slot u of one side facing slot u of the
 * other. CheckAllSkills runs the Check_ methods in a fixed priority order and stops at the first
 * one that fires. Each check needs a caster that passes CanNotUseSkill and ends in InitSkill,
 * which writes skillTag and calls SacrificeCard. The Mana skill is handled apart through
 * additionalMana and useManaSkill, which append actions straight to ActionsParser.listActions.
 */
using UnityEngine;
using System.Collections.Generic;
using Core;
using Core.Consts;

namespace UI.Battle
{
    public class S_BATTLE_AI_Skills : MonoBehaviour
    {
        /// <summary>
        /// Target index that names no single slot; skills that hit a whole side pass it, so their
        /// tag ends in 9, for example "S219" for a caster in slot 1.
        /// </summary>
        private const int intAllTargets = 9;

        /// <summary>
        /// Last chosen skill as "S2" followed by caster slot and target, set only by InitSkill;
        /// slots 0 to 3 and targets 0 to 3 or 9 keep it at exactly two digits after the prefix.
        /// </summary>
        public static string skillTag;

        /// <summary>
        /// Top tier for Check_ShutUping: an opposing card with one of these skills is picked at
        /// once and ends the scan.
        /// </summary>
        private static List<SConst_Cards.CardSkillType> l_sk_3 = new List<SConst_Cards.CardSkillType>
        {
            SConst_Cards.CardSkillType.AttackCustomCard,
            SConst_Cards.CardSkillType.ChangePlace,
            SConst_Cards.CardSkillType.ParalizeCard,
            SConst_Cards.CardSkillType.ShieldAll
        };

        /// <summary>
        /// Middle tier for Check_ShutUping: such a card outranks one with any other non-None skill,
        /// but the first one found is kept.
        /// </summary>
        private static List<SConst_Cards.CardSkillType> l_sk_2 = new List<SConst_Cards.CardSkillType>
        {
            SConst_Cards.CardSkillType.ShieldCard,   
            SConst_Cards.CardSkillType.Berserk,
            SConst_Cards.CardSkillType.DestroyTargetCard,
            SConst_Cards.CardSkillType.FireAllCards,
            SConst_Cards.CardSkillType.FireCard,
            SConst_Cards.CardSkillType.HealCard,
            SConst_Cards.CardSkillType.HealAll
        };
        
        /// <summary>
        /// Order is the priority: strict checks come first, then the looser isAdditional variants,
        /// so a strict match of a later skill still beats a loose match of an earlier one. Returns
        /// true as soon as one check has called InitSkill; false means no skill was chosen.
        /// </summary>
        public static bool CheckAllSkills()
        {
            if(Check_AttackCustomCard()) 
                return true;

            if(Check_FireAllCards())
                return true;

            if(Check_FireCard())
                return true;

            if(Check_RageCard())
                return true;

            if(Check_Berserk())
                return true;

            if(Check_ChangePlace())
                return true;

            if(Check_ParalizeCard())
                return true;

            if(Check_HealCard())
                return true;

            if(Check_HealAll())
                return true;

            if(Check_ShieldCard())
                return true;

            if(Check_ShieldAll())
                return true;

            if(Check_ReturnWithMana())
                return true;

            if(Check_FireCard(true))
                return true;

            if(Check_ParalizeCard(true))
                return true;

            if(Check_FireAllCards(true))
                return true;

            if(Check_RageCard(true))
                return true;

            if(Check_DamageStorm())
                return true;

            if(Check_HealCard(true))
                return true;

            if(Check_HealAll(true))
                return true;

            if(Check_ShieldCard(true))
                return true;

            if(Check_ShieldAll(true))
                return true;

            if (Check_ShutUping())
                return true;

            if (Check_DestroyTargetCard())
                return true;

            return false;
        }
        
        public static bool Check_AttackCustomCard()
        {
            // Cost is compared with mana_have here, while DestroyTargetCard, ShutUping,
            // ChangePlace and ReturnWithMana compare with mp.
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.AttackCustomCard;
            int cost = SConst_Cards.skillCost[ST];
            if(cost > S_BATTLE_AI.mana_have) 
                return false;
            // Takes the first usable caster and the first other opposing slot that holds a card
            // not already due to fall to this turn's attack.
            for(int i = 0; i < 4; i++) 
            {
                if(CanNotUseSkill(ST, i))
                    continue;

                for(int u = 0; u < 4; u++) 
                {
                    if(i == u) 
                        continue;

                    if(S_BATTLE_AI.playerField[u] < 0) 
                        continue;

                    if(IsCardWillBeDestroyd(u)) 
                         continue;

                    // InitSkill always returns true, so the first match ends the whole search.
                    return InitSkill(ST, i, u);
                }
            }            
            for(int i = 0; i < 4; i++) 
            {
                if(CanNotUseSkill(ST, i))  
                    continue;

                for(int u = 0; u < 4; u++) 
                {
                    if (i == u) 
                        continue;

                    if (S_BATTLE_AI.playerField[u] < 0)
                        continue;

                    if (S_BATTLE_AI.targetField[u] < 0)
                        continue;

                    if(IsCardWillBeDestroyd(u)) 
                        continue;

                    return InitSkill(ST, i, u);
                }
            }
            return false;
        }
        
        public static bool Check_DestroyTargetCard() 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.DestroyTargetCard;
            int cost = SConst_Cards.skillCost[ST];
            if(cost > S_BATTLE_AI.mp) 
                return false;
            // Needs at least one card in playerDeckCardCount; any usable caster then fires with
            // the whole-field target.
            if(S_BATTLE_AI.playerDeckCardCount <= 0)
                return false;
            for(int i = 0; i < 4; i++) 
            {
                if(CanNotUseSkill(ST, i))
                    continue;

                return InitSkill(ST, i, intAllTargets);
            }
            return false;
        }

        public static bool Check_ParalizeCard(bool isAdditional = false) 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.ParalizeCard;
            int cost = SConst_Cards.skillCost[ST];
            if(cost > S_BATTLE_AI.mana_have) 
                return false;
            
            for(int i = 0; i < 4; i++) 
            {
                if(CanNotUseSkill(ST, i)) 
                    continue;

                Debug.LogError("Check_ParalizeCard 1 " + isAdditional);

                // Loose mode: targets the opposing card with the highest AP that will survive this
                // turn; strict > keeps the lower slot on a tie.
                if (isAdditional) 
                {
                    int targetCardId = -1;
                    int targetCardAp = -1;
                    for (int u = 0; u < 4; u++) 
                    {
                        if (S_BATTLE_AI.playerField[u] < 0)
                            continue;
                        if (IsCardWillBeDestroyd(u)) 
                            continue;
                        if (S_BATTLE_AI.playerFieldAp[u] > targetCardAp) 
                        {
                            targetCardAp = S_BATTLE_AI.playerFieldAp[u];
                            targetCardId = u;
                        }
                    }
                    if (targetCardId >= 0)
                        return InitSkill(ST, i, targetCardId);
                } 
                else 
                {
                    // Strict mode: targets an opposing card that survives this turn and whose AP
                    // is at least the HP of the own card facing it, for example AP 6 against HP 6.
                    for(int u = 0; u < 4; u++) 
                    {
                        if(S_BATTLE_AI.playerField[u] < 0)
                            continue;
                        if(S_BATTLE_AI.targetField[u] < 0)
                            continue;
                        if(IsCardWillBeDestroyd(u)) 
                            continue;
                        if(S_BATTLE_AI.playerFieldAp[u] < S_BATTLE_AI.targetFieldHp[u]) 
                            continue;

                        return InitSkill(ST, i, u);
                    }
                }
            }
            return false;
        }
        
        public static bool Check_DamageStorm() 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.DamageStorm;
            int cost = SConst_Cards.skillCost[ST];
            if(cost > S_BATTLE_AI.mana_have) 
                return false;
            
            for(int i = 0; i < 4; i++) 
            {
                if(CanNotUseSkill(ST, i)) 
                    continue;
                
                // Caster AP is taken as the single-hit value and half of it, rounded down, as the
                // per-card storm damage.
                int higherDamage = S_BATTLE_AI.targetFieldAp[i];
                int halfDamage = higherDamage / 2;

                // If the card facing the caster would die to its normal hit anyway, the value of
                // that hit becomes the victim's HP plus AP.
                if (S_BATTLE_AI.playerField[i] >= 0 && S_BATTLE_AI.playerFieldHp[i] <= higherDamage)
                    higherDamage = S_BATTLE_AI.playerFieldHp[i] + S_BATTLE_AI.playerFieldAp[i];

                int sumCard = 0;
           
                // Balance over all slots: an opposing card adds HP plus AP if half damage kills
                // it, else half damage; own cards other than the caster subtract the same way.
                for(int u = 0; u < 4; u++) 
                {
                    if (i != u && S_BATTLE_AI.targetField[u] >= 0)
                    {
                        if (S_BATTLE_AI.targetFieldHp[u] <= halfDamage)
                            sumCard -= S_BATTLE_AI.targetFieldHp[u] + S_BATTLE_AI.targetFieldAp[u];
                        else
                            sumCard -= halfDamage;
                    }

                    if(S_BATTLE_AI.playerField[u] >= 0)
                    {
                        if (S_BATTLE_AI.playerFieldHp[u] <= halfDamage)
                            sumCard += S_BATTLE_AI.playerFieldHp[u] + S_BATTLE_AI.playerFieldAp[u];
                        else
                            sumCard += halfDamage;
                    }
                }

                // Example: caster AP 10 gives half 5 and threshold 50 / 4 = 12; opposing cards
                // with HP 4 AP 3, HP 20, HP 9 and HP 30 add 7 + 5 + 5 + 5 and an own HP 10 card
                // takes 5, so 17 > 12 and it fires.
                if(sumCard > (5 * higherDamage) / 4)
                    return InitSkill(ST, i, intAllTargets);
            }
            return false;
        }
        
        public static bool Check_Berserk() 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.Berserk;
            int cost = SConst_Cards.skillCost[ST];
            if (cost > S_BATTLE_AI.mana_have) 
                return false;

            for(int i = 0; i < 4; i++) 
            {
                if (CanNotUseSkill(ST, i)) 
                    continue;

                // Caster must outlast its own AP, and the card facing it, or playerHp when that
                // slot is empty, must have HP above one hit but no more than twice it; with AP 6,
                // HP 7 to 12 pass.
                int damage = S_BATTLE_AI.targetFieldAp[i];
                if(damage >= S_BATTLE_AI.targetFieldHp[i])
                    continue;

                if(S_BATTLE_AI.playerField[i] >= 0)
                {
                    int hp = S_BATTLE_AI.playerFieldHp[i];
                    if(hp <= damage || hp > damage * 2) 
                        continue;
                } 
                else 
                {
                    int hp = S_BATTLE_AI.playerHp;

                    if(hp <= damage || hp > damage * 2) 
                        continue;
                }
                return InitSkill(ST, i, intAllTargets);
            }
            return false;
        }

        public static bool Check_ShutUping() 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.ShutUping;
            int cost = SConst_Cards.skillCost[ST];
            if (cost > S_BATTLE_AI.mp)
                return false;

            // Cost is checked against mp; one caster and the best target by the tiers in l_sk_3
            // and l_sk_2 are chosen.
            for(int i = 0; i < 4; i++) 
            {
                if (CanNotUseSkill(ST, i))
                    continue;

                int targetCard = -1;
                int weight = -1;

                for(int u = 0; u < 4; u++)
                {
                    // With the default flag, IsCardWillBeDestroyd also returns true for an empty
                    // slot, which keeps the cardsList lookup below off negative slot values.
                    if(IsCardWillBeDestroyd(u))
                        continue;

                    if (S_BATTLE_AI.playerFieldShutUpped[u])
                        continue;

                    SConst_Cards.CardSkillType CST = Core.Consts.SConst_Cards.cardsList[S_BATTLE_AI.playerField[u]].CST;
                    if (l_sk_3.Contains(CST) && weight < 3)
                    {
                        weight = 3;
                        targetCard = u;
                        break;
                    }
                    // A later tier-2 card replaces an earlier tier-1 pick; once weight is 2, the
                    // tier-1 test below can no longer match.
                    if (l_sk_2.Contains(CST) && weight < 2)
                    {
                        weight = 2;
                        targetCard = u;
                    }
                    if (CST != SConst_Cards.CardSkillType.None && weight < 1)
                    {
                        weight = 1;
                        targetCard = u;
                    }
                }

                if(targetCard >= 0)
                    return InitSkill(ST, i, targetCard);
            }
            return false;
        }
        
        public static bool Check_FireCard(bool isAdditional = false) 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.FireCard;
            int cost = SConst_Cards.skillCost[ST];
            if(cost > S_BATTLE_AI.mana_have) 
                return false;

            for(int i = 0; i < 4; i++) 
            {
                if (CanNotUseSkill(ST, i)) 
                    continue;

                // Loose mode prefers the not-yet-fired card with the highest fire damage, and
                // falls back to the highest-damage fired card only if every candidate is already
                // fired.
                if (isAdditional) 
                {
                    int targetCard = -1;
                    int targetCardDamage = -1;
                    bool firstCycle = true;

                    for (int u = 0; u < 4; u++) 
                    {

                        if (IsCardWillBeDestroyd(u))
                            continue;

                        // Same 20% of max HP.
                        int damage = Core.Consts.SConst_Cards.cardsList[S_BATTLE_AI.playerField[u]].getHealth(S_BATTLE_AI.playerFieldLvl[u]) * Core.Consts.SConst_Main.fireDamage / 100;

                        bool currentCardFireStat = S_BATTLE_AI.playerFieldFired[u];

                        // Trace: firstCycle stays true while only fired cards have been seen, so
                        // those compete on damage; the first unfired card is taken whatever its
                        // damage and clears firstCycle; after that fired cards only log and
                        // unfired ones win only with strictly higher damage.
                        if (damage > targetCardDamage || firstCycle && currentCardFireStat == false) 
                        {
                            if(firstCycle == false && currentCardFireStat == true)
                            {
                                Debug.Log("Next");
                            }
                            else
                            {
                                targetCardDamage = damage;
                                targetCard = u;
                                firstCycle = currentCardFireStat;
                            }
                        }
                    }
                    if (targetCard >= 0) 
                        return InitSkill(ST, i, targetCard);
                }
                else 
                {
                    // Strict mode: fires on the first opposing card whose HP is covered by fire
                    // damage plus, when the facing own card has action state 2 or more, that
                    // card's AP.
                    for(int u = 0; u < 4; u++) 
                    {
                        if(IsCardWillBeDestroyd(u)) 
                            continue;
                        
                        int damage = Core.Consts.SConst_Cards.cardsList[S_BATTLE_AI.playerField[u]].getHealth(S_BATTLE_AI.playerFieldLvl[u]) * Core.Consts.SConst_Main.fireDamage / 100;

                        if (S_BATTLE_AI.targetField[u] >= 0 && S_BATTLE_AI.targetFieldActionStat[u] >= 2)
                            damage = damage + S_BATTLE_AI.targetFieldAp[u];

                        if (S_BATTLE_AI.playerFieldHp[u] <= damage)
                            return InitSkill(ST, i, u);
                    }
                }
            }
            return false;
        }
        
        public static bool Check_FireAllCards(bool isAdditional = false) 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.FireAllCards;
            int cost = SConst_Cards.skillCost[ST];
            if(cost > S_BATTLE_AI.mana_have) 
                return false;

            for(int i = 0; i < 4; i++) 
            {
                if(CanNotUseSkill(ST, i)) 
                    continue;

                if(isAdditional) 
                {
                    // Loose mode only needs one opposing card on the field that is not already due
                    // to die.
                    if (S_BATTLE_AI.playerCardCount < 1) 
                        continue;

                    bool success = false;

                    for(int u = 0; u < 4; u++) 
                    {
                        if(IsCardWillBeDestroyd(u))
                            continue;

                        success = true;
                        break;
                    }

                    if (success) 
                        return InitSkill(ST, i, intAllTargets);
                }
                else 
                {
                    // Strict mode needs at least three opposing cards and one that fire damage,
                    // plus the facing own AP when that card has action state 2 or more, would
                    // finish.
                    if (S_BATTLE_AI.playerCardCount < 3)
                        continue;

                    bool success = false;

                    for(int u = 0; u < 4; u++) 
                    {
                        if(IsCardWillBeDestroyd(u))
                            continue;

                        int damage = Core.Consts.SConst_Cards.cardsList[S_BATTLE_AI.playerField[u]].getHealth(S_BATTLE_AI.playerFieldLvl[u]) * Core.Consts.SConst_Main.fireDamage / 100;

                        if (S_BATTLE_AI.targetField[u] >= 0 && S_BATTLE_AI.targetFieldActionStat[u] >= 2)
                            damage = damage + S_BATTLE_AI.targetFieldAp[u];

                        if (S_BATTLE_AI.playerFieldHp[u] <= damage)
                        {
                            success = true;
                            break;
                        }
                    }

                    if (success)
                        return InitSkill(ST, i, intAllTargets);
                }
            }
            return false;
        }
        
        public static bool Check_HealCard(bool isAdditional = false) 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.HealCard;
            int cost = SConst_Cards.skillCost[ST];
            if(cost > S_BATTLE_AI.mana_have) 
                return false;
            
            for(int i = 0; i < 4; i++) 
            {
                if(CanNotUseSkill(ST, i)) 
                    continue;

                // Loose mode heals the own card with the highest AP, other than the caster; a tie
                // keeps the lower slot.
                if (isAdditional) 
                {
                    int target = -1;
                    int targetCardAp = -1;

                    for (int u = 0; u < 4; u++) 
                    {
                        if(i != u)
                            if(S_BATTLE_AI.targetField[u] >= 0)
                                if (S_BATTLE_AI.targetFieldAp[u] > targetCardAp) 
                                {
                                    targetCardAp = S_BATTLE_AI.targetFieldAp[u];
                                    target = u;
                                }
                    }
                    if (target >= 0)
                        return InitSkill(ST, i, target);
                }
                else 
                {
                    // Strict mode uses caster AP as the heal amount: it picks a card that would
                    // die to the card facing it but survive after healing; HP 5 against AP 7 with
                    // heal 4 gives 9 > 7.
                    int healPower = S_BATTLE_AI.targetFieldAp[i];

                    for(int u = 0; u < 4; u++) 
                    {
                        if(i != u)
                            if(S_BATTLE_AI.targetField[u] >= 0)
                                if(S_BATTLE_AI.playerField[u] >= 0)
                                {
                                    int targetCardHp = S_BATTLE_AI.targetFieldHp[u];
                                    int vsCardAp = S_BATTLE_AI.playerFieldAp[u];
                                    if(targetCardHp <= vsCardAp && targetCardHp + healPower > vsCardAp)
                                        return InitSkill(ST, i, u);
                                }
                    }
                }
            }
            return false;
        }
        
        public static bool Check_HealAll(bool isAdditional = false) 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.HealAll;
            int cost = SConst_Cards.skillCost[ST];
            if(cost > S_BATTLE_AI.mana_have) 
                return false;
            for(int i = 0; i < 4; i++) 
            {
                if(CanNotUseSkill(ST, i)) 
                    continue;

                if (isAdditional) 
                {
                    // Loose mode fires whenever fieldNum is above 1.
                    if (S_BATTLE_AI.fieldNum > 1)
                        return InitSkill(ST, i, intAllTargets);
                }
                else 
                {
                    // Strict mode needs fieldNum above 2 and, with half caster AP as heal, at
                    // least one other own card that would die now but survive once healed; the
                    // loop keeps going after a match, with the same result.
                    if(S_BATTLE_AI.fieldNum > 2) 
                    {
                        bool success = false;
                        int healPower = S_BATTLE_AI.targetFieldAp[i] / 2;            
                        for(int u = 0; u < 4; u++) 
                        {
                            if(i == u) 
                                continue;

                            if(S_BATTLE_AI.targetField[u] < 0) 
                                continue;

                            if(S_BATTLE_AI.playerField[u] < 0) 
                                continue;

                            int targetCardHp = S_BATTLE_AI.targetFieldHp[u];
                            int vsCardAp = S_BATTLE_AI.playerFieldAp[u];
                            if(targetCardHp <= vsCardAp && targetCardHp + healPower > vsCardAp) 
                            {
                                success = true;
                            }
                        }
                        if(success) 
                            return InitSkill(ST, i, intAllTargets);
                    }
                }
            }
            return false;
        }
        
        public static bool Check_RageCard(bool isAdditional = false) 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.RageCard;
            int cost = SConst_Cards.skillCost[ST];
            if (cost > S_BATTLE_AI.mana_have) 
                return false;
            
            for(int i = 0; i < 4; i++) 
            {
                if(CanNotUseSkill(ST, i)) 
                    continue;

                // Loose mode: own cards with action state 1 or more; the false flag lets slots
                // with no opposing card count as not destroyed. The card with the highest AP wins.
                if(isAdditional) 
                {
                    int targetCard = -1;
                    int targetCardAp = -1;
                    for(int u = 0; u < 4; u++) 
                    {
                        if (i == u)
                            continue;

                        if(S_BATTLE_AI.targetField[u] < 0)
                            continue;

                        if(S_BATTLE_AI.targetFieldActionStat[u] < 1)
                            continue;

                        if(IsCardWillBeDestroyd(u, false)) 
                            continue;

                        if(S_BATTLE_AI.targetFieldAp[u] > targetCardAp) 
                        {
                            targetCard = u;
                            targetCardAp = S_BATTLE_AI.targetFieldAp[u];
                        }
                    }
                    if (targetCard >= 0) 
                        return InitSkill(ST, i, targetCard);
                }
                else 
                {
                    // Strict mode needs an opposing card that survives this turn, so its HP is
                    // above the own AP; it fires when doubled AP reaches that HP, for example AP 6
                    // against HP 7 to 12.
                    for(int u = 0; u < 4; u++) 
                    {
                        if(i == u) 
                            continue;

                        if(S_BATTLE_AI.targetField[u] < 0)
                            continue;

                        if(S_BATTLE_AI.targetFieldActionStat[u] < 1)
                            continue;

                        if(IsCardWillBeDestroyd(u)) 
                            continue;

                        int targetCardAp =  S_BATTLE_AI.targetFieldAp[u];
                        int playerCardHp = S_BATTLE_AI.playerFieldHp[u];
                        
                        if(targetCardAp * 2 >= playerCardHp) 
                            return InitSkill(ST, i, u);
                    }
                }
            }
            return false;
        }
        
        public static bool Check_ShieldCard(bool isAdditional = false) 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.ShieldCard;
            int cost = SConst_Cards.skillCost[ST];
            if (cost > S_BATTLE_AI.mana_have) 
                return false;
            
            for(int i = 0; i < 4; i++) 
            {
                if(CanNotUseSkill(ST, i)) 
                    continue;

                // Loose mode: among own cards other than the caster whose HP exceeds half the
                // facing AP, it picks the one facing the highest AP. The false flag admits slots
                // with no opposing card.
                if (isAdditional) 
                {
                    int targetCard = -1;
                    int targetCardAp = -1;
                    for(int u = 0; u < 4; u++) 
                    {
                        if(i == u) 
                            continue;

                        if(S_BATTLE_AI.targetField[u] < 0) 
                            continue;

                        if(IsCardWillBeDestroyd(u, false)) 
                            continue;

                        int playerCardAp = S_BATTLE_AI.playerFieldAp[u];
                        int targetCardHp = S_BATTLE_AI.targetFieldHp[u];

                        if(playerCardAp / 2 < targetCardHp) 
                        {
                            if(playerCardAp > targetCardAp) 
                            {
                                targetCard = u;
                                targetCardAp = playerCardAp;
                            }
                        }
                    }
                    if (targetCard >= 0) 
                        return InitSkill(ST, i, targetCard);
                }
                else 
                {
                    // Strict mode: an unshielded own card facing a surviving opponent whose AP
                    // would kill it but whose halved AP would not; HP 7 against AP 10 passes (5 <
                    // 7), against AP 14 it fails (7 < 7 is false).
                    for(int u = 0; u < 4; u++) 
                    {
                        if(i == u) 
                            continue;

                        if(S_BATTLE_AI.targetField[u] < 0) 
                            continue;

                        if(IsCardWillBeDestroyd(u)) 
                            continue;

                        if(S_BATTLE_AI.targetFieldShielded[u]) 
                            continue;

                        int playerCardAp = S_BATTLE_AI.playerFieldAp[u];
                        int targetCardHp = S_BATTLE_AI.targetFieldHp[u];

                        if(playerCardAp >= targetCardHp) 
                        {
                            if(playerCardAp / 2 < targetCardHp) 
                            {
                                return InitSkill(ST, i, u);
                            }
                        }
                    }
                }
            }
            return false;
        }
        
        public static bool Check_ShieldAll(bool isAdditional = false) 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.ShieldAll;
            int cost = SConst_Cards.skillCost[ST];
            if (cost > S_BATTLE_AI.mana_have) 
                return false;

            for (int i = 0; i < 4; i++) 
            {
                if (CanNotUseSkill(ST, i)) 
                    continue;

                if (isAdditional) 
                {
                    if (S_BATTLE_AI.fieldNum >= 2)
                        return InitSkill(ST, i, intAllTargets);
                }
                else 
                {
                    // Strict mode needs fieldNum of 3 or more and applies the ShieldCard strict
                    // test to every own card, the caster included.
                    if(S_BATTLE_AI.fieldNum < 3) 
                        continue;

                    for(int u = 0; u < 4; u++)
                    {
                        if(S_BATTLE_AI.targetField[u] < 0)
                            continue;

                        if(IsCardWillBeDestroyd(u))
                            continue;

                        if(S_BATTLE_AI.targetFieldShielded[u]) 
                            continue;

                        int playerCardAp = S_BATTLE_AI.playerFieldAp[u];
                        int targetCardHp = S_BATTLE_AI.targetFieldHp[u];

                        if(playerCardAp >= targetCardHp)
                        {
                            if(playerCardAp / 2 < targetCardHp)
                            {
                                return InitSkill(ST, i, intAllTargets);
                            }
                        }
                    }
                }
            }
            return false;
        }
        
        public static bool Check_ChangePlace() 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.ChangePlace;
            int cost = SConst_Cards.skillCost[ST];
            if(cost > S_BATTLE_AI.mp) 
                return false;
            for(int i = 0; i < 4; i++) 
            {            
                if(CanNotUseSkill(ST, i)) 
                    continue;

                // 9999 stands for an empty facing slot, so a card there never counts as already
                // winning its fight.
                int targetDamage = S_BATTLE_AI.targetFieldAp[i];
                int targetHp = 9999;

                if (S_BATTLE_AI.playerField[i] >= 0)
                    targetHp = S_BATTLE_AI.playerFieldHp[i];

                // Skipped when the caster already kills its own opponent; the same skip applies
                // below to the partner u.
                if(targetDamage >= targetHp)
                    continue;

                for(int u = 0; u < 4; u++) 
                {
                    if (i == u)
                        continue;

                    if(S_BATTLE_AI.targetField[u] < 0)
                        continue;

                    int unitDamage = S_BATTLE_AI.targetFieldAp[u];
                    int unitHp = 9999;

                    if (S_BATTLE_AI.playerField[u] >= 0)
                        unitHp = S_BATTLE_AI.playerFieldHp[u];

                    if(unitDamage >= unitHp) 
                        continue;

                    // Swaps when either card could kill the other's opponent; caster AP 3 against
                    // HP 5 and partner AP 8 against HP 10 swap because 8 >= 5.
                    if(targetDamage >= unitHp || unitDamage >= targetHp) 
                    {
                        return InitSkill(ST, i, u);
                    }
                }
            }
            return false;
        }
        
        public static bool Check_ReturnWithMana() 
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.ReturnWithMana;
            int cost = SConst_Cards.skillCost[ST];
            if(cost > S_BATTLE_AI.mp)
                return false;
            
            for(int i = 0; i < 4; i++) 
            {
                if(CanNotUseSkill(ST, i)) 
                    continue;

                // Max HP comes from the card data at the caster's level; the skill is only
                // considered at or below half of it, for example HP 10 of 20.
                int cardMaxHp = Core.Consts.SConst_Cards.cardsList[S_BATTLE_AI.targetField[i]].getHealth(S_BATTLE_AI.targetFieldLvl[i]);
                int cardCurrentHp = S_BATTLE_AI.targetFieldHp[i];

                if(cardCurrentHp > cardMaxHp / 2) 
                    continue;


                // Fires when the facing card would kill the caster, does not exceed the caster's
                // max HP, and would itself survive the caster's hit.
                if(S_BATTLE_AI.playerField[i] >= 0 && S_BATTLE_AI.playerFieldAp[i] >= S_BATTLE_AI.targetFieldHp[i] &&
                S_BATTLE_AI.playerFieldAp[i] < cardMaxHp && S_BATTLE_AI.playerFieldHp[i] > S_BATTLE_AI.targetFieldAp[i])
                {
                    Debug.LogError("USING ReturnWithMana");
                    return InitSkill(ST, i, intAllTargets);
                }
            }
            return false;
        }


        /// <summary>
        /// Reports whether the opposing card in slot i falls to the facing own card this turn:
        /// there must be an own card with action state 1 or more whose AP is at least the opposing
        /// HP. For an empty opposing slot it returns isCheckCard, so the default true filters out
        /// empty slots.
        /// </summary>
        private static bool IsCardWillBeDestroyd(int i, bool isCheckCard = true) 
        {
            if(S_BATTLE_AI.playerField[i] < 0) 
                return isCheckCard;

            if(S_BATTLE_AI.targetField[i] >= 0 && 
                S_BATTLE_AI.targetFieldActionStat[i] >= 1 && 
                S_BATTLE_AI.playerFieldHp[i] <= S_BATTLE_AI.targetFieldAp[i]) 
            {
                return true;
            }
            return false;
        }
        
        private static bool InitSkill(SConst_Cards.CardSkillType ST, int from, int to) 
        {
            // Slots and target are joined as text after "S2", so slot 2 aiming at slot 0 gives
            // "S220".
            skillTag = "S2" + from + to;
            // Passes cost minus mp, so the value is negative when mp already exceeds the cost.
            S_BATTLE_AI.SacrificeCard(SConst_Cards.skillCost[ST] - S_BATTLE_AI.mp, -1);
            return true;
        }
        
        /// <summary>
        /// The empty-slot test must come first, since a negative targetField value would otherwise
        /// index cardsList; a caster must hold exactly skill ST and have its use flag set.
        /// </summary>
        private static bool CanNotUseSkill(SConst_Cards.CardSkillType ST, int i) 
        {
            if(S_BATTLE_AI.targetField[i] < 0) 
                return true;

            if(Core.Consts.SConst_Cards.cardsList[S_BATTLE_AI.targetField[i]].CST != ST) 
                return true;

            if(!S_BATTLE_AI.targetFieldCanUseSkill[i]) 
                return true;

            return false;
        }


        
        /// <summary>
        /// Mana gain ready this turn: 0 if the Mana cost exceeds mana_have, else 2 for each usable
        /// Mana card, so two such cards give 4.
        /// </summary>
        public static int additionalMana 
        {
            get 
            {
                int mana = 0;

                SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.Mana;
                int cost = SConst_Cards.skillCost[ST];
                if(cost > S_BATTLE_AI.mana_have) 
                    return mana;

                for (int i = 0; i < 4; i++) 
                {
                    if (CanNotUseSkill(ST, i)) 
                        continue;

                    mana += 2;
                }


                return mana; 
            }
        }

        /// <summary>
        /// Each pass spends one unused Mana card and counts it as 2 mana, so a request of 3 spends
        /// two cards. Slots already used are kept in usedCardList so no card is spent twice.
        /// </summary>
        public static void useManaSkill(int manaCount)
        {
            SConst_Cards.CardSkillType ST = SConst_Cards.CardSkillType.Mana;
            List<int> usedCardList = new List<int>();

            while(manaCount > 0)
            {
                // First choice is a Mana card with no opposing card in front of it, lowest AP
                // first.
                int lowestTargetCard = -1;
                int lowestTargetCardAp = 9999;

                for (int i = 0; i < 4; i++)
                {
                    if (usedCardList.Contains(i))
                        continue;

                    if (CanNotUseSkill(ST, i))
                        continue;

                    if (S_BATTLE_AI.playerField[i] < 0 && S_BATTLE_AI.targetFieldAp[i] < lowestTargetCardAp)
                    {
                        lowestTargetCard = i;
                        lowestTargetCardAp = S_BATTLE_AI.targetFieldAp[i];
                    }
                }

                // Next choice is a card whose AP would not finish the opposing card in front of
                // it, again lowest AP first.
                if (lowestTargetCard < 0)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (usedCardList.Contains(i))
                            continue;

                        if (CanNotUseSkill(ST, i))
                            continue;

                        if (S_BATTLE_AI.playerFieldHp[i] > S_BATTLE_AI.targetFieldAp[i] && S_BATTLE_AI.targetFieldAp[i] < lowestTargetCardAp)
                        {
                            lowestTargetCard = i;
                            lowestTargetCardAp = S_BATTLE_AI.targetFieldAp[i];
                        }
                    }
                }

                // Last choice is any remaining Mana card with the lowest AP.
                if (lowestTargetCard < 0)
                { 
					for (int i = 0; i < 4; i++)
					{
                        if (usedCardList.Contains(i))
                            continue;

                        if (CanNotUseSkill(ST, i))
                            continue;

						if (S_BATTLE_AI.targetFieldAp[i] < lowestTargetCardAp)
						{
							lowestTargetCard = i;
							lowestTargetCardAp = S_BATTLE_AI.targetFieldAp[i];
						}
					}
                }
			    // The action follows the skillTag format with the whole-field target, for example
			    // "S239" for slot 3.
			    if(lowestTargetCard >= 0)
				{
                    usedCardList.Add(lowestTargetCard);
					ActionsParser.listActions.Add("S2" + lowestTargetCard + intAllTargets);
				}
				else
				{
					Debug.LogError("WRONG MANA SKILL USING");
				}
			   
                // The count drops by 2 even when no card was found and only an error is logged, so
                // the loop always ends.
                manaCount = manaCount - 2;
                if(manaCount <= 0)
                    break;
            }
        }
    }
    
}
