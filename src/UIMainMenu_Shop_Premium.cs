/*
 * Premium shop panel, located lazily as the "Shop_Premium" child of the main menu. UpdateValues
 * builds the whole view from the player's premium state: the status text, the shine and crown
 * tint, and which pack buttons are offered. It runs from Init, roughly once per second from
 * Update, and after the btnNull action. Each pack button buys by index 0–2, and btnNull passes -1.
 */
using UnityEngine;
using Core;
using Core.Global;
using Consts = Core.Consts;

public class UIMainMenu_Shop_Premium : MonoBehaviour
{
	public static UIMainMenu_Shop_Premium instValue;
	public static UIMainMenu_Shop_Premium inst
	{
		get
		{
			if (instValue == null)
				instValue = UI.UIMainMenu.inst.transform.FindChild("Shop_Premium").GetComponent<UIMainMenu_Shop_Premium>();
			return instValue;
		}
	}
	
	public UILabel lblPrem;
	public GameObject objShine;
	public UI2DSprite objCrown;
	public FENNOVO_Button btnBosster_1;
	public FENNOVO_Button btnBosster_2;
	public FENNOVO_Button btnBosster_3;
	public FENNOVO_Button btnNull;
	bool isAwaked = false;
	
	public static void Init(bool isForward)
	{
		UI.UIMainMenu.switcher.SwitchScene(inst.GetComponent<UIPanel>(), isForward);
		UpdateValues();
	}
	public static void UpdateValues()
	{
		string str = Memory.SMem_Player.premTimeText;
		int cooldawn = Memory.SMem_Timer.timerPremium.cooldawn;
		
		// A null premTimeText means inactive; otherwise the text is shown under the "vip_active"
		// caption.
		if (str == null)
			inst.lblPrem.text = FENNOVO_Localization.GetText("vip_no_active");
		else
			inst.lblPrem.text = FENNOVO_Localization.GetText("vip_active")+"\n"+str;
		
		STool_Objects.SetActive(inst.objShine, str != null);
		inst.objCrown.color = (str != null) ? Color.white : Color.gray;
        
        // A pack is offered only if its premst amount added to the remaining premium cooldown
        // stays at or below 5616000. Example: cooldown 5000000 plus premst 700000 gives 5700000,
        // so the button is hidden.
        inst.btnBosster_1.SetActive(cooldawn + Consts.SConst_Main.premst[0] <= 5616000);
        inst.btnBosster_2.SetActive(cooldawn + Consts.SConst_Main.premst[1] <= 5616000);
        inst.btnBosster_3.SetActive(cooldawn + Consts.SConst_Main.premst[2] <= 5616000);
    }

	void Awake()
    {
        if (isAwaked)
            return;
        isAwaked = true;
		
		InitButtons();
		// Price labels come from SConst_Main.prems and are set once, on the first Awake.
		btnBosster_1.trButton.FindChild("Price").GetComponent<UILabel>().text = Consts.SConst_Main.prems[0].ToString();
		btnBosster_2.trButton.FindChild("Price").GetComponent<UILabel>().text = Consts.SConst_Main.prems[1].ToString();
		btnBosster_3.trButton.FindChild("Price").GetComponent<UILabel>().text = Consts.SConst_Main.prems[2].ToString();
	}
	
	float tmr = 0;
	void Update()
	{
		tmr += Time.deltaTime;
		if (tmr > 1)
		{
			// Subtracting 1 keeps the leftover fraction, so 1.02 becomes 0.02 and the refresh
			// keeps a steady one-second cadence.
			tmr--;
			UpdateValues();
		}
	}
	
	void InitButtons()
	{
		btnBosster_1.onClickEvents.Add(new EventDelegate(()=>
		{
			Debug.Log("btnBosster_1");
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			Memory.SMem_Player.BuyPremiumPack(0);
		}));
		btnBosster_2.onClickEvents.Add(new EventDelegate(()=>
		{
			Debug.Log("btnBosster_2");
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			Memory.SMem_Player.BuyPremiumPack(1);
		}));
		btnBosster_3.onClickEvents.Add(new EventDelegate(()=>
		{
			Debug.Log("btnBosster_3");
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			Memory.SMem_Player.BuyPremiumPack(2);
		}));
        btnNull.onClickEvents.Add(new EventDelegate(() =>
        {
            Debug.Log("btnNull");
            GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
            Memory.SMem_Player.BuyPremiumPack(-1);
            // Refreshes immediately instead of waiting for the next tick of the per-second timer.
            UpdateValues();
        }));
	}
}
