using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using Newtonsoft.Json.Linq;

namespace APICommunications
{
	public class APIResult<T>
	{
		public bool success;
		public T returnObject;
	}

	public static class APIRequest
	{
		/// <summary>
		/// GETs the url (or POSTs the JSON body) and reads the JSON answer. No answer, an error
		/// status or an answer that can't be read gives success false instead of a throw.
		/// </summary>
		public static APIResult<T> Send<T>(string url, Func<JToken, T> read, string token = null, string body = null)
		{
			try
			{
				using (var client = new WebClient { Encoding = Encoding.UTF8 })
				{
					client.Headers[HttpRequestHeader.Accept] = "application/json";
					if (token != null)
						client.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
					if (body != null)
						client.Headers[HttpRequestHeader.ContentType] = "application/json";
					var json = JToken.Parse(body == null ? client.DownloadString(url) : client.UploadString(url, body));
					return new APIResult<T> { success = true, returnObject = read(json) };
				}
			}
			catch (Exception)
			{
				return new APIResult<T> { success = false };
			}
		}
	}

	/// <summary>
	/// What both services give for a show: its episodes by season number, each season in episode
	/// order. Specials (season 0) are left out, so the seasons count from 1.
	/// </summary>
	public class ShowInfo
	{
		public int id;
		public string name;
		// Left out of MediaInformation.ToString's JSON, which takes only dictionaries with string keys.
		[ScriptIgnore]
		public Dictionary<int, List<EpisodeInfo>> SeasonedEpisodes = new Dictionary<int, List<EpisodeInfo>>();

		public int MinSeason => SeasonedEpisodes.Keys.DefaultIfEmpty(1).Min();

		public int MaxSeason => SeasonedEpisodes.Keys.DefaultIfEmpty(0).Max();

		public static T Create<T>(int id, string name, IEnumerable<(int season, int number, string name)> episodes) where T : ShowInfo, new()
		{
			var show = new T { id = id, name = name };
			foreach (var season in episodes.Where(x => x.season > 0).GroupBy(x => x.season))
				show.SeasonedEpisodes[season.Key] = season.OrderBy(x => x.number).Select(x => new EpisodeInfo { episodeNumber = x.number, name = x.name }).ToList();
			return show;
		}

		public override string ToString() => name;
	}

	public class EpisodeInfo
	{
		public int episodeNumber;
		public string name;

		public override string ToString() => $"{episodeNumber} - {name}";
	}
}
