using UnityEngine;
using Core.Global;

/// <summary>
/// Story mode: shows the stage (story wins + 1) and starts its battle, or the wait after a loss.
/// </summary>
public class UIMainMenu_Battle_Story : MonoBehaviour
{
	public static UIMainMenu_Battle_Story inst
	{
		get { return UI.UIMainMenu.inst.panelBattleStory; }
	}

	/// <summary>
	/// Set after a story win (SMem_BattleTypes.UpdateMatchRating); the next Init plays the stage
	/// label's tween once.
	/// </summary>
	public static bool isAnim = false;

	public FENNOVO_Button btnFight;
	public UILabel lblStage;
	public UILabel lblDescr;
	bool isAwaked = false;

	public static void Init(bool isForward)
	{
		UI.UIMainMenu.switcher.SwitchScene(inst.GetComponent<UIPanel>(), isForward);
		inst.Update();
		if (isAnim)
		{
			isAnim = false;
			// The tween itself is set in the scene, as the main menu's key badge.
			inst.lblStage.GetComponent<TweenScale>().PlayTweenForward();
		}
	}

	void Awake()
	{
		if (isAwaked)
			return;
		isAwaked = true;

		btnFight.onClickEvents.Add(new EventDelegate(()=>
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			if (Memory.SMem_Timer.timerStory.cooldawn <= 0)
				UI.UIBattle.Init(3);
			else
				UI.UITooltips.ShowToolTip(lblDescr.text);
		}));
	}

	void OnEnable()
	{
		Update();
	}

	void Update()
	{
		lblStage.text = (Memory.SMem_BattleTypes.story + 1).ToString();
		int t = Memory.SMem_Timer.timerStory.cooldawn;
		if (t <= 0)
			lblDescr.text = FENNOVO_Localization.GetText("story_descr");
		else
			lblDescr.text = FENNOVO_Localization.GetText("story_defeated") + " " + STool_Timer.GetTimerTwoValues(t, true);
	}
}
