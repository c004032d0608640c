/*
 * Chooses one move for the side stored as Memory.SMem_Battle.target and returns it as a short
 * action code. TargetStep first calls GetDataFromBattlefield to copy both sides' hands and fields
 * into the static arrays. CheckDefendPosition then picks an open lane to block, and a mana
 * estimate decides which hand card is affordable. Playing a card goes through ActivateCard, which
 * calls SacrificeCard to discard other hand cards to cover the cost and queues each discard in
 * ActionsParser.listActions. All state is static and is refreshed at the start of each TargetStep,
 * so the helpers rely on that refresh having run.
 */
using UnityEngine;

namespace UI.Battle
{
    public class S_BATTLE_AI : MonoBehaviour
    {
        /// <summary>
        /// Mana and health of the target side that this code plays, refreshed by
        /// GetDataFromBattlefield.
        /// </summary>
        public static int mp;
        public static int hp;

        public static int playerHp;

        /// <summary>
        /// Turn budget: mp, plus one per hand card that could be sacrificed, plus
        /// S_BATTLE_AI_Skills.additionalMana; TargetStep compares card costs against it.
        /// </summary>
        public static int mana_have = 0;

        //Описание рук и поля врага
        private static int[] deck = new int[4];
        private static int[] deckLvl = new int[4];
        /// <summary>
        /// Hand and field slots hold card ids, with -1 for an empty slot; deckNum and fieldNum
        /// count the non-empty ones.
        /// </summary>
        public static int deckNum;
        private static int[] field = new int[4];
        public static int fieldNum;
        

        //Описание рук и поля игрока
        public static int[] playerField = new int[4];
        public static int[] playerFieldAp = new int[4];
        public static int[] playerFieldHp = new int[4];
        public static int[] playerFieldLvl = new int[4];
        public static bool[] playerFieldShutUpped = new bool[4];
        public static bool[] playerFieldFired = new bool[4];
        public static int playerCardCount = 0;
        public static int playerDeckCardCount = 0;

        //Поле и статы нашего персонажа
        public static int[] targetField = new int[4];
        public static int[] targetFieldAp = new int[4];
        public static int[] targetFieldHp = new int[4];
        public static int[] targetFieldLvl = new int[4];
        
        //Доступен ли скил для использования
        public static bool[] targetFieldCanUseSkill = new bool[4];
        public static bool[] targetFieldShielded = new bool[4];
        public static int[] targetFieldActionStat = new int[4];

        /// <summary>
        /// Lane where the player has a card and the AI has none, or -1; GetDataFromBattlefield
        /// resets it before CheckDefendPosition sets it.
        /// </summary>
        private static int needDefendPos = -1;


        public static string TargetStep()
        {
            GetDataFromBattlefield();
            mana_have = mp;
            
            CheckDefendPosition();
            if (needDefendPos >= 0)
            {
                // With a lane to block, each hand card except the one played can be sacrificed for
                // one mana, e.g. mp 2 and 4 cards in hand give 2 + 3 = 5.
                mana_have += deckNum -1 ;
            }
            else if (deckNum == 4)
            {
                // With no lane to block, a full hand still allows one sacrifice.
                ++mana_have;
            }

            mana_have += S_BATTLE_AI_Skills.additionalMana;

            // && binds tighter than ?:, so when halp is 1 and the field is not full, a card is
            // played only below 2 field cards; otherwise the limit is 4. Either way an empty field
            // slot remains, which ActivateCard needs.
            if (Memory.SMem_Player.halp == 1 && fieldNum < 4 ? fieldNum < 2 : fieldNum < 4)
            {
                //Проверяем с какими картами есть смысл сходить
                UnityEngine.Debug.LogError(" ============================== ");
                // Keeps the most expensive card costing no more than mana_have; on equal cost the
                // lower slot wins because the comparison is strict.
                int cardMax = -1;
                for (int i = 0; i < 4; ++i)
                {
                    if (deck[i] >= 0)
                    {
                        UnityEngine.Debug.LogError("Стоимость карты (" + i + ") = " + deckCardCost(i) + "   _ ID = " + deck[i]);
                        if (deckCardCost(i) <= mana_have)
                        {
                            if (cardMax < 0)
                            {
                                cardMax = i;
                            }
                            else if (deckCardCost(i) > deckCardCost(cardMax))
                            {
                                cardMax = i;
                            }
                        }
                    }
                }
                UnityEngine.Debug.LogError("Маны в наличии: " + mana_have);
                // Below player level 2 a card is played only if the AI has no more field cards
                // than the player.
                if (Memory.SMem_Player.lvl < 2)
                {
                    if (fieldNum <= playerCardCount && cardMax >= 0)
                    {
                        return ActivateCard(cardMax, needDefendPos);
                    }
                }
                else
                if (cardMax >= 0)
                {
                    UnityEngine.Debug.LogError("Выкладываем карту: " + cardMax + ") = " + deckCardCost(cardMax) + "   _ ID = " + deck[cardMax]);
                    return ActivateCard(cardMax,needDefendPos);
                }
            }

            //Если нам есть чем воздействовать
            if (S_BATTLE_AI_Skills.CheckAllSkills())
            {
                // Reached only when no card was played; the chosen skill tag is queued and E
                // returned, otherwise ET ends the turn.
                ActionsParser.listActions.Add(S_BATTLE_AI_Skills.skillTag);
                return "E";
            }//Иначе - заканчиваем ход
            else
            {
                UnityEngine.Debug.LogError("TURN END");
                return "ET";
            }
        }

