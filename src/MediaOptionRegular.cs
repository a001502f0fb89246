/*
 * Single-row entry: designer controls are built before InitOption fills and wires them.
 */
using System.IO;

namespace EpisodeRenamer6
{
	public partial class MediaOptionRegular : MediaOptionBase
	{
		public MediaOptionRegular(FileInfo fileInfo, MediaInformation mediaInfo)
		{
			InitializeComponent();
			InitOption(fileInfo, mediaInfo);
		}
	}
}
