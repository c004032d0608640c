/*
 * Builds the sync upload and restores a saved game from the server reply string. Sync gathers
 * stored values for a fixed key list and every deck and repository card into form fields, while
 * the static v accumulates a control sum across SaveToServerData and VectorToCard, so the order of
 * steps inside Sync matters. LoadGame parses a "values@cards@checksum" string, builds the same
 * kind of sum and logs the player out when the checksum is not three times that sum.
 */
using System.Collections.Generic;
using UnityEngine;

using Memory;
using Core.Global;
using Core.Consts;
using UI;
using Locals;
using FENNOVO;
using System;
using NET;

public class NetSync : MonoBehaviour
{
	static int v, v2 = 0;

	public static void Sync(bool isAutoSync)
	{
		// Manual syncs show a tooltip when offline; auto syncs return silently.
		if(!GCore_Net.isIntrnetConnected)
		{
			if(!isAutoSync) UI.UITooltips.ShowToolTip(FENNOVO_Localization.GetText("internet_no_sync"));

			return;
		}

		// Any queued request, not only a sync, makes this call return without adding anything.
		if(GCore_Net.listRequest.Count > 0)
			return;

		GCore_Net.RequestNet request = new GCore_Net.RequestNet("sync.php");
		request.post = new WWWForm();

		v = 0;
		v2 = 0;

		List<string> list = new List<string>();

		list.Add("PAV");
		list.Add("PLV");
		list.Add("PSYN");
		list.Add("PEX");
		list.Add("PVA");
		list.Add("PGE");
		list.Add("POR");
		list.Add("PGL");
		list.Add("PKS");
		list.Add("PGLV");
		list.Add(SMem_Timer.timerPremium.key_ms);
		list.Add(SMem_Timer.timerPremium.key_h);
		list.Add("P_FMR");
		list.Add("P_FMRX");
		list.Add("P_CHGR");
		list.Add("P_CHGS");
		list.Add("P_STR");
		list.Add("P_STR");
		list.Add("PVT");

		list.Add("PSTP");
		list.Add("PSTS");
		list.Add("PSTM");
		list.Add("HENC1");
		list.Add("HENC2");
		list.Add("HENC3");

		string savedValues = SCore_BBox.SaveToServerData(list);

		Debug.LogError("d = " + savedValues);

		request.post.AddField("d", savedValues);
		// v is set here, after the values are serialized and before the card loop, because
		// VectorToCard adds into v; moving this below the loop would drop the card sums.
		v = SCore_BBox.resultVal;

		Debug.LogError("1] SUMM = " + v);

		string card = string.Empty;

		// Slots 0 to 29 are the deck, followed by repoNum repository cards, all joined by commas;
		// LoadGame splits the list by this same order.
		for (int i = 0; i < 30; i++)
		{
			if(i > 0) card += ",";

			card += VectorToCard(SMem_Player.GetCard(i, true));
		}

		for (int j = 1, ii = SMem_Player.repoNum; j <= ii; j++)
		{
			card += ",";
			card += VectorToCard(SMem_Player.GetCard(j - 1, false));
		}

		Debug.LogError("c = " + card);

		request.post.AddField("c", card);

		Debug.LogError("2] SUMM = " + v);

		v *= SCore_BBox.syncControlAdditive;

		Debug.LogError("3] SUMM = " + v);


		request.post.AddField("v", v);

		request.post.AddField("login", SMem_Player.plName);
		request.post.AddField("sh", SMem_Player.c);
		request.post.AddField("lang", LocalizationCore.currentLang.ToString());
		request.post.AddField("ref", GameCore.nativeGetReferral());
		request.post.AddField("g", SMem_Player.statPays.ToString());

		Debug.LogError("CASH = " + SMem_Player.c);

		request.callback = SyncResponse;
		request.isSilentRequest = isAutoSync;

		GCore_Net.listRequest.Add(request);
	}

