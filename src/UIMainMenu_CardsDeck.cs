/*
 * Shows a three-column grid of pooled card entries in one of three views: the deck, the
 * repository, or one rarity tier of the encyclopedia chosen by the static enciclopedia value.
 * OnEnable picks the view and rebuilds it, and OnDisable returns every entry to the pool.
 * ChooseCard flips isDeck so the other collection is listed, and BackAction flips it back after
 * showing the card info. The static pool is created by the first Awake, which each builder calls
 * before using it.
 */
using UnityEngine;
using FENNOVO;
using Memory;
using Core.Consts;
using Core.Global;

using Locals;
using UI;

public class UIMainMenu_CardsDeck : MonoBehaviour
{
#region Public vars.
	public FENNOVO_Button btnBack;
	public UIScrollView scroller;

	public GameObject pool;
	public UI2DSprite sprLeft, sprRight;

	/// <summary>
	/// Static, so the last chosen view is kept while the panel is disabled and enabled again.
	/// </summary>
	public static bool isDeck = true;
#endregion
#region Public static vars.
	public static OCore_ObjectPool poolCards;
	/// <summary>
	/// Zero selects deck or repository; 1 to 4 select an encyclopedia tier.
	/// </summary>
	public static int enciclopedia;
	public enum DeckType { Cards }
	public static bool isChooseCard = false;
#endregion

	float updateTimer = 0f;
	bool isAwaked = false;
	Vector2 scrPos;
	Vector3 scrPos2;

	void Awake()
	{
		if (isAwaked) return;
		isAwaked = true;

		poolCards = new OCore_ObjectPool(pool, PrefabCollection.Get("CardList"));

		// Places the side sprites just beyond each screen edge.
		sprLeft.transform.localPosition = Vector3.left * ((GameCore.ScreenWidth/ 2f) + 5);
		sprRight.transform.localPosition = Vector3.right * ((GameCore.ScreenWidth/ 2f) + 5);
	}
	
	public void BackAction()
	{
		GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

		if(isChooseCard)
		{
			UI.UICardInformation.inst.InitInfoLast();
			// Choose mode ends 0.25 later through ChooseCard(false), which flips isDeck back and
			// restores the saved scroll.
			Invoke("SwitchOffChoosing", 0.25f);
		}
		else
		{
			UIMainMenu.inst.SwitchToCardsMenu(false);
		}
	}

	void SwitchOffChoosing()
	{
		ChooseCard(false);
	}

	void Update()
	{
		// For a short time after a rebuild the scroller and anchors are reset every frame: 0.5
		// after enabling, 0.25 after entering choose mode.
		if(updateTimer > 0)
		{
			updateTimer -= Time.deltaTime;

			scroller.ResetPosition();
			scroller.UpdatePosition();
			scroller.GetComponent<UIPanel>().ResetAndUpdateAnchors();
		}
	}

	void OnEnable()
	{
		SetNull();
		updateTimer = 0.5f;

		if(enciclopedia > 0)
		{
			InitEnciclopedia();
		}else
		{
			if(isDeck) InitDeck();
			else InitRepository();
		}
	}

	void OnDisable()
	{
		poolCards.ReturnAllItems();
	}

	void SetNull()
	{
		Awake();

		UIMainMenu_CardsDeck.poolCards.ReturnAllItems();

		isChooseCard = false;
	}

	public void ChooseCard(bool isTrue)
	{
		if(isTrue) STool_Objects.SaveScroll(scroller);

		SetNull();

		// Set after SetNull, because SetNull clears isChooseCard.
		isChooseCard = isTrue;
		// Each call flips the view, so entering choose mode from the deck lists the repository and
		// leaving it returns to the deck.
		isDeck = !isDeck;

		if(isDeck)
		{
			InitDeck();
		}else
		{
			InitRepository();
		}

		if(!isTrue)
		{
			STool_Objects.LoadScroll(scroller);
		}else
		{
			updateTimer = 0.25f;
		}
	}

