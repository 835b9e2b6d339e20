/*
 * Copies a video item and its thumbnail into the media folders under the output folder. When the
 * item has no preview, a built-in preview image from the library folder is used instead. Existing
 * targets are skipped when processNewImagesOnly is set.
 */
using System.IO;

namespace GalleryCreator
{
	public class VideoProcessor : BaseMediaProcessor
	{
		public void Process(VideoItem item, string currentDirectory, bool processNewImagesOnly)
		{
			// Drops the first character, so "\trip" becomes "trip"; an empty directory is left as
			// it is.
			if (currentDirectory.Length > 0)
			{
				currentDirectory = currentDirectory.Substring(1, currentDirectory.Length - 1);
			}

			// Copy thumbnail
			bool isDefault = (item.Preview == null || !File.Exists(item.Preview.File));
			string source = isDefault ? Settings.OutputFolderWithBackslash + Settings.LibraryFolderName + Path.DirectorySeparatorChar + Settings.LibVideoboxFolderName + Path.DirectorySeparatorChar + "images" + Path.DirectorySeparatorChar + Settings.DefaultVideoPreviewFileName : item.Preview.File;
			string fileThumb = Path.GetFileName(source);
			string destFileThumb = Settings.OutputFolderWithBackslash + currentDirectory + Path.DirectorySeparatorChar + Settings.MediaFolderName + Path.DirectorySeparatorChar + Settings.ThumbsFolderName + Path.DirectorySeparatorChar + fileThumb;
            if (BaseMediaProcessor.CheckCreateRule(destFileThumb, processNewImagesOnly))
            {
            	if(isDefault)
			    {
				    // Handle default thumbnail specially:
				    // 1) if size acceptable as is - just copy
				    // 2) if size greater create thumb (64x64)
				    if(Settings.ThumbWidth>128 && Settings.ThumbHeight>128) // just copy, do not process
				    {
    					File.Copy(source, destFileThumb, true);
				    }
				    else // make thumb sized 64x64
				    {
					    BaseMediaProcessor.CreateResizedImage(source, destFileThumb, 64, 64, true, false, Settings.ImageQuality);
				    }
			    }
			    else
			    {
					// Real previews are fitted within the thumbnail size and never enlarged;
					// CreateResizedImage copies the file unchanged if it already fits.
					BaseMediaProcessor.CreateResizedImage(source, destFileThumb, Settings.ThumbWidth, Settings.ThumbHeight, true, false, Settings.ImageQuality);
			    }	
            }
			
			// Copy locally video file
			string destFile = Settings.OutputFolderWithBackslash + currentDirectory + Path.DirectorySeparatorChar + Settings.MediaFolderName + Path.DirectorySeparatorChar + Settings.VideoFolderName + Path.DirectorySeparatorChar + item.FileName;
			if (BaseMediaProcessor.CheckCreateRule(destFile, processNewImagesOnly))
			{
				File.Copy(item.File, destFile, true);
			}

		}
	}
}
