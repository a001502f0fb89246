using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using APICommunications;
using EpisodeRenamer6.Properties;

namespace EpisodeRenamer6
{
    public partial class EpisodeRenamer6 : Form
    {
        #region Public Enums

        public enum ViewMode { RegularMode, EltatorMode }

        #endregion

        #region Private Variables

        private Thread apiBackgroundWorker;
        private int originalExStyle = -1;
        private bool enableFormLevelDoubleBuffering = true;
        private bool isRunning = false;
        // Guards the shared show collections, which the search worker, the file worker and the UI
        // thread all use.
        private static readonly object showInfoLock = new object();

        #endregion

        #region Private Properties

        private static TVMaze.TVMazeAPI.ShowDetailedInfoCollection showInfoTVMaze { get; set; }

        private static TVDBAPI.ShowDetailedInfoCollection showInfoTVDB { get; set; }

        /// <summary>
        /// Reads the Selected and MediaInfo properties through reflection, so any control type that
        /// has them takes part. If nothing is selected, it returns null.
        /// </summary>
        private MediaInformation SelectedShowInfo => renamingFP.Controls.Cast<Control>().Where(GetControlSelectedState).Select(GetControlMediaInformation).FirstOrDefault();

        private string MediaFolder
        {
            get { return Settings.Default.MediaFolder; }
            set
            {
                mediaFolderTB.Text = value;
                Settings.Default.MediaFolder = value;
                Settings.Default.Save();
            }
        }

        private string FileExtensions
        {
            get { return Settings.Default.FileExtensions; }
            set
            {
                //regex filter
                var filtered = Regex.Matches(value, @"\.[0-9a-z]{2,4}", RegexOptions.IgnoreCase).Cast<Match>().ToList();

                //update settings
                Settings.Default.FileExtensions = string.Join("|", filtered.Select(x => x.Value));
                Settings.Default.Save();

                //update Media File list
                MediaInformation.FileExtensions = filtered.Select(x => x.Value).ToList();

                //set textbox afer to get back any changes
                extensionsTB.Text = Settings.Default.FileExtensions;
            }
        }

        private List<string> FileExtensionList => Settings.Default.FileExtensions.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();

        private ViewMode CurrentView
        {
            get { return StringToViewMode(Settings.Default.ViewMode); }
            set
            {
                //update settings
                Settings.Default.ViewMode = ViewModeToString(value);
                Settings.Default.Save();

                // Takes a snapshot of each option's file and media info before the controls are
                // disposed. The new controls are built from this snapshot, so the user's edits
                // survive a view switch.
                List<MediaFile> files = renamingFP.Controls.Cast<Control>().OfType<IMediaOption>().Select(mediaOption => new MediaFile { fileInfo = mediaOption.FileInformation, mediaInfo = mediaOption.MediaInfo }).ToList();
                // ToList copies the control list first, because disposing a control removes it
                // from the collection being walked.
                renamingFP.Controls.Cast<Control>().ToList().ForEach(x => x.Dispose());

                //repopulate with the new view mode
                AddMediaOptions(files);
            }
        }

        private string[] ViewModes => Enum.GetValues(typeof(ViewMode)).Cast<ViewMode>().Select(ViewModeToString).ToArray();

        #endregion

        #region Initalization

        public EpisodeRenamer6()
        {
            InitializeComponent();

            //init the show infos
            showInfoTVMaze = new TVMaze.TVMazeAPI.ShowDetailedInfoCollection();
            showInfoTVDB = new TVDBAPI.ShowDetailedInfoCollection();

            //populate API choice value
            apiShowCB.Items.AddRange(Enum.GetNames(typeof(MediaInformation.APISource)));
            apiShowCB.SelectedIndex = 0;

            apiSearchCB.Items.AddRange(Enum.GetNames(typeof(MediaInformation.APISource)));
            apiSearchCB.SelectedIndex = 0;

            //populate show choices
            PopulateShowInformation(MediaInformation.APISource.TVMaze);
            PopulateSearchInformation(MediaInformation.APISource.TVMaze);

            //populate values for seaons and episodes
            PopulateSeasonsForShow(0);
            PopulateEpisodesForShowSeason(0);

            showInfoGB.Enabled = false;
            mediaInfoGB.Enabled = false;

            mediaFolderTB.Text = MediaFolder;
            extensionsTB.Text = FileExtensions;


            //populate file extensions from the settings
            MediaInformation.FileExtensions = FileExtensionList;

            //set up combo box
            viewModesCB.Items.AddRange(ViewModes);
            viewModesCB.SelectedIndex = viewModesCB.Items.IndexOf(ViewModeToString(CurrentView));
        }