	void InitDeck()
	{
		Awake();

		btnBack.GetComponent<UILabel>().text = FENNOVO_Localization.GetText("menu_cards_deck").ToUpper();

		if(isChooseCard) btnBack.GetComponent<UILabel>().text += "\n" + FENNOVO_Localization.GetText("CHOOSE_CARD");

		sprRight.alpha = sprLeft.alpha = isChooseCard ? 0.15f : 0;

		for (int i = 0; i < SConst_Main.deckMaxCards; i++)
		{
			GameObject card = poolCards.InitObject(scroller.gameObject);

			// Example: i = 7 gives column 1 and row 2, so the entry sits at (0, -600) labelled "-
			// 8 -".
			int column = i % 3;
			int row = i / 3;

			card.transform.localPosition = Vector3.up * (-300 * row);

			if(column == 0)
			{
				card.transform.localPosition += Vector3.right * (-200);
			}else if(column == 1)
			{
				card.transform.localPosition += Vector3.right * (0);
			}else
			{
				card.transform.localPosition += Vector3.right * (200);
			}

			card.transform.localScale = Vector3.one;
			card.transform.FindChild("Number_l").GetComponent<UILabel>().text = "- " + (i+1) +" -";

			card.GetComponent<CardListComponent>().InitCard(i, true);
		}

		if(SMem_Player.halp == 3)
		{
			HalpGirl.inst.SetDelay(0.2f);
			HalpGirl.inst.Init(7,0);
		}
	}

	void InitRepository()
	{
		Awake();

		CardListComponent.UpdatePlayerIds();

		btnBack.GetComponent<UILabel>().text = FENNOVO_Localization.GetText("menu_cards_save").ToUpper();

		if(isChooseCard) btnBack.GetComponent<UILabel>().text += "\n" + FENNOVO_Localization.GetText("CHOOSE_CARD");

		sprRight.alpha = sprLeft.alpha = isChooseCard ? 0.15f : 0;

		for (int i = 0; i < SMem_Player.repoNum_l; i++)
		{
			GameObject card = poolCards.InitObject(scroller.gameObject);

			int column = i % 3;
			int row = i / 3;

			card.transform.localPosition = Vector3.up * (-300 * row);

			if(column == 0)
			{
				card.transform.localPosition += Vector3.right * (-200);
			}else if(column == 1)
			{
				card.transform.localPosition += Vector3.right * (0);
			}else
			{
				card.transform.localPosition += Vector3.right * (200);
			}

			card.transform.localScale = Vector3.one;
			card.transform.FindChild("Number_l").GetComponent<UILabel>().text = "- " + (i+1) +" -";

			card.GetComponent<CardListComponent>().InitCard(i, false);
			card.GetComponent<CardListComponent>().depth = 100;

			if(isChooseCard)
			{
				card.GetComponent<CardListComponent>().CheckBlackOverlay();
			}
		}
	}

	void InitEnciclopedia()
	{
		Awake();

		btnBack.GetComponent<UILabel>().text = FENNOVO_Localization.GetText("menu_cards_book").ToUpper() + "\n" +
			FENNOVO_Localization.GetText("cards_quality_" + enciclopedia.ToString());

		sprRight.alpha = sprLeft.alpha = 0;

		// Tier n lists card indices from cardRarity[n-1] up to cardRarity[n], and tier 4 runs to
		// the end of cardsList; bounds of 20 and 35 would give 15 entries.
		int minCards 	= SConst_Cards.cardRarity[enciclopedia-1];
		int maxCards 	= enciclopedia == 4 ? SConst_Cards.cardsList.Length :
							SConst_Cards.cardRarity[enciclopedia];

		for (int i = 0; i < maxCards - minCards; i++)
		{
			GameObject card = poolCards.InitObject(scroller.gameObject);

			int column = i % 3;
			int row = i / 3;

			card.transform.localPosition = Vector3.up * (-300 * row);

			if(column == 0)
			{
				card.transform.localPosition += Vector3.right * (-200);
			}else if(column == 1)
			{
				card.transform.localPosition += Vector3.right * (0);
			}else
			{
				card.transform.localPosition += Vector3.right * (200);
			}

			card.transform.localScale = Vector3.one;
			card.transform.FindChild("Number_l").GetComponent<UILabel>().text = "- " + (i+1) +" -";

			// Encyclopedia entries pass the card index plus 1000 instead of a slot number.
			card.GetComponent<CardListComponent>().InitCard(1000 + minCards + i, true);
		}
	}

	/// <summary>
	/// Rebuilds the current view by running OnEnable again without toggling the object.
	/// </summary>
	public void Reinit()
	{
		OnEnable();
	}
}
