/*
 * Shared behaviour for list entries that show a media file and its proposed name: selection
 * colours, click and hover handling, renaming on disk, grouping and drag-to-reorder. Callers pass
 * any IMediaOption, and most helpers act only when it is also a Control. SetInitComponents must
 * run first: it creates the drag timer, wires mouse events through the entry's control tree and
 * subscribes to MediaInformation changes so NewFileName follows the parsed data. A drag runs
 * InitDrag, then SetDrag on each timer tick, then DisposeDrag, which drops the entry where a
 * placeholder panel ended up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Linq;

namespace EpisodeRenamer6
{
	/// <summary>
	/// Carries which property changed, so one OnChange handler can tell the cases apart.
	/// </summary>
	public class MOEventArgs : EventArgs
	{
		public enum Change
		{
			None,
			Trigger,
			ShowInfo,
			Title,
			Season,
			Episode,
			NSeason,
			NEpisode,
			Reorder,
			Group,
			ApiSource
		}

		public Change option
		{
			get;
			private set;
		}

		public MOEventArgs(Change option)
		{
			this.option = option;
		}
	}

	public static class MediaOption
	{

		private static Color SelectedColor {
			get {
				// Semi-transparent blue with alpha 200.
				return Color.FromArgb(200, 0, 153, 255);
			}
		}

		private static Color HoverColor {
			get {
				return SystemColors.ControlDark;
			}
		}

		private static Color DefaultColor {
			get {
				return SystemColors.ControlLight;
			}
		}

		/// <summary>
		/// Buttons, numeric boxes, text boxes and check boxes get no click toggle, so using them
		/// leaves the selection alone; every control, those included, gets hover colouring, and the
		/// walk recurses so nested children react too.
		/// </summary>
		private static void RecursiveSetHoverControl(IMediaOption option, Control control)
		{
			if (!(control is Button) && !(control is NumericUpDown) && !(control is TextBox) && !(control is CheckBox))
				control.Click += (object sender, EventArgs e) => {
					// Toggles selection and colour, then raises OnSelected or OnDeselected with
					// Change.None.
					option.Selected = !option.Selected;
					option.BackColor = option.Selected ? SelectedColor : DefaultColor;
					if (option.Selected)
						option.OnSelected?.Invoke(option, new MOEventArgs(MOEventArgs.Change.None));
					else
						option.OnDeselected?.Invoke(option, new MOEventArgs(MOEventArgs.Change.None));
				};
			control.MouseEnter += (object sender, EventArgs e) => {
				if (!option.Selected)
					option.BackColor = HoverColor;
			};
			control.MouseLeave += (object sender, EventArgs e) => {
				if (!option.Selected)
					option.BackColor = DefaultColor;
			};
			control.Controls.Cast<Control>().ToList().ForEach(ctrl => RecursiveSetHoverControl(option, ctrl));
		}

		/// <summary>
		/// Handlers are attached before the closing TriggerChange so that first event fills
		/// NewFileName; SetFileName is subscribed before OnChangeMedia, and handlers run in
		/// subscription order, so listeners already see the new name.
		/// </summary>
		public static void SetInitComponents(IMediaOption option, FileInfo fileInfo, MediaInformation mediaInfo)
		{
			// Set Dragging Tick Event
			option.DragTimer = new Timer();
			// 25 ms gives about 40 position updates a second.
			option.DragTimer.Interval = 25;
			option.DragTimer.Tick += (object sender, EventArgs e) => {
				SetDrag(option);
			};

			RecursiveSetHoverControl(option, option as Control);

			option.FileInformation = fileInfo;
			option.MediaInfo = mediaInfo;

			option.MediaInfo.OnChange += (object sender, EventArgs e) => {
				SetFileName(option);
			};

			option.MediaInfo.OnChange += (object sender, EventArgs e) => {
				OnChangeMedia(option, e);
			};

			option.MediaInfo.TriggerChange();
		}

		public static void OnChangeMedia(IMediaOption option, EventArgs e)
		{
			Control control = option as Control;
			if (option.OnChange != null && control != null)
				option.OnChange(control, e);
		}

		/// <summary>
		/// Copies this entry's Group to every checked sibling in the same parent, then raises a
		/// Group change only if this entry is selected.
		/// </summary>
		public static void OnGroupChange(IMediaOption option)
		{
			Control control = option as Control;
			if (control != null)
				control.Parent.Controls.Cast<Control>().OfType<IMediaOption>().Where(x => x.Checked)
					.ToList().ForEach(x => x.Group = option.Group);
			if (option.Selected && option.OnChange != null)
				option.OnChange(option, new MOEventArgs(MOEventArgs.Change.Group));
		}

		public static string CleanFileName(string value)
		{
			// Each invalid file-name character is escaped and joined into one alternation, and
			// every occurrence is removed.
			return Regex.Replace(value, @"(" + string.Join("|", Path.GetInvalidFileNameChars().Select(x => Regex.Escape(x.ToString()))) + ")", "");
		}

		public static void SetDeselect(IMediaOption option)
		{
			option.Selected = false;
			option.BackColor = DefaultColor;
		}

		/// <summary>
		/// Renames inside the same directory and keeps the old extension; the entry is disposed
		/// only after the move succeeds, and on failure the message is shown and the entry stays.
		/// </summary>
		public static void RenameFile(IMediaOption option)
		{
			try
			{
				File.Move(option.FileInformation.FullName, Path.Combine(option.FileInformation.Directory.FullName, (option.NewFileName + option.FileInformation.Extension)));
				(option as Control)?.Dispose();
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message, "File Rename Error", MessageBoxButtons.OK);
			}
		}

		public static void Dispose(IMediaOption option)
		{
			(option as Control)?.Dispose();
		}

		public static void SetFileName(IMediaOption option)
		{
			option.NewFileName = option.MediaInfo.FormattedTitle;
		}

		/// <summary>
		/// Only a left-button press starts a drag, and never while one is running.
		/// </summary>
		public static void InitDrag(IMediaOption option, MouseButtons button)
		{
			var control = option as Control;
			if (!option.Dragging && control != null)
			{
				if (button == MouseButtons.Left)
				{
					option.Dragging = true;
					option.InitialParent = control.Parent;
					// The entry's location is converted through screen coordinates into form
					// coordinates, so lifting it onto the form keeps it on the same spot.
					option.FormOffset = control.FindForm().PointToClient(control.Parent.PointToScreen(control.Location));
					option.PreviousLocation = control.FindForm().PointToClient(Cursor.Position);
					option.PreviousIndex = control.Parent.Controls.IndexOf(control);

					// Setup Embed Spot
					Form form = control.FindForm();
					Panel panel = new Panel
					{
						Size = control.Size,
						BackColor = HoverColor,
						Visible = false,
						Margin = new Padding(0, 0, 0, 0)
					};
					// The index is read before removal because removing the entry shifts the later
					// siblings.
					var controlIndex = control.Parent.Controls.IndexOf(control);
					option.InitialParent.Controls.Remove(control);
					control.Location = option.FormOffset;
					// A same-size panel takes the entry's old index as a placeholder, keeping the
					// gap in the list.
					option.InitialParent.Controls.Add(panel);
					option.InitialParent.Controls.SetChildIndex(panel, controlIndex);
					panel.Visible = true;
					form?.Controls.Add(control);
					control.BringToFront();
					control.Cursor = Cursors.Hand;
					option.DragTimer.Start();
				}
			}
		}

		public static void SetDrag(IMediaOption option)
		{
			var control = option as Control;
			if (option.Dragging && control != null)
			{
				// Get Relative position between new and old
				Point currentLocation = control.FindForm().PointToClient(Cursor.Position);
				// Only vertical movement is applied: the cursor's change since the last tick is
				// added to the Y offset and X stays put; e.g. the cursor moving from y 100 to 112
				// moves the entry down 12 pixels.
				Point movedRelative = new Point(currentLocation.X - option.PreviousLocation.X, currentLocation.Y - option.PreviousLocation.Y);
				option.PreviousLocation = currentLocation;

				// Update Location of Form Controller
				option.FormOffset = new Point(option.FormOffset.X, option.FormOffset.Y + movedRelative.Y);
				control.Location = option.FormOffset;

				Point relativePoint = control.FindForm().PointToClient(Cursor.Position);
				// The probe point sits one entry height above the cursor and is tested against the
				// bounds of the original parent's controls.
				relativePoint.Offset(0, -control.Size.Height);

				var overControl = option.InitialParent.Controls.Cast<Control>().FirstOrDefault(x => x.Bounds.Contains(relativePoint));
				if (overControl is MediaOptionEltator)
				{
					// Switch Over, move option in odrer of above or below
					var controlIndex = overControl.Parent.Controls.IndexOf(overControl);
					// The first Panel among the siblings is taken as the placeholder; moving it to
					// the hovered entry's index shifts that entry around it.
					var panelSpace = overControl.Parent.Controls.Cast<Control>().OfType<Panel>().FirstOrDefault();
					if (panelSpace != null)
					{
						overControl.Parent.Controls.SetChildIndex(panelSpace, controlIndex);
					}
				}

				control.Location = option.FormOffset;
			}
		}

		/// <summary>
		/// Ends a drag: stops the timer, puts the entry back into its original parent at the
		/// placeholder's index and raises a Reorder change.
		/// </summary>
		public static void DisposeDrag(IMediaOption option)
		{
			Control control = option as Control;
			if (option.Dragging && control != null)
			{
				// Stop Timer
				option.DragTimer.Stop();

				control.Cursor = Cursors.Default;
				option.Dragging = false;
				// FirstOrDefault gives 0 when no Panel is found.
				var panelIndex = option.InitialParent.Controls.Cast<Control>().Select((x, i) => x is Panel ? i : -1).FirstOrDefault(x => x > -1);
				control.FindForm().Controls.Remove(control);
				option.InitialParent.Controls.Add(control);
				// Disposing the placeholder removes it before SetChildIndex, so the entry takes
				// exactly the slot the placeholder held.
				option.InitialParent.Controls[panelIndex].Dispose();
				option.InitialParent.Controls.SetChildIndex(control, panelIndex);
				option.OnChange(control, new MOEventArgs(MOEventArgs.Change.Reorder));
			}
		}
	}
}
