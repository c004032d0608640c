using UnityEngine;

using Core.Global;
using UI;
using Memory;

/// <summary>
/// Cards menu: leads to the deck, the storage and the encyclopedia.
/// </summary>
public class UIMainMenu_Cards : MonoBehaviour
{
	public FENNOVO_Button btnDeck, btnRepo, btnEnciclopedia;

	bool isAwaked = false;

	void Awake()
	{
		if(isAwaked) return;
		isAwaked = true;

		InitButtons();
	}

	void OnEnable()
	{
		Awake();

		// Tutorial step 3 came here by the main menu's cards button and goes on to the deck.
		if(SMem_Player.halp == 3)
		{
			FENNOVO_Button.SetHalpBtn(btnDeck);
		}
	}

	public void BackAction()
	{
		UIMainMenu.inst.SwitchToMainMenu_Back();
	}

	void InitButtons()
	{
		btnDeck.onClickEvents.Add(new EventDelegate(delegate()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

			UIMainMenu.inst.SwitchToCardsMenu_Deck(true);
		}));

		btnRepo.onClickEvents.Add(new EventDelegate(delegate()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

			UIMainMenu.inst.SwitchToCardsMenu_Repo(true);
		}));

		btnEnciclopedia.onClickEvents.Add(new EventDelegate(delegate()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

			UIMainMenu.inst.SwitchToCardsMenu_Enciclopedi(true);
		}));
	}
}
