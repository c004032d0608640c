using System;
using System.Collections.Generic;
using UnityEngine;
using UI;

namespace Core.Global
{
	/// <summary>
	/// Sends the queued server requests one at a time, oldest first. Lives on "/UI Root" and ticks
	/// itself. A request stays in listRequest until its callback has run.
	/// </summary>
	public class GCore_Net : MonoBehaviour
	{
		public class RequestNet
		{
			public string script;
			public WWWForm post;
			public Action callback;
			/// <summary>
			/// No "internet_no_serv" tooltip when the server can't be reached.
			/// </summary>
			public bool isSilentRequest;

			public RequestNet(string script)
			{
				this.script = script;
			}
		}

		public static List<RequestNet> listRequest = new List<RequestNet>();

		/// <summary>
		/// The parsed reply of the request whose callback is running.
		/// </summary>
		public static JSONObject jsn;

		/// <summary>
		/// Where the scripts live, ending with "/": the GAME_SERVER environment variable, else the
		/// game-server stand-in's default port on this machine.
		/// </summary>
		public static string serverAddress = Environment.GetEnvironmentVariable("GAME_SERVER") ?? "http://127.0.0.1:8080/";

		public static bool isIntrnetConnected
		{
			get { return Application.internetReachability != NetworkReachability.NotReachable; }
		}

		WWW www;
		static bool isLogout;

		void Update()
		{
			if (www == null && listRequest.Count > 0)
				www = new WWW(serverAddress + listRequest[0].script, listRequest[0].post);

			if (www != null && www.isDone)
			{
				RequestNet request = listRequest[0];

				if (www.error == null)
				{
					jsn = new JSONObject(www.text);

					if (!jsn.HasField("success"))
						UITooltips.ShowToolTip(ErrorText(FENNOVO_JSON.GetInt(jsn, "error")));

					if (request.callback != null)
						request.callback();
				}
				else
				{
					Debug.LogError("Net error: " + www.error);

					if (!request.isSilentRequest)
						UITooltips.ShowToolTip(FENNOVO_Localization.GetText("internet_no_serv"));
				}

				www = null;
				listRequest.Remove(request);
			}

			// Done after the callback has returned, so a caller that goes on to the main menu
			// after a logout is overruled.
			if (isLogout)
			{
				isLogout = false;
				GameCore.inst.sceneSwitcher.InitScene(UILogin.inst.GetComponent<UIPanel>());
				UILogin.Init(true);
			}
		}

		/// <summary>
		/// The server's error codes: 1 the name is taken, 2 wrong name or password, others unknown.
		/// </summary>
		static string ErrorText(int code)
		{
			if (code == 1) return FENNOVO_Localization.GetText("errors_login_exist");
			if (code == 2) return FENNOVO_Localization.GetText("errors_login_wrong");
			return string.Format(FENNOVO_Localization.GetText("errors_unkonown_error"), code);
		}

		/// <summary>
		/// Shows msg, forgets the player and goes back to the login screen on this frame's tick.
		/// </summary>
		public static void Logout(string msg)
		{
			UITooltips.ShowToolTip(msg);
			GameCore.playerId = null;
			isLogout = true;
		}
	}
}
