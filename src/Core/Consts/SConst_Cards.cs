/*
 * Holds the static card catalogue and the tables that scale it: one hundred card definitions built
 * in list order, the level multipliers, the skill costs and the level labels. Each CardInfo
 * numbers itself from a shared static counter while the list initializer runs, so its localized
 * name key follows its position in cardsList. The list is split into four rarity bands by
 * position. cardRarity gives each band's first index, GetRarityBuId maps an index back to its
 * band, and GetRandomRarityId picks a random index inside one band. A card's stats at a given
 * level are its base values times the matching levelStats entry.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Core.Consts;

namespace Core.Consts
{
    public class SConst_Cards : MonoBehaviour
    {
        /// <summary>
        /// Describes one catalogue card: base cost, attack and health, sprite path, ability and
        /// skill. Stats for a level are computed on demand by getAttack and getHealth, which leave
        /// the base values untouched.
        /// </summary>
        public class CardInfo
        {
            /// <summary>
            /// One-based serial taken from SConst_Cards.valNumber at construction. For entries of
            /// cardsList it equals list index plus one, because valNumber is set to 0 before the
            /// list is built and the entries are built in order.
            /// </summary>
            int num;
            public string cardName
            {
                // The displayed name is looked up in localization by serial, so the card at index
                // 0 reads key card_name_1 and the card at index 99 reads card_name_100.
                get { return FENNOVO_Localization.GetText("card_name_" + num.ToString()); }
            }
            /// <summary>
            /// Relative resource path shared by both sprite sizes; each loader prepends its own
            /// size folder.
            /// </summary>
            public string fileName;
            public int rarity;

            public CardSkillType CST;

            /// <summary>
            /// The constructor replaces these defaults for every entry in cardsList.
            /// </summary>
            public int cost = 1;
            public int attack = 10;
            public int health = 10;
            public CardAbilityType CAT;

            /// <summary>
            /// Arguments follow the column order noted in cardsList. Every construction advances
            /// the shared serial counter, so creating extra instances shifts the serials and name
            /// keys of any built after them.
            /// </summary>
            public CardInfo(string newName, int newCost, int newAttack, int newHealth, int newFileCardCollection, int newFileCardNumber, int newRarity, CardAbilityType newCat, CardSkillType newCst)
            {
                SConst_Cards.valNumber++;
                num = SConst_Cards.valNumber;
                cost = newCost;
                attack = newAttack;
                health = newHealth;
                // Example: collection 2, number 7 gives 2/Pers2_7. The folder is the collection
                // number, and the file name repeats it.
                fileName = newFileCardCollection.ToString() + "/Pers" + newFileCardCollection.ToString() + "_" + newFileCardNumber.ToString();
                rarity = newRarity;
                CAT = newCat;
                CST = newCst;
            }

            public void LoadSmallSprite(UI2DSprite target)
            {
                // Loads from Resources under the 256 folder, for example Cards/256/2/Pers2_7.
                // Resources.Load yields null if no sprite exists at that path, and that null is
                // assigned as is.
                target.sprite2D = Resources.Load<Sprite>("Cards/256/" + fileName);
            }

            public void LoadBigSprite(UI2DSprite target)
            {
                // Uses the same path scheme under the 1024 folder for the large artwork.
                target.sprite2D = Resources.Load<Sprite>("Cards/1024/" + fileName);
            }

            public int getAttack(int lvl)
            {
                // Multiplies base attack by the level multiplier and truncates toward zero: attack
                // 30 at level 3 gives 30 × 1.301 = 39.03, so 39. lvl must be a valid levelStats
                // index (0 to 13), or the array access throws.
                return (int)(attack * levelStats[lvl]);
            }

            public int getHealth(int lvl)
            {
                // Scales the same way as getAttack: health 90 at level 10 gives 90 × 2.001 =
                // 180.09, so 180.
                return (int)(health * levelStats[lvl]);
            }
        }

        [NonSerialized]
        private static int valNumber = 0;

        /// <summary>
        /// First index of each rarity band in cardsList. Band 0 is 0–29, band 1 is 30–49, band 2 is
        /// 50–69, and band 3 runs from 70 to the end of the list. The values must stay ascending
        /// and below cardsList.Length for both band helpers to give valid indexes.
        /// </summary>
        public static int[] cardRarity = new int[] { 0, 30, 50, 70 };

        /// <summary>
        /// Returns a random list index inside band rar, which must be 0 to 3; other values index
        /// past cardRarity and throw. NGUITools.RandomRange includes both bounds, hence the -1 on
        /// each width.
        /// </summary>
        public static int GetRandomRarityId(int rar)
        {
            if (rar == 3)
            {
                // The last band has no following start, so its width comes from the list length:
                // 70 + RandomRange(0, 29) yields 70 to 99.
                return cardRarity[rar] + NGUITools.RandomRange(0, cardsList.Length - cardRarity[rar] - 1);
            }
            else
            {
                // The width is the gap to the next band's start: for band 1, 30 + RandomRange(0,
                // 19) yields 30 to 49.
                return cardRarity[rar] + NGUITools.RandomRange(0, cardRarity[rar + 1] - cardRarity[rar] - 1);
            }
        }

        /// <summary>
        /// Maps a list index to its band by position, not by the rarity field. Index 45 gives band
        /// 1. Any index of 70 or more gives 3, including values past the list, and negatives give
        /// 0.
        /// </summary>
        public static int GetRarityBuId(int id)
        {
            if (id < cardRarity[1]) return 0;
            if (id < cardRarity[2]) return 1;
            if (id < cardRarity[3]) return 2;
            return 3;
        }

        /// <summary>
        /// The catalogue, indexed by card id. Each block of ten runs from cost 1 to 10. Position
        /// matters: it fixes an entry's serial, its localized name key and its rarity band, so
        /// inserting or reordering entries changes all three for the cards after it.
        /// </summary>
        public static CardInfo[] cardsList = new CardInfo[]
        {
            //name, cost, attack, health, fileCardCollection, fileCardNum, rarity, ability, skill
            
            //0
            new CardInfo("Хоббит", 1, 10, 30, 2, 7, 0, CardAbilityType.FastStart, CardSkillType.DestroyTargetCard),
            new CardInfo("Матерый хоббит", 2, 20, 20, 2, 9, 0, CardAbilityType.HeroDamager, CardSkillType.DestroyTargetCard),
            new CardInfo("Волк", 3, 20, 40, 5, 2, 0, CardAbilityType.HeroDefender, CardSkillType.RageCard),
            new CardInfo("Пикинер", 4, 30, 30, 2, 1, 0, CardAbilityType.ReturnDamage, CardSkillType.ChangePlace),
            new CardInfo("Элементаль огня", 5, 30, 50, 1, 10, 0, CardAbilityType.FireNeighborWhenAttack, CardSkillType.FireAllCards),
            new CardInfo("Огненный чародей", 6, 30, 70, 2, 5, 0, CardAbilityType.FireNeighborWhenAttack, CardSkillType.FireCard),
            new CardInfo("Крестоносец", 7, 30, 90, 1, 9, 0, CardAbilityType.HeroDefender, CardSkillType.ShieldCard),
            new CardInfo("Стрелок", 8, 20, 90, 1, 2, 0, CardAbilityType.IgnoreNeighbor, CardSkillType.AttackCustomCard),
            new CardInfo("Танк", 9, 30, 130, 2, 10, 0, CardAbilityType.GiftCardsWhenDestroy, CardSkillType.ShieldAll),
            new CardInfo("Драконний всадник", 10, 40, 120, 4, 2, 0, CardAbilityType.MassAttack, CardSkillType.DamageStorm),

            //10
            new CardInfo("Дракон \"Искра\"", 1, 10, 30, 3, 10, 0, CardAbilityType.MassAttack, CardSkillType.FireCard),
            new CardInfo("Бот", 2, 10, 50, 4, 10, 0, CardAbilityType.DeathDetonation, CardSkillType.DamageStorm),
            new CardInfo("Паук", 3, 20, 40, 5, 7, 0, CardAbilityType.DamageToHeroHealth, CardSkillType.ParalizeCard),
            new CardInfo("Кабан", 4, 20, 60, 5, 5, 0, CardAbilityType.GiftCardsWhenDestroy, CardSkillType.ShieldCard),
            new CardInfo("Колдунья севера", 5, 20, 80, 2, 4, 0, CardAbilityType.ReturnHeighborWhenStart, CardSkillType.ShieldAll),
            new CardInfo("Оборотень", 6, 30, 60, 7, 5, 0, CardAbilityType.Vampirism, CardSkillType.Berserk),
            new CardInfo("Грифон", 7, 20, 110, 5, 1, 0, CardAbilityType.FastStart, CardSkillType.ShutUping),
            new CardInfo("Эльф-страж", 8, 40, 80, 2, 3, 0, CardAbilityType.DamageToHeroHealth, CardSkillType.DestroyTargetCard),
            new CardInfo("Драконорожденная", 9, 40, 80, 4, 3, 0, CardAbilityType.Vampirism, CardSkillType.FireCard),
            new CardInfo("Зачарованный доспех", 10, 40, 120, 5, 10, 0, CardAbilityType.HeroDefender, CardSkillType.Mana),

            //20
            new CardInfo("Краб", 1, 10, 20, 8, 8, 0, CardAbilityType.HeroDamager, CardSkillType.ReturnWithMana),
            new CardInfo("Шмель", 2, 10, 40, 6, 2, 0, CardAbilityType.IgnoreNeighbor, CardSkillType.Berserk),
            new CardInfo("Древень", 3, 10, 70, 7, 7, 0, CardAbilityType.HealAllWhenStart, CardSkillType.Mana),
            new CardInfo("Жрица луны", 4, 10, 80, 9, 10, 0, CardAbilityType.BlockNeighborSkill, CardSkillType.HealAll),
            new CardInfo("Полководец", 5, 30, 50, 2, 6, 0, CardAbilityType.HeroDefender, CardSkillType.RageCard),
            new CardInfo("Рой", 6, 20, 100, 7, 8, 0, CardAbilityType.GiftCardWhenStart, CardSkillType.ChangePlace),
            new CardInfo("Дух леса", 7, 20, 90, 6, 10, 0, CardAbilityType.HealAllWhenStart, CardSkillType.HealAll),
            new CardInfo("Минотавр", 8, 40, 80, 8, 10, 0, CardAbilityType.HeroDamager, CardSkillType.Berserk),
            new CardInfo("Пещерный дракон", 9, 40, 90, 7, 2, 0, CardAbilityType.BlockNeighborSkill, CardSkillType.ReturnWithMana),
            new CardInfo("Тор", 10, 40, 110, 9, 3, 0, CardAbilityType.FireNeighborWhenAttack, CardSkillType.ParalizeCard),

            //30
            new CardInfo("Дракон источника", 1, 10, 50, 3, 3, 0, CardAbilityType.DamageToHeroHealth, CardSkillType.HealCard),
            new CardInfo("Озёрная нимфа", 2, 10, 70, 4, 9, 0, CardAbilityType.BlockNeighborSkill, CardSkillType.Mana),
            new CardInfo("Боевой чародей", 3, 20, 60, 2, 8, 0, CardAbilityType.FireNeighborWhenAttack, CardSkillType.ShutUping),
            new CardInfo("Наездница востока", 4, 20, 80, 4, 1, 0, CardAbilityType.HeroDamager, CardSkillType.DamageStorm),
            new CardInfo("Жрица огня", 5, 30, 70, 2, 2, 0, CardAbilityType.FireNeighborWhenAttack, CardSkillType.FireCard),
            new CardInfo("Дикий грифон", 6, 30, 90, 6, 9, 0, CardAbilityType.FastStart, CardSkillType.RageCard),
            new CardInfo("Зомби", 7, 30, 110, 7, 1, 0, CardAbilityType.BlockNeighborSkill, CardSkillType.ShutUping),
            new CardInfo("Ангел", 8, 40, 100, 1, 3, 0, CardAbilityType.HealAllWhenStart, CardSkillType.ShieldCard),
            new CardInfo("Дуборуб", 9, 40, 120, 1, 7, 0, CardAbilityType.HeroDamager, CardSkillType.Berserk),
            new CardInfo("Демон эфира", 10, 40, 140, 8, 3, 0, CardAbilityType.DeathDetonation, CardSkillType.FireAllCards),

            //40
            new CardInfo("Цып", 1, 10, 50, 5, 8, 0, CardAbilityType.GiftCardsWhenDestroy, CardSkillType.DestroyTargetCard),
            new CardInfo("Скорпион", 2, 20, 40, 5, 3, 0, CardAbilityType.ReturnDamage, CardSkillType.Berserk),
            new CardInfo("Ужас ночи", 3, 20, 60, 8, 9, 0, CardAbilityType.GiftCardsWhenDestroy, CardSkillType.DestroyTargetCard),
            new CardInfo("Жрица рассвета", 4, 20, 80, 9, 9, 0, CardAbilityType.HealAllWhenStart, CardSkillType.HealAll),
            new CardInfo("Пегас", 5, 20, 100, 8, 6, 0, CardAbilityType.ReturnHeighborWhenStart, CardSkillType.ChangePlace),
            new CardInfo("Артур", 6, 30, 90, 10, 9, 0, CardAbilityType.GiftCardWhenStart, CardSkillType.ShieldCard),
            new CardInfo("Мушкетёр", 7, 30, 90, 9, 6, 0, CardAbilityType.FastStart, CardSkillType.ReturnWithMana),
            new CardInfo("Дрессировщица", 8, 40, 100, 1, 4, 0, CardAbilityType.HeroDamager, CardSkillType.DestroyTargetCard),
            new CardInfo("Заколдованный король", 9, 40, 120, 10, 2, 0, CardAbilityType.FireNeighborWhenAttack, CardSkillType.ShutUping),
            new CardInfo("Посейдон", 10, 40, 120, 10, 1, 0, CardAbilityType.ReturnDamage, CardSkillType.DamageStorm),

            //50
            new CardInfo("Скат", 1, 10, 60, 5, 9, 0, CardAbilityType.ReturnDamage, CardSkillType.ParalizeCard),
            new CardInfo("Предвестник", 2, 20, 60, 4, 5, 0, CardAbilityType.FireNeighborWhenAttack, CardSkillType.RageCard),
            new CardInfo("Пожиратель", 3, 30, 30, 3, 9, 0, CardAbilityType.Vampirism, CardSkillType.ReturnWithMana),
            new CardInfo("Волкодав", 4, 30, 70, 6, 3, 0, CardAbilityType.ReturnDamage, CardSkillType.Berserk),
            new CardInfo("Северный саблезуб", 5, 30, 90, 3, 7, 0, CardAbilityType.HeroDamager, CardSkillType.ShutUping),
            new CardInfo("Ужас глубин", 6, 40, 80, 8, 2, 0, CardAbilityType.ReturnHeighborWhenStart, CardSkillType.ParalizeCard),
            new CardInfo("Эфирный дракон", 7, 40, 100, 7, 4, 0, CardAbilityType.DamageToHeroHealth, CardSkillType.FireAllCards),
            new CardInfo("Леший", 8, 40, 120, 3, 8, 0, CardAbilityType.HealAllWhenStart, CardSkillType.HealAll),
            new CardInfo("Демон преисподней", 9, 50, 110, 6, 7, 0, CardAbilityType.FireNeighborWhenAttack, CardSkillType.FireCard),
            new CardInfo("Метеоритный голем", 10, 50, 130, 4, 8, 0, CardAbilityType.DeathDetonation, CardSkillType.DamageStorm),

            //60
            new CardInfo("Ктулхуноид", 1, 20, 30, 6, 6, 0, CardAbilityType.HeroDamager, CardSkillType.Mana),
            new CardInfo("Чародей запределья", 2, 20, 60, 9, 1, 0, CardAbilityType.GiftCardWhenStart, CardSkillType.ShieldAll),
            new CardInfo("Ассасин", 3, 30, 50, 9, 4, 0, CardAbilityType.HeroDamager, CardSkillType.ShutUping),
            new CardInfo("Жрица надежды", 4, 20, 100, 10, 6, 0, CardAbilityType.DamageToHeroHealth, CardSkillType.HealCard),
            new CardInfo("Рыцарь", 5, 30, 90, 10, 7, 0, CardAbilityType.HeroDefender, CardSkillType.ShieldCard),
            new CardInfo("Канарейка", 6, 40, 80, 9, 2, 0, CardAbilityType.ReturnDamage, CardSkillType.ShieldCard),
            new CardInfo("Победоносец", 7, 40, 100, 9, 7, 0, CardAbilityType.GiftCardWhenStart, CardSkillType.RageCard),
            new CardInfo("Эфирный скиталец", 8, 40, 120, 6, 4, 0, CardAbilityType.DamageToHeroHealth, CardSkillType.Mana),
            new CardInfo("Рух", 9, 50, 110, 7, 9, 0, CardAbilityType.GiftCardsWhenDestroy, CardSkillType.RageCard),
            new CardInfo("Рыцарь тьмы", 10, 50, 130, 7, 10, 0, CardAbilityType.HeroDamager, CardSkillType.DestroyTargetCard),

            //70
            new CardInfo("Медуза", 1, 20, 60, 5, 4, 0, CardAbilityType.DamageToHeroHealth, CardSkillType.ParalizeCard),
            new CardInfo("Фея", 2, 20, 70, 1, 8, 0, CardAbilityType.GiftCardWhenStart, CardSkillType.HealCard),
            new CardInfo("Жрица тьмы", 3, 30, 50, 1, 1, 0, CardAbilityType.Vampirism, CardSkillType.ShutUping),
            new CardInfo("Колдун", 4, 30, 90, 1, 6, 0, CardAbilityType.FireNeighborWhenAttack, CardSkillType.Mana),
            new CardInfo("Крылатый змей", 5, 20, 80, 3, 5, 0, CardAbilityType.IgnoreNeighbor, CardSkillType.ParalizeCard),
            new CardInfo("Посланник солнца", 6, 40, 100, 6, 8, 0, CardAbilityType.ReturnDamage, CardSkillType.FireCard),
            new CardInfo("Хранитель севера", 7, 40, 120, 5, 6, 0, CardAbilityType.HeroDamager, CardSkillType.ShieldCard),
            new CardInfo("Рыцарь глубин", 8, 40, 140, 3, 1, 0, CardAbilityType.HeroDefender, CardSkillType.RageCard),
            new CardInfo("Дракон", 9, 50, 130, 3, 6, 0, CardAbilityType.MassAttack, CardSkillType.DamageStorm),
            new CardInfo("Демон крови", 10, 50, 150, 3, 4, 0, CardAbilityType.ReturnDamage, CardSkillType.RageCard),

            //80
            new CardInfo("Мандрагора", 1, 20, 60, 6, 1, 0, CardAbilityType.GiftCardsWhenDestroy, CardSkillType.HealCard),
            new CardInfo("Паук", 2, 20, 50, 8, 1, 0, CardAbilityType.Vampirism, CardSkillType.RageCard),
            new CardInfo("Сирена", 3, 30, 70, 3, 2, 0, CardAbilityType.BlockNeighborSkill, CardSkillType.ChangePlace),
            new CardInfo("Инкуб", 4, 30, 90, 6, 5, 0, CardAbilityType.BlockNeighborSkill, CardSkillType.DestroyTargetCard),
            new CardInfo("Циклоп", 5, 30, 110, 4, 7, 0, CardAbilityType.HeroDefender, CardSkillType.RageCard),
            new CardInfo("Феникс", 6, 40, 100, 8, 5, 0, CardAbilityType.FireNeighborWhenAttack, CardSkillType.ReturnWithMana),
            new CardInfo("Единорог", 7, 40, 120, 7, 6, 0, CardAbilityType.DamageToHeroHealth, CardSkillType.DestroyTargetCard),
            new CardInfo("Темный рыцарь", 8, 40, 130, 7, 3, 0, CardAbilityType.ReturnDamage, CardSkillType.Berserk),
            new CardInfo("Близняшки", 9, 40, 130, 1, 5, 0, CardAbilityType.Vampirism, CardSkillType.ShutUping),
            new CardInfo("Титан тьмы", 10, 50, 150, 4, 6, 0, CardAbilityType.HeroDamager, CardSkillType.DamageStorm),

            //90
            new CardInfo("Нимфа", 1, 20, 60, 9, 5, 0, CardAbilityType.ReturnHeighborWhenStart, CardSkillType.HealAll),
            new CardInfo("Глубинный краб", 2, 30, 50, 8, 7, 0, CardAbilityType.HeroDamager, CardSkillType.ShieldCard),
            new CardInfo("Рэйнджер", 3, 20, 80, 10, 8, 0, CardAbilityType.FastStart, CardSkillType.AttackCustomCard),
            new CardInfo("Хранительница мира", 4, 20, 120, 10, 10, 0, CardAbilityType.DamageToHeroHealth, CardSkillType.ShieldAll),
            new CardInfo("Волшебник", 5, 30, 110, 10, 5, 0, CardAbilityType.FireNeighborWhenAttack, CardSkillType.FireAllCards),
            new CardInfo("Инквизитор", 6, 40, 100, 9, 8, 0, CardAbilityType.GiftCardWhenStart, CardSkillType.DamageStorm),
            new CardInfo("Рыцарь эфира", 7, 40, 120, 10, 3, 0, CardAbilityType.ReturnHeighborWhenStart, CardSkillType.RageCard),
            new CardInfo("Нимфа вечности", 8, 20, 200, 10, 4, 0, CardAbilityType.HealAllWhenStart, CardSkillType.HealAll),
            new CardInfo("Жнец", 9, 40, 140, 4, 4, 0, CardAbilityType.FastStart, CardSkillType.FireCard),
            new CardInfo("Инферно", 10, 50, 150, 8, 4, 0, CardAbilityType.MassAttack, CardSkillType.FireAllCards),
        };

        public static int maxCardNum
        {
            // Follows the list length, currently 100. SConst_Main.maxCardNum is a separate
            // constant that happens to have the same value.
            get { return cardsList.Length; }
        }

        public static int randomCardNum
        {
            // Returns any index from 0 to maxCardNum - 1, both ends included, with every band
            // equally likely per card.
            get { return NGUITools.RandomRange(0, maxCardNum - 1); }
        }

        public const float constHeroDamager = 1.5f;

        /// <summary>
        /// None is the first member, so it is the enum's default value.
        /// </summary>
        public enum CardAbilityType
        {
            None,
            HeroDamager,
            FastStart,
            MassAttack,
            Vampirism,
            DeathDetonation,
            BlockNeighborSkill,
            HeroDefender,
            ReturnDamage,
            IgnoreNeighbor,
            FireNeighborWhenAttack,
            DamageToHeroHealth,
            GiftCardsWhenDestroy,
            HealAllWhenStart,
            GiftCardWhenStart,
            ReturnHeighborWhenStart
        }

        /// <summary>
        /// None, the default, is the only member with no entry in skillCost.
        /// </summary>
        public enum CardSkillType
        {
            None,
            DestroyTargetCard,
            AttackCustomCard,
            ParalizeCard,
            DamageStorm,
            Berserk,
            ShutUping,
            FireCard,
            FireAllCards,
            HealCard,
            HealAll,
            RageCard,
            ShieldCard,
            ShieldAll,
            ChangePlace,
            Mana,
            ReturnWithMana
        }

        /// <summary>
        /// Stat multiplier for each card level, indexed 0 to 13 to match SConst_Main.maxLvl. Levels
        /// 1 to 10 add 0.1 each, and levels 11 to 13 jump to 2.2, 2.5 and 3.0. The extra 0.001 on
        /// each step keeps a whole product just above the integer, so 10 × 1.1010 = 11.01 truncates
        /// to 11 in getAttack.
        /// </summary>
        public static float[] levelStats = new float[]
        {
            1.0f,
            1.1010f,
            1.2010f,
            1.3010f,
            1.4010f,
            1.5010f,
            1.6010f,
            1.7010f,
            1.8010f,
            1.9010f,
            2.0010f,
            2.2010f,
            2.5010f,
            3.0010f
        };

        /// <summary>
        /// Cost of each skill. Indexing with a key that is not in the table, such as
        /// CardSkillType.None, throws KeyNotFoundException, so a lookup that may hold None needs
        /// TryGetValue or ContainsKey.
        /// </summary>
        public static Dictionary<CardSkillType, int> skillCost = new Dictionary<CardSkillType, int>(){
            {CardSkillType.DestroyTargetCard, 2},
            {CardSkillType.AttackCustomCard, 2},
            {CardSkillType.ParalizeCard, 4},
            {CardSkillType.DamageStorm, 2},
            {CardSkillType.Berserk, 1},
            {CardSkillType.ShutUping, 1},
            {CardSkillType.FireCard, 2},
            {CardSkillType.FireAllCards, 5},
            {CardSkillType.HealCard, 3},
            {CardSkillType.HealAll, 5},
            {CardSkillType.RageCard, 3},
            {CardSkillType.ShieldCard, 2},
            {CardSkillType.ShieldAll, 5},
            {CardSkillType.ChangePlace, 1},
            {CardSkillType.Mana, 3},
            {CardSkillType.ReturnWithMana, 2},
        };

        /// <summary>
        /// Gives the label for a card level: empty at 0 or below, a numbered text for 1 to 10, a
        /// status name for 11 to 13, and a fixed placeholder above 13.
        /// </summary>
        public static string GetLvlText(int lvl)
        {
            if (lvl <= 0) return string.Empty;
            // The localized level_n text is used as a format string, with the level number as its
            // only argument.
            if (lvl < 11) return string.Format(FENNOVO_Localization.GetText("level_n"), lvl.ToString());
            if (lvl == 11) return FENNOVO_Localization.GetText("Silver_status");
            if (lvl == 12) return FENNOVO_Localization.GetText("Gold_status");
            if (lvl == 13) return FENNOVO_Localization.GetText("Platinum_status");
            // Reached only above 13, which is past the last entry in levelStats.
            return "---";
        }
    }
}
