namespace EpisodeRenamer6
{
    partial class MediaOptionEltator
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gripBTN = new System.Windows.Forms.Button();
            this.checkedCB = new System.Windows.Forms.CheckBox();
            this.fileNameLB = new System.Windows.Forms.Label();
            this.newFileNameTB = new System.Windows.Forms.TextBox();
            this.groupLB = new System.Windows.Forms.Label();
            this.groupNUD = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.groupNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // gripBTN
            // 
            this.gripBTN.BackColor = System.Drawing.SystemColors.ControlDark;
            this.gripBTN.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.gripBTN.Dock = System.Windows.Forms.DockStyle.Left;
            this.gripBTN.FlatAppearance.BorderSize = 0;
            this.gripBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gripBTN.Name = "gripBTN";
            this.gripBTN.Size = new System.Drawing.Size(18, 60);
            this.gripBTN.TabIndex = 0;
            this.gripBTN.TabStop = false;
            this.gripBTN.Text = "↕";
            this.gripBTN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gripBTN.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gripBTN_MouseDown);
            this.gripBTN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gripBTN_MouseUp);
            // 
            // checkedCB
            // 
            this.checkedCB.Location = new System.Drawing.Point(24, 8);
            this.checkedCB.Name = "checkedCB";
            this.checkedCB.Size = new System.Drawing.Size(15, 14);
            this.checkedCB.TabIndex = 1;
            // 
            // fileNameLB
            // 
            this.fileNameLB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fileNameLB.AutoEllipsis = true;
            this.fileNameLB.Location = new System.Drawing.Point(45, 8);
            this.fileNameLB.Name = "fileNameLB";
            this.fileNameLB.Size = new System.Drawing.Size(400, 15);
            this.fileNameLB.TabIndex = 2;
            // 
            // newFileNameTB
            // 
            this.newFileNameTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.newFileNameTB.Location = new System.Drawing.Point(45, 30);
            this.newFileNameTB.Name = "newFileNameTB";
            this.newFileNameTB.Size = new System.Drawing.Size(400, 20);
            this.newFileNameTB.TabIndex = 3;
            // 
            // groupLB
            // 
            this.groupLB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLB.Location = new System.Drawing.Point(451, 8);
            this.groupLB.Name = "groupLB";
            this.groupLB.Size = new System.Drawing.Size(80, 15);
            this.groupLB.TabIndex = 4;
            this.groupLB.Text = "Group";
            // 
            // groupNUD
            // 
            this.groupNUD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupNUD.Location = new System.Drawing.Point(451, 30);
            this.groupNUD.Name = "groupNUD";
            this.groupNUD.Size = new System.Drawing.Size(80, 20);
            this.groupNUD.TabIndex = 5;
            // 
            // MediaOptionEltator
            // 
            this.Controls.Add(this.gripBTN);
            this.Controls.Add(this.checkedCB);
            this.Controls.Add(this.fileNameLB);
            this.Controls.Add(this.newFileNameTB);
            this.Controls.Add(this.groupLB);
            this.Controls.Add(this.groupNUD);
            this.Name = "MediaOptionEltator";
            this.Size = new System.Drawing.Size(540, 60);
            ((System.ComponentModel.ISupportInitialize)(this.groupNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button gripBTN;
        private System.Windows.Forms.Label groupLB;
    }
}
