/*
 * Menu of four card rarity tiers for the encyclopedia. Tier 1 always opens; each later tier opens
 * once the previous tier's counter (enc_1, enc_2, enc_3) reaches 10, otherwise a tooltip is shown.
 * OnEnable greys locked tiers and writes their progress.
 */
using UnityEngine;

using FENNOVO;
using UI;
using Locals;
using Core.Global;
using Memory;
using Core.Consts;

public class UIMainMenu_Enciclopedia : MonoBehaviour
{
	public FENNOVO_Button btnType_1, btnType_2, btnType_3, btnType_4;

	void Awake()
	{
		btnType_1.onClickEvents.Add(new EventDelegate(delegate ()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			
			UIMainMenu.inst.SwitchToCardsMenu_DeckEnciclopedia(true, 1);
		}));

		btnType_2.onClickEvents.Add(new EventDelegate(delegate ()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			
			// The threshold of 10 here matches the one in CheckState, so the locked look and the
			// click result agree.
			if(SMem_Player.enc_1 >= 10)
			{
				UIMainMenu.inst.SwitchToCardsMenu_DeckEnciclopedia(true, 2);
			}
			else
			{
				UITooltips.ShowToolTip(FENNOVO_Localization.GetText("enciclopedia_disable_1"));
			}
		}));

		btnType_3.onClickEvents.Add(new EventDelegate(delegate ()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			
			if(SMem_Player.enc_2 >= 10)
			{
				UIMainMenu.inst.SwitchToCardsMenu_DeckEnciclopedia(true, 3);
			}
			else
			{
				UITooltips.ShowToolTip(FENNOVO_Localization.GetText("enciclopedia_disable_2"));
			}
		}));

		btnType_4.onClickEvents.Add(new EventDelegate(delegate ()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			
			if(SMem_Player.enc_3 >= 10)
			{
				UIMainMenu.inst.SwitchToCardsMenu_DeckEnciclopedia(true, 4);
			}
			else
			{
				UITooltips.ShowToolTip(FENNOVO_Localization.GetText("enciclopedia_disable_3"));
			}
		}));
	}

	void OnEnable()
	{
		CheckState(btnType_2, SMem_Player.enc_1, 1);
		CheckState(btnType_3, SMem_Player.enc_2, 2);
		CheckState(btnType_4, SMem_Player.enc_3, 3);
	}

	/// <summary>
	/// val picks the localization key and count the progress shown; enc_1 of 7 locks tier 2 and
	/// shows "7/10" below its text.
	/// </summary>
	void CheckState(FENNOVO_Button btn, int count, int val)
	{
		bool isOpen = count >= 10;

		STool_Objects.SetActive(btn.transform.FindChild("ICO/Label"), isOpen);
		STool_Objects.SetActive(btn.transform.FindChild("ICO/LabelDisable"), !isOpen);
		btn.transform.FindChild("ICO").GetComponent<UI2DSprite>().color = isOpen ? Color.white : Color.gray;

		if(!isOpen)
			btn.transform.FindChild("ICO/LabelDisable").GetComponent<UILabel>().text = FENNOVO_Localization.GetText("enciclopedia_disable_" + val.ToString()) + "\n\n" + count + "/10";
	}
}
