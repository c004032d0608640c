/*
 * Booster shop screen with three packs. Awake writes each pack's price from SConst_Main.boosts,
 * and each button buys the pack at the same index, so prices and purchases stay paired by indices
 * 0 to 2. The static inst is found lazily on the main menu's "Shop_Booster" child and cached.
 */
using UnityEngine;

using Core.Global;
using Core.Consts;
using FENNOVO;
using UI;
using Memory;

public class UIMainMenu_Shop_Bossters : MonoBehaviour
{
	public FENNOVO_Button btnBosster_1, btnBosster_2, btnBosster_3;

	public static UIMainMenu_Shop_Bossters instValue;
	public static UIMainMenu_Shop_Bossters inst
	{
		get
		{
			if(instValue == null) instValue = UIMainMenu.inst.transform.FindChild("Shop_Booster").GetComponent<UIMainMenu_Shop_Bossters>();

			return instValue;
		}
	}

	bool isAwaked = false;

	void Awake()
	{
		if(isAwaked) return;
		isAwaked = true;

		InitButtons();

		btnBosster_1.trButton.FindChild("Price").GetComponent<UILabel>().text = SConst_Main.boosts[0].ToString();
		btnBosster_2.trButton.FindChild("Price").GetComponent<UILabel>().text = SConst_Main.boosts[1].ToString();
		btnBosster_3.trButton.FindChild("Price").GetComponent<UILabel>().text = SConst_Main.boosts[2].ToString();
	}

	void InitButtons()
	{
		btnBosster_1.onClickEvents.Add(new EventDelegate(delegate()
		{
			Debug.Log("btnBosster_1");
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

			// Index 0 matches the price shown from boosts[0]; any balance check is left to
			// BuyBoosterPack.
			SMem_Player.BuyBoosterPack(0);
		}));

		btnBosster_2.onClickEvents.Add(new EventDelegate(delegate()
		{
			Debug.Log("btnBosster_2");
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

			SMem_Player.BuyBoosterPack(1);
		}));

		btnBosster_3.onClickEvents.Add(new EventDelegate(delegate()
		{
			Debug.Log("btnBosster_3");
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

			SMem_Player.BuyBoosterPack(2);
		}));
	}
}
