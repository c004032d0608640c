/*
 * Supplies the English user-interface text as a lookup from string keys to display strings, and
 * hands that table to whatever reads the D property of Localization_Main. Each instance builds its
 * own Dictionary through a collection initializer when it is constructed, keeps it in a readonly
 * field, and the D override returns that same object on every read. The keys are grouped by prefix
 * for errors, menus, settings, login and password hints, talents, skills, effects, cards, shop,
 * quests, challenges, tutorial lines, time units and network messages. Some values contain
 * composite format items such as {0} and {1} that are left for the caller to fill in.
 */
using System.Collections.Generic;

namespace Locals {
    /// <summary>
    /// The collection initializer calls Add once for each pair, so a key that appears twice makes
    /// the constructor throw ArgumentException. Keys are compared case-sensitively, so "Upgrade"
    /// and "upgrade", or "settings_notifications" and "setting_notifications", are separate
    /// entries. Numbered families run from 1 without gaps: card_name_1 to card_name_100,
    /// talant_name and talant_description 1 to 15, and skill_name and skill_description 1 to 16.
    /// The readonly field stops the reference from being replaced, but anyone holding D can still
    /// add or change entries, and those changes stay for the life of the instance.
    /// </summary>
    public class Localization_english : Localization_Main
    {
        // Creates the dictionary that donated Key - the name of Strings , Value - the text
        readonly Dictionary<string,string> val = new Dictionary<string,string> ( ) {
            {
                "errors_field_empty",
                "Error: All fields must be filled"
            }
            ,
            {
                "errors_login_exist",
                "Error: A user with same login is already registered"
            }
            ,
            {
                "errors_login_wrong",
                "Error: User with this login and password is not found"
            }
            ,
            {
                "errors_unkonown_error",
                "Unknown Error # {0}"
            }
            ,
            {
                "main_logIn",
                "Log In"
            }
            ,
            {
                "main_newGame",
                "New game"
            }
            ,
            {
                "main_no",
                "No"
            }
            ,
            {
                "main_res_glory",
                "Glory"
            },
            {
                "main_yes",
                "Yes"
            }
            ,
            {
                "menu_deck",
                "Deck"
            }
            ,
            {
                "menu_fastMatch",
                "Fast match"
            }
            ,
            {
                "menu_feat",
                "Challenge"
            }
            ,
            {
                "menu_quests",
                "Quests"
            }
            ,
            {
                "menu_shop",
                "Shop"
            }
            ,
            {
                "menu_tournament",
                "Tournament"
            }
            ,
            {
                "menu_cards_deck",
                "Deck"
            }
            ,
            {
                "menu_cards_save",
                "Storage"
            }
            ,
            {
                "menu_cards_book",
                "Encyclopedia"
            }
            ,
            {
                "reward_get",
                "Pick up"
            }
            ,
            {
                "reward_startPack",
                "Starter pack"
            }
            ,
            {
                "settings_notifications",
                "Notifications"
            }
            ,
            {
                "settings_volume",
                "Volume"
            }
            ,
            { 
                "settings_volume_background",
                "Background music"
            }
            ,
            { 
                "settings_volume_effects",
                "Sound effects"
            }
            ,
            {
                "start_login",
                "Login"
            }
            ,
            {
                "start_login_descr_1",
                "Length: {0}4 to 16 characters."
            }
            ,
            {
                "start_login_descr_2",
                "Contents: {0}Cyrillic or Latin letters, numbers, and \"_\" character."
            }
            ,
            {
                "start_login_descr_3",
                "Login must begin with a letter."
            }
            ,
            {
                "start_login_descr_title",
                "Create a login."
            }
            ,
            {
                "start_pass",
                "Password"
            }
            ,
            {
                "start_pass_descr_1",
                "Length: {0}4 to 16 characters."
            }
            ,
            {
                "start_pass_descr_2",
                "Contents: {0}Latin letters and numbers."
            }
            ,
            {
                "start_pass_descr_title",
                "Create a password."
            }
            ,
            {
                "start_reg",
                "Play"
            }
            ,
            {
                "talant_name_1",
                "Heroes killer"
            }
            ,
            {
                "talant_name_2",
                "The absolute readiness"
            }
            ,
            {
                "talant_name_3",
                "The damage area"
            }
            ,
            {
                "talant_name_4",
                "Vampirism"
            }
            ,
            {
                "talant_name_5",
                "Detonation"
            }
            ,
            {
                "talant_name_6",
                "Silence"
            }
            ,
            {
                "talant_name_7",
                "Bodyguard"
            }
            ,
            {
                "talant_name_8",
                "Counterattack"
            }
            ,
            {
                "talant_name_9",
                "Stealth"
            }
            ,
            {
                "talant_name_10",
                "Ignition"
            }
            ,
            {
                "talant_name_11",
                "Thief life"
            }
            ,
            {
                "talant_name_12",
                "Beacon"
            }
            ,
            {
                "talant_name_13",
                "The saving event"
            }
            ,
            {
                "talant_name_14",
                "Call for reinforcements"
            }
            ,
            {
                "talant_name_15",
                "The injection of terror"
            }
            ,
            {
                "talant_description_1",
                "Deals double damage to the hero"
            }
            ,
            {
                "talant_description_2",
                "Ready to attack immediately after the call"
            }
            ,
            {
                "talant_description_3",
                "When the card is attacking card in front of the neighboring rival card receive a 50% damage"
            }
            ,
            {
                "talant_description_4",
                "When the card is attacking card in front of 50% of damage converted to health card"
            }
            ,
            {
                "talant_description_5",
                "With the destruction explode, dealing damage to all adjacent cards in the amount of 50% of the latest health values"
            }
            ,
            {
                "talant_description_6",
                "During the call imposes silence on the next opponent's card"
            }
            ,
            {
                "talant_description_7",
                "If any card opponent attacks the hero, the hero does not receive damage, but instead of 50% of the damage received this card"
            }
            ,
            {
                "talant_description_8",
                "Returns 50% of the damage from the attack of the opponent's cards back"
            }
            ,
            {
                "talant_description_9",
                "This card can not be blocked, it attacks the hero directly"
            }
            ,
            {
                "talant_description_10",
                "When attacking card soprenika - it ignites"
            }
            ,
            {
                "talant_description_11",
                "Converts 50% of damage to the health of the hero"
            }
            ,
            {
                "talant_description_12",
                "With the destruction of the hero and his opponent brings one additional card"
            }
            ,
            {
                "talant_description_13",
                "When CALLS improves the health of all character cards for 50% of the power card and heals them from the negative effects"
            }
            ,
            {
                "talant_description_14",
                "During the call to the hero brings additional card"
            }
            ,
            {
                "talant_description_15",
                "During the next call returns the card back into the opponent's hand"
            }
            ,
            {
                "skill_name_1",
                "Special operation"
            }
            ,
            {
                "skill_name_2",
                "Shot"
            }
            ,
            {
                "skill_name_3",
                "Paralyze"
            }
            ,
            {
                "skill_name_4",
                "Storm"
            }
            ,
            {
                "skill_name_5",
                "Berserk"
            }
            ,
            {
                "skill_name_6",
                "Silence"
            }
            ,
            {
                "skill_name_7",
                "Ignite"
            }
            ,
            {
                "skill_name_8",
                "Firewall"
            }
            ,
            {
                "skill_name_9",
                "Healing"
            }
            ,
            {
                "skill_name_10",
                "Blessing"
            }
            ,
            {
                "skill_name_11",
                "Tactical support"
            }
            ,
            {
                "skill_name_12",
                "Magic shield"
            }
            ,
            {
                "skill_name_13",
                "Magic dome"
            }
            ,
            {
                "skill_name_14",
                "Tactical maneuver"
            }
            ,
            {
                "skill_name_15",
                "Source of mana"
            }
            ,
            {
                "skill_name_16",
                "Tactical retreat"
            }
            ,
            {
                "skill_description_1",
                "Destroy the card into the opponent's hand"
            }
            ,
            {
                "skill_description_2",
                "Attack the selected opponent's card"
            }
            ,
            {
                "skill_description_3",
                "Paralyze the selected opponent's card"
            }
            ,
            {
                "skill_description_4",
                "Attacks all cards except itself 50% of the power"
            }
            ,
            {
                "skill_description_5",
                "Damages yourself then doubles its attack power by 1 stroke"
            }
            ,
            {
                "skill_description_6",
                "To impose silence on the opponent's card by 1 stroke"
            }
            ,
            {
                "skill_description_7",
                "Ignites the selected map for 2 stroke"
            }
            ,
            {
                "skill_description_8",
                "Inflames all the cards the opponent"
            }
            ,
            {
                "skill_description_9",
                "Increases the health of the selected card in the amount of 50% from the current map of strength and removes all the negative effects"
            }
            ,
            {
                "skill_description_10",
                "Increases health of all cards in the amount of 25% of the current card strength and removes all the negative effects"
            }
            ,
            {
                "skill_description_11",
                "Doubles attack power of the selected card in the course of 1"
            }
            ,
            {
                "skill_description_12",
                "Bestows the magic shield on the selected map"
            }
            ,
            {
                "skill_description_13",
                "Bestows a magical shield for all character cards"
            }
            ,
            {
                "skill_description_14",
                "Trading places with another card"
            }
            ,
            {
                "skill_description_15",
                "Bring 2 extra mana"
            }
            ,
            {
                "skill_description_16",
                "He returned to the hero's hand and brings additional 2 mana"
            }
            ,
            {
                "effect_description_fire",
                "Ignition [negative effect] Takes 20% of maximum health at the beginning of the card action."
            }
            ,
            {
                "effect_description_paralize",
                "Paralyzing [negative effect] The card skips its turn and can not use the skill."
            }
            ,
            {
                "effect_description_shout",
                "Silence [negative effect] The card can not use skill."
            }
            ,
            {
                "effect_description_rage",
                "Rage [positive effect] Doubles direct damage."
            }
            ,
            {
                "effect_description_defend",
                "Protection [positive effect] Reduces damage caused to cards by 50% by direct attack."
            }
            ,
            {
                "talant_title",
                "Passive effect"
            }
            ,
            {
                "skill_title",
                "Active effect"
            }
            ,
            {
                "skill_cost",
                "The cost of using"
            }
            ,
            {
                "card_name_1",
                "Hobbit"
            }
            ,
            {
                "card_name_2",
                "Trained Hobbit"
            }
            ,
            {
                "card_name_3",
                "Wolf"
            }
            ,
            {
                "card_name_4",
                "Pikeman"
            }
            ,
            {
                "card_name_5",
                "Elemental of Fire"
            }
            ,
            {
                "card_name_6",
                "The Fiery Wizard"
            }
            ,
            {
                "card_name_7",
                "Crusader"
            }
            ,
            {
                "card_name_8",
                "Shooter"
            }
            ,
            {
                "card_name_9",
                "Tank"
            }
            ,
            {
                "card_name_10",
                "Dragon Rider"
            }
            ,
            {
                "card_name_11",
                "Dragon \"Spark\""
            }
            ,
            {
                "card_name_12",
                "Bot"
            }
            ,
            {
                "card_name_13",
                "Spider"
            }
            ,
            {
                "card_name_14",
                "Boar"
            }
            ,
            {
                "card_name_15",
                "Sorceress of the North"
            }
            ,
            {
                "card_name_16",
                "Werewolf"
            }
            ,
            {
                "card_name_17",
                "Griffin"
            }
            ,
            {
                "card_name_18",
                "Elf Guardian"
            }
            ,
            {
                "card_name_19",
                "The Dragonborn"
            }
            ,
            {
                "card_name_20",
                "Enchanted Armor"
            }
            ,
            {
                "card_name_21",
                "Crab"
            }
            ,
            {
                "card_name_22",
                "Bumblebee"
            }
            ,
            {
                "card_name_23",
                "The Tree"
            }
            ,
            {
                "card_name_24",
                "Priestess of the Moon"
            }
            ,
            {
                "card_name_25",
                "Commander"
            }
            ,
            {
                "card_name_26",
                "Swarm"
            }
            ,
            {
                "card_name_27",
                "Spirit of the forest"
            }
            ,
            {
                "card_name_28",
                "Minotaur"
            }
            ,
            {
                "card_name_29",
                "Cave Dragon"
            }
            ,
            {
                "card_name_30",
                "Thor"
            }
            ,
            {
                "card_name_31",
                "Dragon of the Source"
            }
            ,
            {
                "card_name_32",
                "The Lake Nymph"
            }
            ,
            {
                "card_name_33",
                "Battle Wizard"
            }
            ,
            {
                "card_name_34",
                "Rider of the East"
            }
            ,
            {
                "card_name_35",
                "Priestess of Fire"
            }
            ,
            {
                "card_name_36",
                "Wild Griffin"
            }
            ,
            {
                "card_name_37",
                "Zombie"
            }
            ,
            {
                "card_name_38",
                "Angel"
            }
            ,
            {
                "card_name_39",
                "Oakbreaker"
            }
            ,
            {
                "card_name_40",
                "Demon of the ether"
            }
            ,
            {
                "card_name_41",
                "Magic Chicken"
            }
            ,
            {
                "card_name_42",
                "Scorpio"
            }
            ,
            {
                "card_name_43",
                "Horror of the night"
            }
            ,
            {
                "card_name_44",
                "Priestess of the dawn"
            }
            ,
            {
                "card_name_45",
                "Pegasus"
            }
            ,
            {
                "card_name_46",
                "Arthur"
            }
            ,
            {
                "card_name_47",
                "Musketeer"
            }
            ,
            {
                "card_name_48",
                "The trainer"
            }
            ,
            {
                "card_name_49",
                "Enchanted King"
            }
            ,
            {
                "card_name_50",
                "Poseidon"
            }
            ,
            {
                "card_name_51",
                "Ramp"
            }
            ,
            {
                "card_name_52",
                "Precursor"
            }
            ,
            {
                "card_name_53",
                "Devourer"
            }
            ,
            {
                "card_name_54",
                "Wolfhound"
            }
            ,
            {
                "card_name_55",
                "Northern Sabretooth"
            }
            ,
            {
                "card_name_56",
                "Horror of the depths"
            }
            ,
            {
                "card_name_57",
                "Etheric Dragon"
            }
            ,
            {
                "card_name_58",
                "Leshy"
            }
            ,
            {
                "card_name_59",
                "Demon of the Underworld"
            }
            ,
            {
                "card_name_60",
                "Meteoric Golem"
            }
            ,
            {
                "card_name_61",
                "Mignon Cthulhu"
            }
            ,
            {
                "card_name_62",
                "Wizard of Outland"
            }
            ,
            {
                "card_name_63",
                "Assassin"
            }
            ,
            {
                "card_name_64",
                "Priestess of Hope"
            }
            ,
            {
                "card_name_65",
                "Knight"
            }
            ,
            {
                "card_name_66",
                "Canary"
            }
            ,
            {
                "card_name_67",
                "Victorious"
            }
            ,
            {
                "card_name_68",
                "Ethereal wanderer"
            }
            ,
            {
                "card_name_69",
                "Ruch"
            }
            ,
            {
                "card_name_70",
                "Knight of Darkness"
            }
            ,
            {
                "card_name_71",
                "Jellyfish"
            }
            ,
            {
                "card_name_72",
                "Fairy"
            }
            ,
            {
                "card_name_73",
                "Priestess of Darkness"
            }
            ,
            {
                "card_name_74",
                "Witch"
            }
            ,
            {
                "card_name_75",
                "Winged Serpent"
            }
            ,
            {
                "card_name_76",
                "The Messenger of the Sun"
            }
            ,
            {
                "card_name_77",
                "The Guardian of the North"
            }
            ,
            {
                "card_name_78",
                "Knight of the Depths"
            }
            ,
            {
                "card_name_79",
                "The Dragon"
            }
            ,
            {
                "card_name_80",
                "Blood Demon"
            }
            ,
            {
                "card_name_81",
                "Mandrake"
            }
            ,
            {
                "card_name_82",
                "Insidious Spider"
            }
            ,
            {
                "card_name_83",
                "Siren"
            }
            ,
            {
                "card_name_84",
                "Incubus"
            }
            ,
            {
                "card_name_85",
                "Cyclops"
            }
            ,
            {
                "card_name_86",
                "Phoenix"
            }
            ,
            {
                "card_name_87",
                "Unicorn"
            }
            ,
            {
                "card_name_88",
                "The Dark Knight"
            }
            ,
            {
                "card_name_89",
                "Twins"
            }
            ,
            {
                "card_name_90",
                "Titan of Darkness"
            }
            ,
            {
                "card_name_91",
                "Nymph"
            }
            ,
            {
                "card_name_92",
                "Deep Crab"
            }
            ,
            {
                "card_name_93",
                "Ranger"
            }
            ,
            {
                "card_name_94",
                "Keeper of the peace"
            }
            ,
            {
                "card_name_95",
                "Wizard"
            }
            ,
            {
                "card_name_96",
                "Inquisitor"
            }
            ,
            {
                "card_name_97",
                "Knight of the ether"
            }
            ,
            {
                "card_name_98",
                "The Nymph of Eternity"
            }
            ,
            {
                "card_name_99",
                "Reaper"
            }
            ,
            {
                "card_name_100",
                "Inferno"
            }
            ,
            {
                "cards_quality_1",
                "Standard cards"
            }
            ,
            {
                "cards_quality_2",
                "Rare cards"
            }
            ,
            {
                "cards_quality_3",
                "Mythical cards"
            }
            ,
            {
                "cards_quality_4",
                "Legendary cards"
            }
            ,
            {
                "menu_langs_choose",
                "Choose language"
            },
            { 
                "SETTINGS",
                "SETTINGS"
            },
            { 
                "Volume_of_music",
                "Volume of music"
            },
            { 
                "Volume_of_effects",
                "Volume of effects"
            },
            { 
                "Language",
                "Language"
            },
            {
                "Exit",
                "Exit"
            },
            {
                "dialogs_exit_game",
                "Do you want to exit the game?"
            },
            {
                "CHOOSE_CARD",
                "CHOOSE A CARD FOR REPLACEMENT"
            },
            {
                "Challenge",
                "Challenge"
            },
            {
                "require_lvl",
                "Requires lvl. {0}"
            },
            {
                "Talent",
                "Talent"
            },
            {
                "Skill",
                "Skill"
            },
            {
                "Replace",
                "Replace"
            },
            {
                "Add_to_deck",
                "Add to deck"
            },
            {
                "Card_info_max_lvl",
                "Maximum level reached"
            },
            {
                "Strength",
                "Strength"
            },
            {
                "Health",
                "Health"
            },
            {
                "upgrade",
                "+ UPGRADE +"
            },
            {
                "disacrd",
                "- DISCAMBLE -"
            },
            {
                "level_n",
                "Level {0}"
            },
            {
                "Silver_status",
                "Silver status"
            },
            {
                "Gold_status",
                "Gold status"
            },
            {
                "Platinum_status",
                "Platinum status"
            },
            {
                "Disassemble_the_card",
                "Disassemble the card"
            },
            {
                "You_will_receive",
                "You will receive"
            },
            {
                "The_storage_is_full",
                "The storage is full"
            },
            {
                "Some_of_the_cards_were_dismantled",
                "Some of the cards were dismantled"
            },
            {
                "You_received",
                "You received"
            },
            {
                "Sets_of_cards",
                "Sets of cards"
            },
            {
                "Premium",
                "Premium"
            },
            {
                "Gold",
                "Gold"
            },
            {
                "Classic_set",
                "Classic set"
            },
            {
                "Mystical_set",
                "Mystical set"
            },
            {
                "Legendary_set",
                "Legendary set"
            },
            {
                "Buy_for",
                "Buy for"
            },
            {
                "no_gold",
                "Not enough gold"
            },
            {
                "no_crystalls",
                "Not enough crystals"
            },
            {
                "no_spheres",
                "Not enough spheres of souls. Disassemble cards of level 10 and above to get more shower spheres."
            },
            {
                "vip_no_active",
                "Premium not activated"
            },
            {
                "vip_active",
                "Premium activated"
            },
            {
                "vip_descr",
                "Premium doubles experience, valor and crystals which are obtained in combat and for quests"
            },
            {
                "vip_activated_1",
                "Premium successfully activated"
            },
            {
                "vip_activated_2",
                "Premium successfully extended"
            },
            {
                "vip_activated_limit",
                "The premium duration limit is reached"
            },
            {
                "set_cards_buy",
                "You have successfully purchased a set of cards"
            },
            {
                "set_of_cards",
                "Set of cards"
            },
            {
                "valor_descr_myth",
                "The number of valor awards  to a mythical set of cards"
            },
            {
                "valor_reward_myth",
                "You got a mythical set of cards!"
            },
            {
                "time_day_1",
                "day"
            },
            {
                "time_day_2",
                "days"
            },
            {
                "time_day_5",
                "days"
            },
            {
                "time_day_21",
                "days"
            },
            {
                "time_hour_1",
                "hour"
            },
            {
                "time_hour_2",
                "hours"
            },
            {
                "time_hour_5",
                "hours"
            },
            {
                "time_hour_21",
                "hours"
            },
            {
                "time_min_1",
                "minute"
            },
            {
                "time_min_2",
                "minutes"
            },
            {
                "time_min_5",
                "minutes"
            },
            {
                "time_min_21",
                "minutes"
            },
            {
                "time_sec_1",
                "second"
            },
            {
                "time_sec_2",
                "seconds"
            },
            {
                "time_sec_5",
                "seconds"
            },
            {
                "time_sec_21",
                "seconds"
            },
            {
                "time_day_sh",
                "d"
            },
            {
                "time_hour_sh",
                "h"
            },
            {
                "time_min_sh",
                "m"
            },
            {
                "time_sec_sh",
                "s"
            },
            {
                "time_sec_sh2",
                "sec"
            },
            {
                "quest_descr_1",
                "Deal {0} damage to the Heroes of the opponent"
            },
            {
                "quest_descr_2",
                "Get {0} victories"
            },
            {
                "quest_descr_3",
                "Use [Ignition], [Silence] and [Paralyze] {0} times"
            },
            {
                "quest_descr_4",
                "Use [Armor], [Fury], and [Heal] {0} times"
            },
            {
                "quest_descr_5",
                "Destroy {0} Heroes of an opponent"
            },
            {
                "quest_descr_6",
                "Summon {0} Heroes on the battlefield"
            },
            {
                "quest_descr_7",
                "Donate {0} cards to the Mana"
            },
            {
                "quest_descr_8",
                "Deal {0} damage to the Heroes of the Soprene with skills and talents"
            },
            {
                "quest_descr_9",
                "Use {0} Mana points in battles"
            },
            {
                "quest_completed",
                "Completed"
            },
            {
                "quest_timed",
                "New quest will be available after the update"
            },
            {
                "quest_timer",
                "Time to update quests"
            },
            {
                "story_descr",
                "You will receive a legendary card for each 10th stage you complete!"
            },
            {
                "story_defeated",
                "You were defeated. The next attempt will be gained after"
            },
            {
                "chal_previus",
                "Complete previous challenges"
            },
            {
                "chal_passed",
                "Passed"
            },
            {
                "chal_timer",
                "Time to update challenges"
            },
            {
                "chal_completed_all",
                "All challenges are successfully passed! Wait for the challenges update"
            },
            {
                "chal_descr",
                "Pass challenges and get increased rewards!"
            },
            {
                "chal_defeated",
                "You were defeated. The next attempt will be gained after"
            },
            {
                "chal_tooltip_passed",
                "The challenge is already passed"
            },
            {
                "chal_1",
                "Simple"
            },
            {
                "chal_2",
                "Normal"
            },
            {
                "chal_3",
                "Complicated"
            },
            {
                "halp_0_0",
                "Hello, dear friend! My name is Milisa and I'm glad to welcome you here!"
            },
            {
                "halp_0_1",
                "Let's practice together!? I'll show you how everything is arranged here!"
            },
            {
                "halp_1_0",
                "This is the battlefield! Now I will tell you something very important, be attentive!"
            },
            {
                "halp_1_1",
                "During the battles, the main resource is the Mana."
            },
            {
                "halp_1_2",
                "Each turn Mana is filled up to the value of the Mana channels."
            },
            {
                "halp_1_3",
                "Each TWO turns Mana channels increase by one point."
            },
            {
                "halp_2_0",
                "Each turn gives you Hero cards. The main parameters of the cards are cost, health and strength."
            },
            {
                "halp_2_1",
                "Also each card has a special talent and skill! More details you can find by clicking on a card."
            },
            {
                "halp_3_0",
                "Oh, it seems you do not have enough Mana to summon a Hero. But I'll tell you one trick!"
            },
            {
                "halp_3_1",
                "You can sacrifice one card to get an additional Mana point!"
            },
            {
                "halp_4_0",
                "Now you can call your first Hero!"
            },
            {
                "halp_5_0",
                "The hero will attack  from the next turn in most cases."
            },
            {
                "halp_5_1",
                "Well, now give me the turn and prepare to defend yourself!"
            },
            {
                "halp_6_0",
                "For each battle, you get the resources that you can spend on improving your cards!"
            },
            {
                "halp_6_1",
                "Let's upgrade one of them?!"
            },
            {
                "halp_7_0",
                "Choose the card you want to upgrade and click on it!"
            },
            {
                "halp_8_0",
                "I showed you only the most basic! There are a lot of pleasant surprises here!"
            },
            {
                "halp_8_1",
                "Therefore, I wish you a pleasant time, success and good luck!"
            },
            {
                "halp_8_2",
                "I'm sure you will succeed!"
            },
            {
                "mana",
                "Mana"
            },
            {
                "mana_channels",
                "Mana channels"
            },
            {
                "notification_title",
                "Message from Melissa"
            },
            {
                "card_cost",
                "Cost"
            },
            {
                "notification_message",
                "Cheer up! Adventures are waiting for you! :)"
            },
            {
                "halp_girl",
                "Melissa:"
            },
            {
                "reward_win",
                "VICTORY"
            },
            {
                "reward_lose",
                "DEFEAT"
            },
            {
                "Upgrade",
                "Upgrade"
            },
            {
                "Your_resources",
                "Your resources"
            },
            {
                "main_res_exp",
                "Experience"
            },
            {
                "translate_inaccuracies",
                "Translation into the current language is carried out by means of <Google Translate> and can contain inaccuracies"
            },
            { 
                "enciclopedia_disable_1",
                "Get 10 rare cards to open this category"
            },
            { 
                "enciclopedia_disable_2",
                "Get 10 mythical cards to open this category"
            },
            { 
                "enciclopedia_disable_3",
                "Get 10 legendary cards to open this category"
            },
            { 
                "Synchronization",
                "Synchronization"
            },
            { 
                "internet_no_login",
                "An internet connection is required for login"
            },
            { 
                "internet_no_sync",
                "An internet connection is required for synchronization"
            },
            { 
                "internet_no_shop",
                "An internet connection is required for buying gold"
            },
            { 
                "internet_no_serv",
                "There is no connection to the server. Try later."
            },
            { 
                "sync_timeout",
                "The following synchronization will be available after:"
            },
            {
                "sync_last",
                "Last Synchronization"
            },
            {
                "net_error_critical_1",
                "A data integrity violation was detected."
            },
            {
                "net_error_critical_2",
                "Enter the game using your login and password."
            },
            {
                "not_2_cards",
                "You can not add more than two identical cards to the deck"
            },
            {
                "not_your_turn",
                "Now is not your turn"
            },
            {
                "no_mana",
                "Not enough Mana"
            },
            {
                "no_mana_counter",
                "Required: {0}. You have: {1}"
            },
            {
                "rating",
                "Player Rankings"
            },
            {
                "will_be_later",
                "Will be available in the following updates"
            },
            {
                "card_is_shout",
                "It is impossible to use this skill"
            },
            {
                "card_is_shout_1",
                "The card is \"silenced\""
            },
            {
                "card_is_shout_2",
                "Card is not active yet"
            },
            {
                "card_is_shout_3",
                "No suitable targets"
            },
            {
                "card_is_shout_4",
                "Card is paralyzed"
            },
            {
                "battle_quit",
                "Do you realy want to leave the field?"
            },
            {
                "shop_res_header",
                "You can disassemble unnecessary cards here:"
            },
            {
                "shop_res_footer",
                "You can buy resources 1 time per 12 hours"
            },
            {
                "shop_res_timer",
                "Next purchase will be available after {0}"
            },
            {
                "shop_res",
                "Resources"
            },
            {
                "shop_res_crystals",
                "Crystals can be obtained in battles and by disassembling any card"
            },
            {
                "shop_res_orbs",
                "Spheres of souls can be obtained by disassembling any cards of level 10 and higher"
            },
            {
                "better_translations",
                "A better translation is planned to be added in future updates"
            },
            {
                "setting_notifications",
                "Notifications"
            }
     
        };
        // Responsible functions override the parent 
        public override Dictionary<string,string> D { get { return val; } }
    }

}
