/*
 * Drives the game's registration, log-in and sync screens with Play's scripted clicks against a
 * local Server. It then checks labels, tooltips, SMem_Player fields and prefs. One Server is
 * shared by the whole class, and the constructor points GCore_Net.serverAddress at it before each
 * test. Tests that need their own state file or a port with no listener start another Server and
 * repoint the address. NewGame, Registrate, LogIn and Register compose the UI steps, while Tip and
 * Card read results back. Play.Start must run before those steps, because it wipes prefs and loads
 * the scene.
 */
using System.IO;
using System.Text.RegularExpressions;
using Core.Global;
using GameServer;
using Memory;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Register, log in and sync against the game-server stand-in on a free port.</summary>
	public class NetTests
	{
		/// <summary>
		/// L and Menu are the path prefixes of the login and main-menu scene objects that every
		/// click, type and Active check is built on.
		/// </summary>
		const string L = "UI Root/Camera/Scenes/Login/";
		const string Menu = "UI Root/Camera/Scenes/MainMenu/";
		/// <summary>
		/// Started once for the class with no state file; being static, every test instance shares
		/// it and its port.
		/// </summary>
		static readonly Server server = Started(null);

		public NetTests()
		{
			// Runs before each test because xUnit creates a new instance per test, so a test that
			// repointed the client at another server does not leave the next test on it.
			Use(server);
		}

		static Server Started(string state)
		{
			Server s = new Server();
			// Port 0 is passed and Use later builds the address from s.port, so the port in use is
			// read back after Start.
			s.Start(0, state);
			return s;
		}

		static void Use(Server s)
		{
			GCore_Net.serverAddress = "http://127.0.0.1:" + s.port + "/";
		}

		/// <summary>A player who chose English earlier and is logged out.</summary>
		static void English()
		{
			// With no player and LangValue 2 stored, the start goes to the login panel rather than
			// the language picker.
			GameCore.playerId = null;
			PlayerPrefs.SetInt("LangValue", 2);
		}

		static void NewGame(string name, string pass)
		{
			// The first wait lets the new-game panel open before typing; the last one lets frames
			// run before the caller clicks Registrate or reads the hint label.
			Play.Do("click " + L + "pnlStart/bntStartNewGame", "wait 1", "type " + L + "pnlNewGame/inputLoginStart " + name,
				"type " + L + "pnlNewGame/inputPassStart " + pass, "wait 0.1");
		}

		/// <summary>Registrate, then the start pack's pick-up leads to the main menu.</summary>
		static void Registrate()
		{
			// Registration waits 2 s for the server reply; the start pack's reward screen must
			// then be picked up before the main menu is reached.
			Play.Do("click " + L + "pnlNewGame/bntRegistrate", "wait 2", "click UI Root/Camera/Scenes/Reward/btnPickUp", "wait 1");
		}

		static void Register(string name, string pass)
		{
			NewGame(name, pass);
			Registrate();
		}

		static void LogIn(string name, string pass)
		{
			// Mirrors NewGame on the log-in panel, then clicks bntLogIn and waits 1 s for the
			// reply.
			Play.Do("click " + L + "pnlStart/bntStartLogIn", "wait 1", "type " + L + "pnlLogIn/inputLoginLogin " + name,
				"type " + L + "pnlLogIn/inputPassLogin " + pass, "click " + L + "pnlLogIn/bntLogIn", "wait 1");
		}

		static bool Tip(string text)
		{
			// Tooltip labels read back as "path: text" with line breaks written as a literal
			// backslash-n, so the expected text is escaped before the suffix match; "a\nb" is
			// looked for as ": a\\nb".
			return Scene.Labels("UI Root/Camera/Tooltips").Exists(l => l.EndsWith(": " + text.Replace("\n", "\\n")));
		}

		static int Card(int pos, bool isDeck)
		{
			VectorInt2 card = SMem_Player.GetCard(pos, isDeck);
			// Packs a slot as id * 100 + level: a slot holding id 20 at level 2 reads 2002.
			return card.x * 100 + card.y;
		}

		[Fact]
		public void RegisterSyncAndLogInOnEmptyPrefsRestoresTheProgress()
		{
			Play.Start(English);
			NewGame("alice", "secret1");
			Play.Do("click " + L + "pnlNewGame/Avatar/bntAvatarLeft", "wait 1");
			Registrate();
			Assert.True(Play.Active(Menu + "panelMain"));
			Assert.Equal("alice", SMem_Player.plName);
			Assert.Equal(9, SMem_Player.avatar);
			Assert.Equal("0", Play.Label(Menu + "header/lablLevel"));
			// The fresh start deck holds each id in two neighbouring slots: slots 0 and 1 hold id
			// 0, and slots 28 and 29 hold id 14.
			for (int i = 0; i < 30; i++) Assert.Equal(i / 2, SMem_Player.GetCard(i, true).x);

			// These values live only on the client until the sync below sends them; the second
			// Play.Start wipes prefs, so after log-in they can only come from the server.
			SMem_Player.val = 1234;
			SMem_Player.lvl = 3;
			SMem_Player.SetCard(20, 2, 5, true);
			SMem_Player.SetCard(7, 1, 0, false);
			SMem_Player.SetCard(9, 3, 1, false);
			SMem_Player.repoNum = 2;
			UI.UIMainMenu.inst.SwitchToSettings(true);
			Play.Do("wait 1", "click " + Menu + "panelSettings/btnSync", "wait 1");
			// A successful sync writes its date into the sync button's label.
			Assert.Contains(SMem_Player.lastSyncDate, Play.Label(Menu + "panelSettings/btnSync/Text"));

			Play.Start(English);
			LogIn("alice", "secret1");
			Assert.True(Play.Active(Menu + "panelMain"));
			Assert.Equal("1234", Play.Label(Menu + "header/lablGold"));
			Assert.Equal("3", Play.Label(Menu + "header/lablLevel"));
			Assert.Equal(9, SMem_Player.avatar);
			// SetCard takes (id, level, slot, isDeck): deck slot 5 got id 20 level 2, giving 2002;
			// storage slots 0 and 1 give 701 and 903.
			Assert.Equal(2002, Card(5, true));
			Assert.Equal(2, SMem_Player.repoNum);
			Assert.Equal(701, Card(0, false));
			Assert.Equal(903, Card(1, false));
		}

		[Fact]
		public void ATamperedSaveLogsOutAndStaysOnTheLoginScreen()
		{
			// Deleted first so the new server does not start from an earlier run's state.
			string state = Path.Combine(Path.GetTempPath(), "net-tests-" + server.port + ".json");
			File.Delete(state);
			Server first = Started(state);
			Use(first);
			Play.Start(English);
			Register("mallory", "secret1");
			first.Stop();
			// While the server is stopped, every "v" number in the saved state is raised by 3,
			// e.g. "v":"5" becomes "v":"8"; the second server then loads the altered file.
			File.WriteAllText(state, Regex.Replace(File.ReadAllText(state), "\"v\":\"(\\d+)\"", m => "\"v\":\"" + (int.Parse(m.Groups[1].Value) + 3) + "\""));
			Server second = Started(state);
			Use(second);

			Play.Start(English);
			LogIn("mallory", "secret1");
			// The extra wait lets the log-in reply be handled before the server stops.
			Play.Do("wait 1");
			second.Stop();
			File.Delete(state);
			Assert.True(Play.Active(L + "pnlStart"));
			Assert.False(Play.Active(Menu));
			Assert.True(Tip(FENNOVO_Localization.GetText("net_error_critical_1") + "\n\n" + FENNOVO_Localization.GetText("net_error_critical_2")));
			// The tampered save ends in logout: playerId is cleared to an empty string and the
			// PLID pref is removed.
			Assert.Equal("", GameCore.playerId);
			Assert.False(PlayerPrefs.HasKey("PLID"));
		}

		[Fact]
		public void ARequestsCallbackRunsOnceWithTheReplyBeforeItLeavesTheQueue()
		{
			Play.Start(English);
			int calls = 0, queued = -1, error = -1;
			GCore_Net.RequestNet request = new GCore_Net.RequestNet("login.php") { post = new WWWForm() };
			request.post.AddField("login", "nobody");
			request.post.AddField("pass", "none");
			// The callback records the queue size and the reply's error field at the moment it
			// runs. A queued value of 1 shows the request is still in listRequest, and error 2
			// goes with the wrong-login tooltip checked below.
			request.callback = () => { calls++; queued = GCore_Net.listRequest.Count; error = FENNOVO_JSON.GetInt(GCore_Net.jsn, "error"); };
			GCore_Net.listRequest.Add(request);
			Play.Do("wait 1");
			Assert.Equal(1, calls);
			Assert.Equal(1, queued);
			Assert.Equal(2, error);
			Assert.Empty(GCore_Net.listRequest);
			Assert.True(Tip(FENNOVO_Localization.GetText("errors_login_wrong")));

			// A failed transport runs no callback; only a request that is not silent says so.
			Server gone = Started(null);
			gone.Stop();
			Use(gone);
			GCore_Net.listRequest.Add(new GCore_Net.RequestNet("sync.php") { post = new WWWForm(), callback = () => calls++, isSilentRequest = true });
			Play.Do("wait 1");
			Assert.False(Tip(FENNOVO_Localization.GetText("internet_no_serv")));
			GCore_Net.listRequest.Add(new GCore_Net.RequestNet("sync.php") { post = new WWWForm(), callback = () => calls++ });
			Play.Do("wait 1");
			Assert.True(Tip(FENNOVO_Localization.GetText("internet_no_serv")));
			// calls is still 1 from the log-in request: neither sync callback ran, yet both
			// requests left the queue.
			Assert.Equal(1, calls);
			Assert.Empty(GCore_Net.listRequest);
		}

		[Fact]
		public void ATakenNameAWrongPasswordAndNoConnectionKeepThePlayerOnTheLoginScreen()
		{
			Play.Start(English);
			Register("carol", "secret1");
			Play.Start(English);
			NewGame("carol", "other1");
			Play.Do("click " + L + "pnlNewGame/bntRegistrate", "wait 1");
			Assert.True(Tip(FENNOVO_Localization.GetText("errors_login_exist")));
			Assert.True(Play.Active(L + "pnlNewGame"));

			// Offline, registration stops with internet_no_login; reachability is restored
			// afterwards so the log-in attempt below reaches the server.
			EngineHost.reachability = NetworkReachability.NotReachable;
			Play.Do("click " + L + "pnlNewGame/bntRegistrate", "wait 1");
			Assert.True(Tip(FENNOVO_Localization.GetText("internet_no_login")));
			EngineHost.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;

			Play.Do("click " + L + "pnlNewGame/bntBackToStart", "wait 1");
			LogIn("carol", "wrong1");
			Assert.True(Tip(FENNOVO_Localization.GetText("errors_login_wrong")));
			Assert.True(Play.Active(L + "pnlLogIn"));
			// The failed attempts leave playerId as an empty string, not the null that Play.Start
			// set.
			Assert.Equal("", GameCore.playerId);
		}

		[Fact]
		public void TheNewGameHintMarksTheFirstFaultAndRegistrateSendsNothingWhileOneIsLeft()
		{
			Play.Start(English);
			// The hint marks a fault with this colour tag; each input pair holds one fault,
			// matched with the line key at the same index.
			string red = "[FF0000FF]";
			string[] lines = { "start_login_descr_1", "start_login_descr_3", "start_login_descr_2", "start_pass_descr_2" };
			string[][] inputs = { new[] { "abc", "secret1" }, new[] { "1abc", "secret1" }, new[] { "ab-cd", "secret1" }, new[] { "erin", "pa$s" } };
			for (int i = 0; i < inputs.Length; i++)
			{
				NewGame(inputs[i][0], inputs[i][1]);
				string hint = Play.Label(L + "pnlNewGame/newGameDescr/label");
				string key = lines[i];
				// The _3 line gets the tag in front, while the other lines carry a format slot
				// that string.Format fills with the tag.
				string marked = key.EndsWith("_3") ? red + FENNOVO_Localization.GetText(key) : string.Format(FENNOVO_Localization.GetText(key), red);
				Assert.Contains(marked, hint);
				// Splitting on the tag gives one more part than there are tags, so this checks
				// that exactly one line is marked.
				Assert.Equal(1, hint.Split(red).Length - 1);
				Play.Do("click " + L + "pnlNewGame/bntRegistrate", "wait 1");
				// Registrate shows the hint as a tooltip and leaves the new-game panel open
				// instead of registering.
				Assert.True(Tip(hint) && Play.Active(L + "pnlNewGame"));
				Play.Do("click " + L + "pnlNewGame/bntBackToStart", "wait 1");
			}
		}

		[Fact]
		public void TheMainMenuSyncsByItselfOnceTheTimerIsOverAndAManualSyncNeedsAConnection()
		{
			Play.Start(English);
			Register("frank", "secret1");
			// Registration itself ran the first sync.
			Assert.Equal(1, SMem_Player.syncNum);
			UI.UIMainMenu.inst.SwitchToSettings(true);
			// Leaving settings with Escape while the auto-sync timer still runs does not sync.
			Play.Do("wait 1", "key Escape", "wait 1");
			Assert.True(Play.Active(Menu + "panelMain"));
			Assert.Equal(1, SMem_Player.syncNum);

			// With the timer at zero, the same step syncs, bringing the count to 2.
			SMem_Timer.timerSyncAuto.cooldawn = 0;
			UI.UIMainMenu.inst.SwitchToSettings(true);
			Play.Do("wait 1", "key Escape", "wait 1");
			Assert.Equal(2, SMem_Player.syncNum);

			EngineHost.reachability = NetworkReachability.NotReachable;
			UI.UIMainMenu.inst.SwitchToSettings(true);
			Play.Do("wait 1", "click " + Menu + "panelSettings/btnSync", "wait 1");
			Assert.True(Tip(FENNOVO_Localization.GetText("internet_no_sync")));
			// The refused manual sync leaves the count at 2.
			Assert.Equal(2, SMem_Player.syncNum);
		}
	}
}
