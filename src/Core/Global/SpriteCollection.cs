using UnityEngine;

namespace Core.Global
{
	/// <summary>
	/// The game's art, set in the scene on "/UI Root". The arrays are sized here; each list is
	/// indexed as its comment says.
	/// </summary>
	public class SpriteCollection : MonoBehaviour
	{
		private static SpriteCollection instValue;
		public static SpriteCollection inst
		{
			get
			{
				if (instValue == null)
					instValue = GameObject.Find("/UI Root").GetComponent<SpriteCollection>();
				return instValue;
			}
		}

		// Player and opponent portraits; the login picker cycles through all of them.
		public Sprite[] sprAvatars = new Sprite[10];
		// 0 empty pip, 1 filled pip, 2-4 the level badges.
		public Sprite[] sprCardLevelIndicator = new Sprite[5];
		// By CardSkillType - 1.
		public Sprite[] sprAbilities = new Sprite[16];
		// By CardAbilityType - 1.
		public Sprite[] sprTalants = new Sprite[15];
		// 0 powered attack, 1 shield.
		public Sprite[] sprCardOverlays = new Sprite[2];
		// By rarity.
		public Sprite[] sprCardRarityFrame = new Sprite[4];
		// By card pack type - 1.
		public Sprite[] sprCardPacks = new Sprite[3];

		public Sprite sprRewardGold, sprRewardGems, sprRewardExp, sprRewardValor, sprRewardOrbs, sprRewardHeart;
		public Sprite sprIcoSettingsButton, sprIcoBackButton;
		public Sprite halperGirlIco;
	}
}
