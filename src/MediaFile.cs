/*
 * Pairs a file on disk with media details parsed at construction from its full name, extension
 * included.
 */
using System.IO;

namespace EpisodeRenamer6
{
	public class MediaFile
	{

		public FileInfo fileInfo
		{
			get;
			set;
		}

		public MediaInformation mediaInfo
		{
			get;
			set;
		}

		public MediaFile(FileInfo info)
		{
			fileInfo = info;
			mediaInfo = new MediaInformation(fileInfo.Name);
		}

		public MediaFile()
		{
			fileInfo = null;
			mediaInfo = null;
		}

	}
}
