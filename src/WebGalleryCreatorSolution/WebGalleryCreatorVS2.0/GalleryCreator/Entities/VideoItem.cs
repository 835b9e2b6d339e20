/*
 * Models a video item that looks for a preview picture. The constructor tries each supported image
 * extension on the video's own path and keeps the first existing file as Preview, which HasPreview
 * reports.
 */
using System.IO;

namespace GalleryCreator
{
	public class VideoItem: BaseItem
	{
		public VideoItem(string file, string itemType)
		{
			File = file;
			ItemType = itemType;
			// The preview is the picture beside the video with the same name
			foreach (string extension in ExtensionInfo.GetSupportedExtensions())
			{
				// Swaps only the extension, so clip.avi with .jpg is checked as clip.jpg in the
				// same folder.
				string preview = Path.ChangeExtension(file, Path.GetExtension(extension));
				if (new ExtensionInfo(extension).IsImage && System.IO.File.Exists(preview))
				{
					Preview = new ImageItem { File = preview, ItemType = extension };
					break;
				}
			}
		}

		public BaseItem Preview { get; private set; }

		public bool HasPreview
		{
			get { return Preview != null; }
		}
	}
}
