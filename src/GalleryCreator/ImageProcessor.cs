/*
 * Writes the gallery's media files for one image item. A thumbnail and a display photo are resized
 * from the source file, and with IncludeOriginals the source file is also copied unchanged. All
 * three go under one media folder, built from the output folder, the item's relative directory and
 * the configured folder names. Each file is made only when CheckCreateRule allows it for the
 * processNewImagesOnly flag.
 */
using System.IO;

namespace GalleryCreator
{
    public class ImageProcessor : BaseMediaProcessor
    {
        public void Process(ImageItem item, string currentDirectory, bool processNewImagesOnly)
        {
            if (currentDirectory.Length > 0)
            {
                // A non-empty relative directory loses its first character, e.g. "\Trips" becomes
                // "Trips", before it is appended to the output folder.
                currentDirectory = currentDirectory.Substring(1, currentDirectory.Length - 1);
            }

            // For "Trips" this gives OutputFolderWithBackslash + "Trips" + separator +
            // MediaFolderName + separator, and the thumbnail, photo and original subfolders hang
            // below it.
            string mediaFolder = Settings.OutputFolderWithBackslash + currentDirectory + Path.DirectorySeparatorChar + Settings.MediaFolderName + Path.DirectorySeparatorChar;

            // Thumbnail
            string destFileThumb = mediaFolder + Settings.ThumbsFolderName + Path.DirectorySeparatorChar + item.FileName;
            if (CheckCreateRule(destFileThumb, processNewImagesOnly))
            {
                CreateResizedImage(item.File, destFileThumb, Settings.ThumbWidth, Settings.ThumbHeight, true, false, Settings.ImageQuality);
            }

            // Display photo
            string destFilePhoto = mediaFolder + Settings.PhotosFolderName + Path.DirectorySeparatorChar + item.FileName;
            if (CheckCreateRule(destFilePhoto, processNewImagesOnly))
            {
                CreateResizedImage(item.File, destFilePhoto, Settings.PhotoWidth, Settings.PhotoHeight, true, false, Settings.ImageQuality);
            }

            // Original, unchanged
            string destFileOriginal = mediaFolder + Settings.OriginalFolderName + Path.DirectorySeparatorChar + item.FileName;
            // IncludeOriginals is tested first, so CheckCreateRule is not consulted at all when
            // originals are off.
            if (Settings.IncludeOriginals && CheckCreateRule(destFileOriginal, processNewImagesOnly))
            {
                // The true flag overwrites an existing copy whenever the rule lets the file be
                // made again.
                File.Copy(item.File, destFileOriginal, true);
            }
        }
    }
}
