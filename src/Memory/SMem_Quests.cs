using System;
using Core.Global;
using Memory;

/// <summary>
/// The day's three quests. Slot 1 to 3 holds a quest id (the texts quest_descr_1..9) and its
/// progress; the slot number is also its reward tier (SMem_BattleTypes.RewardQuest) and scales
/// its target. Global namespace: UIBattle and UIMainMenu_Main call it without importing Memory.
/// </summary>
public static class SMem_Quests
{
	public enum QuestType { AttackDamageAll, AttackDamageCard, DestroyCard, FireCard, VampirizeCard }

	public const int slots = 3;

	// Tier-1 target by quest id: 1 damage to heroes, 2 victories, 3 ignite/silence/paralyse,
	// 4 armor/fury/heal, 5 destroy heroes, 6 summon, 7 cards to mana, 8 damage with skills and
	// talents, 9 mana spent. A slot's target is this times the slot number.
	static readonly int[] targets = { 0, 150, 1, 3, 5, 5, 10, 5, 50, 30 };

	// Quest id of a slot; 0 = no quest (below level 5, or already rewarded until the update).
	public static int GetId(int slot)
	{
		CheckUpdate();
		return SCore_BBox.GetInt("P_QID" + slot);
	}

	public static int GetProgress(int slot)
	{
		return SCore_BBox.GetInt("P_QPR" + slot);
	}

	public static int GetTarget(int slot)
	{
		return targets[GetId(slot)] * slot;
	}

	public static bool IsCompletedQuest(int slot)
	{
		return GetId(slot) > 0 && GetProgress(slot) >= GetTarget(slot);
	}

	// A quest is done and its reward not taken yet (the main menu's quest arrow).
	public static bool IsCompletedQuest()
	{
		for (int i = 1; i <= slots; i++)
			if (IsCompletedQuest(i))
				return true;
		return false;
	}

	public static void IncrementQuest(int id, int n)
	{
		for (int i = 1; i <= slots; i++)
		{
			if (GetId(i) != id)
				continue;
			// Kept at most at the target, so the saved value stays small.
			int p = GetProgress(i) + n;
			if (p > GetTarget(i))
				p = GetTarget(i);
			SCore_BBox.SetInt("P_QPR" + i, p);
		}
	}

	public static void IncrementQuest(QuestType type, int n)
	{
		switch (type)
		{
			case QuestType.AttackDamageCard: IncrementQuest(1, n); break;	// damage to enemy heroes
			case QuestType.FireCard: IncrementQuest(3, n); break;			// ignition
			case QuestType.VampirizeCard: IncrementQuest(4, n); break;		// heal
			case QuestType.DestroyCard: IncrementQuest(5, n); break;
			case QuestType.AttackDamageAll: IncrementQuest(8, n); break;	// talent damage
		}
	}

	// Pays a completed quest once: the slot is emptied first, then its tier's reward is shown.
	public static bool TakeReward(int slot)
	{
		if (!IsCompletedQuest(slot))
			return false;
		SCore_BBox.SetInt("P_QID" + slot, 0);
		SMem_BattleTypes.RewardQuest(slot);
		// Premium doubles quest rewards too (vip_descr).
		SMem_Player.InitReward(true, true, FENNOVO_Localization.GetText("You_received"));
		return true;
	}

	// New quests, different ids, every 24 h from level 5 (where the mode opens).
	static void CheckUpdate()
	{
		if (SMem_Timer.timerQuests.cooldawn > 0 || SMem_Player.lvl < Core.Consts.SConst_Main.lvlNeedQuests)
			return;
		SMem_Timer.timerQuests.cooldawn = Core.Consts.SConst_Main.time_quests_restart;
		int[] ids = new int[slots + 1];
		for (int i = 1; i <= slots; i++)
		{
			do
				ids[i] = NGUITools.RandomRange(1, targets.Length - 1);
			while (Array.IndexOf(ids, ids[i]) < i);
			SCore_BBox.SetInt("P_QID" + i, ids[i]);
			SCore_BBox.SetInt("P_QPR" + i, 0);
		}
	}
}
