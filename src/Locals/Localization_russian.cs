/*
 * Builds a fixed Russian text table and exposes it through the overridden D property of
 * Localization_Main. The constructor fills one Dictionary that maps identifier keys to display
 * text: errors, menu labels, card, talent and skill names and descriptions, tutorial lines, time
 * units and shop messages. D then returns that same dictionary on every read. Lookups use the
 * default ordinal, case-sensitive comparer, so a key must be spelled exactly as it is added here.
 * Some values contain composite-format items such as {0} and {1}, which only become readable text
 * once arguments are supplied.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Locals
{
    /// <summary>
    /// A concrete language table: all of its content is set once in the constructor and is reached
    /// through the D override. Besides the constructor, it declares only the backing field and that
    /// property.
    /// </summary>
    public class Localization_russian : Localization_Main
    {
        /// <summary>
        /// The backing store for every entry. It is assigned in the constructor body, so it stays
        /// null while the base constructor runs. A D read made during base construction would
        /// therefore return null rather than the table.
        /// </summary>
        private Dictionary<string, string> val;

        /// <summary>
        /// The base constructor runs before any entry is added. Once this body finishes, the table
        /// is complete and nothing in this class adds to it later.
        /// </summary>
        public Localization_russian() : base()
        {
            // Uses the default string comparer, which is case-sensitive. "upgrade" and "Upgrade"
            // further down are therefore two separate entries, not a clash.
            val = new Dictionary<string, string>();
            //=====================================================
            //Ошибки
            //=====================================================
            val.Add("errors_field_empty", "Ошибка: Все поля должны быть заполнены");
            val.Add("errors_login_exist", "Ошибка: Пользователь с данным логином уже зарегистрирован");
            val.Add("errors_login_wrong", "Ошибка: Пользователь с данным логином и паролем не обнаржен");
            // {0} is a composite-format item. When this text goes through string.Format with one
            // argument, say 404, it reads "Неизвестная ошибка #404". Used raw, the braces stay
            // visible.
            val.Add("errors_unkonown_error", "Неизвестная ошибка #{0}");
            // Keys with the main_ prefix hold short shared labels: log in, new game, yes and no,
            // and the name of the valor resource.
            val.Add("main_logIn", "Войти");
            val.Add("main_newGame", "Новая игра");
            val.Add("main_no", "Нет");
            val.Add("main_res_glory", "Доблесть");
            val.Add("main_yes", "Да");
            // menu_deck and menu_cards_deck below both hold "Колода". They are distinct keys, so
            // changing one text leaves the other unchanged.
            val.Add("menu_deck", "Колода");
            val.Add("menu_fastMatch", "Быстрый матч");
            val.Add("menu_feat", "Испытание");
            val.Add("menu_quests", "Задания");
            val.Add("menu_shop", "Магазин");
            val.Add("menu_tournament", "Турнир");
            val.Add("menu_cards_deck", "Колода");
            // The three menu_cards_ entries label the deck, storage and encyclopedia views of the
            // card collection.
            val.Add("menu_cards_save", "Хранилище");
            val.Add("menu_cards_book", "Энциклопедия");
            val.Add("reward_get", "Забрать");
            val.Add("reward_startPack", "Стартовый набор");
            // settings_notifications here and setting_notifications near the end carry the same
            // text under keys differing by one letter. Both exist independently.
            val.Add("settings_notifications", "Уведомления");
            val.Add("settings_volume", "Громкость");
            val.Add("settings_volume_background", "Фоновая музыка");
            val.Add("settings_volume_effects", "Эффекты");
            val.Add("start_login", "Логин");
            // The {0} sits directly before "от" with no space. Whatever argument is substituted,
            // such as a line break or a space, supplies the separation.
            val.Add("start_login_descr_1", "Длина: {0}от 4 до 16 символов.");
            // The escaped quotes put a literal " around the underscore. The trailing space is part
            // of the stored value and is kept verbatim.
            val.Add("start_login_descr_2", "Содержание: {0}кириллические или латинские буквы, а также цифры и символ \"_\". ");
            val.Add("start_login_descr_3", "Логин должен начинаться с буквы.");
            // The _title entry heads the numbered login descriptions 1 to 3. The password group
            // below has only two numbered lines plus its title.
            val.Add("start_login_descr_title", "Придумайте логин.");
            val.Add("start_pass", "Пароль");
            val.Add("start_pass_descr_1", "Длина: {0}от 4 до 16 символов.");
            val.Add("start_pass_descr_2", "Содержание: {0}латинские буквы и цифры. ");
            val.Add("start_pass_descr_title", "Придумайте пароль.");
            val.Add("start_reg", "Играть");
            // Talent names are numbered 1 to 15 and pair by number with the talant_description_
            // entries that follow. For example, talant_name_4 "Вампиризм" goes with
            // talant_description_4 about converting 50% of damage to health.
            val.Add("talant_name_1", "Убийца героев");
            val.Add("talant_name_2", "Абсолютная готовность");
            val.Add("talant_name_3", "Урон по площади");
            val.Add("talant_name_4", "Вампиризм");
            val.Add("talant_name_5", "Детонация");
            val.Add("talant_name_6", "Безмолвие");
            val.Add("talant_name_7", "Телохранитель");
            val.Add("talant_name_8", "Контратака");
            val.Add("talant_name_9", "Стелс");
            val.Add("talant_name_10", "Воспламенение");
            val.Add("talant_name_11", "Похититель жизни");
            val.Add("talant_name_12", "Сигнальный огонь");
            val.Add("talant_name_13", "Спасительное явление");
            val.Add("talant_name_14", "Призыв подмоги");
            val.Add("talant_name_15", "Нагнетание ужаса");
            // Descriptions are plain text with percentages written into the wording. None of them
            // carries a format item, so the numbers shown cannot vary by argument.
            val.Add("talant_description_1", "Наносит герою удвоенный урон");
            val.Add("talant_description_2", "Готов к атаке сразу после призыва");
            val.Add("talant_description_3", "Когда карта атакует карту напротив соседние карты соперника получают по 50% урона");
            val.Add("talant_description_4", "Когда карта атакует карту напротив 50% урона преобразуется в здоровье карты");
            val.Add("talant_description_5", "При уничтожении взрывается, нанося урона всем соседним картам в размере 50% от последнего значения здоровья ");
            val.Add("talant_description_6", "Во время призыва накладывает молчание на соседнюю карту соперника");
            val.Add("talant_description_7", "Если любая карта соперника атакует героя, то герой не получает урона, а вместо него 50% от урона получает данная карта");
            val.Add("talant_description_8", "Возвращает 50% урона от атаки карты соперника обратно");
            val.Add("talant_description_9", "Данную карту нельзя заблокировать, она атакует героя напрямую");
            val.Add("talant_description_10", "При атаке карты сопреника - воспламеняет её");
            val.Add("talant_description_11", "Преобразует 50% урона в здоровье героя");
            val.Add("talant_description_12", "При уничтожении приносит герою и сопернику по одной дополнительной карте");
            val.Add("talant_description_13", "При призывае повышает здоровье всех карт героя на 50% от силы карты и исцеляет их от негативных эффектов");
            val.Add("talant_description_14", "Во время призыва приносит герою дополнительную карту");
            val.Add("talant_description_15", "Во время призыва возвращает соседнюю карту обратно в руку соперника");
            // Skill names are numbered 1 to 16, one more than the talents, and pair by number with
            // skill_description_1 to skill_description_16.
            val.Add("skill_name_1", "Спецоперация");
            val.Add("skill_name_2", "Выстрел");
            val.Add("skill_name_3", "Парализовать");
            val.Add("skill_name_4", "Шторм");
            val.Add("skill_name_5", "Берсерк");
            val.Add("skill_name_6", "Молчание");
            val.Add("skill_name_7", "Воспламенить");
            val.Add("skill_name_8", "Огненный вал");
            val.Add("skill_name_9", "Лечение");
            val.Add("skill_name_10", "Благословение");
            val.Add("skill_name_11", "Тактическая поддержка");
            val.Add("skill_name_12", "Магический щит");
            val.Add("skill_name_13", "Магический купол");
            val.Add("skill_name_14", "Тактический манёвр");
            val.Add("skill_name_15", "Источник маны");
            val.Add("skill_name_16", "Тактическое отступление");
            // Each skill description shares its number with the skill name above.
            // skill_description_15, "Приносит 2 дополнительных единицы маны", belongs to
            // skill_name_15 "Источник маны".
            val.Add("skill_description_1", "Уничтожить карту в руке соперника");
            val.Add("skill_description_2", "Атаковать выбранную карту соперника");
            val.Add("skill_description_3", "Парализовать выбранную карту соперника");
            val.Add("skill_description_4", "Атакует все карты кроме себя на 50% от силы");
            val.Add("skill_description_5", "Наносит урон себе после чего удваивает свою силу атаки на 1 ход");
            val.Add("skill_description_6", "Наложить молчание на карту соперника на 1 ход");
            val.Add("skill_description_7", "Воспламеняет выбранную карту на 2 хода");
            val.Add("skill_description_8", "Воспламеняет все карты соперника");
            val.Add("skill_description_9", "Увеличивает здоровье выбранной карты в размере 50% от силы текущей карты и снимает все негативные эффекты");
            val.Add("skill_description_10", "Увеличивает здоровье всех карт в размере 25% от силы текущей карты и снимает все негативные эффекты");
            val.Add("skill_description_11", "Удваивает силу атаки выбранной карты на 1 ход");
            val.Add("skill_description_12", "Накладывает магический щит на выбранную карту");
            val.Add("skill_description_13", "Накладывает магический щит на все карты героя");
            val.Add("skill_description_14", "Поменяться местами с другой картой");
            val.Add("skill_description_15", "Приносит 2 дополнительных единицы маны");
            val.Add("skill_description_16", "Возвращается в руку героя и приносит 2 дополнительных единицы маны");
            // Effect keys use a word suffix (fire, paralize, shout, rage, defend) rather than a
            // number. Each value begins with the effect name and a bracketed positive or negative
            // tag before the explanation.
            val.Add("effect_description_fire", "Воспламенение [негативный эффект] Отнимает 20% от максимального здоровья в начале действия карты.");
            val.Add("effect_description_paralize", "Парализация [негативный эффект] Карта пропускает свой ход и не может использовать умение.");
            val.Add("effect_description_shout", "Молчание [негативный эффект] Карта не может использовать умение.");
            val.Add("effect_description_rage", "Ярость [позитивный эффект] Удваивает прямой урон.");
            val.Add("effect_description_defend", "Защита [позитивный эффект] Уменьшает на 50% повреждения, наносимые карте прямым уроном.");
            // The talant_title, skill_title and skill_cost entries are headings rather than
            // numbered content. They label the passive effect, the active effect and the usage
            // cost.
            val.Add("talant_title", "Пассивный эффект");
            val.Add("skill_title", "Активный эффект");
            val.Add("skill_cost", "Стоимость использования");
            // Card names run from card_name_1 to card_name_100. The number is written without
            // padding, so a key built from 7 must read "card_name_7", not "card_name_07".
            val.Add("card_name_1", "Хоббит");
            val.Add("card_name_2", "Матерый хоббит");
            val.Add("card_name_3", "Волк");
            val.Add("card_name_4", "Пикинер");
            val.Add("card_name_5", "Элементаль огня");
            val.Add("card_name_6", "Огненный чародей");
            val.Add("card_name_7", "Крестоносец");
            val.Add("card_name_8", "Стрелок");
            val.Add("card_name_9", "Танк");
            val.Add("card_name_10", "Драконний всадник");
            // The escaped quotes make the stored name contain literal quotation marks around
            // "Искра".
            val.Add("card_name_11", "Дракон \"Искра\"");
            val.Add("card_name_12", "Бот");
            val.Add("card_name_13", "Паук");
            val.Add("card_name_14", "Кабан");
            val.Add("card_name_15", "Колдунья севера");
            val.Add("card_name_16", "Оборотень");
            val.Add("card_name_17", "Грифон");
            val.Add("card_name_18", "Эльф-страж");
            val.Add("card_name_19", "Драконорожденная");
            val.Add("card_name_20", "Зачарованный доспех");
            val.Add("card_name_21", "Краб");
            val.Add("card_name_22", "Шмель");
            val.Add("card_name_23", "Древень");
            val.Add("card_name_24", "Жрица луны");
            val.Add("card_name_25", "Полководец");
            val.Add("card_name_26", "Рой");
            val.Add("card_name_27", "Дух леса");
            val.Add("card_name_28", "Минотавр");
            val.Add("card_name_29", "Пещерный дракон");
            val.Add("card_name_30", "Тор");
            val.Add("card_name_31", "Дракон источника");
            val.Add("card_name_32", "Озёрная нимфа");
            val.Add("card_name_33", "Боевой чародей");
            val.Add("card_name_34", "Наездница востока");
            val.Add("card_name_35", "Жрица огня");
            val.Add("card_name_36", "Дикий грифон");
            val.Add("card_name_37", "Зомби");
            val.Add("card_name_38", "Ангел");
            val.Add("card_name_39", "Дуборуб");
            val.Add("card_name_40", "Демон эфира");
            val.Add("card_name_41", "Цып");
            val.Add("card_name_42", "Скорпион");
            val.Add("card_name_43", "Ужас ночи");
            val.Add("card_name_44", "Жрица рассвета");
            val.Add("card_name_45", "Пегас");
            val.Add("card_name_46", "Артур");
            val.Add("card_name_47", "Мушкетёр");
            val.Add("card_name_48", "Дрессировщица");
            val.Add("card_name_49", "Заколдованный король");
            val.Add("card_name_50", "Посейдон");
            val.Add("card_name_51", "Скат");
            val.Add("card_name_52", "Предвестник");
            val.Add("card_name_53", "Пожиратель");
            val.Add("card_name_54", "Волкодав");
            val.Add("card_name_55", "Северный саблезуб");
            val.Add("card_name_56", "Ужас глубин");
            val.Add("card_name_57", "Эфирный дракон");
            val.Add("card_name_58", "Леший");
            val.Add("card_name_59", "Демон преисподней");
            val.Add("card_name_60", "Метеоритный голем");
            val.Add("card_name_61", "Ктулхуноид");
            val.Add("card_name_62", "Чародей запределья");
            val.Add("card_name_63", "Ассасин");
            val.Add("card_name_64", "Жрица надежды");
            val.Add("card_name_65", "Рыцарь");
            val.Add("card_name_66", "Канарейка");
            val.Add("card_name_67", "Победоносец");
            val.Add("card_name_68", "Эфирный скиталец");
            val.Add("card_name_69", "Рух");
            val.Add("card_name_70", "Рыцарь тьмы");
            val.Add("card_name_71", "Медуза");
            val.Add("card_name_72", "Фея");
            val.Add("card_name_73", "Жрица тьмы");
            val.Add("card_name_74", "Колдун");
            val.Add("card_name_75", "Крылатый змей");
            val.Add("card_name_76", "Посланник солнца");
            val.Add("card_name_77", "Хранитель севера");
            val.Add("card_name_78", "Рыцарь глубин");
            val.Add("card_name_79", "Дракон");
            // Names may share a word across different numbers, such as the several "Жрица …" and
            // "Рыцарь …" cards. Only the numeric suffix separates the keys.
            val.Add("card_name_80", "Демон крови");
            val.Add("card_name_81", "Мандрагора");
            val.Add("card_name_82", "Коварный паук");
            val.Add("card_name_83", "Сирена");
            val.Add("card_name_84", "Инкуб");
            val.Add("card_name_85", "Циклоп");
            val.Add("card_name_86", "Феникс");
            val.Add("card_name_87", "Единорог");
            val.Add("card_name_88", "Темный рыцарь");
            val.Add("card_name_89", "Близняшки");
            val.Add("card_name_90", "Титан тьмы");
            val.Add("card_name_91", "Нимфа");
            val.Add("card_name_92", "Глубинный краб");
            val.Add("card_name_93", "Рэйнджер");
            val.Add("card_name_94", "Хранительница мира");
            val.Add("card_name_95", "Волшебник");
            val.Add("card_name_96", "Инквизитор");
            val.Add("card_name_97", "Рыцарь эфира");
            val.Add("card_name_98", "Нимфа вечности");
            val.Add("card_name_99", "Жнец");
            // card_name_100 is the last numbered card entry. A key built for 101 or above is not
            // in this table.
            val.Add("card_name_100", "Инферно");
            // Quality groups are numbered 1 to 4, from standard to legendary. The
            // enciclopedia_disable_1 to _3 texts below name rare, mythical and legendary cards,
            // matching qualities 2 to 4.
            val.Add("cards_quality_1", "Стандартные карты");
            val.Add("cards_quality_2", "Редкие карты");
            val.Add("cards_quality_3", "Мифические карты");
            val.Add("cards_quality_4", "Легендарные карты");
            val.Add("menu_langs_choose", "Выбирете язык");
            // From here, several keys are capitalised words or phrases such as SETTINGS, Language
            // and Exit rather than prefixed identifiers. Because lookups are case-sensitive,
            // "settings" would not find this entry.
            val.Add("SETTINGS", "НАСТРОЙКИ");
            val.Add("Volume_of_music", "Громкость музыки");
            val.Add("Volume_of_effects", "Громкость эффектов");
            val.Add("Language", "Язык");
            val.Add("Exit", "Выход");
            val.Add("dialogs_exit_game", "Вы действительно хотите выйти из игры?");
            // The key is uppercase, and so is the value, so the text is shown capitalised exactly
            // as stored.
            val.Add("CHOOSE_CARD", "ВЫБИРЕТЕ КАРТУ ДЛЯ ЗАМЕНЫ");
            val.Add("Challenge", "Испытаниe");
            // {0} takes the level number. With 5 as the argument, it reads "Требуется 5 ур.".
            val.Add("require_lvl", "Требуется {0} ур.");
            val.Add("Talent", "Талант");
            val.Add("Skill", "Умение");
            val.Add("Replace", "Заменить");
            val.Add("Add_to_deck", "Добавить в колоду");
            val.Add("Card_info_max_lvl", "Достигнут максимальный уровень");
            val.Add("Strength", "Сила");
            val.Add("Health", "Здоровье");
            // Lowercase upgrade holds the framed button text "+ УЛУЧШИТЬ +". Capitalised Upgrade
            // further down holds plain "Улучшить". The two are looked up separately.
            val.Add("upgrade", "+ УЛУЧШИТЬ +");
            val.Add("disacrd", "- РАЗОБРАТЬ -");
            // level_n fills {0} with the level. An argument of 12 gives "Уровень 12".
            val.Add("level_n", "Уровень {0}");
            // The three _status entries name the silver, gold and platinum tiers as separate keys,
            // with no shared format item.
            val.Add("Silver_status", "Серебрянный статус");
            val.Add("Gold_status", "Золотой статус");
            val.Add("Platinum_status", "Платиновый статус");
            val.Add("Disassemble_the_card", "Разобрать карту");
            val.Add("You_will_receive", "Вы получите");
            val.Add("The_storage_is_full", "Хранилище переполнено");
            val.Add("Some_of_the_cards_were_dismantled", "Часть карт была разобрана");
            val.Add("You_received", "Вы получили");
            val.Add("Sets_of_cards", "Комплекты карт");
            val.Add("Premium", "Премиум");
            val.Add("Gold", "Золото");
            val.Add("Classic_set", "Классический комплект");
            val.Add("Mystical_set", "Мистический комплект");
            val.Add("Legendary_set", "Легендарный комплект");
            // Buy_for ends without a price. Any amount or currency is not part of this value.
            val.Add("Buy_for", "Купить за");
            val.Add("no_gold", "Недостаточно золота");
            val.Add("no_crystalls", "Недостаточно кристаллов");
            // no_gold, no_crystalls and no_spheres each name one lacking resource. The spheres
            // message also says that cards of level 10 and above yield spheres.
            val.Add("no_spheres", "Недостаточно сфер душ. Разберите карты 10 уровня и выше, чтобы получить больше сфер душ.");
            val.Add("vip_no_active", "Премиум не активирован");
            val.Add("vip_active", "Премиум активирован");
            // The premium entries cover the inactive state, the active state, the description,
            // first activation, extension and the duration limit, each under its own key.
            val.Add("vip_descr", "Премиум удваивает опыт, доблесть и кристаллы, получаемые в бою и за задания");
            val.Add("vip_activated_1", "Премиум успешно активирован");
            val.Add("vip_activated_2", "Премиум успешно продлен");
            val.Add("vip_activated_limit", "Достигнут предел продолжительности премиума");
            val.Add("set_cards_buy", "Вы успешно купили комплект карт");
            val.Add("set_of_cards", "Комплект карт");
            val.Add("valor_descr_myth", "Количество наград доблести до мифического комплекта карт");
            val.Add("valor_reward_myth", "Вы получили мифический комплект карт!");
            // Each time unit has four entries whose suffix is a sample count. _1 and _21 hold the
            // same form ("день"), _2 holds "дня" and _5 holds "дней". These are the three Russian
            // plural forms for counts like 1, 2 and 5, with 21 behaving like 1.
            val.Add("time_day_1", "день");
            val.Add("time_day_2", "дня");
            val.Add("time_day_5", "дней");
            val.Add("time_day_21", "день");

            // Same four-suffix pattern for hours: "час" for 1 and 21, "часа" for 2, "часов" for 5.
            val.Add("time_hour_1", "час");
            val.Add("time_hour_2", "часа");
            val.Add("time_hour_5", "часов");
            val.Add("time_hour_21", "час");

            // Minutes follow the same pattern: "минута" for 1 and 21, "минуты" for 2, "минут" for
            // 5.
            val.Add("time_min_1", "минута");
            val.Add("time_min_2", "минуты");
            val.Add("time_min_5", "минут");
            val.Add("time_min_21", "минута");

            // Seconds follow the same pattern: "секунда" for 1 and 21, "секунды" for 2, "секунд"
            // for 5.
            val.Add("time_sec_1", "секунда");
            val.Add("time_sec_2", "секунды");
            val.Add("time_sec_5", "секунд");
            val.Add("time_sec_21", "секунда");

            // The _sh keys hold one-letter abbreviations for days, hours, minutes and seconds.
            // time_sec_sh2 is a second, longer form for seconds only.
            val.Add("time_day_sh", "д");
            val.Add("time_hour_sh", "ч");
            val.Add("time_min_sh", "м");
            val.Add("time_sec_sh", "с");
            val.Add("time_sec_sh2", "сек");
            // Quest descriptions are numbered 1 to 9. Each has one {0} for the target count, so
            // quest_descr_2 with 10 reads "Одержите 10 побед".
            val.Add("quest_descr_1", "Нанесите {0} урона Героям соперника");
            val.Add("quest_descr_2", "Одержите {0} побед");
            // The square brackets are literal characters naming effects, not format items. Only
            // the braces around 0 are replaced.
            val.Add("quest_descr_3", "Используйте [Воспламнение], [Молчание] и [Парализацию] {0} раз");
            val.Add("quest_descr_4", "Используйте [Броню], [Ярость] и [Лечение] {0} раз");
            val.Add("quest_descr_5", "Уничтожте {0} Героев соперника");
            val.Add("quest_descr_6", "Призовите {0} Героев на поле боя");
            val.Add("quest_descr_7", "Пожертвуйте {0} карт на Эфир");
            val.Add("quest_descr_8", "Нанесите {0} урона Героям сопреника с помощью умений и талантов");
            val.Add("quest_descr_9", "Используйте {0} единиц Эфира");
            // quest_completed, quest_timed and quest_timer cover a finished quest, a pending new
            // quest and the refresh countdown label. None carries a format item.
            val.Add("quest_completed", "Завершено");
            val.Add("quest_timed", "Новое задание будет доступно после обновления");
            val.Add("quest_timer", "До обновления заданий");
            val.Add("story_descr", "За прохождение каждой 10-ой главы Вы получите легендарную карту!");
            // story_defeated ends with "через" and no time value. Any remaining time is not stored
            // in this text.
            val.Add("story_defeated", "Вы были побеждены. Следующая попытка будет доступна через");
            val.Add("chal_previus", "Пройдите предыдущие испытания");
            val.Add("chal_passed", "Пройдено");
            val.Add("chal_timer", "До обновления испытаний");
            val.Add("chal_completed_all", "Все испытания успешно пройдены! Дождитесь обновления испытаний");
            val.Add("chal_descr", "Проходи испытания и получай повышенные награды!");
            // chal_defeated is a shorter variant of story_defeated for challenges, also ending
            // without a time value.
            val.Add("chal_defeated", "Вы были побеждены. Следующая попытка через");
            val.Add("chal_tooltip_passed", "Испытание уже пройдено");
            // Challenge difficulties are numbered 1 to 3, from simple to hard.
            val.Add("chal_1", "Простое");
            val.Add("chal_2", "Нормальное");
            val.Add("chal_3", "Сложное");
            val.Add("halp_0_0", "Здравствуй, дорогой друг! Меня зовут Милиса и я рада привествовать тебя здесь!");
            val.Add("halp_0_1", "Давай потренируемся вместе!? Я покажу тебе как здесь всё устроено!");
            val.Add("halp_1_0", "А вот и поле боя! Сейчас я расскажу тебе кое что очень важное, будь внимателен!");
            val.Add("halp_1_1", "Во время сражений основным ресурсом является Эфир.");
            val.Add("halp_1_2", "Каждый ход Эфир восполняется до значения Эфирной силы.");
            val.Add("halp_1_3", "Каждые ДВА хода Эфирная сила увеличивается на единицу.");
            val.Add("halp_2_0", "Каждый ход тебе выдаются карты существ. Основными параметрами карт являются стоимость, здоровье и сила.");
            val.Add("halp_2_1", "Также у каждой карты есть особый талант и умение! Подробнее ты можешь узнать нажав на конкретную карту.");
            val.Add("halp_3_0", "Ой, кажется тебе не хватает Эфира, чтобы призвать Героя. Но я подскажу тебе одну хитрость!");
            val.Add("halp_3_1", "Ты можешь пожертвовать одну карту, чтобы получить дополнительную единицу Эфира!");
            val.Add("halp_4_0", "А вот теперь ты можешь призвать своего первого Героя!");
            val.Add("halp_5_0", "Герой в большинстве случаев будет атаковать начиная со следующего хода.");
            val.Add("halp_5_1", "Ну а теперь передай ход мне и приготовся защищаться!");
            val.Add("halp_6_0", "За каждое сражение ты получаешь ресурсы, которые можно потратить на улучшение своих карт!");
            val.Add("halp_6_1", "Давай улушим одну из них?!");
            val.Add("halp_7_0", "Выбери карту, которую хочешь улучшить и нажми на неё!");
            val.Add("halp_8_0", "Я показала тебе только самое основное! А здесь ещё много приятных сюрпризов!");
            val.Add("halp_8_1", "Поэтому желаю тебе приятного времяприпровждения, успехов и удачи!");
            val.Add("halp_8_2", "Уверена, у тебя всё получится!!");

            // The key is mana, but the displayed term is "Эфир". The same word appears inside the
            // tutorial and quest texts, so renaming the term means editing those values too.
            val.Add("mana", "Эфир");
            // mana_channels holds "Эфирная сила", the capacity that tutorial line halp_1_2 says
            // mana refills to each turn.
            val.Add("mana_channels", "Эфирная сила");
            // notification_title and notification_message form a title and body pair under
            // separate keys.
            val.Add("notification_title", "Сообщение от Милисы");
            val.Add("card_cost", "Стоимость");
            val.Add("notification_message", "Взбодрись! Приключения ждут тебя! :)");

            // The value ends with a colon, for use as a speaker label ahead of a tutorial line.
            val.Add("halp_girl", "Милиса:");
            // reward_win and reward_lose are stored in uppercase.
            val.Add("reward_win", "ПОБЕДА");
            val.Add("reward_lose", "ПОРАЖЕНИЕ");
            val.Add("Upgrade", "Улучшить");
            val.Add("Your_resources", "Ваши ресурсы");
            val.Add("main_res_exp", "Опыт");


            // The angle brackets are kept verbatim as part of the stored text.
            val.Add("translate_inaccuracies", "Перевод на текущий язык осуществляется с помощью <Google Translate> и может содержать неточности");
            // The three entries share one sentence pattern and differ only in the card quality
            // named. Each requires 10 cards of that quality.
            val.Add("enciclopedia_disable_1", "Получите 10 редких карт для открытия данной категории");
            val.Add("enciclopedia_disable_2", "Получите 10 мифических карт для открытия данной категории");
            val.Add("enciclopedia_disable_3", "Получите 10 легендарных карт для открытия данной категории");
            val.Add("Synchronization", "Синхронизация");
            // The internet_no_ keys give one message per blocked action (login, sync, gold
            // purchase) plus a general server-connection message.
            val.Add("internet_no_login", "Для входа в игру требуется подключение к интернету");
            val.Add("internet_no_sync", "Для синхронизации требуется подключение к интернету");
            val.Add("internet_no_shop", "Для покупки золота требуется подключение к интернету");
            val.Add("internet_no_serv", "Отсутсвует соединение с сервером. Попробуйте позже.");
            // sync_timeout ends with a colon and no time. sync_last is a label without a value.
            val.Add("sync_timeout", "Следующая синхронизация будет доступна через:");
            val.Add("sync_last", "Последняя синхронизация");
			// net_error_critical_1 and _2 are two halves of one message: the integrity problem,
			// then the instruction to sign in again.
			val.Add("net_error_critical_1", "Обнаружено нарушение целостности данных.");
			val.Add("net_error_critical_2", "Войдите в игру, используя логин и пароль.");
            // This message names a limit of two identical cards per deck. The limit is only
            // written into the text here.
            val.Add("not_2_cards", "Нельзя добавить в колоду больше двух одинаковых карт");
            val.Add("not_your_turn", "Сейчас не Ваш ход");
            val.Add("no_mana", "Недостаточно эфира.");
            // This entry needs two arguments. With string.Format and 3 and 1, it reads "Требуется:
            // 3. Имеется: 1". Passing only one argument makes string.Format throw FormatException.
            val.Add("no_mana_counter", "Требуется: {0}. Имеется: {1}");
            val.Add("rating", "Рейтинг игроков");
            val.Add("will_be_later", "Будет доступен в следующих обновлениях");
            // card_is_shout is a general heading. The suffixes _1 to _4 give the specific reason:
            // silenced, not yet active, no target, paralysed.
            val.Add("card_is_shout", "Применить умение невозможно");
            val.Add("card_is_shout_1", "На карту наложено \"молчание\"");
            val.Add("card_is_shout_2", "Карта ещё не активна");
            val.Add("card_is_shout_3", "Нет подходящей цели");
            val.Add("card_is_shout_4", "Карта парализована");
            // battle_quit is phrased as a question, as is dialogs_exit_game above.
            val.Add("battle_quit", "Вы уверены, что хотите отступить?");
            val.Add("shop_res_header", "Разобрать лишние карты можно в разделе:");
            // The twelve-hour interval appears only in this text. Changing it here does not alter
            // any timing.
            val.Add("shop_res_footer", "Ресурсы можно покупать не чаще 1 раза в 12 часов");
            // {0} takes the remaining time as text. An argument of "5 ч" gives "Следующая покупка
            // будет доступна через 5 ч".
            val.Add("shop_res_timer", "Следующая покупка будет доступна через {0}");
            val.Add("shop_res", "Ресурсы");
            // shop_res_crystals and shop_res_orbs say where each resource comes from. The orbs
            // text repeats the level-10 rule from no_spheres.
            val.Add("shop_res_crystals", "Кристаллы можно получить в боях, а также разобрав любую карту");
            val.Add("shop_res_orbs", "Сферы душ можно получить разбирая карты 10 уровня и выше");
            val.Add("better_translations","Более качественный перевод планируется добавить в будующих обновлениях");
            val.Add("setting_notifications","Уведомления");
            // This is the last entry added. Any new entry placed after it still needs a key not
            // used anywhere above.
            val.Add("buy_premium", "Покупкой этой функции Вы поддержите разработчиков игры.");
        }

        /// <summary>
        /// Overrides the base property, so code holding a Localization_Main reference gets this
        /// Russian table.
        /// </summary>
        public override Dictionary<string, string> D
        {
            get
            {
                // Returns the field itself, not a copy. An entry added or removed through the
                // returned dictionary stays changed for every later read of D on this instance.
                return val;
            }
        }
    }
}
