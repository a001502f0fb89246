/*
 * Wraps TheTVDB API: searches series by name and loads a series' episodes into a ShowInfo. Each
 * call after login carries a bearer token, which the login endpoint gives for the configured API
 * key. SearchResult reads tvdb_id into id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EpisodeRenamer6.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace APICommunications
{
	public static class TVDBAPI
	{
		public class SearchResult
		{
			[JsonProperty("tvdb_id")]
			public int id;
		}

		public class ShowDetailedInfo : ShowInfo
		{
		}

		public class ShowDetailedInfoCollection : List<ShowDetailedInfo>
		{
		}

		/// <summary>
		/// Null until a login succeeds; a failed login returns null too, so the next call logs in
		/// again.
		/// </summary>
		private static string token = null;

		// Logs in with the API key on first use; the bearer token is kept for the later calls.
		private static string Token => token ?? (token = APIRequest.Send($"{Settings.Default.TVDBUrl}/login", json => (string)json["data"]["token"],
			body: new JObject { ["apikey"] = Settings.Default.TVDBApiKey }.ToString()).returnObject);

		public static APIResult<SearchResult[]> SearchForShow(string showName)
		{
			return APIRequest.Send($"{Settings.Default.TVDBUrl}/search?query={Uri.EscapeDataString(showName)}&type=series", json => json["data"].ToObject<SearchResult[]>(), Token);
		}

		public static APIResult<ShowDetailedInfo> GetShowDetailedInfo(int id)
		{
			return APIRequest.Send($"{Settings.Default.TVDBUrl}/series/{id}/episodes/default", json => ShowInfo.Create<ShowDetailedInfo>(id, (string)json["data"]["series"]["name"],
				json["data"]["episodes"].Select(x => ((int)x["seasonNumber"], (int)x["number"], (string)x["name"]))), Token);
		}
	}
}
