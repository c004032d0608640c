/*
 * Resources shop panel, located lazily as the "Shop_Res" child of the main menu. Both packs share
 * one cooldown, timerShopRes. Update rewrites the footer every frame, either as a ready message or
 * as a countdown. Each button buys only when the cooldown is over; otherwise it shows the footer
 * text as a tooltip. The price labels are fixed at 990 and 3600 on the first Awake.
 */
using UnityEngine;
using Core.Global;
using Core;

public class UIMainMenu_Shop_Resourses : MonoBehaviour
{
	public static UIMainMenu_Shop_Resourses instValue;
	public static UIMainMenu_Shop_Resourses inst
	{
		get
		{
			if (instValue == null)
				instValue = UI.UIMainMenu.inst.transform.FindChild("Shop_Res").GetComponent<UIMainMenu_Shop_Resourses>();
			return instValue;
		}
	}
	
	public FENNOVO_Button btnRes_Gems;
	public FENNOVO_Button btnRes_Orbs;
	public UILabel labelHeader;
	public UILabel labelFooter;
	bool isAwaked = false;

	public static void Init(bool isForward)
	{
		UI.UIMainMenu.switcher.SwitchScene(inst.GetComponent<UIPanel>(), isForward);
	}
	void Awake()
    {
        if (isAwaked)
            return;
        isAwaked = true;
		
		InitButtons();
		btnRes_Gems.trButton.FindChild("Price").GetComponent<UILabel>().text = 990.ToString();
		btnRes_Orbs.trButton.FindChild("Price").GetComponent<UILabel>().text = 3600.ToString();
	}
	void OnEnable()
	{
        labelHeader.text = FENNOVO_Localization.GetText("shop_res_header")+"\n"+FENNOVO_Localization.GetText("menu_cards_deck")+" -> "+FENNOVO_Localization.GetText("menu_cards_save");
		// Runs Update once immediately so the footer is correct before the first frame of the
		// panel.
		Update();
	}
	void Update()
	{
		int t = Memory.SMem_Timer.timerShopRes.cooldawn;
		// A cooldown of zero or less means the packs can be bought; a positive value is shown via
		// STool_Timer.GetTimerTwoValues.
		if (t <= 0)
            labelFooter.text = FENNOVO_Localization.GetText("shop_res_footer");
		else
			labelFooter.text = string.Format(FENNOVO_Localization.GetText("shop_res_timer"), STool_Timer.GetTimerTwoValues(t, true));
	}
	void InitButtons()
	{
		btnRes_Gems.onClickEvents.Add(new EventDelegate(()=>
		{
			Debug.Log("btnBosster_1");
            // The cooldown is checked again at click time, since the footer may be up to a frame
            // old. A blocked click reuses the footer's current countdown text.
            if (Memory.SMem_Timer.timerShopRes.cooldawn <= 0)
            {
                Memory.SMem_Player.BuyGemsPack();
                GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
            }
            else
                UI.UITooltips.ShowToolTip(labelFooter.text);
		}));
		
		btnRes_Orbs.onClickEvents.Add(new EventDelegate(()=>
		{
			Debug.Log("btnBosster_2");
            if (Memory.SMem_Timer.timerShopRes.cooldawn <= 0)
            {
                Memory.SMem_Player.BuyOrbsPack();
                GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
            }
            else
                UI.UITooltips.ShowToolTip(labelFooter.text);
		}));
	}
}
