// Engine stand-in (Unity is the host and is not rebuilt): WWW and WWWForm make real requests through
// HttpClient, which honours the standard http_proxy setting.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));

		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
	}

	/// <summary>GET, or POST with a form; a coroutine that yields it waits until it is done.</summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();
		readonly Task<string> body;

		public WWW(string url) { body = Fetch(() => client.GetAsync(url)); }

		public WWW(string url, WWWForm form) { body = Fetch(() => client.PostAsync(url, new FormUrlEncodedContent(form.fields))); }

		public bool isDone => body.IsCompleted;

		/// <summary>The body; empty on failure.</summary>
		public string text => isDone ? body.Result : "";

		public string error { get; private set; }

		async Task<string> Fetch(Func<Task<HttpResponseMessage>> send)
		{
			try
			{
				var response = await send();
				if (!response.IsSuccessStatusCode) error = ((int)response.StatusCode).ToString();
				return await response.Content.ReadAsStringAsync();
			}
			catch (Exception e)
			{
				error = e.Message;
				return "";
			}
		}
	}
}
