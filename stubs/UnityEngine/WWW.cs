// Stand-in for Unity's WWW: fetches its URL with a real HTTP client and a short timeout; with no
// network it ends with an error. The host may give the answer for a URL, as the network would.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		/// <summary>Answers the host gives for URLs instead of the network (host).</summary>
		internal static readonly Dictionary<string, string> Answers = new Dictionary<string, string>();
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };
		readonly Task<string> fetch;
		internal string url { get; }

		public WWW(string url)
		{
			this.url = url;
			if (Answers.TryGetValue(url, out var answer)) fetch = Task.FromResult(answer);
			else fetch = client.GetStringAsync(url);
		}

		internal bool isDone => fetch.IsCompleted;
		/// <summary>Waits for the answer or the timeout: a coroutine that yields the request goes on in the next frame (host).</summary>
		internal void Wait() { try { fetch.Wait(); } catch (AggregateException) { } }
		public string error
		{
			get
			{
				if (!fetch.IsCompleted) return null;
				if (fetch.IsFaulted) return fetch.Exception.GetBaseException().Message;
				return fetch.IsCanceled ? "Request timeout" : null;
			}
		}
		public string text => fetch.IsCompletedSuccessfully ? fetch.Result : "";
		public string data => text;
	}
}
