using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EpisodeRenamer6
{
	/// <summary>
	/// What both list entries share. Each view lays out the file name label, the new name TextBox,
	/// the CheckBox and the group NumericUpDown in its own designer file.
	/// </summary>
	public class MediaOptionBase : UserControl, IMediaOption
	{
		protected Label fileNameLB;
		protected TextBox newFileNameTB;
		protected CheckBox checkedCB;
		protected NumericUpDown groupNUD;

		public bool Selected { get; set; }

		public bool Checked
		{
			get { return checkedCB.Checked; }
			set { checkedCB.Checked = value; }
		}

		public int Group
		{
			get { return (int)groupNUD.Value; }
			set { groupNUD.Value = value; }
		}

		// What the user types in the TextBox is what the rename uses.
		public string NewFileName
		{
			get { return newFileNameTB.Text; }
			set { newFileNameTB.Text = MediaOption.CleanFileName(value); }
		}

		public FileInfo FileInformation { get; set; }

		public MediaInformation MediaInfo { get; set; }

		public EventHandler OnSelected { get; set; }

		public EventHandler OnDeselected { get; set; }

		public EventHandler OnChange { get; set; }

		public Timer DragTimer { get; set; }

		public bool Dragging { get; set; }

		public Control InitialParent { get; set; }

		public Point FormOffset { get; set; }

		public Point PreviousLocation { get; set; }

		public int PreviousIndex { get; set; }

		protected void InitOption(FileInfo fileInfo, MediaInformation mediaInfo)
		{
			fileNameLB.Text = fileInfo.Name;
			MediaOption.SetDeselect(this);
			groupNUD.ValueChanged += (object sender, EventArgs e) => MediaOption.OnGroupChange(this);
			MediaOption.SetInitComponents(this, fileInfo, mediaInfo);
		}
	}
}