        private static void GetDataFromBattlefield()
        {
            mp = Memory.SMem_Battle.target.mp;
            hp = Memory.SMem_Battle.target.hp;
            playerHp = Memory.SMem_Battle.player.hp;
            deckNum = 0;
            fieldNum = 0;
            needDefendPos = -1;
            for (int i = 0; i < 4; i++)
            {
                deck[i] = Memory.SMem_Battle.target.deck.cards[i].id;
                // A negative num marks an empty slot whatever its id, stored as -1 so later checks
                // only test id >= 0.
                if (Memory.SMem_Battle.target.deck.cards[i].num < 0)
                {
                    deck[i] = -1;
                }
                if (deck[i] >= 0)
                {
                    deckNum++;
                }

                field[i] = Memory.SMem_Battle.target.field.cards[i].id;
                if (Memory.SMem_Battle.target.field.cards[i].num < 0)
                {
                    field[i] = -1;
                }
                if (field[i] >= 0)
                {
                    fieldNum++;
                }

                playerField[i] = Memory.SMem_Battle.player.field.cards[i].id;
                playerFieldAp[i] = Memory.SMem_Battle.player.field.cards[i].ap;
                playerFieldHp[i] = Memory.SMem_Battle.player.field.cards[i].hp;
                playerFieldLvl[i] = Memory.SMem_Battle.player.field.cards[i].lvl;
                playerFieldShutUpped[i] = Memory.SMem_Battle.player.field.cards[i].isShutuping;
                playerFieldFired[i] = Memory.SMem_Battle.player.field.cards[i].isFired;
                // These two counts do not depend on i, so every iteration writes the same value.
                playerCardCount = Memory.SMem_Battle.player.field.cardNumbers;
                playerDeckCardCount = Memory.SMem_Battle.player.deck.cardNumbers;
                targetField[i] = Memory.SMem_Battle.target.field.cards[i].id;
                targetFieldAp[i] = Memory.SMem_Battle.target.field.cards[i].ap;
                targetFieldHp[i] = Memory.SMem_Battle.target.field.cards[i].hp;
                targetFieldLvl[i] = Memory.SMem_Battle.target.field.cards[i].lvl;
                targetFieldActionStat[i] = Memory.SMem_Battle.target.field.cards[i].actionStat;
                targetFieldShielded[i] = Memory.SMem_Battle.target.field.cards[i].isShield;
                // A field card can use a skill only if its isShutuping flag is false and its
                // actionStat is at least 2.
                targetFieldCanUseSkill[i] = !Memory.SMem_Battle.target.field.cards[i].isShutuping && targetFieldActionStat[i] >= 2;
            }
        }

        private static void CheckDefendPosition()
        {
            for (int i = 0; i < 4; i++)
            {
                // Among lanes with a player card facing no AI card, keeps the one with the highest
                // player ap; ties keep the lower lane.
                if (playerField[i] >= 0 && field[i] < 0)
                {
                    if (needDefendPos < 0 || playerFieldAp[i] > playerFieldAp[needDefendPos])
                    {
                        needDefendPos = i;
                    }
                }
            }
        }

        /// <summary>
        /// Discards count hand cards, most expensive first, never the one at ignoreNum, and returns
        /// where that card sits after the hand shifts left.
        /// </summary>
        public static int SacrificeCard(int count, int ignoreNum)
        {
            if (count <= 0)
            {
                return ignoreNum;
            }

            for (;count > 0 ; count--)
            {

                int cardMax = -1;
                for (int i = 0; i < 4; ++i)
                {
                    if (i != ignoreNum && deck[i] >= 0)
                    {
                        if (cardMax == -1)
                        {
                            cardMax = i;
                        }
                        else if (deckCardCost(i) > deckCardCost(cardMax))
                        {
                            cardMax = i;
                        }
                    }
                }

                if (cardMax >= 0)
                {
                    // Each ES index refers to the hand as already shifted by earlier discards in
                    // this call.
                    ActionsParser.listActions.Add("ES" + cardMax);

                    // Example: ignoring slot 2 and discarding slot 0 moves the kept card to slot
                    // 1.
                    if (cardMax < ignoreNum)
                    {
                        ignoreNum--;
                    }
                        
                    // Closes the gap so the hand stays packed at the front with -1 at the end.
                    for (int i = cardMax; i < 3; ++i)
                    {
                        deck[i] = deck[i + 1];
                    }
                    deck[3] = -1;
                }
                else
                {
                    //Если в руке всего одна карта (если это гдето в другом месте пользоваться, то вообще нужно следить за руками)
                    //В противном случае сам метод может уйти в бесконечный цикл
                    S_BATTLE_AI_Skills.useManaSkill(count);
                    // With no other card left, the remaining need goes to useManaSkill, and
                    // setting count to 1 lets the loop's decrement end it.
                    count = 1;
                }
            }
            return ignoreNum;
        }

        private static string ActivateCard(int deckId, int fieldId)
        {
            if (fieldId < 0)
            {
                for (int i = 0; i < 4; ++i)
                {
                    // With no lane to block, the first empty field slot is used.
                    if (field[i] < 0)
                    {
                        fieldId = i;
                        break;
                    }
                }
            }
            // Sacrifices cost minus mp cards, none when mp already covers it, keeping the played
            // card and taking its index after the shift.
            deckId = SacrificeCard(deckCardCost(deckId) - mp, deckId);

            // E.g. deck slot 1 into field slot 2 gives EC12.
            return "EC" + deckId + fieldId;
        }

        private static int deckCardCost(int num)
        {
            // Looks up the cost by the card id in the slot, so num must point at a non-empty slot.
            return Core.Consts.SConst_Cards.cardsList[deck[num]].cost;
        }

    }
}
