// Stand-in for the Unity engine's WWW and WWWForm: real HTTP through HttpClient. Every request
// goes to the base address in the setting GAME_SERVER_URL (default http://127.0.0.1:5080),
// keeping the path of the address written in the code, so that no run contacts the address
// that the code names. Not the engine.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task task;
		byte[] body = new byte[0];
		string failure;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			string target = Redirect(url);
			task = Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage r = form == null
						? await client.GetAsync(target)
						: await client.PostAsync(target, new FormUrlEncodedContent(form.fields));
					body = await r.Content.ReadAsByteArrayAsync();
					if (!r.IsSuccessStatusCode)
						failure = (int)r.StatusCode + " " + r.ReasonPhrase;
				}
				catch (Exception ex)
				{
					failure = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
				}
			});
		}

		/// <summary>The address on GAME_SERVER_URL with the path and query of the address given.</summary>
		public static string Redirect(string url)
		{
			string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
			if (string.IsNullOrEmpty(server))
				server = "http://127.0.0.1:5080";
			Uri given = new Uri(url);
			return server.TrimEnd('/') + given.PathAndQuery;
		}

		internal void Wait() { task.Wait(); }

		public bool isDone { get { return task.IsCompleted; } }
		public string error { get { Wait(); return failure; } }
		public byte[] bytes { get { Wait(); return body; } }
		public string text { get { Wait(); return System.Text.Encoding.UTF8.GetString(body); } }
	}
}
