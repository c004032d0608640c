/*
 * Builds the Japanese text table for a card battle game. The constructor fills one
 * Dictionary<string, string> that maps fixed keys to Japanese phrases, then stores it in a
 * read-only field, and the D override hands that same instance to callers. Keys are grouped by
 * prefix: errors, menus, talents, skills, effects, cards, shop, quests, challenges, tutorial lines
 * and sync messages. Several values contain {0} or {1} placeholders that whoever formats the text
 * must fill. All text is fixed when the object is built, so a key absent here is simply absent
 * from D.
 */
using System.Collections.Generic;

namespace Locals
{
    /// <summary>
    /// Subclass of Localization_Main whose only behaviour is the D override. Each instance builds
    /// its own dictionary in the constructor, so creating several instances repeats every insertion
    /// below and keeps separate tables.
    /// </summary>
    public class Localization_japan: Localization_Main
    {
        /// <summary>
        /// Holds the finished table. readonly stops the field from being reassigned after
        /// construction, but it does not stop the dictionary from changing. Code that gets it
        /// through D can still add or overwrite entries, and every later reader of this instance
        /// sees those changes.
        /// </summary>
        private readonly Dictionary<string, string> val;

        /// <summary>
        /// Fills a local dictionary and assigns it to val only as the last step, so once
        /// construction returns, val refers to the complete table. If any Add below throws, the
        /// constructor fails and no instance is produced.
        /// </summary>
        public Localization_japan()
        {
            // Uses the default string comparer, which is ordinal and case-sensitive. So "Upgrade"
            // and "upgrade" further down are two different entries, and a lookup must match the
            // key's exact case and spelling.
            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            // Dictionary.Add throws ArgumentException when the key is already present. A key may
            // therefore appear only once in this constructor: adding a second entry under an
            // existing key makes the whole constructor fail rather than replacing the earlier
            // text.
            dictionary.Add("errors_field_empty", "エラー：すべてのフィールドを入力する必要があります");
            dictionary.Add("errors_login_exist", "エラー：同じログインユーザーが既に登録されています");
            dictionary.Add("errors_login_wrong", "エラー：このログインとパスワードを持つユーザーが見つかりません");
            // {0} is a composite-format placeholder for a value supplied where the message is
            // shown. The key is matched exactly as written here, so callers must use this same
            // spelling.
            dictionary.Add("errors_unkonown_error", "不明なエラー＃{0}");

            // main_logIn here and start_login further down hold the same text under different
            // keys. Editing one leaves the other unchanged.
            dictionary.Add("main_logIn", "ログイン");
            dictionary.Add("main_newGame", "新しいゲーム");
            dictionary.Add("main_no", "いいえ");
            dictionary.Add("main_res_glory", "栄光");
            dictionary.Add("main_yes", "はい");

            // menu_deck and menu_cards_deck below hold the same value. They are independent
            // entries, so a wording change must be made in both places to keep them alike.
            dictionary.Add("menu_deck", "デッキ");
            dictionary.Add("menu_fastMatch", "ファーストマッチ");
            dictionary.Add("menu_feat", "チャレンジ");
            dictionary.Add("menu_quests", "クエスト");
            dictionary.Add("menu_shop", "ショップ");
            dictionary.Add("menu_tournament", "トーナメント");

            dictionary.Add("menu_cards_deck", "デッキ");
            dictionary.Add("menu_cards_save", "ストレージ");
            dictionary.Add("menu_cards_book", "百科事典");

            dictionary.Add("reward_get", "拾う");
            dictionary.Add("reward_startPack", "スターターパック");

            // settings_notifications and setting_notifications near the end differ only by one
            // letter and are separate keys with the same text. A lookup with either spelling
            // succeeds, each returning its own entry.
            dictionary.Add("settings_notifications", "通知");
            dictionary.Add("settings_volume", "ボリューム");
            dictionary.Add("settings_volume_background", "バックグラウンドミュージック");
            dictionary.Add("settings_volume_effects", "音響効果");


            dictionary.Add("start_login", "ログイン");
            // The {0} sits between the colon and the literal length range. Formatting with an
            // argument such as "•" produces "長さ：• 4〜16文字。". The 4 to 16 range is fixed text and is
            // not read from any validation code shown here.
            dictionary.Add("start_login_descr_1", "長さ：{0} 4〜16文字。");
            // \" is the C# escape for a literal double quote, so the stored value shows the
            // underscore wrapped in quote marks.
            dictionary.Add("start_login_descr_2", "内容：{0}キリル文字またはラテン文字、数字、および \"_\"文字。");
            dictionary.Add("start_login_descr_3", "ログインは文字で始まる必要があります。");
            dictionary.Add("start_login_descr_title", "ログインを作成します。");
            dictionary.Add("start_pass", "パスワード");
            // Same layout as the login length line: one {0} before the range. The two entries are
            // separate, so changing one range does not change the other.
            dictionary.Add("start_pass_descr_1", "長さ：{0} 4〜16文字。");
            dictionary.Add("start_pass_descr_2", "内容：{0}ラテン文字と数字。");
            dictionary.Add("start_pass_descr_title", "パスワードを作成。");
            dictionary.Add("start_reg", "遊びます");

            // Talent names are numbered 1 to 15 and talent descriptions below use the same 1 to 15
            // numbers. Each name therefore has a description under the matching suffix, and adding
            // a talent means adding both keys.
            dictionary.Add("talant_name_1", "ヒーローズキラー");
            dictionary.Add("talant_name_2", "絶対的な準備");
            dictionary.Add("talant_name_3", "ダメージエリア");
            dictionary.Add("talant_name_4", "吸血鬼");
            dictionary.Add("talant_name_5", "爆発");
            dictionary.Add("talant_name_6", "沈黙");
            dictionary.Add("talant_name_7", "ボディーガード");
            dictionary.Add("talant_name_8", "反撃");
            dictionary.Add("talant_name_9", "ステルス");
            dictionary.Add("talant_name_10", "点火");
            dictionary.Add("talant_name_11", "泥棒の生活");
            dictionary.Add("talant_name_12", "ビーコン");
            dictionary.Add("talant_name_13", "セーブイベント");
            dictionary.Add("talant_name_14", "増援を呼び寄せる");
            dictionary.Add("talant_name_15", "恐怖の注射");

            // Percentages and multipliers in these descriptions are plain display text. Nothing
            // here computes them, so a change to a game value must be mirrored in the text
            // separately.
            dictionary.Add("talant_description_1", "ヒーローに2倍のダメージを与える");
            dictionary.Add("talant_description_2", "コール直後にすぐに攻撃する準備ができています");
            dictionary.Add("talant_description_3", "カードが隣接するライバルカードの前にカードを攻撃しているとき、50％のダメージを受ける");
            dictionary.Add("talant_description_4", "カードがヘルスカードに変換されたダメージの50％の前にカードを攻撃しているとき");
            dictionary.Add("talant_description_5", "破壊が爆発すると、最新の健康値の50％の量で隣接するすべてのカードにダメージを与えます");
            dictionary.Add("talant_description_6", "コール中に次の対戦相手のカードに無音を強制する");
            dictionary.Add("talant_description_7", "いずれかの対戦相手がヒーローを攻撃する場合、ヒーローはダメージを受けないが、ダメージの50％の代わりにこのカードを受け取る");
            dictionary.Add("talant_description_8", "相手のカードの攻撃によるダメージの50％を返します。");
            dictionary.Add("talant_description_9", "このカードはブロックできず、ヒーローを直接攻撃する");
            dictionary.Add("talant_description_10", "カードを攻撃するときソプレンカ - それは発火する");
            dictionary.Add("talant_description_11", "ヒーローの50％のダメージをヒーローの体力に変換する");
            dictionary.Add("talant_description_12", "主人公を破壊し、相手はカードを1枚追加します");
            dictionary.Add("talant_description_13", "CALLSがパワーカードの50％の全てのキャラクターカードの健康状態を改善し、それらをネガティブな効果から回復させるとき");
            dictionary.Add("talant_description_14", "ヒーローへのコール中にカードが追加される");
            dictionary.Add("talant_description_15", "次のコール中にカードを相手の手に戻す");


            // Skill names run 1 to 16 and skill descriptions below also run 1 to 16. This is one
            // more entry than the talent series, so the two groups cannot share a single count.
            dictionary.Add("skill_name_1", "特別な操作");
            dictionary.Add("skill_name_2", "ショット");
            dictionary.Add("skill_name_3", "麻痺");
            dictionary.Add("skill_name_4", "嵐");
            dictionary.Add("skill_name_5", "ベルセルク");
            dictionary.Add("skill_name_6", "沈黙");
            dictionary.Add("skill_name_7", "着火");
            dictionary.Add("skill_name_8", "ファイアウォール");
            dictionary.Add("skill_name_9", "ヒーリング");
            dictionary.Add("skill_name_10", "祝福");
            dictionary.Add("skill_name_11", "戦術的支援");
            dictionary.Add("skill_name_12", "マジックシールド");
            dictionary.Add("skill_name_13", "マジックドーム");
            dictionary.Add("skill_name_14", "戦術的操縦");
            dictionary.Add("skill_name_15", "マナの源");
            dictionary.Add("skill_name_16", "戦術的退去");

            // Each skill_description_N pairs with the skill_name_N of the same number above.
            // Numbers in the text, such as 50％ or 2 strokes, are literal.
            dictionary.Add("skill_description_1", "カードを相手の手札に破壊する");
            dictionary.Add("skill_description_2", "選択した相手のカードを攻撃する");
            dictionary.Add("skill_description_3", "選択した相手のカードを麻痺させる");
            dictionary.Add("skill_description_4", "パワーの50％を除いて全てのカードを攻撃する");
            dictionary.Add("skill_description_5", "自分自身を傷つけ、攻撃力を1ストローク倍にする");
            dictionary.Add("skill_description_6", "相手のカードに1ストロークで沈黙させる");
            dictionary.Add("skill_description_7", "選択した地図を2ストロークで点火する");
            dictionary.Add("skill_description_8", "相手のすべてのカードにInflames");
            dictionary.Add("skill_description_9", "現在の強さマップから選択したカードの健康状態を50％増加させ、すべての悪影響を除去します");
            dictionary.Add("skill_description_10", "現在のカードの強さの25％の量ですべてのカードのヘルスを増加させ、すべての悪影響を除去します");
            dictionary.Add("skill_description_11", "選択したカードの攻撃力を1の倍にする");
            dictionary.Add("skill_description_12", "選択した地図に魔法の盾を与える");
            dictionary.Add("skill_description_13", "すべてのキャラクターカードに魔法の盾を与える");
            dictionary.Add("skill_description_14", "他のカードとの取引場所");
            dictionary.Add("skill_description_15", "2つの追加マナを持参");
            dictionary.Add("skill_description_16", "彼は主人公の手に戻り、さらに2マナ");

            // Effect descriptions are keyed by word suffixes (fire, paralize, shout, rage, defend)
            // rather than numbers, so callers must use these exact suffixes. The bracketed label
            // in each value is part of the stored text.
            dictionary.Add("effect_description_fire", "火災[負の効果]カードアクションの開始時に最大の健康状態の20％を奪う。");
            dictionary.Add("effect_description_paralize", "麻痺[負の効果]カードはターンをスキップし、スキルを使用することはできません。");
            dictionary.Add("effect_description_shout", "沈黙[負の効果]カードはスキルを使用できません。");
            dictionary.Add("effect_description_rage", "レイジ[肯定的な効果]直接ダメージを2倍にする。");
            dictionary.Add("effect_description_defend", "保護[効果]カードに与えられたダメージを直接攻撃で50％減少させる。");

            // These three headings are single standalone entries with no placeholders.
            dictionary.Add("talant_title", "パッシブ効果");
            dictionary.Add("skill_title", "アクティブなエフェクト");
            dictionary.Add("skill_cost", "使用コスト");

            // Card names form one unbroken series from card_name_1 to card_name_100. card_name_6
            // and card_name_57 hold Latin-script text, and that text is returned as stored like
            // any other value.
            dictionary.Add("card_name_1", "ホビット");
            dictionary.Add("card_name_2", "訓練されたホビット");
            dictionary.Add("card_name_3", "狼");
            dictionary.Add("card_name_4", "ピークマン");
            dictionary.Add("card_name_5", "エレメンタルオブファイア");
            dictionary.Add("card_name_6", "Fiery Wizard");
            dictionary.Add("card_name_7", "十字軍");
            dictionary.Add("card_name_8", "シューター");
            dictionary.Add("card_name_9", "タンク");
            dictionary.Add("card_name_10", "ドラゴンライダー");
            // The escaped quotes put literal double quote marks around the card's nickname in the
            // returned string.
            dictionary.Add("card_name_11", "ドラゴン \"スパーク\"");
            dictionary.Add("card_name_12", "ボット");
            dictionary.Add("card_name_13", "クモ");
            dictionary.Add("card_name_14", "猪");
            dictionary.Add("card_name_15", "北朝鮮の魔術師");

            dictionary.Add("card_name_16", "狼男");
            dictionary.Add("card_name_17", "グリフィン");
            dictionary.Add("card_name_18", "エルフガーディアン");
            dictionary.Add("card_name_19", "ドラゴンボール");
            dictionary.Add("card_name_20", "エンチャントされた鎧");
            dictionary.Add("card_name_21", "カニ");
            dictionary.Add("card_name_22", "バンブルビー");
            dictionary.Add("card_name_23", "ツリー");
            dictionary.Add("card_name_24", "月の女神");
            dictionary.Add("card_name_25", "コマンダー");
            dictionary.Add("card_name_26", "群れ");
            dictionary.Add("card_name_27", "森の霊");
            dictionary.Add("card_name_28", "ミノタウルス");
            dictionary.Add("card_name_29", "ケーブドラゴン");
            dictionary.Add("card_name_30", "ソール");
            dictionary.Add("card_name_31", "ソースのドラゴン");
            dictionary.Add("card_name_32", "ニフ湖");
            dictionary.Add("card_name_33", "バトルウィザード");
            dictionary.Add("card_name_34", "東のライダー");
            dictionary.Add("card_name_35", "火の司祭");
            dictionary.Add("card_name_36", "野生のグリフィン");
            dictionary.Add("card_name_37", "ゾンビ");
            dictionary.Add("card_name_38", "天使");
            dictionary.Add("card_name_39", "オークブレイカー");
            dictionary.Add("card_name_40", "エーテルの鬼");
            dictionary.Add("card_name_41", "マジックチキン");
            dictionary.Add("card_name_42", "さそり座");
            dictionary.Add("card_name_43", "夜の恐怖");
            dictionary.Add("card_name_44", "夜明けの女神");
            dictionary.Add("card_name_45", "ペガサス");
            dictionary.Add("card_name_46", "アーサー");
            dictionary.Add("card_name_47", "マスケテール");
            dictionary.Add("card_name_48", "トレーナー");
            dictionary.Add("card_name_49", "エンチャントキング");
            dictionary.Add("card_name_50", "ポセイドン");
            dictionary.Add("card_name_51", "ランプ");
            dictionary.Add("card_name_52", "前駆");
            dictionary.Add("card_name_53", "悪魔");
            dictionary.Add("card_name_54", "ウォルフハウンド");
            dictionary.Add("card_name_55", "北部サレトー");
            dictionary.Add("card_name_56", "深さの恐怖");
            dictionary.Add("card_name_57", "Etheric Dragon");
            dictionary.Add("card_name_58", "レッシー");
            dictionary.Add("card_name_59", "アンダーワールドの悪魔");
            dictionary.Add("card_name_60", "流星ゴーレム");
            dictionary.Add("card_name_61", "ミグンクトゥルフ");
            dictionary.Add("card_name_62", "アウトランドの魔法使い");
            dictionary.Add("card_name_63", "暗殺者");
            dictionary.Add("card_name_64", "希望の女神");
            dictionary.Add("card_name_65", "騎士");
            dictionary.Add("card_name_66", "カナリア");
            dictionary.Add("card_name_67", "勝利者");
            dictionary.Add("card_name_68", "エテルアラル・ワンダラー");
            dictionary.Add("card_name_69", "ルチ");
            dictionary.Add("card_name_70", "暗闇の騎士");
            dictionary.Add("card_name_71", "クラゲ");
            dictionary.Add("card_name_72", "妖精");
            dictionary.Add("card_name_73", "暗闇の司祭");
            dictionary.Add("card_name_74", "魔女");
            dictionary.Add("card_name_75", "翼の蛇");
            dictionary.Add("card_name_76", "太陽のメッセンジャー");
            dictionary.Add("card_name_77", "北朝鮮の守護者");
            dictionary.Add("card_name_78", "深みのある騎士");
            dictionary.Add("card_name_79", "ドラゴン");
            dictionary.Add("card_name_80", "血の悪魔");
            dictionary.Add("card_name_81", "マンドレイク");
            dictionary.Add("card_name_82", "潜入スパイダー");
            dictionary.Add("card_name_83", "サイレン");
            dictionary.Add("card_name_84", "インキュバス");
            dictionary.Add("card_name_85", "サイクロプス");
            dictionary.Add("card_name_86", "フェニックス");
            dictionary.Add("card_name_87", "ユニコーン");
            dictionary.Add("card_name_88", "ダークナイト");
            dictionary.Add("card_name_89", "双子");
            dictionary.Add("card_name_90", "暗闇のタイタン");
            dictionary.Add("card_name_91", "ニンフ");
            dictionary.Add("card_name_92", "ディープカニ");
            dictionary.Add("card_name_93", "レンジャー");
            dictionary.Add("card_name_94", "平和の守護者");
            dictionary.Add("card_name_95", "ウィザード");
            dictionary.Add("card_name_96", "審問官");
            dictionary.Add("card_name_97", "エーテルの騎士");
            dictionary.Add("card_name_98", "永遠のニンフ");
            dictionary.Add("card_name_99", "リーパー");
            dictionary.Add("card_name_100", "インフェルノ");

            // Quality labels run 1 to 4, one entry per quality number.
            dictionary.Add("cards_quality_1", "標準カード");
            dictionary.Add("cards_quality_2", "レアカード");
            dictionary.Add("cards_quality_3", "神話カード");
            dictionary.Add("cards_quality_4", "伝説のカード");

            dictionary.Add("menu_langs_choose", "言語を選択する");

            // From here on, many keys are plain words in mixed case instead of the lowercase
            // prefix style. Because the comparer is case-sensitive, "SETTINGS" must be looked up
            // in capitals exactly.
            dictionary.Add("SETTINGS", "設定");
            dictionary.Add("Volume_of_music", "音楽の音量");
            dictionary.Add("Volume_of_effects", "効果の量");
            dictionary.Add("Language", "言語");
            dictionary.Add("Exit", "出口");
            dictionary.Add("dialogs_exit_game", "あなたはゲームを終了したいですか？");

            dictionary.Add("CHOOSE_CARD", "交換用のカードを選択してください");
            dictionary.Add("Challenge", "チャレンジ");
            // The {0} comes after a space at the end of the text, so the supplied level value
            // appears last, for example "lvlが必要です。 5".
            dictionary.Add("require_lvl", "lvlが必要です。 {0}");
            dictionary.Add("Talent", "才能");
            dictionary.Add("Skill", "スキル");
            dictionary.Add("Replace", "置換");
            dictionary.Add("Add_to_deck", "デッキに追加");
            dictionary.Add("Card_info_max_lvl", "最大レベルに達しました");
            dictionary.Add("Strength", "力");
            dictionary.Add("Health", "健康");
            // This value and the next are Latin-script text with plus or minus framing and no
            // placeholder. Note that this is lowercase "upgrade", which is distinct from "Upgrade"
            // further down.
            dictionary.Add("upgrade", "+ UPGRADE +");
            dictionary.Add("disacrd", "- DISCAMBLE -");
            // The {0} is placed directly before レベル without a space: formatting with 3 gives
            // "レベル3".
            dictionary.Add("level_n", "レベル{0}");
            dictionary.Add("Silver_status", "シルバーステータス");
            dictionary.Add("Gold_status", "ゴールドステータス");
            dictionary.Add("Platinum_status", "プラチナステータス");


            dictionary.Add("Disassemble_the_card", "カードを分解する");
            // The value has no placeholder, so any amount shown alongside it must be placed next
            // to the text by the caller.
            dictionary.Add("You_will_receive", "あなたは");
            dictionary.Add("The_storage_is_full", "ストレージがいっぱいです");
            dictionary.Add("Some_of_the_cards_were_dismantled", "いくつかのカードが解体された");
            dictionary.Add("You_received", "あなたが受け取りました");

            dictionary.Add("Sets_of_cards", "カードのセット");
            dictionary.Add("Premium", "プレミアム");
            dictionary.Add("Gold", "ゴールド");
            dictionary.Add("Classic_set", "クラシックセット");
            dictionary.Add("Mystical_set", "神秘的なセット");
            dictionary.Add("Legendary_set", "伝説のセット");
            dictionary.Add("Buy_for", "購入する");
            // no_gold, no_crystalls and no_spheres are separate shortage messages. Only the last
            // one carries an extra explanatory sentence.
            dictionary.Add("no_gold", "金が足りない");
            dictionary.Add("no_crystalls", "結晶が足りない");
            dictionary.Add("no_spheres", "霊魂の球が足りません。 レベル10以上のカードを分解して、より多くのシャワー球を得る。");
            dictionary.Add("vip_no_active", "プレミアムは有効");
            dictionary.Add("vip_active", "プレミアムアクティベート");
            dictionary.Add("vip_descr", "プレミアムは戦闘やクエストで得られる経験、勇気、水晶を倍増させる");
            dictionary.Add("vip_activated_1", "プレミアムの有効化");
            dictionary.Add("vip_activated_2", "プレミアムが拡張されました");
            dictionary.Add("vip_activated_limit", "プレミアム期間の上限に達しました");
            dictionary.Add("set_cards_buy", "あなたは正常にカードのセットを購入しました");


            dictionary.Add("set_of_cards", "カードのセット");
            dictionary.Add("valor_descr_myth", "神話のカードセットに対する栄誉賞の数");
            dictionary.Add("valor_reward_myth", "あなたは神話のカードを持っています！");


            // Each time unit has four keys with suffixes 1, 2, 5 and 21. For days, the suffix 1
            // value differs while 2, 5 and 21 share one text. Hours follow the same pattern.
            dictionary.Add("time_day_1", "日");
            dictionary.Add("time_day_2", "日々");
            dictionary.Add("time_day_5", "日々");
            dictionary.Add("time_day_21", "日々");

            dictionary.Add("time_hour_1", "時");
            dictionary.Add("time_hour_2", "時間");
            dictionary.Add("time_hour_5", "時間");
            dictionary.Add("time_hour_21", "時間");

            // All four minute keys hold the identical value, so whichever suffix is requested, the
            // result is the same.
            dictionary.Add("time_min_1", "分");
            dictionary.Add("time_min_2", "分");
            dictionary.Add("time_min_5", "分");
            dictionary.Add("time_min_21", "分");

            // Seconds follow the day and hour pattern: suffix 1 has its own value, and suffixes 2,
            // 5 and 21 share another.
            dictionary.Add("time_sec_1", "二番");
            dictionary.Add("time_sec_2", "秒");
            dictionary.Add("time_sec_5", "秒");
            dictionary.Add("time_sec_21", "秒");

            // Short unit forms. time_sec_sh and time_sec_sh2 are separate keys with the same
            // value.
            dictionary.Add("time_day_sh", "日");
            dictionary.Add("time_hour_sh", "時間");
            dictionary.Add("time_min_sh", "分");
            dictionary.Add("time_sec_sh", "秒");
            dictionary.Add("time_sec_sh2", "秒");

            // Each of the nine quest descriptions carries exactly one {0}, so formatting any of
            // them needs one argument. For example, quest_descr_1 with 300 gives
            // "相手のヒーローに300ダメージを与える".
            dictionary.Add("quest_descr_1", "相手のヒーローに{0}ダメージを与える");
            dictionary.Add("quest_descr_2", "{0}勝利を得る");
            dictionary.Add("quest_descr_3", "[火]、[沈黙]、[麻痺] {0}回");
            dictionary.Add("quest_descr_4", "[Armor]、[Fury]、[Heal]を{0}回使用する");
            dictionary.Add("quest_descr_5", "相手を倒す{0}ヒーロー");
            dictionary.Add("quest_descr_6", "{0}英雄を戦場に出す");
            dictionary.Add("quest_descr_7", "マナに{0}枚のカードを寄付する");
            dictionary.Add("quest_descr_8", "スキルと才能を持つソプレンのヒーローに{0}ダメージを与える");
            dictionary.Add("quest_descr_9", "戦闘中の{0}マナポイントを使用する");
            // quest_completed, quest_timed and quest_timer have no placeholders. Any remaining
            // time shown beside quest_timer comes from elsewhere.
            dictionary.Add("quest_completed", "完了しました");
            dictionary.Add("quest_timed", "アップデート後に新しいクエストが利用可能になります");
            dictionary.Add("quest_timer", "クエストを更新する時間");

            dictionary.Add("story_descr", "あなたはあなたが完了する各第10ステージのための伝説的なカードを受け取ります！");
            // story_defeated and chal_defeated below hold the same text, ending in a comma mark.
            // They are separate entries, so editing one does not change the other.
            dictionary.Add("story_defeated", "あなたは敗北しました。 次の試みは、");

            dictionary.Add("chal_previus", "以前の課題を完了する");
            dictionary.Add("chal_passed", "合格");
            dictionary.Add("chal_timer", "課題を更新する時間");
            dictionary.Add("chal_completed_all", "すべての挑戦は成功裏に終わりました！ チャレンジの更新を待つ");
            dictionary.Add("chal_descr", "課題を乗り越え、報酬を増やしましょう！");
            dictionary.Add("chal_defeated", "あなたは敗北しました。 次の試みは、");
            dictionary.Add("chal_tooltip_passed", "挑戦はすでに通り過ぎている");
            // The three difficulty labels are numbered 1 to 3, one per chal_ suffix.
            dictionary.Add("chal_1", "シンプル");
            dictionary.Add("chal_2", "正常");
            dictionary.Add("chal_3", "複雑");

            // Tutorial lines use two numbers: a first index from 0 to 8, then a second index from
            // 0. The number of lines differs per first index: 0 has two, 1 has four, 2 has two, 3
            // has two, 4 has one, 5 has two, 6 has two, 7 has one, and 8 has three.
            dictionary.Add("halp_0_0", "こんにちは、親愛なる友人！私の名前はMilisaで、ここであなたを歓迎してうれしいです！");
            dictionary.Add("halp_0_1", "一緒に練習しよう！私はここにすべてがどのように配置されているかをお見せしましょう！");

            dictionary.Add("halp_1_0", "これが戦場です！今私はあなたに非常に重要なことを教えてくれます。");
            dictionary.Add("halp_1_1", "戦いの間、主な資源はマナです。");
            dictionary.Add("halp_1_2", "各ターンManaはManaチャンネルの値に満たされます。");
            dictionary.Add("halp_1_3", "マナ・チャンネルを1回転させると、それぞれのマナ・チャンネルが1ポイント増加する。");

            dictionary.Add("halp_2_0", "それぞれのターンはあなたに英雄カードを与える。カードの主なパラメータは、コスト、健康と強さです。");
            dictionary.Add("halp_2_1", "また、各カードには特別な才能とスキルがあります！カードをクリックすると詳細が表示されます。");

            dictionary.Add("halp_3_0", "ああ、それはあなたが英雄を召喚するのに十分なマナを持っていないようです。しかし、私はあなたに1つのトリックを教えてあげます！");
            dictionary.Add("halp_3_1", "あなたは1枚のカードを犠牲にして、追加のマナポイントを得ることができます！");

            dictionary.Add("halp_4_0", "今すぐあなたの最初のヒーローを呼び出すことができます！");

            dictionary.Add("halp_5_0", "ほとんどの場合、主人公は次のターンから攻撃を行います。");
            dictionary.Add("halp_5_1", "さて、今度私にターンを与え、自分を守る準備をしてください！");

            dictionary.Add("halp_6_0", "各戦闘のために、あなたはあなたのカードを改善するために費やすことができるリソースを手に入れます！");
            dictionary.Add("halp_6_1", "それらの1つをアップグレードしましょう！");

            dictionary.Add("halp_7_0", "アップグレードするカードを選択してクリックしてください！");

            dictionary.Add("halp_8_0", "私はあなたに最も基本的なものだけを示しました！ここにはたくさんの楽しい驚きがあります！");
            dictionary.Add("halp_8_1", "したがって、私はあなたに楽しい時間、成功と幸運を祈っています！");
            dictionary.Add("halp_8_2", "私はあなたが成功すると確信しています！");

            dictionary.Add("mana", "マナ");
            dictionary.Add("mana_channels", "マナのチャンネル");
            // notification_title and halp_girl both contain a name as fixed text. Changing the
            // displayed name means editing both entries.
            dictionary.Add("notification_title", "メリッサからのメッセージ");
            dictionary.Add("card_cost", "コスト");
            dictionary.Add("notification_message", "元気づける！冒険があなたを待っています！ :)");

            dictionary.Add("halp_girl", "メリッサ：");

            // Outcome labels for a finished battle. Each is a single word with no placeholders.
            dictionary.Add("reward_win", "勝利");
            dictionary.Add("reward_lose", "敗北");

            dictionary.Add("Upgrade", "アップグレード");

            dictionary.Add("Your_resources", "あなたのリソース");

            dictionary.Add("main_res_exp", "経験");

            // The angle brackets are literal characters stored in the value. No formatting
            // placeholder is involved.
            dictionary.Add("translate_inaccuracies", "現在の言語への翻訳は<Google Translate>によって行われ、不正確な内容が含まれている可能性があります");

            // The three disabled-category messages are numbered 1 to 3, matching the rare, mythic
            // and legendary wording of each value.
            dictionary.Add("enciclopedia_disable_1", "このカテゴリを開くために10枚のレアカードを入手する");
            dictionary.Add("enciclopedia_disable_2", "このカテゴリを開くための10の神話カードを入手する");
            dictionary.Add("enciclopedia_disable_3", "このカテゴリを開くための伝説のカードを10枚入手してください");

            dictionary.Add("Synchronization", "同期");

            // Three separate no-connection messages: login, sync and shop. internet_no_serv below
            // covers a failed server connection.
            dictionary.Add("internet_no_login", "ログインにはインターネット接続が必要です");
            dictionary.Add("internet_no_sync", "同期にはインターネット接続が必要です");
            dictionary.Add("internet_no_shop", "ゴールドを購入するにはインターネット接続が必要です");

            dictionary.Add("internet_no_serv", "サーバーへの接続はありません。後で試してみてください。");

            dictionary.Add("sync_timeout", "次の後、次の同期が使用可能になります。");
            dictionary.Add("sync_last", "最後の同期");

            // The critical error text is split into two keys, _1 and _2. Showing the full message
            // takes both lookups.
            dictionary.Add("net_error_critical_1", "データの完全性の侵害が検出されました。");
            dictionary.Add("net_error_critical_2", "ログインとパスワードを使用してゲームに参加してください。");

            dictionary.Add("not_2_cards", "デッキに同じカードを2枚以上追加することはできません");
            dictionary.Add("not_your_turn", "あなたの番は今ではありません");
            dictionary.Add("no_mana", "マナが足りない");
            // This is the only entry with both {0} and {1}. string.Format(text, 5, 3) yields
            // "必須：5です。あなたは：3", and passing only one argument makes string.Format throw
            // FormatException.
            dictionary.Add("no_mana_counter", "必須：{0}です。あなたは：{1}");

            dictionary.Add("rating", "プレイヤーランキング");
            
            dictionary.Add("will_be_later", "次のアップデートで利用可能になります");
			
            // card_is_shout is a general heading. The suffixes 1 to 4 hold separate reason texts,
            // so each reason is its own lookup.
            dictionary.Add("card_is_shout", "このスキルを使用することは不可能です");
            dictionary.Add("card_is_shout_1", "カードは「消音」され、");
            dictionary.Add("card_is_shout_2", "カードはまだアクティブではありません");
            dictionary.Add("card_is_shout_3", "適切なターゲットがありません");
            dictionary.Add("card_is_shout_4", "カードが麻痺している");
            
            dictionary.Add("battle_quit", "本当にフィールドを離れたいですか？");


			// The value ends with a colon, so following content is expected to be shown after it.
			dictionary.Add("shop_res_header", "あなたはここで不要なカードを分解することができます：");
            dictionary.Add("shop_res_footer", "12時間に1回のリソースを購入できます");
            // The {0} sits in the middle of the sentence, so the supplied time text appears before
            // の後に.
            dictionary.Add("shop_res_timer", "次の購入は{0}の後に利用可能になります");
            dictionary.Add("shop_res", "リソース");

            dictionary.Add("shop_res_crystals", "結晶は戦闘やカードを分解することで得られる");
            dictionary.Add("shop_res_orbs", "レベル10以上のカードをすべて分解して魂の球を得ることができます");


			dictionary.Add("better_translations", "将来のアップデートでより良い翻訳が追加される予定です");

            dictionary.Add("setting_notifications", "通知");

            // Publishes the filled table only after every Add has succeeded.
            val = dictionary;
        }

        /// <summary>
        /// Returns the field itself, so every read of D yields the same dictionary instance built
        /// in the constructor, not a copy. Reading a missing key through the indexer throws
        /// KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public override Dictionary<string, string> D => val;
    }
}
