/*
 * Drives the shop, reward and glory screens for an offline, logged-in player, then checks
 * balances, storage slots, timers, tooltips and labels. Player seeds the player's gold and any
 * extra fields before the scene loads. Shop opens a shop category from the main menu, and Rarity
 * reads a storage slot's card rarity through SConst_Cards. Purchases go through button clicks,
 * with a few direct SMem_Player calls to reach checks that a greyed button would not. Rewards are
 * walked through their objCardPack and btnPickUp clicks back to the menu.
 */
using System;
using Core.Consts;
using Memory;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Issue 9: shop, card packs, glory keys and the reward screen.</summary>
	public class ShopTests
	{
		const string Menu = "UI Root/Camera/Scenes/MainMenu/";
		const string Reward = "UI Root/Camera/Scenes/Reward/";

		/// <summary>A logged-in player past the tutorial (as NetLogin.NewGameAction leaves one), offline, with gold
		/// and what more sets.</summary>
		static void Player(int gold, Action more = null)
		{
			// The seeding runs in Play.Start's prefs step, after prefs are wiped and before
			// Scene.Load, so the menu opens with these values.
			Play.Start(() =>
			{
				Play.Player();
				SMem_Player.val = gold;
				more?.Invoke();
			});
		}

		static void Shop(string button)
		{
			Play.Do("click " + Menu + "panelMain/btnShop", "wait 1", "click " + Menu + "Shop_Categories/" + button, "wait 1");
		}

		static string Text(string key)
		{
			return FENNOVO_Localization.GetText(key);
		}

		static int Rarity(int storageSlot)
		{
			// Reads a storage slot, not a deck slot; x is the card id.
			return SConst_Cards.GetRarityBuId(SMem_Player.GetCard(storageSlot, false).x);
		}

		[Fact]
		public void ABoosterChargesItsPriceAndAddsSixCardsOfItsRarities()
		{
			Player(3000);
			Shop("btnBossters");
			// 3000 - 2990 leaves the 10 gold checked below.
			Assert.Equal("2990", Play.Label(Menu + "Shop_Booster/btnBosster_2/trButton/Price"));
			Play.Do("click " + Menu + "Shop_Booster/btnBosster_2", "wait 2");

			Assert.Equal(10, SMem_Player.val);
			// Six new cards in an empty storage fill slots 0 to 5.
			Assert.Equal(6, SMem_Player.repoNum);
			Assert.Equal(new[] { 2, 1, 1, 0, 0, 0 }, new[] { Rarity(0), Rarity(1), Rarity(2), Rarity(3), Rarity(4), Rarity(5) });
			Assert.Equal(0, SMem_Player.GetCard(5, false).y);
			Assert.Equal((2, 1), (SMem_Player.enc_1, SMem_Player.enc_2));
			Assert.Equal(Text("set_cards_buy").ToUpper(), Play.Label(Reward + "objCardPack/L"));
			Assert.Equal(SConst_Cards.cardsList[SMem_Player.GetCard(0, false).x].cardName,
				Play.Label(Reward + "objCardPack/0/CardList(Clone)/labelName"));

			// Clicking the pack opens it, and the pick-up returns to the main menu, whose header
			// shows the remaining 10.
			Play.Do("click " + Reward + "objCardPack", "wait 3", "click " + Reward + "btnPickUp", "wait 1");
			Assert.True(Play.Active(Menu + "panelMain"));
			Assert.Equal("10", Play.Label(Menu + "header/lablGold"));
		}

		[Fact]
		public void ShortOfGoldCrystalsOrOrbsShowsWhyAndChargesNothing()
		{
			Player(100, () => SMem_Player.gems = 50);
			Shop("btnBossters");
			Play.Do("click " + Menu + "Shop_Booster/btnBosster_1", "wait 1");
			// 100 gold is short for booster 1, so neither the gold nor the storage changes and no
			// reward screen opens.
			Assert.Contains(Text("no_gold"), Play.Tooltips());
			Assert.Equal(100, SMem_Player.val);
			Assert.Equal(0, SMem_Player.repoNum);
			Assert.False(Play.Active(Reward));

			// Every balance is checked before any is charged.
			Assert.False(SMem_Player.CheckPayment(new VectorInt3(10, 0, 1)));
			Assert.Contains(Text("no_spheres"), Play.Tooltips());
			// 60 crystals against the 50 held is refused.
			Assert.False(SMem_Player.CheckPayment(new VectorInt3(60, 0, 0)));
			Assert.Contains(Text("no_crystalls"), Play.Tooltips());
			Assert.Equal((50, 100, 0), (SMem_Player.gems, SMem_Player.val, SMem_Player.orbs));
		}

		[Fact]
		public void ResourcesStartThe12HourWaitAndRefuseDuringIt()
		{
			Player(5000);
			Shop("btnResourses");
			Play.Do("click " + Menu + "Shop_Res/btnRes_Gems", "wait 3");
			// 5000 - 4010 = 990 gold paid for 5000 crystals.
			Assert.Equal((4010, 5000), (SMem_Player.val, SMem_Player.gems));
			// 12 h is 43200 s; the 10 s of slack covers the time the purchase took.
			Assert.InRange(SMem_Timer.timerShopRes.cooldawn, 12 * 3600 - 10, 12 * 3600);
			Assert.Contains(Reward + "trMainAnchor/objRewardLinePrefab(Clone)/Val: +5000", Scene.Labels(Reward));

			Play.Do("click " + Reward + "btnPickUp", "wait 1");
			Shop("btnResourses");
			string footer = Play.Label(Menu + "Shop_Res/labelFooter");
			Assert.Equal(string.Format(Text("shop_res_timer"), STool_Timer.GetTimerTwoValues(SMem_Timer.timerShopRes.cooldawn, true)), footer);
			Play.Do("click " + Menu + "Shop_Res/btnRes_Orbs", "wait 1");
			// During the wait the orbs button is refused with the footer's text as its tooltip,
			// and no gold is charged.
			Assert.Contains(footer, Play.Tooltips());
			Assert.Equal((4010, 0), (SMem_Player.val, SMem_Player.orbs));

			SMem_Timer.timerShopRes.cooldawn = 0;
			Play.Do("click " + Menu + "Shop_Res/btnRes_Orbs", "wait 1");
			// With the timer cleared, 4010 - 3600 = 410 gold buys 4 orbs, and the wait starts
			// again.
			Assert.Equal((410, 4), (SMem_Player.val, SMem_Player.orbs));
			Assert.True(SMem_Timer.timerShopRes.cooldawn > 0);
		}

		[Fact]
		public void PremiumAddsItsTimeRefusesPast65DaysWithoutChargingAndCancels()
		{
			Player(30000);
			Shop("btnPremium");
			Assert.Equal(Text("vip_no_active"), Play.Label(Menu + "Shop_Premium/lblPrem"));
			Play.Do("click " + Menu + "Shop_Premium/btnBosster_3", "wait 1");
			Assert.Contains(Text("vip_activated_1"), Play.Tooltips());
			// Pack 3 costs 30000 - 20100 = 9900 gold and starts the timer at premst[2] seconds,
			// shown as 30 days.
			Assert.Equal(20100, SMem_Player.val);
			Assert.InRange(SMem_Timer.timerPremium.cooldawn, SConst_Main.premst[2] - 10, SConst_Main.premst[2]);
			Assert.StartsWith(Text("vip_active") + "\\n30 ", Play.Label(Menu + "Shop_Premium/lblPrem"));

			Play.Do("click " + Menu + "Shop_Premium/btnBosster_3", "wait 1");
			Assert.Contains(Text("vip_activated_2"), Play.Tooltips());
			Assert.Equal(10200, SMem_Player.val);
			int time = SMem_Timer.timerPremium.cooldawn;
			// A second pack adds its time to the running one: 10200 gold left and about twice
			// premst[2] seconds.
			Assert.InRange(time, 2 * SConst_Main.premst[2] - 10, 2 * SConst_Main.premst[2]);

			// 60 days + 10 days is past the cap: the button is greyed, and the purchase itself refuses.
			Play.Do("click " + Menu + "Shop_Premium/btnBosster_2", "wait 1");
			// Called directly, because the greyed button does not reach the purchase.
			SMem_Player.BuyPremiumPack(1);
			Assert.Contains(Text("vip_activated_limit"), Play.Tooltips());
			Assert.Equal(10200, SMem_Player.val);
			// The timer has only ticked down; no time was added.
			Assert.InRange(SMem_Timer.timerPremium.cooldawn, time - 5, time);

			Play.Do("click " + Menu + "Shop_Premium/btnNull", "wait 1");
			// btnNull cancels the premium, setting its timer to 0.
			Assert.Equal(0, SMem_Timer.timerPremium.cooldawn);
			Assert.Equal(Text("vip_no_active"), Play.Label(Menu + "Shop_Premium/lblPrem"));
		}

		[Fact]
		public void GoldForMoneyGrantsNothingUnpaidAndThePackWhenPaid()
		{
			Player(0);
			Shop("btnGold");
			Play.Do("click " + Menu + "Shop_Gold/btnBosster_2", "wait 2");
			// Without testPays the purchase does not complete: no gold, statPays stays 0 and no
			// reward screen opens.
			Assert.Equal((0, 0), (SMem_Player.val, SMem_Player.statPays));
			Assert.False(Play.Active(Reward));

			UnityEngine.Purchasing.UnityPurchasing.testPays = true;
			try
			{
				Play.Do("click " + Menu + "Shop_Gold/btnBosster_2", "wait 2");
			}
			finally
			{
				// Reset in finally so later tests do not get completed purchases, even if the
				// click throws.
				UnityEngine.Purchasing.UnityPurchasing.testPays = false;
			}
			// statPays grows by the pack's gold divided by 1000.
			Assert.Equal((SConst_Main.gld[1], SConst_Main.gld[1] / 1000), (SMem_Player.val, SMem_Player.statPays));
			Assert.Contains(Reward + "trMainAnchor/objRewardLinePrefab(Clone)/Val: +" + SConst_Main.gld[1], Scene.Labels(Reward));
		}

		[Fact]
		public void GloryKeysCountDownToTheMythPackOnThe10thAndWithoutOneShowTheGlory()
		{
			Player(0, () => { SMem_Player.keys = 2; SMem_Player.gloryVip = 8; });
			Assert.Equal("2", Play.Label(Menu + "panelMain/lablKeys"));
			Play.Do("click " + Menu + "panelMain/btnValorReward", "wait 2");
			// The first key buys a pack whose title counts one more claim to the myth pack; its
			// card has rarity 1.
			Assert.Equal(Text("valor_descr_myth").ToUpper() + ": 1", Play.Label(Reward + "objCardPack/L"));
			Assert.Equal(1, Rarity(0));

			Play.Do("click " + Reward + "objCardPack", "wait 3", "click " + Reward + "btnPickUp", "wait 1",
				"click " + Menu + "panelMain/btnValorReward", "wait 2");
			Assert.Equal(Text("valor_reward_myth").ToUpper(), Play.Label(Reward + "objCardPack/L"));
			// The second claim is the myth pack: both keys are spent, gloryVip is back to 0 and
			// valorTimes is 2.
			Assert.Equal((0, 0, 2), (SMem_Player.keys, SMem_Player.gloryVip, SMem_Player.valorTimes));
			// Two packs of six fill storage slots 0 to 11; slot 6 holds the myth pack's first
			// card, of rarity 2.
			Assert.Equal(12, SMem_Player.repoNum);
			Assert.Equal(2, Rarity(6));

			Play.Do("click " + Reward + "objCardPack", "wait 3", "click " + Reward + "btnPickUp", "wait 1",
				"click " + Menu + "panelMain/btnValorReward", "wait 1");
			Assert.Contains(Text("main_res_glory") + ": 0/" + SConst_Main.valorNeed, Play.Tooltips());
			// Without a key the click shows the glory progress instead and adds no cards.
			Assert.Equal(12, SMem_Player.repoNum);
		}

		[Fact]
		public void The10thStoryWinChainsLevelUpThenItsCardThenTheStoryPanel()
		{
			Player(0, () => { SMem_Player.lvl = 2; SMem_BattleTypes.story = 9; });
			SMem_BattleTypes.match_type = 3;
			SMem_Player.PrepareReward(20, 200, 150, 250, 2, 40, 0, 60);
			SMem_Player.InitReward(true, true);
			Play.Do("wait 3");
			// No premium running: no banner, nothing doubled.
			Assert.False(Play.Active(Reward + "objPremium"));
			Assert.Equal(200, SMem_Player.gems);
			// The win moves story from 9 to 10 and lvl from 2 to 3, and adds one card of rarity 3
			// to storage slot 0.
			Assert.Equal((10, 3, 1), (SMem_BattleTypes.story, SMem_Player.lvl, SMem_Player.repoNum));
			int card = SMem_Player.GetCard(0, false).x;
			Assert.Equal(3, SConst_Cards.GetRarityBuId(card));

			// Each pick-up opens the next screen in the chain: the level-up number, then the card,
			// then the story panel.
			Play.Do("click " + Reward + "btnPickUp", "wait 3");
			Assert.Equal("3", Play.Label(Reward + "objLevelUpNum/Ico/L"));
			Play.Do("click " + Reward + "btnPickUp", "wait 2");
			Assert.Equal(SConst_Cards.cardsList[card].cardName, Play.Label(Reward + "objCardOne/Anchor/DescriptionLabel"));
			Play.Do("click " + Reward + "btnPickUp", "wait 1");
			Assert.True(Play.Active(Menu + "panelBattleStory"));
		}
	}
}
