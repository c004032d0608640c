/*
 * Gold shop panel, located lazily as the "Shop_Gold" child of the main menu. Store prices are kept
 * as strings in PlayerPrefs under "Price_" plus the pack number, and read back as "-" when never
 * set. On first Awake each of the three buttons gets a handler that buys a fixed product ID
 * through IAP.InAppManager, and the stored prices are written into the buttons' Price labels.
 */
using UnityEngine;
using Core.Global;
using FENNOVO;

public class UIMainMenu_Shop_Gold : MonoBehaviour
{
	public static UIMainMenu_Shop_Gold instValue;
	public static UIMainMenu_Shop_Gold inst
	{
		get
		{
			if (instValue == null)
				instValue = UI.UIMainMenu.inst.transform.FindChild("Shop_Gold").GetComponent<UIMainMenu_Shop_Gold>();
			return instValue;
		}
	}

	public FENNOVO_Button btnBosster_1;
	public FENNOVO_Button btnBosster_2;
	public FENNOVO_Button btnBosster_3;
	bool isAwaked = false;

	public static void Init(bool isForward)
	{
		UI.UIMainMenu.switcher.SwitchScene(inst.GetComponent<UIPanel>(), isForward);
	}
	public static void SetPrice(int count, string price)
	{
		// PlayerPrefs persists the string across sessions under a key such as "Price_2".
		PlayerPrefs.SetString("Price_"+count, price);
	}
	public static string GetPrice(int count)
	{
		return PlayerPrefs.GetString("Price_"+count, "-");
	}
	
	void Awake()
    {
        if (isAwaked)
            return;
        isAwaked = true;
		
		InitButtons();
		// Prices are read only here, so a later SetPrice is not reflected on these labels by this
		// class.
		btnBosster_1.trButton.FindChild("Price").GetComponent<UILabel>().text = GetPrice(1);
		btnBosster_2.trButton.FindChild("Price").GetComponent<UILabel>().text = GetPrice(2);
		btnBosster_3.trButton.FindChild("Price").GetComponent<UILabel>().text = GetPrice(3);
	}
	
	void InitButtons()
	{
		btnBosster_1.onClickEvents.Add(new EventDelegate(()=>
		{
			Debug.Log("btnBosster_1");
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			IAP.InAppManager.inst.BuyProductID("coin_package_1");
				
		}));
		btnBosster_2.onClickEvents.Add(new EventDelegate(()=>
		{
			Debug.Log("btnBosster_2");
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			IAP.InAppManager.inst.BuyProductID("coin_package_2");
		}));
		btnBosster_3.onClickEvents.Add(new EventDelegate(()=>
		{
			Debug.Log("btnBosster_3");
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			IAP.InAppManager.inst.BuyProductID("coin_package_3");
		}));
	}
}
