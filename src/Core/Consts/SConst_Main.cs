/*
 * Holds game-wide numeric settings and derives player and card requirements from them. Experience
 * and valor thresholds are recomputed from the current values in Memory.SMem_Player on each read.
 * Card upgrade and reforge costs scale by level first and then by the card's rarity band from
 * SConst_Cards.GetRarityBuId.
 */
using UnityEngine;
using System;
using Core.Consts;

namespace Core.Consts
{
    public class SConst_Main : MonoBehaviour
    {
        //user levels
        public const int lvlMax = 100;

        private const float expStart = 100f;
        private const float expGrading = 1.2f;

        /// <summary>
        /// Computes 100 × 1.2^lvl and truncates it: level 5 needs 100 × 2.48832, so 248.
        /// </summary>
        public static int expNeed
        {
            get
            {
                // From level 93 the curve passes the int range, so it is held at int.MaxValue.
                return (int)Math.Min((double)(expStart * Mathf.Pow(expGrading, Memory.SMem_Player.lvl)), int.MaxValue);
            }
        }

        public static int expNeed_l //last game
        {
            get
            {
                // Uses the same curve with the level stored as lvl_l.
                return (int)Math.Min((double)(expStart * Mathf.Pow(expGrading, Memory.SMem_Player.lvl_l)), int.MaxValue);
            }
        }

        private const float valorStart = 100f;
        private const float valorFinish = 100f + 600f;
        private const float valorGrading = 1.1f;
		private const int valorSteps = 80;

        /// <summary>
        /// Grows with the square root of valorTimes, from 100 toward 700 over 80 steps, then stays
        /// at 700. For example, 20 gives 100 + 600 × 0.5 = 400, and 79 gives 696.
        /// </summary>
        public static int valorNeed
        {
            get
            {
                int needValorStart = (int)(valorFinish);
                if (Memory.SMem_Player.valorTimes < valorSteps)
                {
                    needValorStart = (int)(valorStart + 600f * Mathf.Pow(((float)Memory.SMem_Player.valorTimes / valorSteps), 0.5f));
                }
                return needValorStart;
            }
        }

        //health params
        public const int healthBase = 100;

        public const int healthLevel = 5;

        public const int fireDamage = 20;

        public static int[] boosts = new int[] { 990, 2990, 9900 };
        public static int[] prems = new int[] { 1290, 3490, 9900 };
        public static int[] premst = new int[] { 262799, 867599, 2595599 };
        public static int[] gld = new int[] { 1000, 5000, 25000 };


        // decks
        public const int deckMaxCards = 30;
        public const int repoMaxCards = 50;

        public const int levelPointRating = 10;
        public const int rarPointRating = 3;

        public const int maxRating = 10000 + 12000;
        //max prem account time
        public const int maxPrem = 65 * 86400;

        // needs
        public const int lvlNeedQuests = 5;
        public const int lvlNeedChallange = 10;
        public const int lvlNeedStory = 2;
        public const int maxLvl = 13;
        public const int maxCardNum = 100;

        //sec constanst
        public const int time_min = 60;
        public const int time_hour = 3600;
        public const int time_day = 86400;
        /// <summary>
        /// Restart intervals in seconds: 43200 for challenges and 86400 for quests.
        /// </summary>
        public const int time_chalange_restart = 12 * time_hour;
        public const int time_quests_restart = 24 * time_hour;
        public const int pr_gems = 990;
        public const int pr_orbs = 3600;
        public const int gemsToUpgrade = 5;
        public const int goldToUpgrade = 200;

        public static int goldByLbl
        {
            // Integer division steps the value by tens of levels: levels 0–9 give 10, levels 10–19
            // give 20, and level 37 gives 40.
            get { return (Memory.SMem_Player.lvl / 10 + 1) * 10; }
        }

        /// <summary>
        /// Returns the three upgrade costs for card id at level lvl. Below level 9 only x is set,
        /// as 5 × 2^lvl, so level 3 gives 40. From level 9 on, x is 0, y is 200 × 2^(lvl-9), and z
        /// goes 0, 1, 2, then 4 for level 12 and up. All three are then multiplied by band + 1, so
        /// id 55 at level 10 gives (0, 1200, 3).
        /// </summary>
        public static VectorInt3 resNeedToUpgrade(int id, int lvl)
        {
            int x = 0; int y = 0; int z = 0;
            if (lvl < 9)
            {
                x = 5;
                for (int i = 0; i < lvl; i++)
                {
                    x *= 2;
                }
            }
            else
            {
                y = goldToUpgrade;
                for (int i = 0; i < lvl - 9; i++)
                {
                    y *= 2;
                }
                if (lvl == 9) z = 0;
                else if (lvl == 10) z = 1;
                else if (lvl == 11) z = 2;
                else z = 4;
            }
            int rar = SConst_Cards.GetRarityBuId(id) + 1;
            x *= rar; y *= rar; z *= rar;
            return new VectorInt3(x, y, z);
        }
    
        /// <summary>
        /// Reads card.x as the id and card.y as the level.
        /// </summary>
        public static VectorInt2 resForReforge(VectorInt2 card)
        {
            return resForReforge(card.x, card.y);
        }

        /// <summary>
        /// Returns the reforge yield for card id at level lvl. Before the 0.75 cut, levels 1 to 9
        /// give 5 × 2^(lvl-1) dust, level 10 gives only gold 1, and levels 11 to 13 give 40 ×
        /// 2^(lvl-11) dust plus gold 2, 4 or 8. Example: id 75 at level 12 gives 80 dust, cut to
        /// 60, plus 4 gold; both are then multiplied by band 3 + 1, giving (240, 16).
        /// </summary>
        public static VectorInt2 resForReforge(int id, int lvl)
        {
            int dust = 0; int gold = 0;

            if (lvl == 0)
            {
                dust = 0;
            }
            else if (lvl < 10)
            {
                dust = 5;
                for (int i = 0; i < lvl - 1; i++)
                {
                    dust *= 2;
                }
            }
            else if (lvl == 10) gold = 1; //1
            else
            {
                if (lvl == 11) gold = 2; //2
                else if (lvl == 12) gold = 4; //4
                else if (lvl == maxLvl) gold = 8; //8

                dust = 40;
                for (int i = 0; i < lvl - 11; i++)
                {
                    dust *= 2;
                }
            }

            // The cut truncates: level 1's 5 becomes 3, and level 11's 40 becomes 30.
            dust = (int)(dust * 0.75f);

            if (lvl < 10)
            {
                // Levels below 10 get a flat 20 added.
                // Example: level 3 becomes 35 before the rarity scaling.
                dust += 20;
            }

            int rar = SConst_Cards.GetRarityBuId(id) + 1;
            dust *= rar; gold *= rar;

            return new VectorInt2(dust, gold);
        }
    }
}