	static string VectorToCard(VectorInt2 card)
	{
		// Example: a card with x = 0 and y = 9 adds 9 to v and packs to 1 * 100 + 10 = 110 before
		// IntToStr.
		v += card.x + card.y;

		return SCore_BBox.IntToStr((card.x + 1) * 100 + (card.y + 1));
	}

	static void SyncResponse()
	{
		// Success restarts both sync timers and refreshes the settings label; any other reply
		// changes nothing but the log.
		if(GCore_Net.jsn.HasField("success"))
		{
			Debug.LogError("Sync success!");
			SMem_Player.syncNum++;
			SMem_Player.lastSyncDate = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");


			SMem_Timer.timerSyncAuto.cooldawn = 12 * 3600;
			SMem_Timer.timerSyncLocal.cooldawn = 3600;

			UIMainMenu.inst.panelSettings.UpdateSyncDate();
		}else
		{
			Debug.LogError("Sync Error!");
		}
	}

	public static void LoadGame(string str, int ava)
	{
		if(!string.IsNullOrEmpty(str))
		{
			string[] d = str.Split(new char[]{'@'});

			// d[0] holds comma-separated key,value pairs, d[1] the packed cards and d[2] the
			// checksum.
			int checksum = int.Parse(d[2]);
			int summVal = 0;

			string[] keys = d[0].Split(new char[]{','});

			for (int i = 0; i < keys.Length; i+= 2)
			{
				SCore_BBox.LoadFromServer(keys[i], int.Parse(keys[i + 1]));

				// The sum uses the value read back from the store after loading, not the parsed
				// text.
				summVal += SCore_BBox.GetInt(keys[i]);
			}

			string[] cards = d[1].Split(new char[]{','});

			for (int i = 0; i < cards.Length; i++)
			{
				int lvl = SCore_BBox.StrToInt(cards[i]);

				// Undoes the VectorToCard packing: 305 gives id 2 and lvl 4.
				int id = (lvl/100) - 1;
				lvl %= 100;
				lvl--;

				summVal += lvl + id;
				

				// Entries 0 to 29 fill the deck; with 34 entries, entries 30 to 33 go to
				// repository slots 0 to 3 and repoNum becomes 4.
				if(i < 30)
				{
					SMem_Player.SetCard(id, lvl, i, true);
				}
				else
				{
					SMem_Player.SetCard(id, lvl, i - 30, false);
				}
			}

			SMem_Player.repoNum = cards.Length - 30;

			// Example: key values summing to 50 and card id plus lvl sums of 20 need a checksum of
			// 210. Logout does not end this method; the rest still runs.
			if(checksum != summVal * 3)
			{
				Debug.LogError(checksum + " != " + (summVal * 3));

				GCore_Net.Logout(FENNOVO_Localization.GetText("net_error_critical_1") + "\n\n" + FENNOVO_Localization.GetText("net_error_critical_2"));
			}

			SMem_Player.plName = NetLogin.newName;
		}else
		{
			// An empty or null string means no saved game, so a fresh player with the starting
			// deck is created.
			SMem_Player.InitNewPlayer(NetLogin.newName, ava);
			
			SMem_Player.InitNewStartDeck();
		}

		SMem_Player.halp = 999;	


		// Each timer is started only once the player level reaches its own threshold.
		if(SMem_Player.lvl >= SConst_Main.lvlNeedStory)
		{
			SMem_Timer.timerStory.cooldawn = 3600;
		}

		if(SMem_Player.lvl >= SConst_Main.lvlNeedChallange)
		{
			SMem_Timer.timerChallenge.cooldawn = SConst_Main.time_chalange_restart;
			SMem_Timer.timerChallengeCooldawn.cooldawn = 3600;
		}
		if(SMem_Player.lvl >= SConst_Main.lvlNeedQuests)
		{
			SMem_Timer.timerQuests.cooldawn = SConst_Main.time_quests_restart;
		}
	}
}
