using UnityEngine;
using Core.Global;
using Memory;

/// <summary>
/// Challenge mode: a series of three battles (SMem_BattleTypes.challange_step 1 to 3, 4 when all
/// are passed), renewed when SMem_Timer.timerChallenge is over; a loss waits
/// timerChallengeCooldawn.
/// </summary>
public class UIMainMenu_Battle_Challenge : MonoBehaviour
{
	public FENNOVO_Button btnChal_1;
	public FENNOVO_Button btnChal_2;
	public FENNOVO_Button btnChal_3;
	public UILabel lblDescr;
	public UILabel lblTimer;
	bool isAwaked = false;

	void Awake()
	{
		if (isAwaked)
			return;
		isAwaked = true;

		InitButton(btnChal_1, 1);
		InitButton(btnChal_2, 2);
		InitButton(btnChal_3, 3);
	}

	void InitButton(FENNOVO_Button btn, int step)
	{
		btn.onClickEvents.Add(new EventDelegate(()=>
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			int now = SMem_BattleTypes.challange_step;
			if (now > step)
				UI.UITooltips.ShowToolTip(FENNOVO_Localization.GetText("chal_tooltip_passed"));
			else if (now < step)
				UI.UITooltips.ShowToolTip(FENNOVO_Localization.GetText("chal_previus"));
			else if (SMem_Timer.timerChallengeCooldawn.cooldawn > 0)
				UI.UITooltips.ShowToolTip(lblDescr.text);
			else
				UI.UIBattle.Init(2);
		}));
	}

	void OnEnable()
	{
		Update();
	}

	void Update()
	{
		// A new series (also the first one, and after a load that left no step): the rating is
		// taken from the deck once for its three battles.
		if (SMem_Timer.timerChallenge.cooldawn <= 0 || SMem_BattleTypes.challange_step < 1)
		{
			SMem_BattleTypes.challange_step = 1;
			SMem_Timer.timerChallenge.cooldawn = Core.Consts.SConst_Main.time_chalange_restart;
			SMem_BattleTypes.UpdateRating_Challange();
		}

		int step = SMem_BattleTypes.challange_step;
		int cd = SMem_Timer.timerChallengeCooldawn.cooldawn;
		if (step > 3)
			lblDescr.text = FENNOVO_Localization.GetText("chal_completed_all");
		else if (cd > 0)
			lblDescr.text = FENNOVO_Localization.GetText("chal_defeated") + " " + STool_Timer.GetTimerTwoValues(cd, true);
		else
			lblDescr.text = FENNOVO_Localization.GetText("chal_descr");
		lblTimer.text = FENNOVO_Localization.GetText("chal_timer") + " " + STool_Timer.GetTimerTwoValues(SMem_Timer.timerChallenge.cooldawn, true);

		SetText(btnChal_1, 1, step);
		SetText(btnChal_2, 2, step);
		SetText(btnChal_3, 3, step);
	}

	void SetText(FENNOVO_Button btn, int i, int step)
	{
		btn.transform.FindChild("Text").GetComponent<UILabel>().text = FENNOVO_Localization.GetText(step > i ? "chal_passed" : "chal_" + i);
	}
}
