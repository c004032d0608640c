/*
 * Main panel of the main menu. Awake wires the button click handlers once. Each OnEnable then
 * rebuilds the view from static Memory state: the glory bar and key badge, the tutorial helper
 * step, the "available" arrows, the scheduled reminder notification, an auto-sync and rating
 * refresh, the locked-mode level labels and the translation warning. The buttons lead to other
 * panels, either through the UIMainMenu switcher or through those panels' static Init methods.
 */
using UnityEngine;
using Core.Global;
using FENNOVO;
using System;
using Core;
using Locals;
using Assets.SimpleAndroidNotifications;

public class UIMainMenu_Main : MonoBehaviour
{
    /// <summary>
    /// Minimum notification delay in seconds, passed to DateTime.AddSeconds.
    /// </summary>
    private const int hours_three = 10800;
	/// <summary>
	/// Notification hour window in local time; hours 13 through 21 inclusive are left unchanged.
	/// </summary>
	private const int minHour = 13;
	private const int maxHour = 21;
	
	public UI2DSprite sprGloryProgressBG;
	public UI2DSprite sprGloryProgressFG;
	public UILabel lablKeys;
	public FENNOVO_Button btnStory;
	public FENNOVO_Button btnFastMatch;
	public FENNOVO_Button btnChallange;
	public FENNOVO_Button btnQuests;
	public FENNOVO_Button btnCards;
	public FENNOVO_Button btnShop;
	public FENNOVO_Button btnValorReward;
    public FENNOVO_Button btnRating;
	public Transform closedStory;
	public Transform closedChallange;
	public Transform closedQuests;
	public GameObject objTranlationWarning;
	/// <summary>
	/// Guards against wiring the handlers twice, which would make each click fire twice.
	/// </summary>
	bool isAwaked = false;

	void Awake()
	{
		if (isAwaked)
			return;
		isAwaked = true;
		
		InitButtons();
	}
	void OnEnable()
	{
		UpdateValor();
		UpdateHalp();
		UpdateArrows();
		UpdateNotifications();
		
		// Sync runs only once the auto-sync cooldown has reached zero or below.
		if (Memory.SMem_Timer.timerSyncAuto.cooldawn <= 0)
			NetSync.Sync(true);
		// Rating is refreshed only for a match_type above zero.
		if (Memory.SMem_BattleTypes.match_type > 0)
            Memory.SMem_BattleTypes.UpdateMatchRating(false);

		closedChallange.FindChild("Lvl").GetComponent<UILabel>().text = string.Format(FENNOVO_Localization.GetText("require_lvl"), Core.Consts.SConst_Main.lvlNeedChallange.ToString());
		closedQuests.FindChild("Lvl").GetComponent<UILabel>().text = string.Format(FENNOVO_Localization.GetText("require_lvl"), Core.Consts.SConst_Main.lvlNeedQuests.ToString());
		closedStory.FindChild("Lvl").GetComponent<UILabel>().text = string.Format(FENNOVO_Localization.GetText("require_lvl"), Core.Consts.SConst_Main.lvlNeedStory.ToString());
		
		// The warning shows for every language other than Russian and English.
		STool_Objects.SetActive(objTranlationWarning, !(LocalizationCore.currentLang == LocalizationCore.langs.russian || LocalizationCore.currentLang == LocalizationCore.langs.english));
    }
	
	void UpdateNotifications()
	{
        // The delay is at least 10800 seconds and at least the longest of the four mode cooldowns.
        int time = Mathf.Max(
            hours_three,
			Memory.SMem_Timer.timerChallenge.cooldawn,
			Memory.SMem_Timer.timerChallengeCooldawn.cooldawn,
            Memory.SMem_Timer.timerQuests.cooldawn,
			Memory.SMem_Timer.timerStory.cooldawn
        );
        DateTime date = DateTime.Now.AddSeconds(time);
		int hour = date.Hour;
		// Example: at 20:00 with time 10800 the target is 23:00, so 57600 is added (24h minus 8h).
		// That gives 68400 s, landing at 15:00 the next day, with minutes kept.
		if (hour > maxHour)
		{
			time+=24*60*60-(maxHour-minHour)*60*60;
		}
		else if (hour < minHour)
		{
			// Moves an early target up to 13:00 on the same day, keeping the minutes. Example: now
			// 6:30 plus 3h is 9:30, then 4h is added, giving 13:30.
			time+=(minHour-hour)*60*60;
		}
		date = DateTime.Now.AddSeconds(time);
		
		// When set_notif is 0 the reminder is scheduled under the id "main"; any other value
		// cancels every pending notification.
		if (Memory.SMem_Player.set_notif == 0)
		{
			FENNOVO.FENNOVO_NotificationManager.InitNotification("main", time, FENNOVO_Localization.GetText("notification_message"));
		}
		else
		{
			NotificationManager.CancelAll();
		}
    }
	
	public void UpdateHalp()
	{
		// Tutorial steps 0–4 are handled. Even steps open the helper with a delay; odd steps
		// highlight a button. Any other value changes nothing.
		int halp = Memory.SMem_Player.halp;
		if (halp == 0)
		{
			HalpGirl.inst.SetDelay(1f);
			HalpGirl.inst.Init(0,0);
		}
		else if (halp == 1)
		{
			FENNOVO_Button.SetHalpBtn(btnFastMatch);
		}
		else if (halp == 2)
		{
			HalpGirl.inst.SetDelay(0.2f);
			HalpGirl.inst.Init(6,0);
		}
		else if (halp == 3)
		{
			FENNOVO_Button.SetHalpBtn(btnCards);
		}
		else if (halp == 4)
		{
			HalpGirl.inst.SetDelay(0.2f);
			HalpGirl.inst.Init(8,0);
		}
	}

