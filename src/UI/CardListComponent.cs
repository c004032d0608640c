using UnityEngine;
using Core.Consts;
using Core.Global;
using Memory;
using UI;
using UI.Battle;

/// <summary>
/// One card of the "CardList" prefab: a deck slot, a storage slot or a catalogue card (1000 + id).
/// A click opens its information; while UIMainMenu_CardsDeck is choosing a card, it swaps this card
/// with the chosen one instead.
/// </summary>
public class CardListComponent : MonoBehaviour
{
	public UI2DSprite Ico;
	public UILabel labelName;
	public UILabel labelLevel;
	public UILabel labelAttack;
	public UILabel labelHealth;
	public UI2DSprite sprLevelIndicator;
	public UI2DSprite sprDark;

	/// <summary>
	/// Card ids of the 30 deck slots as of the last UpdatePlayerIds.
	/// </summary>
	static int[] playerIds = new int[SConst_Main.deckMaxCards];

	int slot = -1;
	bool isDeckCard = false;
	bool isCatalogue = true;
	int cardId = -1;
	int cardLvl = 0;

	/// <summary>
	/// Slot 1000 and above is the catalogue card slot - 1000 at level 0 (isDeck is then ignored).
	/// isSample marks a card shown outside the lists (the battle tutorial): its click only shows the
	/// information, whatever the lists are doing.
	/// </summary>
	public void InitCard(int num, bool isDeck, bool isSample)
	{
		slot = num;
		isDeckCard = isDeck;
		isCatalogue = isSample || num >= 1000;

		if(num >= 1000)
		{
			cardId = num - 1000;
			cardLvl = 0;
		}else
		{
			VectorInt2 V2 = SMem_Player.GetCard(num, isDeck);
			cardId = V2.x;
			cardLvl = V2.y;
		}

		UpdateView();
	}

	public void InitCard(int num, bool isDeck)
	{
		InitCard(num, isDeck, false);
	}

	/// <summary>
	/// Shows catalogue card id at level 0, for the reward screens.
	/// </summary>
	public void LoadViewById(int id)
	{
		InitCard(1000 + id, true, true);
	}

	void UpdateView()
	{
		SConst_Cards.CardInfo inf = SConst_Cards.cardsList[cardId];

		inf.LoadSmallSprite(Ico);
		labelName.text = inf.cardName;
		labelLevel.text = cardLvl.ToString();
		labelAttack.text = inf.getAttack(cardLvl).ToString();
		labelHealth.text = inf.getHealth(cardLvl).ToString();

		// Level dots and the rarity frame (drawn on the indicator's parent), as on the battle card.
		CardComponent.InitLevelRaritry(sprLevelIndicator, cardLvl, cardId);

		// Pooled cards keep the overlay of their last use.
		sprDark.alpha = 0f;
	}

	/// <summary>
	/// The root widget gets value + 1, the "Ico" child value, the overlay value + 3 and every other
	/// widget child value + 2, so the art stays behind the labels and the overlay covers them all.
	/// </summary>
	public int depth
	{
		set
		{
			GetComponent<UIWidget>().depth = value + 1;

			foreach (Transform child in transform)
			{
				if (child.GetComponent<UIWidget>() != null)
				{
					if (string.Compare(child.gameObject.name, "Ico", true) == 0)
						child.GetComponent<UIWidget>().depth = value;
					else if (child == sprDark.transform)
						child.GetComponent<UIWidget>().depth = value + 3;
					else
						child.GetComponent<UIWidget>().depth = value + 2;
				}
			}
		}
	}

	/// <summary>
	/// While a deck card is being replaced, dims a storage card that would make a third copy in the
	/// deck.
	/// </summary>
	public void CheckBlackOverlay()
	{
		sprDark.alpha = CanTake() ? 0f : 0.6f;
	}

	public static void UpdatePlayerIds()
	{
		for (int i = 0; i < playerIds.Length; i++)
		{
			playerIds[i] = SMem_Player.GetCard(i, true).x;
		}
	}

	/// <summary>
	/// A card may go into the deck while the deck holds fewer than two of it; otherwise a tooltip
	/// says so. Reads the ids of the last UpdatePlayerIds.
	/// </summary>
	public static bool CanSwitchCardId(int id)
	{
		if (CountInDeck(id, -1) < 2) return true;

		UITooltips.ShowToolTip(FENNOVO_Localization.GetText("not_2_cards"));
		return false;
	}

	static int CountInDeck(int id, int exceptSlot)
	{
		int count = 0;

		for (int i = 0; i < playerIds.Length; i++)
		{
			if (i != exceptSlot && playerIds[i] == id) count++;
		}
		return count;
	}

	/// <summary>
	/// A storage card can replace the chosen deck card unless the rest of the deck already holds two
	/// of it.
	/// </summary>
	bool CanTake()
	{
		if (isDeckCard || UICardInformation.lastValues.type != 1) return true;

		return CountInDeck(cardId, UICardInformation.lastValues.deckId) < 2;
	}

	/// <summary>
	/// NGUI click on the card's collider. In hint mode only the hinted button reacts, as with
	/// FENNOVO_Button.
	/// </summary>
	void OnClick()
	{
		if (FENNOVO_Button.isHalpIndicator) return;

		GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

		if (!isCatalogue && UIMainMenu_CardsDeck.isChooseCard)
		{
			SwitchWithChosen();
			return;
		}

		// Sums local positions up to the information popup's parent, so the popup grows out of the
		// card (scrolling included).
		Vector3 pos = transform.localPosition;
		Transform parent = transform.parent;
		Transform target = UICardInformation.inst.transform.parent;

		while (parent != null && parent != target)
		{
			pos += parent.localPosition;
			parent = parent.parent;
		}

		int type = isCatalogue ? 0 : (isDeckCard ? 1 : 2);

		if (type == 1)
			UICardInformation.lastDeckPos = slot;

		UICardInformation.inst.InitInfo(pos, cardId, cardLvl, SConst_Cards.cardsList[cardId], type, isCatalogue ? -1 : slot);
	}

	/// <summary>
	/// The chosen card is the one of the last information popup (its deckId is its slot): a storage
	/// card while the deck is listed, a deck card while the storage is listed. The two trade places
	/// with their levels, and choosing ends.
	/// </summary>
	void SwitchWithChosen()
	{
		int chosenType = isDeckCard ? 2 : 1;

		if (UICardInformation.lastValues.type != chosenType || UICardInformation.lastValues.deckId < 0)
			return;

		if (!CanTake())
		{
			UITooltips.ShowToolTip(FENNOVO_Localization.GetText("not_2_cards"));
			return;
		}

		int deckPos = isDeckCard ? slot : UICardInformation.lastValues.deckId;
		int repoPos = isDeckCard ? UICardInformation.lastValues.deckId : slot;

		VectorInt2 deckCard = SMem_Player.GetCard(deckPos, true);
		VectorInt2 repoCard = SMem_Player.GetCard(repoPos, false);

		SMem_Player.SetCard(repoCard.x, repoCard.y, deckPos, true);
		SMem_Player.SetCard(deckCard.x, deckCard.y, repoPos, false);

		UIMainMenu.inst.panelCardsDeck.ChooseCard(false);
	}
}
