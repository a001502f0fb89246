namespace EpisodeRenamer6
{
    partial class MediaOptionRegular
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.checkedCB = new System.Windows.Forms.CheckBox();
            this.fileNameLB = new System.Windows.Forms.Label();
            this.newFileNameTB = new System.Windows.Forms.TextBox();
            this.groupNUD = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.groupNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // checkedCB
            // 
            this.checkedCB.Location = new System.Drawing.Point(6, 6);
            this.checkedCB.Name = "checkedCB";
            this.checkedCB.Size = new System.Drawing.Size(15, 14);
            this.checkedCB.TabIndex = 0;
            // 
            // fileNameLB
            // 
            this.fileNameLB.AutoEllipsis = true;
            this.fileNameLB.Location = new System.Drawing.Point(27, 6);
            this.fileNameLB.Name = "fileNameLB";
            this.fileNameLB.Size = new System.Drawing.Size(220, 15);
            this.fileNameLB.TabIndex = 1;
            // 
            // newFileNameTB
            // 
            this.newFileNameTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.newFileNameTB.Location = new System.Drawing.Point(253, 3);
            this.newFileNameTB.Name = "newFileNameTB";
            this.newFileNameTB.Size = new System.Drawing.Size(230, 20);
            this.newFileNameTB.TabIndex = 2;
            // 
            // groupNUD
            // 
            this.groupNUD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupNUD.Location = new System.Drawing.Point(489, 3);
            this.groupNUD.Name = "groupNUD";
            this.groupNUD.Size = new System.Drawing.Size(45, 20);
            this.groupNUD.TabIndex = 3;
            // 
            // MediaOptionRegular
            // 
            this.Controls.Add(this.checkedCB);
            this.Controls.Add(this.fileNameLB);
            this.Controls.Add(this.newFileNameTB);
            this.Controls.Add(this.groupNUD);
            this.Name = "MediaOptionRegular";
            this.Size = new System.Drawing.Size(540, 26);
            ((System.ComponentModel.ISupportInitialize)(this.groupNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
