// Stand-in for the game's own server (login.php and sync.php, reached by Core.Global.GCore_Net),
// plus a plain file server for the localization sheet's CSV export (GCore_Localization's download).
// A small HttpListener program on 127.0.0.1; players are kept in memory and, if given, in a JSON file.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Web;

namespace GameServer
{
	public class Player
	{
		public int id;
		public string pass;
		public int avatar;
		public string session;
		public string lang;
		public string referral;
		public string d = "";
		public string c = "";
		public string v = "";
	}

	/// <summary>
	/// Replies are JSON. Success has "success":1; an error has only "error": 1 the name is taken,
	/// 2 wrong name or password, 3 anything else (bad session, unknown script).
	/// </summary>
	public class Server
	{
		public int port;

		HttpListener listener;
		string stateFile, csvFile;
		Dictionary<string, Player> players = new Dictionary<string, Player>();
		static readonly JsonSerializerOptions jsonOptions = new JsonSerializerOptions { IncludeFields = true };

		/// <summary>
		/// Port 0 picks a free one; the port used is in port afterwards.
		/// </summary>
		public void Start(int port, string stateFile = null, string csvFile = null)
		{
			this.stateFile = stateFile;
			this.csvFile = csvFile;
			if (stateFile != null && File.Exists(stateFile))
				players = JsonSerializer.Deserialize<Dictionary<string, Player>>(File.ReadAllText(stateFile), jsonOptions);

			if (port == 0)
			{
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			this.port = port;

			listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new Thread(Loop) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		void Loop()
		{
			while (true)
			{
				HttpListenerContext ctx;
				try { ctx = listener.GetContext(); }
				catch (Exception) { return; }
				Handle(ctx);
			}
		}

		void Handle(HttpListenerContext ctx)
		{
			string path = ctx.Request.Url.AbsolutePath;
			string reply;
			string type = "application/json";

			if (path.EndsWith("/login.php") || path.EndsWith("/sync.php"))
			{
				string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
				NameValueCollection f = HttpUtility.ParseQueryString(body);
				lock (players)
					reply = path.EndsWith("/sync.php") ? Sync(f) : Login(f);
			}
			else if (ctx.Request.HttpMethod == "GET" && csvFile != null)
			{
				reply = File.ReadAllText(csvFile);
				type = "text/csv";
			}
			else
			{
				ctx.Response.StatusCode = 404;
				reply = "";
			}

			byte[] bytes = Encoding.UTF8.GetBytes(reply);
			ctx.Response.ContentType = type + "; charset=utf-8";
			ctx.Response.ContentLength64 = bytes.Length;
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}

		string Login(NameValueCollection f)
		{
			string login = f["login"];
			if (string.IsNullOrEmpty(login) || f["pass"] == null)
				return Error(3);

			Player p;
			if (f["reg"] == "1")
			{
				if (players.ContainsKey(login))
					return Error(1);
				int ava;
				int.TryParse(f["ava"], out ava);
				p = new Player { id = players.Count + 1, pass = f["pass"], avatar = ava, session = Guid.NewGuid().ToString("N"), lang = f["lang"], referral = f["ref"] };
				players[login] = p;
				Save();
				return Json(new { success = 1, id = p.id, c = p.session });
			}

			if (!players.TryGetValue(login, out p) || p.pass != f["pass"])
				return Error(2);
			string d = p.d == "" ? "" : p.d + "@" + p.c + "@" + p.v;
			return Json(new { success = 1, pl = new { id = p.id, c = p.session, d = d, avatar = p.avatar } });
		}

		string Sync(NameValueCollection f)
		{
			Player p;
			if (f["login"] == null || !players.TryGetValue(f["login"], out p) || p.session != f["sh"]
				|| f["d"] == null || f["c"] == null || f["v"] == null)
				return Error(3);
			p.d = f["d"];
			p.c = f["c"];
			p.v = f["v"];
			Save();
			return Json(new { success = 1 });
		}

		void Save()
		{
			if (stateFile != null)
				File.WriteAllText(stateFile, JsonSerializer.Serialize(players, jsonOptions));
		}

		static string Error(int code)
		{
			return Json(new { error = code });
		}

		static string Json(object o)
		{
			return JsonSerializer.Serialize(o);
		}
	}

	public static class Program
	{
		/// <summary>
		/// GameServer [--port N] [--state file.json] [--csv sheet.csv]; the port defaults to 8080.
		/// </summary>
		public static void Main(string[] args)
		{
			int port = 8080;
			string state = null, csv = null;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--port") port = int.Parse(args[i + 1]);
				else if (args[i] == "--state") state = args[i + 1];
				else if (args[i] == "--csv") csv = args[i + 1];
			}

			Server server = new Server();
			server.Start(port, state, csv);
			Console.WriteLine("GameServer on http://127.0.0.1:" + server.port + "/");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
