/*
 * Drives the main form through its named controls to check behaviour end to end: settings kept
 * across starts, extension filtering, folder loads and file drops, the editing panels and group
 * edits, renaming on disk, sorting, view mode switches, dragging an entry and show search. Opening
 * the form, finding controls, clicking and waiting come from FormTestBase.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EpisodeRenamer6.Properties;
using Xunit;

namespace EpisodeRenamer6.Tests
{
	public class FormTests : FormTestBase
	{
		/// <summary>
		/// Saves three user settings, reloads them and opens a fresh form, which must show each one
		/// in its control; the mode is trimmed before comparing.
		/// </summary>
		[Fact]
		public void StartShowsTheSavedSettings()
		{
			Settings.Default.MediaFolder = folder;
			Settings.Default.FileExtensions = ".mkv|.avi";
			Settings.Default.ViewMode = "Eltator Mode";
			Settings.Default.Save();
			RestartSettings();
			OpenForm();

			Assert.Equal("Episode Renamer 6", form.Text);
			Assert.Equal(folder, Get<TextBox>("mediaFolderTB").Text);
			Assert.Equal(".mkv|.avi", Get<TextBox>("extensionsTB").Text);
			Assert.Equal("Eltator Mode", Get<ComboBox>("viewModesCB").SelectedItem.ToString().Trim());
		}

		/// <summary>
		/// No explicit Save here: the reload click and the view mode pick must store folder and
		/// mode themselves, while the untouched extensions come back as the setting's default.
		/// </summary>
		[Fact]
		public void SettingsComeBackOnTheNextStart()
		{
			Get<TextBox>("mediaFolderTB").Text = folder;
			Click("reloadMediaBTN");
			Get<ComboBox>("viewModesCB").SelectedIndex = 1;
			RestartSettings();
			OpenForm();

			Assert.Equal(folder, Get<TextBox>("mediaFolderTB").Text);
			Assert.Equal(".mkv|.avi|.mp4", Get<TextBox>("extensionsTB").Text);
			Assert.Equal("Eltator Mode", Get<ComboBox>("viewModesCB").SelectedItem.ToString().Trim());
		}

		/// <summary>
		/// Junk has no dot and .a is dropped as well, while the space splits .webm from .avi, so
		/// box and saved setting both read .mkv|.webm|.avi. The load then shows the filter in use:
		/// .mp4 is no longer listed.
		/// </summary>
		[Fact]
		public void UpdateKeepsOnlyWellFormedExtensionsAndLoadsOnlyThose()
		{
			Get<TextBox>("extensionsTB").Text = ".mkv|junk|.a|.webm .avi";
			Click("extensionsBTN");
			Assert.Equal(".mkv|.webm|.avi", Get<TextBox>("extensionsTB").Text);
			Assert.Equal(".mkv|.webm|.avi", Settings.Default.FileExtensions);

			LoadFolder("Show.S01E01.webm", "Film.2001.mp4", "notes.txt");
			Assert.Equal(new[] { "Show.S01E01.webm" }, Entries.Select(x => x.FileInformation.Name));
		}

		/// <summary>
		/// Four entries from five files show the subfolder is searched and .txt skipped. The bar
		/// reads 100 once entries exist and 0 after loading; names are compared sorted, and 2x03
		/// becomes S02E03.
		/// </summary>
		[Fact]
		public void ReloadFolderListsEveryValidFileWithItsProposedName()
		{
			MakeFiles("Breaking.Bad.S01E02.720p.mkv", Path.Combine("sub", "breaking bad 2x03.avi"), "Fawlty.Towers.S02E01.mkv", "Inception.2010.1080p.mp4", "notes.txt");
			Get<TextBox>("mediaFolderTB").Text = folder;
			Click("reloadMediaBTN");
			WaitFor(() => Entries.Count == 4);
			Assert.Equal(100, Get<ProgressBar>("apiProgressPB").Value);
			WaitUntilLoaded();
			Assert.Equal(0, Get<ProgressBar>("apiProgressPB").Value);

			Assert.Equal(new[] { "Breaking Bad S01E02 - Cat's in the Bag...", "Breaking Bad S02E03 - Bit by a Dead Bee", "Fawlty Towers S02E01 - Communication Problems", "Inception" }, NewNames.OrderBy(x => x));

			// A typed path that does not exist keeps the last good folder.
			Get<TextBox>("mediaFolderTB").Text = Path.Combine(folder, "missing");
			Click("reloadMediaBTN");
			WaitUntilLoaded();
			Assert.Equal(folder, Settings.Default.MediaFolder);
			Assert.Equal(4, Entries.Count);
		}

		/// <summary>
		/// Raises the panel's protected OnDragDrop with a FileDrop data object holding the paths,
		/// as a drag from the file manager would, then waits for loading to finish.
		/// </summary>
		private void Drop(params string[] files)
		{
			Raise(Get<FlowLayoutPanel>("renamingFP"), "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
			WaitUntilLoaded();
		}

		/// <summary>
		/// files[1] comes in both drops, yet three names, not four, are listed. Severance's entry
		/// from the first drop sits after Breaking Bad, and the second drop's only new file comes
		/// last.
		/// </summary>
		[Fact]
		public void DroppedFilesAreAddedOnce()
		{
			var files = MakeFiles("Severance.S01E01.mkv", "Breaking.Bad.S01E01.mkv", "Fawlty.Towers.S01E02.mkv");
			Drop(files[0], files[1]);
			Drop(files[1], files[2]);
			Assert.Equal(new[] { "Breaking Bad S01E01 - Pilot", "Severance S01E01 - Good News About Hell", "Fawlty Towers S01E02 - The Builders" }, NewNames);
		}

		/// <summary>
		/// The first pick enables both panels, filled from TVMaze with season 1 episode 2. A second
		/// pick clears the first entry's Selected flag; the film has no show, so the panels are
		/// disabled and season reads 0 and None.
		/// </summary>
		[Fact]
		public void SelectingAnEntryFillsTheEditingPanels()
		{
			LoadFolder("Breaking.Bad.S01E02.mkv", "Breaking.Bad.S02E03.mkv", "Inception.2010.mp4");
			var first = Entry("Breaking.Bad.S01E02.mkv");
			Select(first);
			Assert.True(Get<GroupBox>("showInfoGB").Enabled && Get<GroupBox>("mediaInfoGB").Enabled);
			Assert.Equal("TVMaze", Get<ComboBox>("apiShowCB").SelectedItem);
			Assert.Equal("Breaking Bad", Get<ComboBox>("showChoiceCB").SelectedItem.ToString());
			Assert.Equal((1, 2), ((int)Get<NumericUpDown>("seasonNUD").Value, (int)Get<NumericUpDown>("episodeNUD").Value));
			Assert.Equal("Season: 1", Get<ComboBox>("seasonCB").SelectedItem);
			Assert.Equal("2 - Cat's in the Bag...", Get<ComboBox>("episodeCB").SelectedItem.ToString());

			Select(Entry("Breaking.Bad.S02E03.mkv"));
			Assert.False(first.Selected);
			Assert.Equal(3, (int)Get<NumericUpDown>("episodeNUD").Value);

			Select(Entry("Inception.2010.mp4"));
			Assert.False(Get<GroupBox>("showInfoGB").Enabled || Get<GroupBox>("mediaInfoGB").Enabled);
			Assert.Equal((0, "None"), ((int)Get<NumericUpDown>("seasonNUD").Value, Get<ComboBox>("seasonCB").SelectedItem));
		}

		/// <summary>
		/// Numbers and title are set apart: episode 3 in the box keeps the old title until the
		/// episode combo is picked. After the API switch the numbers stay S02E03 while the title,
		/// Pilot, comes from the TVDB show's picked season and episode.
		/// </summary>
		[Fact]
		public void EditingTheSelectedEntryChangesItsNewName()
		{
			LoadFolder("Breaking.Bad.S01E02.mkv");
			var entry = Entries.Single();
			Select(entry);

			Get<NumericUpDown>("episodeNUD").Value = 3;
			Assert.Equal("Breaking Bad S01E03 - Cat's in the Bag...", entry.NewFileName);
			Get<ComboBox>("episodeCB").SelectedIndex = 3;
			Assert.Equal("Breaking Bad S01E03 - ...And the Bag's in the River", entry.NewFileName);
			Get<NumericUpDown>("seasonNUD").Value = 2;
			Get<ComboBox>("seasonCB").SelectedIndex = 2;
			Assert.Equal("Breaking Bad S02E03 - Not Found", entry.NewFileName);

			Get<ComboBox>("apiShowCB").SelectedIndex = 1;
			Assert.Equal(MediaInformation.APISource.TVDB, entry.MediaInfo.APIFoundSource);
			var showChoice = Get<ComboBox>("showChoiceCB");
			showChoice.SelectedIndex = showChoice.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == "Breaking Bad");
			Get<ComboBox>("seasonCB").SelectedIndex = 1;
			Get<ComboBox>("episodeCB").SelectedIndex = 1;
			Assert.Equal("Breaking Bad S02E03 - Pilot", entry.NewFileName);
		}

		/// <summary>
		/// Giving one checked entry group 4 moves all three checked entries there; the unchecked
		/// one stays 0. Setting the middle entry, S01E02, to S02E05 shifts its mates alike, E01 to
		/// E04 and E03 to E06, and the API switch and show pick reach the whole group.
		/// </summary>
		[Fact]
		public void GroupedEntriesFollowTheSelectedOne()
		{
			LoadFolder("Breaking.Bad.S01E01.mkv", "Breaking.Bad.S01E02.mkv", "Breaking.Bad.S01E03.mkv", "Severance.S01E01.mkv");
			var group = Entries.Where(x => x.FileInformation.Name.StartsWith("Breaking")).ToList();
			group.ForEach(x => x.Checked = true);
			group[1].Group = 4;
			Assert.Equal(new[] { 4, 4, 4, 0 }, Entries.Select(x => x.Group));

			Select(group[1]);
			Get<NumericUpDown>("seasonNUD").Value = 2;
			Get<NumericUpDown>("episodeNUD").Value = 5;
			Assert.Equal(new[] { (2, 4), (2, 5), (2, 6) }, group.Select(x => (x.MediaInfo.Season, x.MediaInfo.Episode)));
			Assert.Equal((1, 1), (Entry("Severance.S01E01.mkv").MediaInfo.Season, Entry("Severance.S01E01.mkv").MediaInfo.Episode));

			Get<ComboBox>("apiShowCB").SelectedIndex = 1;
			Assert.All(group, x => Assert.Equal(MediaInformation.APISource.TVDB, x.MediaInfo.APIFoundSource));
			var showChoice = Get<ComboBox>("showChoiceCB");
			showChoice.SelectedIndex = showChoice.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == "Bad Monkey");
			Assert.All(group, x => Assert.StartsWith("Bad Monkey S02E", x.NewFileName));
		}

		[Fact]
		public void RenameMovesFilesOnDiskAndKeepsFailures()
		{
			LoadFolder("Breaking.Bad.S01E01.mkv", "Breaking.Bad.S01E02.mkv", "Inception.2010.mp4");
			Entry("Breaking.Bad.S01E01.mkv").Checked = true;
			Click("renameCheckedBTN");
			Assert.True(File.Exists(Path.Combine(folder, "Breaking Bad S01E01 - Pilot.mkv")));
			Assert.Equal(2, Entries.Count);

			// A file that is gone can't be renamed: an error is shown and its entry stays.
			File.Delete(Path.Combine(folder, "Inception.2010.mp4"));
			string error = null;
			// The error box is modal, so this timer ticks while Click waits, closes every form but
			// the main one and keeps its caption.
			var closer = new Timer { Interval = 100 };
			closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(x => x != form).ToList().ForEach(x => { error = x.Text; x.Close(); });
			closer.Start();
			Click("renameAllBTN");
			closer.Stop();
			Assert.Equal("File Rename Error", error);
			// The other Breaking Bad file is still renamed: the title's three dots run straight
			// into the extension's dot.
			Assert.True(File.Exists(Path.Combine(folder, "Breaking Bad S01E02 - Cat's in the Bag....mkv")));
			Assert.Equal(new[] { "Inception.2010.mp4" }, Entries.Select(x => x.FileInformation.Name));
		}

		[Fact]
		public void RemoveAllEmptiesTheList()
		{
			LoadFolder("Breaking.Bad.S01E01.mkv", "Inception.2010.mp4");
			Select(Entry("Breaking.Bad.S01E01.mkv"));
			Click("removeAllBTN");
			Assert.Empty(Entries);

			// The panels still show the removed entry's show; picking a season lists its episodes.
			Get<ComboBox>("seasonCB").SelectedIndex = 2;
			Assert.Equal(4, Get<ComboBox>("episodeCB").Items.Count);
		}

		/// <summary>
		/// Dropped one at a time, Severance comes first; sorting by new name puts Breaking Bad
		/// ahead of it.
		/// </summary>
		[Fact]
		public void SortOrdersEntriesByNewName()
		{
			var files = MakeFiles("Severance.S01E01.mkv", "Breaking.Bad.S01E01.mkv");
			Drop(files[0]);
			Drop(files[1]);
			Click("sortBTN");
			Assert.Equal(new[] { "Breaking Bad S01E01 - Pilot", "Severance S01E01 - Good News About Hell" }, NewNames);
		}

		/// <summary>
		/// Index 1 is Eltator Mode: every entry is rebuilt as MediaOptionEltator, yet the hand-set
		/// episode 7 survives in the name.
		/// </summary>
		[Fact]
		public void ViewModeRebuildsTheListWithTheSameEditsAndIsSaved()
		{
			LoadFolder("Breaking.Bad.S01E01.mkv", "Inception.2010.mp4");
			Select(Entry("Breaking.Bad.S01E01.mkv"));
			Get<NumericUpDown>("episodeNUD").Value = 7;
			Get<ComboBox>("viewModesCB").SelectedIndex = 1;

			Assert.All(Entries, x => Assert.IsType<MediaOptionEltator>(x));
			Assert.Equal(new[] { "Breaking Bad S01E07 - Pilot", "Inception" }, NewNames);
			Assert.Equal("Eltator Mode", Settings.Default.ViewMode.Trim());
		}

		/// <summary>
		/// The top entry's grip is a private designer field, so reflection fetches it. The cursor
		/// rests over the third entry for about 300 ms, giving the drag timer time to run, and a
		/// Click comes before MouseUp as a real press sends one. Afterwards the order is second,
		/// third, first, with the selection and name unchanged.
		/// </summary>
		[Fact]
		public void EltatorEntryDraggedDownStaysWhereItIsDropped()
		{
			Get<ComboBox>("viewModesCB").SelectedIndex = 1;
			LoadFolder("Breaking.Bad.S01E01.mkv", "Breaking.Bad.S01E02.mkv", "Breaking.Bad.S01E03.mkv");
			var entries = Entries.Cast<Control>().ToList();
			var grip = (Control)typeof(MediaOptionEltator).GetField("gripBTN", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(entries[0]);
			var selected = (IMediaOption)entries[1];
			Select(selected);
			var selectedName = selected.NewFileName;

			Cursor.Position = grip.PointToScreen(new Point(5, 5));
			Raise(grip, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Cursor.Position = entries[2].PointToScreen(new Point(entries[2].Width / 2, entries[2].Height / 2));
			var until = DateTime.Now.AddMilliseconds(300);
			WaitFor(() => DateTime.Now > until);
			Raise(grip, "OnClick", EventArgs.Empty);
			Raise(grip, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

			Assert.Equal(new[] { entries[1], entries[2], entries[0] }, Get<FlowLayoutPanel>("renamingFP").Controls.Cast<Control>());
			Assert.Equal(new[] { selected }, Entries.Where(x => x.Selected));
			Assert.Equal(selectedName, selected.NewFileName);
		}

		/// <summary>
		/// Searching twice for one name adds its shows once, leaving none plus two shows; the
		/// Continuous bar style is awaited before reading. The other source lists the same names,
		/// and picking Breaking Bad builds one tree node per season with one child per episode.
		/// </summary>
		[Fact]
		public void SearchAddsShowsAndFillsTheEpisodeTree()
		{
			Get<TabControl>("episodeOptionsTC").SelectedIndex = 1;
			Get<TextBox>("searchTB").Text = "bad monkey";
			Click("searchBTN");
			Click("searchBTN");
			WaitFor(() => Get<ProgressBar>("apiProgressPB").Style == ProgressBarStyle.Continuous);
			Assert.Equal(new[] { "none", "Bad Monkey", "Breaking Bad" }, Get<ComboBox>("showChoiceCB").Items.Cast<object>().Select(x => x.ToString()));

			Get<ComboBox>("apiSearchCB").SelectedIndex = 1;
			var searchChoice = Get<ComboBox>("searchChoiceCB");
			Assert.Equal(new[] { "none", "Bad Monkey", "Breaking Bad" }, searchChoice.Items.Cast<object>().Select(x => x.ToString()));
			searchChoice.SelectedIndex = 2;
			var tree = Get<TreeView>("episodeListsTV");
			Assert.Equal(new[] { "Season: 1", "Season: 2" }, tree.Nodes.Cast<TreeNode>().Select(x => x.Text));
			Assert.Equal(new[] { "1 - Pilot", "2 - Cat's in the Bag...", "3 - ...And the Bag's in the River" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(x => x.Text));

			// Seasons numbered by year: the tree lists the show's seasons, and the season list
			// keeps each season at the index of its number.
			Get<TextBox>("searchTB").Text = "daily show";
			Click("searchBTN");
			WaitFor(() => searchChoice.Items.Count == 4);
			searchChoice.SelectedIndex = 3;
			Assert.Equal(new[] { "Season: 2023", "Season: 2024" }, tree.Nodes.Cast<TreeNode>().Select(x => x.Text));
			var showChoice = Get<ComboBox>("showChoiceCB");
			showChoice.SelectedIndex = showChoice.Items.Cast<object>().ToList().FindIndex(x => x.ToString() == "The Daily Show");
			var seasons = Get<ComboBox>("seasonCB").Items;
			Assert.Equal((2025, "Season: 2024"), (seasons.Count, seasons[2024]));
		}
	}
}
