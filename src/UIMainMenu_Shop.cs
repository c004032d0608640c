/*
 * Top shop menu that routes to the booster panel or to the resource, premium and gold screens. The
 * static inst finds the component on the main menu's "Shop_Categories" child on first use and
 * caches it, so Init works before anything else has referenced this object.
 */
using UnityEngine;

using Core.Global;
using FENNOVO;
using UI;
using Locals;
using Memory;

public class UIMainMenu_Shop : MonoBehaviour
{
	public UIPanel pnlBoosters;
	public FENNOVO_Button btnBossters, btnResourses, btnPremium, btnGold;

	
	public static UIMainMenu_Shop instValue;
	public static UIMainMenu_Shop inst
	{
		get
		{
			if(instValue == null) instValue = UIMainMenu.inst.transform.FindChild("Shop_Categories").GetComponent<UIMainMenu_Shop>();

			return instValue;
		}
	}

	public static void Init(bool isForward)
	{
		// isForward is passed straight to the scene switcher.
		UIMainMenu.switcher.SwitchScene(inst.GetComponent<UIPanel>(), isForward);
	}

	bool isAwaked = false;
	
	void Awake()
	{
		if(isAwaked) return;
		isAwaked = true;

		InitButtons();
	}


	void InitButtons()
	{
		btnBossters.onClickEvents.Add(new EventDelegate(delegate()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

			// Boosters are switched to by panel directly, not through an Init method like the
			// other screens.
			UIMainMenu.switcher.SwitchScene(pnlBoosters, true);
		}));

		btnResourses.onClickEvents.Add(new EventDelegate(delegate()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

			UIMainMenu_Shop_Resourses.Init(true);
		}));

		btnPremium.onClickEvents.Add(new EventDelegate(delegate()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

			UIMainMenu_Shop_Premium.Init(true);
		}));

		btnGold.onClickEvents.Add(new EventDelegate(delegate()
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

			UIMainMenu_Shop_Gold.Init(true);
		}));
	}
}