	public void UpdateValor()
	{
		// Float division, then truncation. Example: BG width 200, glory 30 and valorNeed 100 give
		// 60.
		sprGloryProgressFG.width = (int)(sprGloryProgressBG.width * ((float)Memory.SMem_Player.glory_l / Core.Consts.SConst_Main.valorNeed));
		STool_Objects.SetActive(lablKeys.transform.parent.FindChild("BG"), Memory.SMem_Player.keys_l > 0);
		// With keys, the badge is filled and its scale tween plays; otherwise the label is blanked
		// and the tween reset.
		if (Memory.SMem_Player.keys_l > 0)
		{
			lablKeys.text = Memory.SMem_Player.keys_l.ToString();
			lablKeys.transform.parent.GetComponent<TweenScale>().PlayTweenForward();
		}
		else
		{
			lablKeys.text = string.Empty;
			lablKeys.transform.parent.GetComponent<TweenScale>().ResetTween();
		}
	}
	
	void UpdateArrows()
	{
		bool isChAct = false;
        bool isChLvl = Core.Consts.SConst_Main.lvlNeedChallange <= Memory.SMem_Player.lvl;
        // Challenge counts as ready only when its cooldown is over and challange_step_l is below
        // 4.
        if (Memory.SMem_Timer.timerChallengeCooldawn.cooldawn <= 0 && Memory.SMem_BattleTypes.challange_step_l<4)
			isChAct = true;
		SetArrow(btnChallange, isChAct && isChLvl);
        // Below the required level, the button is hidden and its "closed" placeholder is shown
        // instead.
        STool_Objects.SetActive(btnChallange.gameObject, isChLvl);
        STool_Objects.SetActive(closedChallange, !isChLvl);

        bool isStAct = false;
        bool isStLvl = Core.Consts.SConst_Main.lvlNeedStory <= Memory.SMem_Player.lvl;
        if (Memory.SMem_Timer.timerStory.cooldawn <= 0)
            isStAct = true;
        SetArrow(btnStory, isStAct && isStLvl);
        STool_Objects.SetActive(btnStory.gameObject, isStLvl);
        STool_Objects.SetActive(closedStory, !isStLvl);

        bool isQuAct = SMem_Quests.IsCompletedQuest();
        bool isQuLvl = Core.Consts.SConst_Main.lvlNeedQuests <= Memory.SMem_Player.lvl;
        // The quest arrow depends only on a completed quest, not on the level.
        SetArrow(btnQuests, isQuAct);
        STool_Objects.SetActive(btnQuests.gameObject, isQuLvl);
        STool_Objects.SetActive(closedQuests, !isQuLvl);

        // The fast match arrow lights only when neither the challenge arrow nor the story arrow is
        // lit.
        SetArrow(btnFastMatch, (!isChAct || !isChLvl) && (!isStAct || !isStLvl));
	}

	void InitButtons()
	{
		btnShop.onClickEvents.Add(new EventDelegate(()=>
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			UIMainMenu_Shop.Init(true);
		}));
		btnFastMatch.onClickEvents.Add(new EventDelegate(()=>
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			UI.UIBattle.Init(1);
		}));
		btnValorReward.onClickEvents.Add(new EventDelegate(()=>
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			// With keys, canGloryReward is set before GloryReward is called. Without keys, a
			// tooltip shows glory as "current/needed".
			if (Memory.SMem_Player.keys_l > 0)
            {
                Memory.SMem_Player.canGloryReward = true;
				Memory.SMem_Player.GloryReward();
			}
			else
				UI.UITooltips.ShowToolTip(FENNOVO_Localization.GetText("main_res_glory")+": "+Memory.SMem_Player.glory_l.ToString()+"/"+Core.Consts.SConst_Main.valorNeed.ToString());
		}));
		btnCards.onClickEvents.Add(new EventDelegate(()=>
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			UI.UIMainMenu.inst.SwitchToCardsMenu(true);
		}));
		btnChallange.onClickEvents.Add(new EventDelegate(()=>
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			UI.UIMainMenu.switcher.SwitchScene(UI.UIMainMenu.inst.panelBattleChallenge.GetComponent<UIPanel>(), true);
		}));
        btnQuests.onClickEvents.Add(new EventDelegate(() =>
        {
            GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
            UI.UIMainMenu.switcher.SwitchScene(UI.UIMainMenu.inst.panelBattleQuests.GetComponent<UIPanel>(), true);
        }));
        btnStory.onClickEvents.Add(new EventDelegate(() =>
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			UIMainMenu_Battle_Story.Init(true);
		}));
        btnRating.onClickEvents.Add(new EventDelegate(() =>
        {
            GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
            UI.UITooltips.ShowToolTip(FENNOVO_Localization.GetText("rating")+"\n\n"+FENNOVO_Localization.GetText("will_be_later"));
        }));
	}
	
	void SetArrow(FENNOVO_Button btn, bool isActive)
	{
		// Every button passed here needs an "Arrows" child, and each of its children needs a
		// TweenPosition.
		STool_Objects.SetActive(btn.transform.FindChild("Arrows"), isActive);
		foreach (Transform arrow in btn.transform.FindChild("Arrows"))
		{
			arrow.GetComponent<TweenPosition>().PlayTweenForward();
		}
	}
}
