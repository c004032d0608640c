// Stand-in for UnityEngine.WWW and WWWForm: real HTTP through one HttpClient, started at construction on a
// background task. A URL starting with a key of EngineHost.urlMap has that prefix replaced first. The game clock runs
// faster than real time, so isDone waits (up to 5 s) for the answer: a local server's reply ends within the polling frame.
// With EngineHost.reachability NotReachable (no connection, as on a phone) nothing is sent and the request fails.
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
		readonly Task request;
		volatile bool done;
		string body, errorText;

		/// <summary>GET.</summary>
		public WWW(string url) : this(url, null) { }

		/// <summary>POST of the form, form-urlencoded (GET when form is null).</summary>
		public WWW(string url, WWWForm form)
		{
			foreach (KeyValuePair<string, string> p in EngineHost.urlMap)
				if (url.StartsWith(p.Key, StringComparison.Ordinal)) { url = p.Value + url.Substring(p.Key.Length); break; }
			if (EngineHost.reachability == NetworkReachability.NotReachable)
			{
				errorText = "Cannot resolve destination host";
				done = true;
				request = Task.CompletedTask;
				return;
			}
			request = Task.Run(async () =>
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

		public bool isDone { get { request.Wait(5000); return done; } }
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
