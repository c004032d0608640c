using UnityEngine;
using Core.Global;

/// <summary>
/// The day's quests (SMem_Quests) with their progress; a completed one is paid from its button,
/// once.
/// </summary>
public class UIMainMenu_Battle_Quests : MonoBehaviour
{
	public UILabel lblQuest_1;
	public UILabel lblQuest_2;
	public UILabel lblQuest_3;
	public FENNOVO_Button btnQuest_1;
	public FENNOVO_Button btnQuest_2;
	public FENNOVO_Button btnQuest_3;
	public UILabel lblTimer;
	bool isAwaked = false;

	void Awake()
	{
		if (isAwaked)
			return;
		isAwaked = true;

		InitButton(btnQuest_1, 1);
		InitButton(btnQuest_2, 2);
		InitButton(btnQuest_3, 3);
	}

	void InitButton(FENNOVO_Button btn, int slot)
	{
		btn.onClickEvents.Add(new EventDelegate(()=>
		{
			GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
			SMem_Quests.TakeReward(slot);
		}));
	}

	void OnEnable()
	{
		UpdateValues();
	}

	float tmr = 0;
	void Update()
	{
		tmr += Time.deltaTime;
		if (tmr > 1)
		{
			tmr--;
			UpdateValues();
		}
	}

	void UpdateValues()
	{
		SetQuest(lblQuest_1, btnQuest_1, 1);
		SetQuest(lblQuest_2, btnQuest_2, 2);
		SetQuest(lblQuest_3, btnQuest_3, 3);
		lblTimer.text = FENNOVO_Localization.GetText("quest_timer") + " " + STool_Timer.GetTimerTwoValues(Memory.SMem_Timer.timerQuests.cooldawn, true);
	}

	// The description with "progress/target", "Completed" with the reward button, or, once
	// paid, the wait for the update.
	void SetQuest(UILabel lbl, FENNOVO_Button btn, int slot)
	{
		int id = SMem_Quests.GetId(slot);
		bool isDone = SMem_Quests.IsCompletedQuest(slot);
		if (id == 0)
			lbl.text = FENNOVO_Localization.GetText("quest_timed");
		else
			lbl.text = string.Format(FENNOVO_Localization.GetText("quest_descr_" + id), SMem_Quests.GetTarget(slot)) + "\n"
				+ (isDone ? FENNOVO_Localization.GetText("quest_completed") : SMem_Quests.GetProgress(slot) + "/" + SMem_Quests.GetTarget(slot));
		btn.SetActive(isDone);
	}
}
