/*
 * Root of the main menu, found once by a fixed hierarchy path and cached. Init refreshes the
 * header and the valor bar, has the global GameCore switcher bring the whole menu in, and then has
 * the menu's own FENNOVO_SceneSwitcher show one inner panel. The SwitchTo methods pick the target
 * panel through inst rather than this. The card variants write static fields on
 * UIMainMenu_CardsDeck before the switch starts.
 */
using FENNOVO;
using UnityEngine;
using Core;
using Assets.SimpleAndroidNotifications;
using Memory;
using Core.Global;

namespace UI
{
	/// <summary>
	/// Root of the main menu; inner panels switch through the FENNOVO_SceneSwitcher on this same
	/// object.
	/// </summary>
	public class UIMainMenu : MonoBehaviour
	{
		/// <summary>
		/// Cached instance, filled lazily by inst.
		/// </summary>
		private static UIMainMenu instValue;
		public static UIMainMenu inst
		{
			get
			{
				// Unity's overloaded == treats a destroyed cached object as null, so the lookup
				// runs again. If the path is missing, Find returns null and GetComponent throws.
				if (instValue == null)
					instValue = GameObject.Find("/UI Root/Camera/Scenes/MainMenu").GetComponent<UIMainMenu>();
				return instValue;
			}
		}
		public static Tools.FENNOVO_SceneSwitcher switcher
		{
			// Not cached: each access does a new GetComponent on the menu object.
			get { return inst.GetComponent<Tools.FENNOVO_SceneSwitcher>(); }
		}
		public static void Init(bool isForward)
		{
			// Defaults the inner panel to the main panel.
			UIMainMenu.Init(isForward, inst.panelMain.GetComponent<UIPanel>());
		}
		public static void Init(bool isForward, UIPanel pnl)
		{
            // Header and valor are refreshed before either switch, so the menu is current when it
            // appears.
            inst.header.UpdateHeader();
            inst.panelMain.UpdateValor();
			// Outer switch first (the whole menu), then the inner panel on the menu's own
			// switcher.
			GameCore.inst.sceneSwitcher.SwitchScene(inst.GetComponent<UIPanel>(), isForward);
			switcher.InitScene(pnl);
		}

		void Awake()
		{
			// Iterates direct children only. The header keeps its state and every other panel
			// starts inactive until a switcher shows it.
			foreach (Transform t in this.transform)
			{
				if (t != this.header.transform)
				{
					STool_Objects.SetActive(t.gameObject, false);
				}
			}
		}
		public UIHeader header;
		public UIMainMenu_Main panelMain;
		public UIMainMenu_Cards panelCards;
		public UIMainMenu_CardsDeck panelCardsDeck;
		public UIMainMenu_Settings panelSettings;
		public UIMainMenu_Enciclopedia panelEnciclopedi;
		public UIMainMenu_Battle_Challenge panelBattleChallenge;
		public UIMainMenu_Battle_Quests panelBattleQuests;
		public UIMainMenu_Battle_Story panelBattleStory;

		public void SwitchToCardsMenu_Back()
		{
			SwitchToCardsMenu(false);
		}
		public void SwitchToCardsMenu(bool isForward)
		{
			switcher.SwitchScene(inst.panelCards.GetComponent<UIPanel>(), isForward);
		}
		public void SwitchToMainMenu_Back()
		{
			SwitchToMainMenu(false);
		}
		public void SwitchToMainMenu(bool isForward)
		{
			switcher.SwitchScene(inst.panelMain.GetComponent<UIPanel>(), isForward);
		}
		public void SwitchToCardsMenu_Deck(bool isForward)
		{
			// Only isDeck is set; enciclopedia keeps whatever value the last call stored.
			UIMainMenu_CardsDeck.isDeck = true;
			switcher.SwitchScene(inst.panelCardsDeck.GetComponent<UIPanel>(), isForward);
		}
		public void SwitchToCardsMenu_Repo(bool isForward)
		{
			// Resets the mode to Cards and clears isDeck before the deck panel opens.
			UIMainMenu_CardsDeck.enciclopedia = (int)UIMainMenu_CardsDeck.DeckType.Cards;
			UIMainMenu_CardsDeck.isDeck = false;
			switcher.SwitchScene(inst.panelCardsDeck.GetComponent<UIPanel>(), isForward);
		}
		public void SwitchToCardsMenu_Enciclopedi(bool isForward)
		{
			// Same static reset as the repository case, but the target is the encyclopedia panel.
			UIMainMenu_CardsDeck.enciclopedia = (int)UIMainMenu_CardsDeck.DeckType.Cards;
			UIMainMenu_CardsDeck.isDeck = false;
			switcher.SwitchScene(inst.panelEnciclopedi.GetComponent<UIPanel>(), isForward);
		}
		public void SwitchToSettings(bool isForward)
		{
			switcher.SwitchScene(inst.panelSettings.GetComponent<UIPanel>(), isForward);
		}
		public void SwitchToCardsMenu_DeckEnciclopedia(bool isForward, int type)
		{
			// The raw int is stored as given; isDeck is left unchanged.
			UIMainMenu_CardsDeck.enciclopedia = type;
			switcher.SwitchScene(inst.panelCardsDeck.GetComponent<UIPanel>(), isForward);
		}
	}
}
