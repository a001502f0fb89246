/*
 * Queries TVMaze with no login: a name search yields each hit's show id, and one request with
 * embedded episodes gives the show's name and numbered episodes, grouped into seasons by
 * ShowInfo.Create.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using APICommunications;
using EpisodeRenamer6.Properties;
using Newtonsoft.Json.Linq;

namespace TVMaze
{
	public static class TVMazeAPI
	{
		public class SearchResult
		{
			/// <summary>
			/// Each hit nests the show object; only its id is read.
			/// </summary>
			public Show show;
		}

		public class Show
		{
			public int id;
		}

		public class ShowDetailedInfo : ShowInfo
		{
		}

		public class ShowDetailedInfoCollection : List<ShowDetailedInfo>
		{
		}

		public static APIResult<SearchResult[]> SearchForShow(string showName)
		{
			// Escaping keeps spaces and ampersands in a name inside the q parameter.
			return APIRequest.Send($"{Settings.Default.TVMazeUrl}/search/shows?q={Uri.EscapeDataString(showName)}", json => json.ToObject<SearchResult[]>());
		}

		public static APIResult<ShowDetailedInfo> GetShowDetailedInfo(int id)
		{
			// Episodes without a number are specials placed inside a season; they are left out.
			return APIRequest.Send($"{Settings.Default.TVMazeUrl}/shows/{id}?embed=episodes", json => ShowInfo.Create<ShowDetailedInfo>((int)json["id"], (string)json["name"],
				json["_embedded"]["episodes"].Where(x => x["number"].Type == JTokenType.Integer).Select(x => ((int)x["season"], (int)x["number"], (string)x["name"]))));
		}
	}
}
