using System.IO;
using System.Windows.Forms;

namespace EpisodeRenamer6
{
	public partial class MediaOptionEltator : MediaOptionBase
	{
		public MediaOptionEltator(FileInfo fileInfo, MediaInformation mediaInfo)
		{
			InitializeComponent();
			InitOption(fileInfo, mediaInfo);
		}

		//the entry is lifted by its grip, moved up or down the list while dragged and dropped on release
		private void gripBTN_MouseDown(object sender, MouseEventArgs e) => MediaOption.InitDrag(this, e.Button);

		private void gripBTN_MouseUp(object sender, MouseEventArgs e) => MediaOption.DisposeDrag(this);
	}
}
