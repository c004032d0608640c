/*
 * Admin panel handlers that turn typed numbers into player resources, start a manual sync,
 * schedule test notifications and write native device values to the debug view. Gold, gems, valor
 * and experience go through the reward path, each amount placed in a different PrepareReward
 * argument, while orbs are added to the player field directly.
 */
using UnityEngine;

using FENNOVO;
using Memory;
using Locals;
using Core.Global;

public class AdminFunctions_Add : MonoBehaviour
{
	public UIInput inputExp, inputGold, inputGems, inputValor, inputOrbs;
	
	public void AddExp()
	{
		GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

		// Experience is the fourth PrepareReward argument; int.Parse throws on empty or
		// non-numeric input, so nothing is granted then.
		Memory.SMem_Player.PrepareReward(0, 0, 0, int.Parse(inputExp.value), 0, 0, 0, 0);
		SMem_Player.InitReward(true);
	}

	public void AddGold()
	{
		GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

		Memory.SMem_Player.PrepareReward(int.Parse(inputGold.value), 0, 0, 0, 0, 0, 0, 0);
		SMem_Player.InitReward(true);
	}

	public void AddGems()
	{
		GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
		
		Memory.SMem_Player.PrepareReward(0, int.Parse(inputGems.value), 0, 0, 0, 0, 0, 0);
		SMem_Player.InitReward(true);
	}

	public void AddValor()
	{
		GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);
		
		Memory.SMem_Player.PrepareReward(0, 0, int.Parse(inputValor.value), 0, 0, 0, 0, 0);
		SMem_Player.InitReward(true);
	}

	public void AddOrbs()
	{
		GCore_Audio.PlayFx(GCore_Audio.inst.fxClick);

		// Orbs skip PrepareReward and InitReward, so the header is refreshed by hand right after.
		SMem_Player.orbs += int.Parse(inputOrbs.value);
		
		UI.UIMainMenu.inst.header.UpdateHeader();
	}

	public void Sync()
	{
		NetSync.Sync(false);
	}

	public void Notif()
	{
		FENNOVO_NotificationManager.InitNotification("test2", 15, "Test notification !");
		FENNOVO_NotificationManager.InitNotification("test3", 30, "Test notification 2 !!");
		FENNOVO_NotificationManager.InitNotification("test4", 45, "Test notification 3 !!!");
	}

	public void ShowRefer()
	{
		NGUIDebug.Clear();

		NGUIDebug.Log("REFERRER = " + GameCore.nativeGetReferral());
		NGUIDebug.Log("EMAIL = " + GameCore.nativeGetAccaunt());
		NGUIDebug.Log("MODEL = " + GameCore.nativeGetModel());
	}
}
