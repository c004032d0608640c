// Stand-in for UnityEngine.WWW and WWWForm: real HTTP through one HttpClient, started at construction on a
// background task. A URL starting with a key of EngineHost.urlMap has that prefix replaced first. The frames run
// faster than real time, so isDone waits for the request to end: the game sees the reply on its first poll.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		volatile bool done;
		readonly Task task;
		string body, errorText;

		/// <summary>GET.</summary>
		public WWW(string url) : this(url, null) { }

		/// <summary>POST of the form, form-urlencoded (GET when form is null).</summary>
		public WWW(string url, WWWForm form)
		{
			foreach (KeyValuePair<string, string> p in EngineHost.urlMap)
				if (url.StartsWith(p.Key, StringComparison.Ordinal)) { url = p.Value + url.Substring(p.Key.Length); break; }
			task = Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage r = form == null ? await client.GetAsync(url)
						: await client.PostAsync(url, new FormUrlEncodedContent(form.fields)))
					{
						body = await r.Content.ReadAsStringAsync();
						if (!r.IsSuccessStatusCode) errorText = (int)r.StatusCode + " " + r.ReasonPhrase;
					}
				}
				catch (Exception e) { errorText = e.Message; }
				done = true;
			});
		}

		public bool isDone { get { task.Wait(); return done; } }
		/// <summary>The response body; "" until done or when nothing arrived.</summary>
		public string text { get { return done ? body ?? "" : ""; } }
		/// <summary>Null on success; the message on a transport failure or a non-2xx status.</summary>
		public string error { get { return done ? errorText : null; } }
	}

	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString(CultureInfo.InvariantCulture)); }
	}
}