        /// <summary>
        /// Builds the window style on every handle creation. The first call records the base
        /// extended style, so that turning enableFormLevelDoubleBuffering off can restore it
        /// exactly instead of leaving the composited bit set.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                if (originalExStyle == -1)
                    originalExStyle = base.CreateParams.ExStyle;

                var result = base.CreateParams;
                if (enableFormLevelDoubleBuffering)
                    result.ExStyle |= 0x02000000;
                else
                    result.ExStyle = originalExStyle;

                return result;
            }
        }

        #endregion

        #region ControlEvents

        //perfrom all renames
        private void renameAllBTN_Click(object sender, EventArgs e) => renamingFP.Controls.Cast<Control>().OfType<IMediaOption>().ToList().ForEach(MediaOption.RenameFile);

        //perform renames on checked items
        private void renameCheckedBTN_Click(object sender, EventArgs e) => renamingFP.Controls.Cast<Control>().OfType<IMediaOption>().Where(x => x.Checked).ToList().ForEach(MediaOption.RenameFile);

        //remove all options from the list
        private void removeAllBTN_Click(object sender, EventArgs e) => renamingFP.Controls.Cast<Control>().OfType<IMediaOption>().ToList().ForEach(MediaOption.Dispose);

        //sort all items by their intended name
        private void sortBTN_Click(object sender, EventArgs e) => Reorder();

        //show folder browser window to update MediaFolder
        private void browseMediaBTN_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                MediaFolder = folderBrowserDialog.SelectedPath;
                OpenMediaFolder();
            }
        }

        //update the MediaFolder from the value in mediaFolderTB and open
        private void reloadMediaBTN_Click(object sender, EventArgs e)
        {
            // If the typed path does not exist, the stored folder is kept, and the reload opens
            // the last valid folder instead.
            if (Directory.Exists(mediaFolderTB.Text))
                MediaFolder = mediaFolderTB.Text;

            OpenMediaFolder();
        }

        private void extensionsBTN_Click(object sender, EventArgs e) => FileExtensions = extensionsTB.Text;

        //dragdrop could only be enabled on one component
        private void renamingFP_DragDrop(object sender, DragEventArgs e) => AddMediaFiles((string[])e.Data.GetData(DataFormats.FileDrop));

        private void renamingFP_DragEnter(object sender, DragEventArgs e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;

        //searches for a new show
        private void searchBTN_Click(object sender, EventArgs e)
        {
            //a search is already running
            if (searchBackgroundWorker.IsBusy)
                return;
            apiProgressPB.Style = ProgressBarStyle.Marquee;
            searchBackgroundWorker.RunWorkerAsync(searchTB.Text); //background the search
        }

        private void apiSearchCB_SelectedIndexChanged(object sender, EventArgs e) => PopulateSearchInformation((MediaInformation.APISource)apiSearchCB.SelectedIndex);

        private void searchChoiceCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            episodeListsTV.Nodes.Clear();
            if (apiSearchCB.SelectedIndex == 0)
            {
                var showInformation = searchChoiceCB.Items[searchChoiceCB.SelectedIndex] as TVMaze.TVMazeAPI.ShowDetailedInfo;
                if (showInformation != null)
                    Enumerable.Range(showInformation.MinSeason, showInformation.MaxSeason - showInformation.MinSeason + 1).ToList().ForEach(seasonNum =>
                    {
                        var node = new TreeNode($"Season: {seasonNum}");
                        if (showInformation.SeasonedEpisodes.ContainsKey(seasonNum))
                            node.Nodes.AddRange(showInformation.SeasonedEpisodes[seasonNum].Select(x => new TreeNode(x.ToString())).ToArray());
                        episodeListsTV.Nodes.Add(node);
                    });
            }
            else if (apiSearchCB.SelectedIndex == 1)
            {
                var showInformation = searchChoiceCB.Items[searchChoiceCB.SelectedIndex] as TVDBAPI.ShowDetailedInfo;
                if (showInformation != null)
                    Enumerable.Range(showInformation.MinSeason, showInformation.MaxSeason - showInformation.MinSeason + 1).ToList().ForEach(seasonNum =>
                    {
                        var node = new TreeNode($"Season: {seasonNum}");
                        if (showInformation.SeasonedEpisodes.ContainsKey(seasonNum))
                            node.Nodes.AddRange(showInformation.SeasonedEpisodes[seasonNum].Select(x => new TreeNode(x.ToString())).ToArray());
                        episodeListsTV.Nodes.Add(node);
                    });
            }

            episodeListsTV.ExpandAll();
        }

        private void apiShowCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedShowInfo != null)
            {
                PopulateShowInformation((MediaInformation.APISource)apiShowCB.SelectedIndex);
                SelectedShowInfo.APIFoundSource = (MediaInformation.APISource)apiShowCB.SelectedIndex;
            }
        }

        //different combination of the show information
        private void showChoiceCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateSeasonsForShow(showChoiceCB.SelectedIndex);

            if (SelectedShowInfo != null)
            {
                if (SelectedShowInfo.APIFoundSource == MediaInformation.APISource.TVMaze && showChoiceCB.Items[showChoiceCB.SelectedIndex] is TVMaze.TVMazeAPI.ShowDetailedInfo)
                {
                    SelectedShowInfo.SetShowInfo((TVMaze.TVMazeAPI.ShowDetailedInfo)showChoiceCB.Items[showChoiceCB.SelectedIndex]);
                }
                else if (SelectedShowInfo.APIFoundSource == MediaInformation.APISource.TVDB && showChoiceCB.Items[showChoiceCB.SelectedIndex] is TVDBAPI.ShowDetailedInfo)
                {
                    SelectedShowInfo.SetShowInfo((TVDBAPI.ShowDetailedInfo)showChoiceCB.Items[showChoiceCB.SelectedIndex]);
                }
            }
        }

        //info update event
        private void seasonNUD_ValueChanged(object sender, EventArgs e)
        {
            if (SelectedShowInfo != null)
                SelectedShowInfo.Season = (int)seasonNUD.Value; //change season/episode update event for name selection
        }

        //info update event
        private void episodeNUD_ValueChanged(object sender, EventArgs e)
        {
            if (SelectedShowInfo != null)
                SelectedShowInfo.Episode = (int)episodeNUD.Value; //change season/episode update event for name selection
        }

        //update seasions for the customization name
        private void seasonCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedShowInfo != null)
                SelectedShowInfo.NameSeason = seasonCB.SelectedIndex;
            PopulateEpisodesForShowSeason(seasonCB.SelectedIndex);
        }

        //update episodes for the customization name
        private void episodeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedShowInfo != null)
                SelectedShowInfo.NameEpisode = episodeCB.SelectedIndex;
        }

        //allows prompt resizing of media options
        private void renamingFP_Resize(object sender, EventArgs e) => renamingFP.Controls.Cast<Control>().ToList().ForEach(x => x.Size = new Size(renamingFP.Width - (renamingFP.Padding.Left + renamingFP.Padding.Right) - 20, x.Height));

        //fixes graphical bugs on scrolling
        private void renamingFP_Scroll(object sender, ScrollEventArgs e) => renamingFP.Invalidate();

        //change the view mode
        private void viewModesCB_SelectedIndexChanged(object sender, EventArgs e) => CurrentView = StringToViewMode(viewModesCB.SelectedItem.ToString());

        #endregion

        #region SearchEvents

        //get the series information for each file
        private void searchBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the background worker thread. Only shows whose id is not already collected
            // are added, so repeated searches do not duplicate entries.
            GetSeriesInformationTVMaze((string)e.Argument).ForEach(showDetailedInfo => { lock (showInfoLock) if (!showInfoTVMaze.Any(x => x.id == showDetailedInfo.id)) showInfoTVMaze.Add(showDetailedInfo); });
            GetSeriesInformationTVDB((string)e.Argument).ForEach(showDetailedInfo => { lock (showInfoLock) if (!showInfoTVDB.Any(x => x.id == showDetailedInfo.id)) showInfoTVDB.Add(showDetailedInfo); });
        }

        //add all the options once all series information is acquired
        private void searchBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            apiProgressPB.Style = ProgressBarStyle.Continuous;
            // Both lists are rebuilt for the source currently selected in each combo, so the new
            // results show up without the user having to reselect.
            PopulateShowInformation((MediaInformation.APISource)apiShowCB.SelectedIndex);
            PopulateSearchInformation((MediaInformation.APISource)apiSearchCB.SelectedIndex);
        }

        #endregion

        #region Methods

        //add media files from a list of files (drag / drop event or through files in a folder)
        private void AddMediaFiles(string[] files)
        {
            //quit if the API processing is busy or if there are no new files to process
            if (isRunning || !AddNewFiles(files, out FileInfo[] fileList))
                return;
            isRunning = true;

            apiBackgroundWorker = new Thread(AddMediaFilesWorker) { IsBackground = true };
            apiBackgroundWorker.Start(fileList);
        }

        //check if the files being added are already there or not
        //adds the new files to an output array
        //returns false if there are no new files
        private bool AddNewFiles(string[] insertFiles, out FileInfo[] files)
        {
            var existingFiles = renamingFP.Controls.Cast<Control>().OfType<IMediaOption>().Select(mediaOption => mediaOption.FileInformation.FullName).ToArray();
            // Duplicates are found by an exact match on the full path string. A file already in
            // the panel is skipped, so a second load of the same folder adds only files that are
            // new.
            files = insertFiles.Where(file => !existingFiles.Contains(file)).Select(file => new FileInfo(file)).ToArray();
            return files.Length != 0;
        }

        //split into own thread
        private void AddMediaFilesWorker(object obj)
        {
            GetMediaFiles((FileInfo[])obj);

            //sleep to display done is complete
            Thread.Sleep(2000);
            // Invoke is needed because this runs on the worker thread and the progress bar belongs
            // to the UI thread.
            Invoke(new Action<int>(UpdateProgress), 0); //reset the progress
            isRunning = false;
        }

        //add the extensions as supported
        //query each file to see if the regex finds a match
        //if file is not a match, ignore
        //map to a new MediaFile object
        private void GetMediaFiles(FileInfo[] files)
        {
            // The stored extensions are joined into one alternation, such as (.mkv|.avi). The dots
            // are not escaped, so each dot matches any character.
            var supportedMedia = files.Where(x => Regex.IsMatch(x.Extension, $"({string.Join("|", MediaInformation.FileExtensions)})")).Select(x => new MediaFile(x)).ToList();

            double counter = 0;
            double total = supportedMedia.Count;

            //progress update 0 for the new round
            Invoke(new Action<int>(UpdateProgress), (int)counter);

            //call API to get show names for the files

            //filter out by movies/series and assign a generic tag
            //call a single show + assign
            //group the show + assign
            //call group and loop inside
            supportedMedia.Where(mediaFile =>
            {
                //if not a movie, return true to reach the next event
                if (mediaFile.mediaInfo.MediaFoundType == MediaInformation.MediaType.Series)
                    return true;

                //is a movie
                //update progress
                //send it to the window and return false
                counter++;
                // Progress is capped at 100 so that rounding in the counter/total ratio can never
                // push the bar past its maximum.
                var progress = (int)Math.Min((counter / total) * 100, 100);
                Invoke(new Action<int>(UpdateProgress), progress);
                Invoke(new Action<List<MediaFile>>(AddMediaOptions), new List<MediaFile> { mediaFile });
                return false;
            })
            .GroupBy(x => x.mediaInfo.Title)
            .ToDictionary(x => x.Key, y => y.ToList())
            .OrderBy(x => x.Key)
            .ToList()
            .ForEach((index, showTitle) =>
            {
                //call the API to get the show info
                GetSeriesInformationTVMaze(showTitle.Key).ForEach(showDetailedInfo => { lock (showInfoLock) if (showInfoTVMaze.Where(x => x.id == showDetailedInfo.id).Count() <= 0) showInfoTVMaze.Add(showDetailedInfo); });
                // A show is added to the shared collection only if its id is not already there.
                // This stops repeated folder loads from duplicating entries in the show lists.
                GetSeriesInformationTVDB(showTitle.Key).ForEach(showDetailedInfo => { lock (showInfoLock) if (showInfoTVDB.Where(x => x.id == showDetailedInfo.id).Count() <= 0) showInfoTVDB.Add(showDetailedInfo); }); //only check if exists in search results not the selection

                //for each media file in the show title group
                //picks up on the API result from above
                lock (showInfoLock) showTitle.Value.ForEach(x => x.mediaInfo.SetShowInfo(showInfoTVMaze, showInfoTVDB));

                //update progress
                counter += showTitle.Value.Count;
                // counter grows by the group size, so the bar reaches 100 only after every file,
                // movie or series, has been counted.
                var progress = (int)Math.Min((counter / total) * 100, 100);
                Invoke(new Action<int>(UpdateProgress), progress);

                //finally add all the options in the group and update
                Invoke(new Action<List<MediaFile>>(AddMediaOptions), showTitle.Value);
            });
        }
        
        //read the search result, then use the call again for get detailed show info
        private TVMaze.TVMazeAPI.ShowDetailedInfoCollection GetSeriesInformationTVMaze(string showTitle)
        {
            // Makes one search call, then one detail call for every search result. A failed search
            // returns an empty collection, and a failed detail call just drops that result.
            var list = new TVMaze.TVMazeAPI.ShowDetailedInfoCollection();
            var result = TVMaze.TVMazeAPI.SearchForShow(showTitle);
            if (result.success)
                result.returnObject.ToList().ForEach(searchResult =>
                {
                    var outResult = TVMaze.TVMazeAPI.GetShowDetailedInfo(searchResult.show.id);
                    if (outResult.success)
                        list.Add(outResult.returnObject);
                });
            return list;
        }

        //read the search result, then use the call again for get detailed show info
        private TVDBAPI.ShowDetailedInfoCollection GetSeriesInformationTVDB(string showTitle)
        {
            // Does the same as the TVMaze lookup, but TVDB search results carry the id directly on
            // the result.
            var list = new TVDBAPI.ShowDetailedInfoCollection();
            var result = TVDBAPI.SearchForShow(showTitle);
            if (result.success)
                result.returnObject.ToList().ForEach(searchResult =>
                {
                    var outResult = TVDBAPI.GetShowDetailedInfo(searchResult.id);
                    if (outResult.success)
                        list.Add(outResult.returnObject);
                });
            return list;
        }

        //create new media options
        private void AddMediaOptions(List<MediaFile> options)
        {
            renamingFP.SuspendLayout();
            // Files in one batch are added in FormattedTitle order. Options from earlier batches
            // keep their place until the list is sorted.
            options.OrderBy(x => x.mediaInfo.FormattedTitle).ToList().ForEach(mediaFile =>
            {
                if (CurrentView == ViewMode.RegularMode)
                {
                    MediaOptionRegular mediaOption = new MediaOptionRegular(mediaFile.fileInfo, mediaFile.mediaInfo);
                    mediaOption.OnSelected += OnSelected;
                    mediaOption.OnDeselected += OnDeselected;
                    mediaOption.OnChange += OnChange;

                    renamingFP.Controls.Add(mediaOption);
                }
                else if (CurrentView == ViewMode.EltatorMode)
                {
                    MediaOptionEltator mediaOption = new MediaOptionEltator(mediaFile.fileInfo, mediaFile.mediaInfo);
                    mediaOption.OnSelected += OnSelected;
                    mediaOption.OnDeselected += OnDeselected;
                    mediaOption.OnChange += OnChange;

                    renamingFP.Controls.Add(mediaOption);
                }

                // Sizes each new control to the panel's inner width right away, instead of waiting
                // for the next resize.
                renamingFP_Resize(null, null);
            });

            renamingFP.ResumeLayout();

            PopulateShowInformation((MediaInformation.APISource)apiShowCB.SelectedIndex);
            PopulateSearchInformation((MediaInformation.APISource)apiSearchCB.SelectedIndex);
        }

        //update the progress bar
        private void UpdateProgress(int progress)
        {
            apiProgressPB.Value = progress;
        }

        //when a media item is selected, enable the tabs for the selected item
        //also deselects all other items, it should only select a single item
        private void OnSelected(object sender, EventArgs e)
        {
            // Only one option stays selected. Every other option in the panel is deselected first.
            ClearSelected((Control)sender);
            MediaInformation mediaInfo = GetControlMediaInformation((Control)sender);

            // Movies have no series fields to edit, so selecting one clears and disables the
            // editing panels.
            if (mediaInfo == null || mediaInfo.MediaFoundType == MediaInformation.MediaType.Movie)
            {
                DeselectMediaOption();
            }
            else
            {
                showInfoGB.Enabled = true;
                mediaInfoGB.Enabled = true;

                //select the API source
                if ((int)mediaInfo.APIFoundSource != apiShowCB.SelectedIndex)
                {
                    // The handler is detached while the index is set from code, so showing a
                    // file's stored source does not write that source back into the file.
                    apiShowCB.SelectedIndexChanged -= apiShowCB_SelectedIndexChanged;
                    apiShowCB.SelectedIndex = (int)mediaInfo.APIFoundSource;
                    PopulateShowInformation(mediaInfo.APIFoundSource);
                    apiShowCB.SelectedIndexChanged += apiShowCB_SelectedIndexChanged;
                }

                //select the show
                int showIndex = 0;

                if (mediaInfo.APIFoundSource == MediaInformation.APISource.TVMaze)
                {
                    if (mediaInfo.TVMazeShowInfo != null)
                        showIndex = showChoiceCB.Items.IndexOf(mediaInfo.TVMazeShowInfo); //can be -1
                }
                else if (mediaInfo.APIFoundSource == MediaInformation.APISource.TVDB)
                {
                    if (mediaInfo.TVDBShowInfo != null)
                        showIndex = showChoiceCB.Items.IndexOf(mediaInfo.TVDBShowInfo); //can be -1
                }
                // IndexOf gives -1 when the stored show is not in the current list. It falls back
                // to 0, the "none" entry.
                showIndex = showIndex >= 0 ? showIndex : 0;
                showChoiceCB.SelectedIndexChanged -= showChoiceCB_SelectedIndexChanged;
                showChoiceCB.SelectedIndex = showIndex;
                showChoiceCB.SelectedIndexChanged += showChoiceCB_SelectedIndexChanged;

                //get the season/episodes
                seasonNUD.ValueChanged -= seasonNUD_ValueChanged;
                seasonNUD.Value = Limitor(mediaInfo.Season, seasonNUD.Minimum, seasonNUD.Maximum);
                seasonNUD.ValueChanged += seasonNUD_ValueChanged;

                episodeNUD.ValueChanged -= episodeNUD_ValueChanged;
                episodeNUD.Value = Limitor(mediaInfo.Episode, episodeNUD.Minimum, episodeNUD.Maximum);
                episodeNUD.ValueChanged += episodeNUD_ValueChanged;

                //populate the seasons + episodes
                PopulateSeasonsForShow(showIndex, mediaInfo.NameSeason);
                PopulateEpisodesForShowSeason(mediaInfo.NameSeason, mediaInfo.NameEpisode);
            }
        }

        //when the selection is deselected, can occur when another item is selected
        private void OnDeselected(object sender, EventArgs e) => DeselectMediaOption();

        //applies a scrolling change to to other items in the group
        //group cannot be 0
        //checks for same group
        private void OnChange(object sender, EventArgs e)
        {
            MOEventArgs args = (MOEventArgs)e;
            IMediaOption selfOption = (IMediaOption)sender;
            Control selfControl = selfOption as Control;

            // Only the selected option spreads its change. Without this check, the peers it
            // updates could raise their own change events and spread again.
            if (!selfOption.Selected || selfControl?.Parent == null)
                return;

            // The position of this option among the other options with the same non-zero group, in
            // panel order. Each peer's index is measured against it, so the episode numbers count
            // up from this control.
            int selfIndex = selfControl.Parent.Controls.Cast<Control>().OfType<IMediaOption>().Where(option => option.Group > 0 && option.Group == selfOption.Group).ToList().IndexOf(selfOption);

            // Group 0 means ungrouped, so changes never spread between ungrouped options.
            selfControl.Parent.Controls.Cast<Control>().OfType<IMediaOption>().Where(option => option.Group > 0 && option.Group == selfOption.Group).ToList().ForEach((index, otherOption) =>
            {
                if (otherOption == selfOption)
                    return;
                else if (otherOption.MediaInfo == null)
                    return;

                switch (args.option)
                {
                    case MOEventArgs.Change.Season:
                        otherOption.MediaInfo.Season = selfOption.MediaInfo.Season;
                        break;
                    case MOEventArgs.Change.Episode:
                        // Each peer's episode is shifted by its distance from the changed option.
                        // For example, if the changed option is at index 1 with episode 5, the
                        // peer at index 0 gets 4 and the peer at index 3 gets 7. A negative result
                        // is floored to 0.
                        int newEpisode = selfOption.MediaInfo.Episode + (index - selfIndex);
                        otherOption.MediaInfo.Episode = newEpisode > 0 ? newEpisode : 0;
                        break;
                    case MOEventArgs.Change.ApiSource:
                    // An ApiSource change first copies the source, then falls through to copy the
                    // show info for that source. A ShowInfo change copies only the show info for
                    // the peer's current source.
                    case MOEventArgs.Change.ShowInfo:
                        if (args.option == MOEventArgs.Change.ApiSource)
                            otherOption.MediaInfo.APIFoundSource = selfOption.MediaInfo.APIFoundSource;

                        if (otherOption.MediaInfo.APIFoundSource == MediaInformation.APISource.TVMaze)
                            otherOption.MediaInfo.SetShowInfo(selfOption.MediaInfo.TVMazeShowInfo);
                        else if (otherOption.MediaInfo.APIFoundSource == MediaInformation.APISource.TVDB)
                            otherOption.MediaInfo.SetShowInfo(selfOption.MediaInfo.TVDBShowInfo);
                        break;
                    case MOEventArgs.Change.NSeason: //don't think there is some possible way to group this right now
                        break;
                    case MOEventArgs.Change.NEpisode:
                        // Uses the same offset rule as the episode case, but for the name episode
                        // index. A negative result becomes 0, which is the "None" entry.
                        int newNEpisode = selfOption.MediaInfo.NameEpisode + (index - selfIndex);
                        otherOption.MediaInfo.NameEpisode = newNEpisode > 0 ? newNEpisode : 0;
                        break;
                }

            });
        }

        //disables the info groups
        private void DeselectMediaOption()
        {
            // Resets all the edit controls with their handlers detached, so clearing the panel
            // does not overwrite the file that was last selected.
            showChoiceCB.SelectedIndexChanged -= showChoiceCB_SelectedIndexChanged;
            showChoiceCB.SelectedIndex = 0;
            showChoiceCB.SelectedIndexChanged += showChoiceCB_SelectedIndexChanged;

            seasonNUD.ValueChanged -= seasonNUD_ValueChanged;
            seasonNUD.Value = 0;
            seasonNUD.ValueChanged += seasonNUD_ValueChanged;

            episodeNUD.ValueChanged -= episodeNUD_ValueChanged;
            episodeNUD.Value = 0;
            episodeNUD.ValueChanged += episodeNUD_ValueChanged;

            PopulateSeasonsForShow(0);
            PopulateEpisodesForShowSeason(0);

            showInfoGB.Enabled = false;
            mediaInfoGB.Enabled = false;
        }

        //opens the folder and returns all the files recursively (include sub-directories too).
        private void OpenMediaFolder()
        {
            if (Directory.Exists(MediaFolder))
            {
                // The search is recursive, so files in every subfolder are picked up. The
                // extension filter is applied later, on the worker thread.
                string[] files = Directory.GetFiles(MediaFolder, "*.*", SearchOption.AllDirectories);

                //send all files in a list to the add method
                AddMediaFiles(files);
            }
        }

        //clears the selected state of other contrrols
        private void ClearSelected(Control control) => control.Parent.Controls.Cast<Control>().OfType<IMediaOption>().ToList().ForEach(other => { if (other != control) MediaOption.SetDeselect(other); });

        //reoders the controls by name order
        private void Reorder()
        {
            renamingFP.SuspendLayout();
            // Controls with no media information sort under a long run of 'Z' characters, so they
            // end up after every titled option.
            renamingFP.Controls.Cast<Control>().OrderBy(control => GetControlMediaInformation(control) != null ? GetControlMediaInformation(control).FormattedTitle : "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ").ToList().ForEach((index, control) => renamingFP.Controls.SetChildIndex(control, index)); //set to 'z' to push to the bottom for empty results
            renamingFP.ResumeLayout();
        }

        //populates the choice box with the API search results
        private void PopulateShowInformation(MediaInformation.APISource apiSource, int showIndex = 0)
        {
            showChoiceCB.Items.Clear();
            if (apiSource == MediaInformation.APISource.TVMaze)
                lock (showInfoLock) showInfoTVMaze.OrderBy(x => x.name).ToList().ForEach(x => showChoiceCB.Items.Add(x));
            else if (apiSource == MediaInformation.APISource.TVDB)
                lock (showInfoLock) showInfoTVDB.OrderBy(x => x.name).ToList().ForEach(x => showChoiceCB.Items.Add(x));
            // Index 0 is always "none", so a list index is one more than the show's position in
            // the sorted collection.
            showChoiceCB.Items.Insert(0, "none");

            showChoiceCB.SelectedIndexChanged -= showChoiceCB_SelectedIndexChanged;
            showChoiceCB.SelectedIndex = showIndex;
            showChoiceCB.SelectedIndexChanged += showChoiceCB_SelectedIndexChanged;
        }

        private void PopulateSearchInformation(MediaInformation.APISource apiSource)
        {
            searchChoiceCB.Items.Clear();
            if (apiSource == MediaInformation.APISource.TVMaze)
                lock (showInfoLock) showInfoTVMaze.OrderBy(x => x.name).ToList().ForEach(x => searchChoiceCB.Items.Add(x));
            else if (apiSource == MediaInformation.APISource.TVDB)
                lock (showInfoLock) showInfoTVDB.OrderBy(x => x.name).ToList().ForEach(x => searchChoiceCB.Items.Add(x));
            searchChoiceCB.Items.Insert(0, "none");

            searchChoiceCB.SelectedIndexChanged -= searchChoiceCB_SelectedIndexChanged;
            searchChoiceCB.SelectedIndex = 0;
            searchChoiceCB.SelectedIndexChanged += searchChoiceCB_SelectedIndexChanged;
        }

        //populates the season box with up to the selected show API season count
        //also repopulates episodes for the given season, 0 is no selection
        private void PopulateSeasonsForShow(int showIndex, int seasonStartIndex = 0)
        {
            seasonCB.Items.Clear();
            episodeCB.Items.Clear();

            seasonCB.Items.Add("None");
            episodeCB.Items.Add("None");

            // Index 0 is taken as TVMaze and index 1 as TVDB. This follows the order in which
            // APISource names were loaded into the combo.
            // Seasons are listed from 1, so each season's index in the box is its number.
            if (apiShowCB.SelectedIndex == 0)
            {
                TVMaze.TVMazeAPI.ShowDetailedInfo showInfo = showChoiceCB.Items[showChoiceCB.SelectedIndex] as TVMaze.TVMazeAPI.ShowDetailedInfo;
                if (showInfo != null)
                {
                    Enumerable.Range(1, showInfo.MaxSeason).ToList().ForEach(seasonNum =>
                    {
                        seasonCB.Items.Add($"Season: {seasonNum}");
                    });
                }
            }
            else if (apiShowCB.SelectedIndex == 1)
            {
                TVDBAPI.ShowDetailedInfo showInfo = showChoiceCB.Items[showChoiceCB.SelectedIndex] as TVDBAPI.ShowDetailedInfo;
                if (showInfo != null)
                {
                    Enumerable.Range(1, showInfo.MaxSeason).ToList().ForEach(seasonNum =>
                    {
                        seasonCB.Items.Add($"Season: {seasonNum}");
                    });
                }
            }

            seasonCB.SelectedIndexChanged -= seasonCB_SelectedIndexChanged;
            // A start index past the end of the list falls back to "None".
            seasonCB.SelectedIndex = seasonStartIndex < seasonCB.Items.Count ? seasonStartIndex : 0;
            seasonCB.SelectedIndexChanged += seasonCB_SelectedIndexChanged;

            episodeCB.SelectedIndexChanged -= episodeCB_SelectedIndexChanged;
            episodeCB.SelectedIndex = 0;
            episodeCB.SelectedIndexChanged += episodeCB_SelectedIndexChanged;

            // The requested index is written to the selected file even when the combo fell back to
            // 0.
            if (SelectedShowInfo != null)
                SelectedShowInfo.NameSeason = seasonStartIndex;
        }

        //populates the episode box with up to the selected show API season episode count
        private void PopulateEpisodesForShowSeason(int seasonNumber, int episodeStartNumber = 0)
        {
            episodeCB.Items.Clear();
            episodeCB.Items.Add("None");

            if (apiShowCB.SelectedIndex == 0)
            {
                TVMaze.TVMazeAPI.ShowDetailedInfo showInfo = showChoiceCB.Items[showChoiceCB.SelectedIndex] as TVMaze.TVMazeAPI.ShowDetailedInfo;
                if (showInfo != null)
                {
                    if (showInfo.SeasonedEpisodes.ContainsKey(seasonNumber))
                        showInfo.SeasonedEpisodes[seasonNumber].ForEach(x => episodeCB.Items.Add(x));
                }
            }
            else if (apiShowCB.SelectedIndex == 1)
            {
                TVDBAPI.ShowDetailedInfo showInfo = showChoiceCB.Items[showChoiceCB.SelectedIndex] as TVDBAPI.ShowDetailedInfo;
                if (showInfo != null)
                {
                    if (showInfo.SeasonedEpisodes.ContainsKey(seasonNumber))
                        showInfo.SeasonedEpisodes[seasonNumber].ToList().ForEach(x => episodeCB.Items.Add(x));
                }
            }

            episodeCB.SelectedIndexChanged -= episodeCB_SelectedIndexChanged;
            // A start index past the end of the list falls back to "None".
            episodeCB.SelectedIndex = episodeStartNumber < episodeCB.Items.Count ? episodeStartNumber : 0;
            episodeCB.SelectedIndexChanged += episodeCB_SelectedIndexChanged;

            if (SelectedShowInfo != null)
                SelectedShowInfo.NameEpisode = episodeStartNumber;
        }

        //try to get the show info for the control in the input (should filter before this)
        private MediaInformation GetControlMediaInformation(Control control)
        {
            if (TryParseControlProperty(control, "MediaInfo", out MediaInformation mediaInfo)) return mediaInfo;
            return null;
        }

        //checks if the control is in the selected state
        private bool GetControlSelectedState(Control control)
        {
            if (TryParseControlProperty(control, "Selected", out bool selected)) return selected;
            return false;
        }

        //gets the control group number
        private int GetControlGroup(Control control)
        {
            if (TryParseControlProperty(control, "Group", out int group)) return group;
            return 0;
        }

        //attempts to parse an object value from the control property
        private static bool TryParseControlProperty<T>(Control control, string propertyName, out T propertyValue)
        {
            try
            {
                propertyValue = (T)control.GetType().GetProperty(propertyName).GetValue(control, null);
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                propertyValue = default(T);
                return false;
            }
        }

        //splits each 'Mode' by Capital
        private string ViewModeToString(ViewMode view) => Regex.Replace(Enum.GetName(typeof(ViewMode), view), @"\s?[A-Z]", target => $" {target.Value.Trim()}");

        //removes the spaces added to the capital words, defaults to RegularMode
        private ViewMode StringToViewMode(string viewString)
        {
            // An unknown or null setting string falls back to RegularMode, so a bad saved value
            // cannot stop the form from loading.
            try
            {
                return (ViewMode)Enum.Parse(typeof(ViewMode), viewString.Replace(" ", ""));
            }
            catch (Exception)
            {
                return ViewMode.RegularMode;
            }
        }

        /// <summary>
        /// Clamps the value into the control's range, so setting a NumericUpDown never throws. For
        /// example, 150 with a range of 0–100 gives 100.
        /// </summary>
        private int Limitor(int value, decimal min, decimal max) => (int)Math.Max(Math.Min(value, max), min);

        #endregion
    }
}
