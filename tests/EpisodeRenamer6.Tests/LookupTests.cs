/*
 * Calls both API wrappers and the file name parser directly, with no form. Lookups check ids,
 * season ranges and dropped specials; the Theory cases trace file names to parsed fields, proposed
 * titles, cleaned entry names and JSON.
 */
using System.IO;
using System.Linq;
using APICommunications;
using Newtonsoft.Json.Linq;
using TVMaze;
using Xunit;

namespace EpisodeRenamer6.Tests
{
	public class LookupTests
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so StandIn.Start runs before every one.
		/// </summary>
		public LookupTests() => StandIn.Start();

		[Fact]
		public void TVMazeFindsShowsWithTheirNumberedEpisodesBySeason()
		{
			var search = TVMazeAPI.SearchForShow("breaking");
			Assert.True(search.success);
			Assert.Equal(new[] { 169 }, search.returnObject.Select(x => x.show.id));

			var show = TVMazeAPI.GetShowDetailedInfo(169).returnObject;
			Assert.Equal("Breaking Bad", show.ToString());
			// MinSeason 1 also shows that no season 0 was kept.
			Assert.Equal((1, 2), (show.MinSeason, show.MaxSeason));
			// The special without an episode number is left out of season 1.
			Assert.Equal(new[] { "1 - Pilot", "2 - Cat's in the Bag...", "3 - ...And the Bag's in the River" }, show.SeasonedEpisodes[1].Select(x => x.ToString()));

			// An unknown id yields success false instead of an exception.
			Assert.False(TVMazeAPI.GetShowDetailedInfo(999).success);
		}

		[Fact]
		public void TVDBLogsInAndFindsShowsWithoutSpecials()
		{
			// Search sends the token, so this first call also logs in.
			var search = TVDBAPI.SearchForShow("fawlty");
			Assert.True(search.success);
			Assert.Equal(new[] { 75932 }, search.returnObject.Select(x => x.id));

			var show = TVDBAPI.GetShowDetailedInfo(81189).returnObject;
			Assert.Equal("Breaking Bad", show.name);
			// Only keys 1 and 2 remain, since Create drops season 0.
			Assert.Equal(new[] { 1, 2 }, show.SeasonedEpisodes.Keys.OrderBy(x => x));

			Assert.False(TVDBAPI.GetShowDetailedInfo(999).success);
		}

		/// <summary>
		/// Builds the lists SetShowInfo matches a parsed title against: two shows fetched from each
		/// service by that service's own ids.
		/// </summary>
		private static (TVMazeAPI.ShowDetailedInfoCollection, TVDBAPI.ShowDetailedInfoCollection) Shows()
		{
			var maze = new TVMazeAPI.ShowDetailedInfoCollection();
			maze.AddRange(new[] { 169, 44933 }.Select(id => TVMazeAPI.GetShowDetailedInfo(id).returnObject));
			var tvdb = new TVDBAPI.ShowDetailedInfoCollection();
			tvdb.AddRange(new[] { 81189, 75932 }.Select(id => TVDBAPI.GetShowDetailedInfo(id).returnObject));
			return (maze, tvdb);
		}

		/// <summary>
		/// 5x01 gives Not Found as the loaded show ends at season 2; an unknown show still gets a
		/// formatted name, the bracketed year is left out, and the film's name is its title alone.
		/// </summary>
		[Theory]
		[InlineData("Breaking.Bad.S01E02.720p.mkv", "Breaking Bad S01E02 - Cat's in the Bag...")]
		[InlineData("Fawlty.Towers.S02E01.mkv", "Fawlty Towers S02E01 - Communication Problems")]
		[InlineData("breaking bad 5x01.avi", "Breaking Bad S05E01 - Not Found")]
		[InlineData("Unknown.Show.S01E01.mkv", "Unknown Show S01E01 - Not Found")]
		[InlineData("Severance (2022) S01E01.mkv", "Severance S01E01 - Good News About Hell")]
		[InlineData("Inception.2010.1080p.mp4", "Inception")]
		public void ProposedNameComesFromTheMatchedShow(string fileName, string proposed)
		{
			var (maze, tvdb) = Shows();
			var mediaInfo = new MediaInformation(fileName);
			mediaInfo.SetShowInfo(maze, tvdb);
			Assert.Equal(proposed, mediaInfo.FormattedTitle);
		}

		[Fact]
		public void NewNameDropsCharactersNotAllowedInFileNames()
		{
			var (maze, tvdb) = Shows();
			var mediaInfo = new MediaInformation("Severance.S01E02.mkv");
			mediaInfo.SetShowInfo(maze, tvdb);
			var entry = new MediaOptionRegular(new FileInfo("Severance.S01E02.mkv"), mediaInfo);
			Assert.Equal("Severance S01E02 - Half LoopIn Perpetuity", entry.NewFileName);
		}

		/// <summary>
		/// Lower-case titles come back capitalised, 1012 splits into season 10 episode 12, and 1999
		/// in the film name gives no season or episode.
		/// </summary>
		[Theory]
		[InlineData("the.show.S02E05.x264.mkv", MediaInformation.MediaType.Series, "The Show", 2, 5)]
		[InlineData("the show 1012.mkv", MediaInformation.MediaType.Series, "The Show", 10, 12)]
		[InlineData("the show s10e5.mkv", MediaInformation.MediaType.Series, "The Show", 10, 5)]
		[InlineData("David.Makes.Man.S01E02.mkv", MediaInformation.MediaType.Series, "David Makes Man", 1, 2)]
		[InlineData("Some.Film.1999.DVD.avi", MediaInformation.MediaType.Movie, "Some Film", 0, 0)]
		public void FileNamesAreParsed(string fileName, MediaInformation.MediaType type, string title, int season, int episode)
		{
			var mediaInfo = new MediaInformation(fileName);
			Assert.Equal((type, title, season, episode), (mediaInfo.MediaFoundType, mediaInfo.Title, mediaInfo.Season, mediaInfo.Episode));
		}

		/// <summary>
		/// ShowInfo's episode dictionary is marked ScriptIgnore, so the nested TVMaze show yields
		/// fields such as id, here 169.
		/// </summary>
		[Fact]
		public void ToStringGivesTheParsedInformationAsJson()
		{
			var (maze, tvdb) = Shows();
			var mediaInfo = new MediaInformation("breaking bad 1x02.mkv");
			mediaInfo.SetShowInfo(maze, tvdb);
			new MediaOptionRegular(new FileInfo("breaking bad 1x02.mkv"), mediaInfo);
			var json = JObject.Parse(mediaInfo.ToString());
			Assert.Equal(("Breaking Bad", 1, 2, 169), ((string)json["Title"], (int)json["Season"], (int)json["Episode"], (int)json["TVMazeShowInfo"]["id"]));
		}
	}
}
