/*
 * Puts the icon for a folder tile into a gallery folder's thumbs directory, taking the stock
 * folder or folder-up image from the images folder of the output library. It relies on Settings
 * and CheckCreateRule from BaseMediaProcessor, so its settings must be applied first, as
 * HtmlProcessor.ApplySettings does.
 */
using System.IO;

namespace GalleryCreator
{
    public class FolderProcessor : BaseMediaProcessor
    {
        public void Process(Folder item, string currentDirectory, bool processNewImagesOnly)
        {
            // The relative path arrives from Core with a leading separator, e.g. "/a/b", and the
            // first character is dropped so it is not doubled after OutputFolderWithBackslash; the
            // root arrives empty and is left as it is.
            if (currentDirectory.Length > 0)
            {
                currentDirectory = currentDirectory.Substring(1, currentDirectory.Length - 1);
            }

            // The item named ".." is the parent tile and gets the folder-up icon; any other folder
            // gets the plain folder icon.
            string fileName = (item.FileName == "..") ? Settings.FolderUpFileName : Settings.FolderFileName;

            string sourceFile = $"{Settings.OutputFolderWithBackslash}{Settings.LibraryFolderName}{Path.DirectorySeparatorChar}images{Path.DirectorySeparatorChar}{fileName}";
            string destFile = $"{Settings.OutputFolderWithBackslash}{currentDirectory}{Path.DirectorySeparatorChar}{Settings.MediaFolderName}{Path.DirectorySeparatorChar}{Settings.ThumbsFolderName}{Path.DirectorySeparatorChar}{fileName}";

            //CHECK CREATION RULE
            if (CheckCreateRule(destFile, processNewImagesOnly))
            {
                // The icon is copied, overwriting any existing file, only when both thumb sides
                // are above 128; otherwise a 64 by 64 version is written, e.g. a 150 by 100 thumb
                // setting resizes because 100 is not above 128.
                if (Settings.ThumbWidth > 128 && Settings.ThumbHeight > 128) //JUST COPY
                {
                    File.Copy(sourceFile, destFile, true);
                }
                else //RESIZE
                {
                    CreateResizedImage(sourceFile, destFile, 64, 64, true, false, Settings.ImageQuality);
                }
            }
        }
    }
}
