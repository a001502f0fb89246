namespace EpisodeRenamer6
{
    partial class EpisodeRenamer6
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EpisodeRenamer6));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.extensionsBTN = new System.Windows.Forms.Button();
            this.extensionsTB = new System.Windows.Forms.TextBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.renamingFP = new System.Windows.Forms.FlowLayoutPanel();
            this.episodeOptionsTC = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.mediaInfoGB = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.episodeCB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.seasonCB = new System.Windows.Forms.ComboBox();
            this.episodeNUD = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.seasonNUD = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.showInfoGB = new System.Windows.Forms.GroupBox();
            this.apiShowCB = new System.Windows.Forms.ComboBox();
            this.showChoiceCB = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.searchBTN = new System.Windows.Forms.Button();
            this.searchTB = new System.Windows.Forms.TextBox();
            this.episodeListsTV = new System.Windows.Forms.TreeView();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.apiSearchCB = new System.Windows.Forms.ComboBox();
            this.searchChoiceCB = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.sortBTN = new System.Windows.Forms.Button();
            this.removeAllBTN = new System.Windows.Forms.Button();
            this.renameAllBTN = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.reloadMediaBTN = new System.Windows.Forms.Button();
            this.mediaFolderTB = new System.Windows.Forms.TextBox();
            this.browseMediaBTN = new System.Windows.Forms.Button();
            this.searchBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.viewModesCB = new System.Windows.Forms.ComboBox();
            this.apiProgressPB = new System.Windows.Forms.ProgressBar();
            this.renameCheckedBTN = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.episodeOptionsTC.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.mediaInfoGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.episodeNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seasonNUD)).BeginInit();
            this.showInfoGB.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.extensionsBTN);
            this.groupBox1.Controls.Add(this.extensionsTB);
            this.groupBox1.Location = new System.Drawing.Point(672, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 47);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Valid Extensions List";
            // 
            // extensionsBTN
            // 
            this.extensionsBTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.extensionsBTN.Location = new System.Drawing.Point(199, 16);
            this.extensionsBTN.Name = "extensionsBTN";
            this.extensionsBTN.Size = new System.Drawing.Size(55, 23);
            this.extensionsBTN.TabIndex = 1;
            this.extensionsBTN.Text = "Update";
            this.extensionsBTN.UseVisualStyleBackColor = true;
            this.extensionsBTN.Click += new System.EventHandler(this.extensionsBTN_Click);
            // 
            // extensionsTB
            // 
            this.extensionsTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.extensionsTB.Location = new System.Drawing.Point(6, 17);
            this.extensionsTB.Name = "extensionsTB";
            this.extensionsTB.Size = new System.Drawing.Size(187, 20);
            this.extensionsTB.TabIndex = 0;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip.Location = new System.Drawing.Point(0, 489);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(944, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(73, 17);
            this.toolStripStatusLabel1.Text = "API Progress";
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.BackColor = System.Drawing.SystemColors.Desktop;
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.Location = new System.Drawing.Point(12, 65);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.renamingFP);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel2.Controls.Add(this.episodeOptionsTC);
            this.splitContainer.Size = new System.Drawing.Size(920, 421);
            this.splitContainer.SplitterDistance = 570;
            this.splitContainer.SplitterWidth = 5;
            this.splitContainer.TabIndex = 3;
            // 
            // renamingFP
            // 
            this.renamingFP.AllowDrop = true;
            this.renamingFP.AutoScroll = true;
            this.renamingFP.BackColor = System.Drawing.Color.White;
            this.renamingFP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.renamingFP.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.renamingFP.Location = new System.Drawing.Point(0, 0);
            this.renamingFP.Name = "renamingFP";
            this.renamingFP.Size = new System.Drawing.Size(568, 419);
            this.renamingFP.TabIndex = 0;
            this.renamingFP.WrapContents = false;
            this.renamingFP.Scroll += new System.Windows.Forms.ScrollEventHandler(this.renamingFP_Scroll);
            this.renamingFP.DragDrop += new System.Windows.Forms.DragEventHandler(this.renamingFP_DragDrop);
            this.renamingFP.DragEnter += new System.Windows.Forms.DragEventHandler(this.renamingFP_DragEnter);
            this.renamingFP.Resize += new System.EventHandler(this.renamingFP_Resize);
            // 
            // episodeOptionsTC
            // 
            this.episodeOptionsTC.Controls.Add(this.tabPage1);
            this.episodeOptionsTC.Controls.Add(this.tabPage2);
            this.episodeOptionsTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.episodeOptionsTC.Location = new System.Drawing.Point(0, 0);
            this.episodeOptionsTC.Name = "episodeOptionsTC";
            this.episodeOptionsTC.SelectedIndex = 0;
            this.episodeOptionsTC.Size = new System.Drawing.Size(343, 419);
            this.episodeOptionsTC.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.mediaInfoGB);
            this.tabPage1.Controls.Add(this.showInfoGB);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(335, 393);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "File Rename Options";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // mediaInfoGB
            // 
            this.mediaInfoGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mediaInfoGB.Controls.Add(this.label4);
            this.mediaInfoGB.Controls.Add(this.episodeCB);
            this.mediaInfoGB.Controls.Add(this.label3);
            this.mediaInfoGB.Controls.Add(this.seasonCB);
            this.mediaInfoGB.Controls.Add(this.episodeNUD);
            this.mediaInfoGB.Controls.Add(this.label2);
            this.mediaInfoGB.Controls.Add(this.seasonNUD);
            this.mediaInfoGB.Controls.Add(this.label1);
            this.mediaInfoGB.Location = new System.Drawing.Point(6, 87);
            this.mediaInfoGB.Name = "mediaInfoGB";
            this.mediaInfoGB.Size = new System.Drawing.Size(323, 170);
            this.mediaInfoGB.TabIndex = 1;
            this.mediaInfoGB.TabStop = false;
            this.mediaInfoGB.Text = "Episode Name Options";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Episode For Name";
            // 
            // episodeCB
            // 
            this.episodeCB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.episodeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.episodeCB.FormattingEnabled = true;
            this.episodeCB.Items.AddRange(new object[] {
            "None"});
            this.episodeCB.Location = new System.Drawing.Point(6, 133);
            this.episodeCB.Name = "episodeCB";
            this.episodeCB.Size = new System.Drawing.Size(311, 21);
            this.episodeCB.TabIndex = 6;
            this.episodeCB.SelectedIndexChanged += new System.EventHandler(this.episodeCB_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Season For Name";
            // 
            // seasonCB
            // 
            this.seasonCB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.seasonCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seasonCB.FormattingEnabled = true;
            this.seasonCB.Items.AddRange(new object[] {
            "None"});
            this.seasonCB.Location = new System.Drawing.Point(6, 81);
            this.seasonCB.Name = "seasonCB";
            this.seasonCB.Size = new System.Drawing.Size(311, 21);
            this.seasonCB.TabIndex = 4;
            this.seasonCB.SelectedIndexChanged += new System.EventHandler(this.seasonCB_SelectedIndexChanged);
            // 
            // episodeNUD
            // 
            this.episodeNUD.Location = new System.Drawing.Point(230, 19);
            this.episodeNUD.Name = "episodeNUD";
            this.episodeNUD.Size = new System.Drawing.Size(83, 20);
            this.episodeNUD.TabIndex = 3;
            this.episodeNUD.ValueChanged += new System.EventHandler(this.episodeNUD_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(168, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Episode #:";
            // 
            // seasonNUD
            // 
            this.seasonNUD.Location = new System.Drawing.Point(74, 19);
            this.seasonNUD.Name = "seasonNUD";
            this.seasonNUD.Size = new System.Drawing.Size(83, 20);
            this.seasonNUD.TabIndex = 1;
            this.seasonNUD.ValueChanged += new System.EventHandler(this.seasonNUD_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Season #:";
            // 
            // showInfoGB
            // 
            this.showInfoGB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.showInfoGB.Controls.Add(this.apiShowCB);
            this.showInfoGB.Controls.Add(this.showChoiceCB);
            this.showInfoGB.Location = new System.Drawing.Point(6, 6);
            this.showInfoGB.Name = "showInfoGB";
            this.showInfoGB.Size = new System.Drawing.Size(323, 75);
            this.showInfoGB.TabIndex = 0;
            this.showInfoGB.TabStop = false;
            this.showInfoGB.Text = "Available Series Information";
            // 
            // apiShowCB
            // 
            this.apiShowCB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.apiShowCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apiShowCB.FormattingEnabled = true;
            this.apiShowCB.Location = new System.Drawing.Point(6, 19);
            this.apiShowCB.Name = "apiShowCB";
            this.apiShowCB.Size = new System.Drawing.Size(311, 21);
            this.apiShowCB.TabIndex = 1;
            this.apiShowCB.SelectedIndexChanged += new System.EventHandler(this.apiShowCB_SelectedIndexChanged);
            // 
            // showChoiceCB
            // 
            this.showChoiceCB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.showChoiceCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.showChoiceCB.FormattingEnabled = true;
            this.showChoiceCB.Location = new System.Drawing.Point(6, 46);
            this.showChoiceCB.Name = "showChoiceCB";
            this.showChoiceCB.Size = new System.Drawing.Size(311, 21);
            this.showChoiceCB.TabIndex = 0;
            this.showChoiceCB.SelectedIndexChanged += new System.EventHandler(this.showChoiceCB_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.episodeListsTV);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(342, 391);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Search & Episode Lists";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.searchBTN);
            this.groupBox5.Controls.Add(this.searchTB);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(324, 47);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Search For Additonal Shows";
            // 
            // searchBTN
            // 
            this.searchBTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBTN.Location = new System.Drawing.Point(243, 17);
            this.searchBTN.Name = "searchBTN";
            this.searchBTN.Size = new System.Drawing.Size(75, 23);
            this.searchBTN.TabIndex = 1;
            this.searchBTN.Text = "Search";
            this.searchBTN.UseVisualStyleBackColor = true;
            this.searchBTN.Click += new System.EventHandler(this.searchBTN_Click);
            // 
            // searchTB
            // 
            this.searchTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTB.Location = new System.Drawing.Point(6, 19);
            this.searchTB.Name = "searchTB";
            this.searchTB.Size = new System.Drawing.Size(231, 20);
            this.searchTB.TabIndex = 0;
            // 
            // episodeListsTV
            // 
            this.episodeListsTV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.episodeListsTV.Location = new System.Drawing.Point(6, 140);
            this.episodeListsTV.Name = "episodeListsTV";
            this.episodeListsTV.Size = new System.Drawing.Size(330, 245);
            this.episodeListsTV.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.apiSearchCB);
            this.groupBox4.Controls.Add(this.searchChoiceCB);
            this.groupBox4.Location = new System.Drawing.Point(6, 59);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(330, 75);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Available Series Information";
            // 
            // apiSearchCB
            // 
            this.apiSearchCB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.apiSearchCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apiSearchCB.FormattingEnabled = true;
            this.apiSearchCB.Location = new System.Drawing.Point(6, 19);
            this.apiSearchCB.Name = "apiSearchCB";
            this.apiSearchCB.Size = new System.Drawing.Size(318, 21);
            this.apiSearchCB.TabIndex = 1;
            this.apiSearchCB.SelectedIndexChanged += new System.EventHandler(this.apiSearchCB_SelectedIndexChanged);
            // 
            // searchChoiceCB
            // 
            this.searchChoiceCB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.searchChoiceCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchChoiceCB.FormattingEnabled = true;
            this.searchChoiceCB.Location = new System.Drawing.Point(6, 46);
            this.searchChoiceCB.Name = "searchChoiceCB";
            this.searchChoiceCB.Size = new System.Drawing.Size(318, 21);
            this.searchChoiceCB.TabIndex = 0;
            this.searchChoiceCB.SelectedIndexChanged += new System.EventHandler(this.searchChoiceCB_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.renameCheckedBTN);
            this.groupBox2.Controls.Add(this.sortBTN);
            this.groupBox2.Controls.Add(this.removeAllBTN);
            this.groupBox2.Controls.Add(this.renameAllBTN);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 47);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "List Options";
            // 
            // sortBTN
            // 
            this.sortBTN.Location = new System.Drawing.Point(269, 16);
            this.sortBTN.Name = "sortBTN";
            this.sortBTN.Size = new System.Drawing.Size(45, 23);
            this.sortBTN.TabIndex = 2;
            this.sortBTN.Text = "Sort";
            this.sortBTN.UseVisualStyleBackColor = true;
            this.sortBTN.Click += new System.EventHandler(this.sortBTN_Click);
            // 
            // removeAllBTN
            // 
            this.removeAllBTN.Location = new System.Drawing.Point(193, 16);
            this.removeAllBTN.Name = "removeAllBTN";
            this.removeAllBTN.Size = new System.Drawing.Size(70, 23);
            this.removeAllBTN.TabIndex = 1;
            this.removeAllBTN.Text = "Remove All ";
            this.removeAllBTN.UseVisualStyleBackColor = true;
            this.removeAllBTN.Click += new System.EventHandler(this.removeAllBTN_Click);
            // 
            // renameAllBTN
            // 
            this.renameAllBTN.Location = new System.Drawing.Point(6, 16);
            this.renameAllBTN.Name = "renameAllBTN";
            this.renameAllBTN.Size = new System.Drawing.Size(70, 23);
            this.renameAllBTN.TabIndex = 0;
            this.renameAllBTN.Text = "Rename All ";
            this.renameAllBTN.UseVisualStyleBackColor = true;
            this.renameAllBTN.Click += new System.EventHandler(this.renameAllBTN_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.reloadMediaBTN);
            this.groupBox3.Controls.Add(this.mediaFolderTB);
            this.groupBox3.Controls.Add(this.browseMediaBTN);
            this.groupBox3.Location = new System.Drawing.Point(338, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(328, 47);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Media Folder";
            // 
            // reloadMediaBTN
            // 
            this.reloadMediaBTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reloadMediaBTN.Location = new System.Drawing.Point(266, 15);
            this.reloadMediaBTN.Name = "reloadMediaBTN";
            this.reloadMediaBTN.Size = new System.Drawing.Size(55, 23);
            this.reloadMediaBTN.TabIndex = 3;
            this.reloadMediaBTN.Text = "Reload Folder";
            this.reloadMediaBTN.UseVisualStyleBackColor = true;
            this.reloadMediaBTN.Click += new System.EventHandler(this.reloadMediaBTN_Click);
            // 
            // mediaFolderTB
            // 
            this.mediaFolderTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mediaFolderTB.Location = new System.Drawing.Point(6, 17);
            this.mediaFolderTB.Name = "mediaFolderTB";
            this.mediaFolderTB.Size = new System.Drawing.Size(193, 20);
            this.mediaFolderTB.TabIndex = 0;
            // 
            // browseMediaBTN
            // 
            this.browseMediaBTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseMediaBTN.Location = new System.Drawing.Point(205, 15);
            this.browseMediaBTN.Name = "browseMediaBTN";
            this.browseMediaBTN.Size = new System.Drawing.Size(55, 23);
            this.browseMediaBTN.TabIndex = 2;
            this.browseMediaBTN.Text = "Browse";
            this.browseMediaBTN.UseVisualStyleBackColor = true;
            this.browseMediaBTN.Click += new System.EventHandler(this.browseMediaBTN_Click);
            // 
            // searchBackgroundWorker
            // 
            this.searchBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.searchBackgroundWorker_DoWork);
            this.searchBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.searchBackgroundWorker_RunWorkerCompleted);
            // 
            // viewModesCB
            // 
            this.viewModesCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.viewModesCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewModesCB.FormattingEnabled = true;
            this.viewModesCB.Location = new System.Drawing.Point(787, 489);
            this.viewModesCB.Name = "viewModesCB";
            this.viewModesCB.Size = new System.Drawing.Size(139, 21);
            this.viewModesCB.TabIndex = 6;
            this.viewModesCB.SelectedIndexChanged += new System.EventHandler(this.viewModesCB_SelectedIndexChanged);
            // 
            // apiProgressPB
            // 
            this.apiProgressPB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.apiProgressPB.Location = new System.Drawing.Point(76, 491);
            this.apiProgressPB.Name = "apiProgressPB";
            this.apiProgressPB.Size = new System.Drawing.Size(201, 18);
            this.apiProgressPB.TabIndex = 7;
            // 
            // renameCheckedBTN
            // 
            this.renameCheckedBTN.Location = new System.Drawing.Point(82, 16);
            this.renameCheckedBTN.Name = "renameCheckedBTN";
            this.renameCheckedBTN.Size = new System.Drawing.Size(105, 23);
            this.renameCheckedBTN.TabIndex = 3;
            this.renameCheckedBTN.Text = "Rename Checked";
            this.renameCheckedBTN.UseVisualStyleBackColor = true;
            this.renameCheckedBTN.Click += new System.EventHandler(this.renameCheckedBTN_Click);
            // 
            // EpisodeRenamer6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 511);
            this.Controls.Add(this.apiProgressPB);
            this.Controls.Add(this.viewModesCB);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(960, 550);
            this.Name = "EpisodeRenamer6";
            this.Text = "Episode Renamer 6";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.episodeOptionsTC.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.mediaInfoGB.ResumeLayout(false);
            this.mediaInfoGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.episodeNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seasonNUD)).EndInit();
            this.showInfoGB.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox extensionsTB;
        private System.Windows.Forms.Button extensionsBTN;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TabControl episodeOptionsTC;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox showInfoGB;
        private System.Windows.Forms.ComboBox apiShowCB;
        private System.Windows.Forms.ComboBox showChoiceCB;
        private System.Windows.Forms.GroupBox mediaInfoGB;
        private System.Windows.Forms.NumericUpDown episodeNUD;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown seasonNUD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox episodeCB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox seasonCB;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox apiSearchCB;
        private System.Windows.Forms.ComboBox searchChoiceCB;
        private System.Windows.Forms.TreeView episodeListsTV;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button searchBTN;
        private System.Windows.Forms.TextBox searchTB;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button removeAllBTN;
        private System.Windows.Forms.Button renameAllBTN;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox mediaFolderTB;
        private System.Windows.Forms.Button reloadMediaBTN;
        private System.Windows.Forms.Button browseMediaBTN;
        private System.ComponentModel.BackgroundWorker searchBackgroundWorker;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.FlowLayoutPanel renamingFP;
        private System.Windows.Forms.Button sortBTN;
        private System.Windows.Forms.ComboBox viewModesCB;
        private System.Windows.Forms.ProgressBar apiProgressPB;
        private System.Windows.Forms.Button renameCheckedBTN;
    }
}
