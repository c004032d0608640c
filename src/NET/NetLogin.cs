/*
 * Builds POST requests to login.php that either register a new player or log an existing one in,
 * then adds them to Core.Global.GCore_Net.listRequest. The reply is handled later by a callback.
 * The callbacks take no arguments, so the send methods keep the login name, and for registration
 * the avatar, in static fields. Each callback reads the parsed reply from
 * Core.Global.GCore_Net.jsn. If the reply has a "success" field, it sets GameCore.playerId and
 * Memory.SMem_Player.c and opens the reward or main menu screen; otherwise it only logs an error.
 */
using System;
using UnityEngine;

namespace NET
{
	public class NetLogin : MonoBehaviour
	{
		public static string newName;
		private static int newAva;
		/// <summary>
		/// Without an internet connection, only a tooltip is shown and no request is queued.
		/// </summary>
		public static void SendNewGame(string name, string pass, int ava)
		{
			if (!Core.Global.GCore_Net.isIntrnetConnected) 
			{
				UI.UITooltips.ShowToolTip (FENNOVO_Localization.GetText("internet_no_login"));
				return;
			}
			// These are kept for NewGameAction, which runs only after the queued request gets its
			// reply.
			newName = name;
			newAva = ava;
			Core.Global.GCore_Net.RequestNet request = new Core.Global.GCore_Net.RequestNet ("login.php");
			request.post = new WWWForm();
			request.post.AddField("reg", 1);
			request.post.AddField("login", name);
			request.post.AddField("pass", pass);
			request.post.AddField("ava", ava);
			request.post.AddField("lang", Locals.LocalizationCore.currentLang.ToString ());
			request.post.AddField("ref", GameCore.nativeGetReferral());
			request.callback = NewGameAction;
			Core.Global.GCore_Net.listRequest.Add (request);
		}

		private static void NewGameAction()
		{
			if (Core.Global.GCore_Net.jsn.HasField ("success")) 
			{
				// playerId is the login name followed by the server id, so "abcd" with id 17 gives
				// "abcd17".
				GameCore.playerId = newName + FENNOVO_JSON.GetInt(Core.Global.GCore_Net.jsn, "id");
				Memory.SMem_Player.InitNewPlayer(newName, newAva);
				Memory.SMem_Player.c = FENNOVO_JSON.GetString(Core.Global.GCore_Net.jsn, "c");
				UI.UIReward.Init(true);
				UI.UIReward.inst.PlayStartPack();
			} 
			else 
			{
				Debug.LogError ("New Game Error!");
			}
		}

		public static void SendLogin(string name, string pass)
		{
			Debug.LogError ("name = " + name);
			newName = name;
			Core.Global.GCore_Net.RequestNet request = new Core.Global.GCore_Net.RequestNet ("login.php");
			request.post = new WWWForm();
			request.post.AddField("login", name);
			request.post.AddField("pass", pass);
			request.callback = LoginAction;
			Core.Global.GCore_Net.listRequest.Add (request);
		}

		private static void LoginAction()
		{

			Debug.LogError ("LoginAction");
			if (Core.Global.GCore_Net.jsn.HasField ("success")) 
			{
				Debug.LogError ("Login Succeess");
				// Unlike the registration reply, the login reply nests the player's data under
				// "pl". "d" is passed to NetSync.LoadGame together with the avatar.
				JSONObject json = Core.Global.GCore_Net.jsn.GetField ("pl");
				GameCore.playerId = newName + FENNOVO_JSON.GetInt(json, "id");
				Memory.SMem_Player.c = FENNOVO_JSON.GetString(json, "c");
				NetSync.LoadGame(FENNOVO_JSON.GetString(json, "d"), FENNOVO_JSON.GetInt(json, "avatar"));
				Debug.LogError ("CASH = " + Memory.SMem_Player.c);
				UI.UIMainMenu.Init (true);
			} 
			else 
			{
				Debug.LogError ("Login Error!");
			}
		}
	}
}
