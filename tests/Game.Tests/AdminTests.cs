/*
 * Drives the main menu's admin panel by path. Typed gold and orbs amounts land in SMem_Player and
 * in the reward and header labels, while a gems send with no typed amount leaves gems at zero.
 */
using Memory;
using Xunit;

namespace Game.Tests
{
	public class AdminTests
	{
		const string admin = "UI Root/Camera/Scenes/MainMenu/panelMain/AdminPanel";

		[Fact]
		public void TypedAmountLandsInPlayerValues()
		{
			Play.Start(Play.Player);
			Play.Do("click " + admin, "type " + admin + "/AdminAnchor/inputGold 500", "send " + admin + "/AdminAnchor AddGold", "wait 1");
			Assert.Equal(500, SMem_Player.val);
			Assert.Equal("+500", Play.Label("UI Root/Camera/Scenes/Reward/trMainAnchor/objRewardLinePrefab(Clone)/Val"));

			// The reward is picked up before the header's gold label is read.
			Play.Do("click UI Root/Camera/Scenes/Reward/btnPickUp", "wait 1",
				"type " + admin + "/AdminAnchor/inputOrbs 7", "send " + admin + "/AdminAnchor AddOrbs",
				"send " + admin + "/AdminAnchor AddGems");
			Assert.Equal(7, SMem_Player.orbs);
			Assert.Equal("500", Play.Label("UI Root/Camera/Scenes/MainMenu/header/lablGold"));
			// An empty amount is not a number: nothing is added.
			Assert.Equal(0, SMem_Player.gems);
		}
	}
}
