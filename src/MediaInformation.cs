/*
 * Parses a media file name into a title, a series-or-movie type and season and episode numbers,
 * then matches it against show lists from two episode APIs to build a display name. The
 * constructor runs SetFormattedTitle, which strips quality and format tags, cuts out a year and
 * looks for a season/episode pattern. SetShowInfo then picks a show record by exact name or by
 * shared title words, and records which API supplied it. FormattedTitle is rebuilt on each read
 * from the chosen record's episode list, keyed by NameSeason and NameEpisode. Most setters raise
 * OnChange with a MOEventArgs naming what changed, so listeners can refresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TVMaze;
using APICommunications;

namespace EpisodeRenamer6
{
	public class MediaInformation
	{

		private string formattedTitle = null;
		/// <summary>
		/// Decides which API record GetFormattedTitle reads; the two-collection SetShowInfo sets it
		/// through APIFoundSource, so a change event fires.
		/// </summary>
		private APISource apiFoundSource = APISource.TVMaze;

		public TVMazeAPI.ShowDetailedInfo TVMazeShowInfo
		{
			get;
			private set;
		}

		public TVDBAPI.ShowDetailedInfo TVDBShowInfo
		{
			get;
			private set;
		}

		public APISource APIFoundSource
		{
			get
			{
				return apiFoundSource;
			}
			set
			{
				apiFoundSource = value;
				TriggerChange(MOEventArgs.Change.ApiSource);
			}
		}
		/// <summary>
		/// Matches the years 1950 to 2059; only the first match is located, and a movie title is
		/// cut at it.
		/// </summary>
		private readonly string defaultYearPattern = @"(19[5-9][0-9])|(20[0-5][0-9])";
		/// <summary>
		/// Each entry is one alternation of tags to strip; the last escapes the platform's invalid
		/// file-name characters joined with commas, then turns the commas into bars.
		/// </summary>
		private readonly string[] defaultRemovalPatterns = new string[] {
			@"DVD|[^a-z\d]DL[^a-z\d]|3D|BluRay|HD\s?DVD",
			@"720p|1080p|1440p|2160p|480p|HDTV",
			@"DD5.1|DTS|Atmos|track[_\s][1-9]",
			@"[xh]26[4-5]|mp4|avi|wmv|xvid|divx|m2ts",
			Regex.Escape(string.Join(",", Path.GetInvalidFileNameChars())).Replace(',', '|')
		};

		/// <summary>
		/// Optional S, one to three digits, then one or more groups of an optional E, x, &amp;,
		/// dash or space plus one to three digits, so S01E02, 1x02 and a bare 102 all match, but a
		/// lone digit does not.
		/// </summary>
		private static string defaultSeriesPattern = @"S?\s?\d{1,3}\s?([Ex&\-\s]?\d{1,3}){1,}";
		private static string removeModifiersPattern = @"[^a-z0-9&\s-']";

		/// <summary>
		/// Setting trims the value and raises a Title change; inside the class only the
		/// single-record SetShowInfo overloads set it, while parsing writes formattedTitle
		/// directly.
		/// </summary>
		public string Title
		{
			get {
				return formattedTitle;
			}
			private set {
				formattedTitle = value.Trim();
				TriggerChange(MOEventArgs.Change.Title);
			}
		}

		public string FormattedTitle
		{
			get {
				return GetFormattedTitle();
			}
			private set
			{
				SetFormattedTitle(value);
			}
		}

		/// <summary>
		/// Shared by all instances; SetFormattedTitle adds them, dots removed, as one more strip
		/// pattern, so they must be filled before files are parsed.
		/// </summary>
		public static List<string> FileExtensions
		{
			get;
			set;
		} = new List<string>();

		public MediaType MediaFoundType
		{
			get;
			set;
		} = MediaType.Movie;

		/// <summary>
		/// Keeps the handler out of the JSON produced by ToString.
		/// </summary>
		[ScriptIgnore]
		public EventHandler OnChange = null;

		/// <summary>
		/// Property initializers run before the constructor body, so the first parse always uses
		/// the default pattern; a new value only affects later parses.
		/// </summary>
		public string SeriesDeterminer
		{
			get;
			set;
		} = defaultSeriesPattern;

		private int season = 0;
		public int Season
		{
			get {
				return season;
			}
			set {
				season = value;
				TriggerChange(MOEventArgs.Change.Season);
			}
		}

		private int episode= 0;
		public int Episode
		{
			get {
				return episode;
			}
			set {
				episode = value;
				TriggerChange(MOEventArgs.Change.Episode);
			}
		}

		/// <summary>
		/// NameSeason and NameEpisode drive the episode-name lookup, while the printed SxxEyy uses
		/// Season and Episode; parsing sets each pair to the same numbers.
		/// </summary>
		private int nameSeason = 0;
		public int NameSeason
		{
			get {
				return nameSeason;
			}
			set {
				nameSeason = value;
				TriggerChange(MOEventArgs.Change.NSeason);
			}
		}

		private int nameEpisode = 0;
		public int NameEpisode
		{
			get {
				return nameEpisode;
			}
			set {
				nameEpisode = value;
				TriggerChange(MOEventArgs.Change.NEpisode);
			}
		}

		public MediaInformation(string showName)
		{
			SetFormattedTitle(showName);
		}

		/// <summary>
		/// Movies return true without searching. For each API, the first candidate whose cleaned
		/// name equals the cleaned title wins; otherwise the candidate sharing the most title
		/// words. Unlike the single-record overloads, this leaves Title unchanged and raises no
		/// ShowInfo event.
		/// </summary>
		public bool SetShowInfo(TVMazeAPI.ShowDetailedInfoCollection seriesInfoTVMaze, TVDBAPI.ShowDetailedInfoCollection seriesInfoTvdb)
		{
			if (MediaFoundType == MediaType.Movie)
				return true;

			Regex removeModifiers = new Regex(removeModifiersPattern, RegexOptions.IgnoreCase);
			// Alternation of the escaped, de-duplicated, non-empty title words, used to score
			// candidate shows by how many title words they contain.
			var selfTitleWords = "(" + string.Join("|", Title.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => Regex.Escape(removeModifiers.Replace(x, ""))).Where(x => x.Length > 0).Distinct().ToArray()) + ")";

			TVMazeShowInfo = seriesInfoTVMaze.Where(showInfo =>
			{
				// Anchored at both ends and run without IgnoreCase, so the whole cleaned name must
				// match with the same case; e.g. title The Office matches The Office but not The
				// Office (US), which cleans to The Office US.
				return Regex.IsMatch(removeModifiers.Replace(showInfo.name, ""), $"^{removeModifiers.Replace(Title, "").Trim()}$");
			}).FirstOrDefault();

			if (TVMazeShowInfo == null)
			{
				// Fallback picks the candidate with the most title-word hits, and none without a
				// hit; ties keep the earlier entry because the ordering is stable.
				TVMazeShowInfo = seriesInfoTVMaze.Select(x => new KeyValuePair<TVMazeAPI.ShowDetailedInfo, int>(x, Regex.Matches(removeModifiers.Replace(x.name, ""), selfTitleWords, RegexOptions.IgnoreCase).Count))
					.Where(x => x.Value > 0).OrderByDescending(x => x.Value).Select(x => x.Key).FirstOrDefault();
			}

			TVDBShowInfo = seriesInfoTvdb.Where(showInfo =>
			{
				return Regex.IsMatch(removeModifiers.Replace(showInfo.name, ""), $"^{removeModifiers.Replace(Title, "").Trim()}$");
			}).FirstOrDefault();

			if (TVDBShowInfo == null)
			{
				TVDBShowInfo = seriesInfoTvdb.Select(x => new KeyValuePair<TVDBAPI.ShowDetailedInfo, int>(x, Regex.Matches(removeModifiers.Replace(x.name, ""), selfTitleWords, RegexOptions.IgnoreCase).Count))
					.Where(x => x.Value > 0).OrderByDescending(x => x.Value).Select(x => x.Key).FirstOrDefault();
			}

			// TVMaze is preferred when both APIs yield a record; false means neither did.
			if (TVMazeShowInfo != null)
			{
				APIFoundSource = APISource.TVMaze;
				return true;
			}
			else if (TVDBShowInfo != null) {
				APIFoundSource = APISource.TVDB;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// A non-null record also replaces Title with its name; the return says whether a record is
		/// now set.
		/// </summary>
		public bool SetShowInfo(TVMazeAPI.ShowDetailedInfo showInfo)
		{
			TVMazeShowInfo = showInfo;
			if (TVMazeShowInfo != null)
				this.Title = TVMazeShowInfo.name;
			TriggerChange(MOEventArgs.Change.ShowInfo);
			return TVMazeShowInfo != null;
		}

		public bool SetShowInfo(TVDBAPI.ShowDetailedInfo showInfo)
		{
			TVDBShowInfo = showInfo;
			if (TVDBShowInfo != null)
				this.Title = TVDBShowInfo.name;
			TriggerChange(MOEventArgs.Change.ShowInfo);
			return TVDBShowInfo != null;
		}

		/// <summary>
		/// Raises a general Trigger change; parsing ends with it, and SetInitComponents calls it to
		/// fill the first file name.
		/// </summary>
		public void TriggerChange()
		{
			TriggerChange(MOEventArgs.Change.Trigger);
		}

		private void TriggerChange(MOEventArgs.Change option)
		{
			if (OnChange != null)
				OnChange(this, new MOEventArgs(option));
		}

		/// <summary>
		/// Example: The.Office.S02E05.720p.mkv with .mkv registered becomes The.Office.S02E05.., no
		/// year is found, identifier S02E05 splits into 2 and 5, and the text before it gives The
		/// Office.
		/// </summary>
		private void SetFormattedTitle(string showName)
		{
			// ToTitleCase capitalises word starts and leaves all-capital words as they are.
			TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
			var patterns = new List<string>(defaultRemovalPatterns);
			if (FileExtensions.Count > 0)
				patterns.Add(@"(" + string.Join("|", FileExtensions.Select(x => x.Replace(".", ""))) + @")");
			// Junk tokens are stripped before the year and series searches, so tags such as 1080p
			// or x264 can't be read as season or episode digits. A token is never cut out of a
			// word: it may not have a letter on both sides of its start or of its end.
			string tempTitle = Regex.Replace(showName, @"(?:(?<![a-z])|(?![a-z]))(" + string.Join("|", patterns) + @")(?:(?<![a-z])|(?![a-z]))", "", RegexOptions.IgnoreCase);

			// Stripping the year before the series search keeps e.g. 1979 from reading as season
			// 19 episode 79; the text before the year's index is unchanged by the removal, so the
			// movie branch can still cut there.
			Match matchYear;
			if ((matchYear = Regex.Match(tempTitle, defaultYearPattern)).Success)
				tempTitle = tempTitle.Replace(matchYear.Value, "");

			var matchSeries = Regex.Matches(tempTitle, SeriesDeterminer, RegexOptions.IgnoreCase);
			if (matchSeries != null && matchSeries.Count > 0)
			{
				MediaFoundType = MediaType.Series;
				var identifier = GetSeriesIdentifier(matchSeries);
				// The title is the text before the identifier's first occurrence, with dots,
				// dashes and underscores turned into spaces.
				formattedTitle = textInfo.ToTitleCase(Regex.Replace(tempTitle.Substring(0, tempTitle.IndexOf(identifier)), @"[.\-_]", " ")).Trim();
				if (Regex.IsMatch(identifier, @"[Ex&\-\s]", RegexOptions.IgnoreCase))
				{
					var numbers = Regex.Replace(identifier, @"[Ex&\-\s]", "|", RegexOptions.IgnoreCase).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
						.Select(x => Regex.Replace(x, "[^0-9]", ""))
						.Where(x => x.Length > 0)
						.Select(int.Parse).ToArray();
					// Numbers missing from the identifier keep the current values.
					Season = numbers.Length > 0 ? numbers[0] : Season;
					NameSeason = Season;
					Episode = numbers.Length > 1 ? numbers[1] : Episode;
					NameEpisode = Episode;
				}
				else
				{
					// Without separators, digits are split by count: up to three give a one-digit
					// season (102 becomes season 1 episode 2), four or more give two (1005 becomes
					// season 10 episode 5); fewer than two digits change nothing.
					var numbers = Regex.Replace(identifier, "[^0-9]", "");
					if (numbers.Length > 1)
					{
						int seasonDigits = numbers.Length > 3 ? 2 : 1;
						Season = int.Parse(numbers.Substring(0, seasonDigits));
						NameSeason = Season;
						Episode = int.Parse(numbers.Substring(seasonDigits));
						NameEpisode = Episode;
					}
				}
			}
			else
			{
				MediaFoundType = MediaType.Movie;
				// Example: Alien.1979.BluRay.mkv strips to Alien.1979.., the year sits at index 6,
				// and the cut text Alien. becomes Alien.
				formattedTitle = textInfo.ToTitleCase(Regex.Replace(tempTitle.Substring(0, matchYear.Success ? matchYear.Index : tempTitle.Length), @"[.\-_]", " ")).Trim();
			}

			TriggerChange();
		}

		/// <summary>
		/// Prefers the first match holding a separator; otherwise takes the second match when there
		/// are three or more, else the last. Values are trimmed, so a match picked only for a
		/// leading space can still take the digits-only branch.
		/// </summary>
		private string GetSeriesIdentifier(MatchCollection possibleIdentifiers)
		{
			Match[] matches = possibleIdentifiers.Cast<Match>().ToArray();
			string pattern = matches.Where(x => Regex.IsMatch(x.Value, @"[Ex&\-\s]", RegexOptions.IgnoreCase)).Select(x => x.Value.Trim()).FirstOrDefault();
			if (string.IsNullOrEmpty(pattern))
			{
				return matches[matches.Length > 2 ? 1 : matches.Length - 1].Value.Trim();
			}

			return pattern;
		}

		/// <summary>
		/// Series read as title SxxEyy - episode, padded to two digits; e.g. The Office, season 2,
		/// episode 5 with no record covering season 2 gives The Office S02E05 - Not Found. Movies
		/// return the parsed title.
		/// </summary>
		private string GetFormattedTitle()
		{
			if (MediaFoundType == MediaType.Series)
			{
				string title;
				string episodeName;
				// The record must belong to the current source and hold NameSeason; its name then
				// replaces the parsed title.
				if (apiFoundSource == APISource.TVMaze && TVMazeShowInfo != null && TVMazeShowInfo.SeasonedEpisodes.ContainsKey(NameSeason))
				{
					title = TVMazeShowInfo.name;
					episodeName = TVMazeShowInfo.SeasonedEpisodes[NameSeason].Where(x => x.episodeNumber == NameEpisode).Select(x => x.name).FirstOrDefault() ?? "Not Found";
				}
				else if (apiFoundSource == APISource.TVDB && TVDBShowInfo != null && TVDBShowInfo.SeasonedEpisodes.ContainsKey(NameSeason))
				{
					title = TVDBShowInfo.name;
					episodeName = TVDBShowInfo.SeasonedEpisodes[NameSeason].Where(x => x.episodeNumber == NameEpisode).Select(x => x.name).FirstOrDefault() ?? "Not Found";
				}
				else
				{
					title = Title;
					episodeName = "Not Found";
				}

				return $"{ title } S{Season.ToString().PadLeft(2, '0')}E{Episode.ToString().PadLeft(2, '0')} - {episodeName}";
			}
			else
			{
				return formattedTitle.Trim();
			}
		}

		public override string ToString()
		{
			// Serializes the public properties to JSON.
			return new JavaScriptSerializer().Serialize(this);
		}

		public enum MediaType
		{
			Series = 0,
			Movie = 1
		}

		public enum APISource
		{
			TVMaze = 0,
			TVDB = 1
		}
	}

}
