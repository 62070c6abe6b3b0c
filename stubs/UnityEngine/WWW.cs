// Stand-in for the Unity engine (UnityEngine), not Unity itself: WWW makes a real HTTP request
// through HttpClient, with the proxy that the http_proxy setting names.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	public class WWW
	{
		Task<KeyValuePair<string, string>> task;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			task = Fetch(url, form);
			Host.requests.Add(this);
		}

		static async Task<KeyValuePair<string, string>> Fetch(string url, WWWForm form)
		{
			string proxy = Environment.GetEnvironmentVariable("http_proxy");
			HttpClientHandler handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(proxy), Proxy = string.IsNullOrEmpty(proxy) ? null : new WebProxy(proxy) };
			// Requests fail after ten seconds in this stub. Unity's WWW sets no such limit.
			using (HttpClient client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) })
			{
				try
				{
					HttpResponseMessage response = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
					string body = await response.Content.ReadAsStringAsync();
					return new KeyValuePair<string, string>(body, response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase);
				}
				catch (Exception e)
				{
					return new KeyValuePair<string, string>(string.Empty, e.Message);
				}
			}
		}

		internal void Wait() { task.Wait(TimeSpan.FromSeconds(15)); }

		public bool isDone { get { return task.IsCompleted; } }
		public string text { get { return isDone ? task.Result.Key : string.Empty; } }
		public string error { get { return isDone ? task.Result.Value : null; } }

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
	}
}
