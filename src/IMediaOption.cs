/*
 * Describes one list entry for a media file: its check and selection state, group number, proposed
 * name, parsed media data, event callbacks, and the drag state used while an entry is moved in the
 * list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EpisodeRenamer6
{
	public interface IMediaOption
	{
		bool Selected { get; set; }

		bool Checked { get; set; }

		int Group { get; set; }

		string NewFileName { get; set; }

		FileInfo FileInformation { get; set; }

		MediaInformation MediaInfo { get; set; }

		EventHandler OnSelected { get; set; }

		EventHandler OnDeselected { get; set; }

		EventHandler OnChange { get; set; }

		Timer DragTimer { get; set; }

		bool Dragging { get; set; }

		Control InitialParent { get; set; }

		Point FormOffset { get; set; }

		Point PreviousLocation { get; set; }

		int PreviousIndex { get; set; }

		Color BackColor { get; set; }
	}
}
