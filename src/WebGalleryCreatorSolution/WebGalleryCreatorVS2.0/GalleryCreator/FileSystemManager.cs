/*
 * Prepares the output side of a gallery run and scans the source folder into a Folder tree.
 * ApplySettings must come first, because the other working methods read _settings.
 * CreateLibFolders must run before CreateLibraryFiles, since image resources are saved into the
 * images subfolders it creates. Failures are shown to the user through the injected view, which
 * also focuses the relevant text box, and the method then returns false.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;
using System.Drawing;
using System.Text.RegularExpressions;

namespace GalleryCreator
{
	public class FileSystemManager
	{
		private readonly ICssProvider _cssProvider;
		private readonly IWebGalleryView _view;
		private Settings _settings;
		/// <summary>
		/// Decides which library resource entries are images, loaded with GetObject as Image rather
		/// than read as strings; case is ignored, so "Close.PNG" matches.
		/// </summary>
		private static readonly Regex _regex = new Regex("\\.(gif|jpg|jpeg|png|bmp)$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		//-----------------------------------
		public FileSystemManager(IWebGalleryView view, ICssProvider htmlProcessor)
		{
			_view = view;
			_cssProvider = htmlProcessor;
		}

		public void ApplySettings(Settings settings) { _settings = settings; }

		/// <summary>
		/// A missing source, or one with no matching files, shows an error and returns false. An
		/// existing destination passes at once in new-images-only or HTML-only mode, or when it has
		/// nothing at its top level; otherwise it passes only if the user answers OK. A missing
		/// destination is created.
		/// </summary>
		public bool CreateFromAndToFolders(HtmlMetadata htmlMetadata)
		{
			string msg;
			string srcFolder = _settings.SourceFolder;
			string destFolder = _settings.OutputFolder;
			
			if (Directory.Exists(srcFolder))
			{
				// Counted before the destination is touched, so nothing is created when the source
				// holds no matching files.
				int filesCount = _GetFilesCount(srcFolder, _settings.HandledExtensions, htmlMetadata.ProcessSubfolders);

				if (filesCount > 0)
				{
					if (Directory.Exists(destFolder))
					{
						if (htmlMetadata.ProcessNewImagesOnly) { return true; }
						if (htmlMetadata.OutputHtmlOnly) { return true; }
						// DirectoryIsEmpty does a shallow check for files and folders,
						// not a deep check through them.
						if (FileWorks.DirectoryIsEmpty(destFolder))
						{
							return true;
						}

						msg = String.Format("The Destination folder \"{0}\" is not empty. Proceed anyway?", destFolder);
						// Only an OK answer lets the run continue into the non-empty folder; any
						// other result returns false.
						return _view.ShowDialog("Folder is not empty", msg, MessageButtons.OKCancel, MessageIcon.Warning) == DialogResult.OK;
					}

					try
					{
						Directory.CreateDirectory(destFolder);
						return true;
					}
					catch
					{
						msg = String.Format("Cannot create Destination folder \"{0}\"!", destFolder);
						_view.ShowDialog("Error creating folder", msg, MessageButtons.OK, MessageIcon.Stop);
						_view.Focus(FormElement.TextBoxOutputFolder);

						return false;
					}
				}

				string rootFolderMessage = htmlMetadata.ProcessSubfolders ?
					"The Source folder \"{0}\" and its subfolders have no files to process!" :
					"The Source folder \"{0}\" has no files to process!";

				msg = String.Format(rootFolderMessage, srcFolder);
				_view.ShowDialog("No files to process found", msg, MessageButtons.OK, MessageIcon.Stop);
				_view.Focus(FormElement.TextBoxSourceFolder);

				return false;
			}
			
			msg = String.Format("The Source folder \"{0}\" does not exist!", srcFolder);
			_view.ShowDialog("Error finding folder", msg, MessageButtons.OK, MessageIcon.Hand);
			_view.Focus(FormElement.TextBoxSourceFolder);

			return false;
		}
	
		/// <summary>
		/// Targets the output root, or the given subfolder under it; e.g. output "C:\Out" with
		/// currentDirectory "Trips" gives "C:\Out\Trips\" followed by MediaFolderName. Thumbs is
		/// always created, photos only with Lytebox, originals only when IncludeOriginals is set,
		/// and video only with Videobox. On failure, folders already made stay in place.
		/// </summary>
		public bool CreateAuxFolders(HtmlMetadata htmlMetadata, string currentDirectory)
		{
			string targetFolder = String.IsNullOrEmpty(currentDirectory)
				? _settings.OutputFolderWithBackslash
				: _settings.OutputFolderWithBackslash + currentDirectory + Path.DirectorySeparatorChar;

			try
			{
				string mediaFolderName = _settings.MediaFolderName;
				// CreateDirectory does nothing for a folder that already exists, so repeated runs
				// over the same output succeed.
				Directory.CreateDirectory(targetFolder + mediaFolderName);
				if (htmlMetadata.IncludeLytebox)
				{
					Directory.CreateDirectory(targetFolder + mediaFolderName + Path.DirectorySeparatorChar + _settings.PhotosFolderName);
				}
				if (_settings.IncludeOriginals)
				{
					Directory.CreateDirectory(targetFolder + mediaFolderName + Path.DirectorySeparatorChar + _settings.OriginalFolderName);
				}
				Directory.CreateDirectory(targetFolder + mediaFolderName + Path.DirectorySeparatorChar + _settings.ThumbsFolderName);
				if (htmlMetadata.IncludeVideobox)
				{
					Directory.CreateDirectory(targetFolder + mediaFolderName + Path.DirectorySeparatorChar + _settings.VideoFolderName);
				}
				return true;
			}
			catch
			{
				string msg = String.Format("Unable to create auxilary folders in folder \"{0}\"!", targetFolder);
				_view.ShowDialog("Error creating folders", msg, MessageButtons.OK, MessageIcon.Stop);
				_view.Focus(FormElement.TextBoxOutputFolder);
				return false;
			}
		}

		/// <summary>
		/// The images subfolders made here are where _CreateBoxFiles saves image resources for the
		/// default library, Lytebox and Videobox.
		/// </summary>
		public bool CreateLibFolders(HtmlMetadata htmlMetadata)
		{
			string destFolderWithBackslash = _settings.OutputFolderWithBackslash;
			string libFolderName = _settings.LibraryFolderName;
			try
			{
				Directory.CreateDirectory(destFolderWithBackslash + libFolderName);
				Directory.CreateDirectory(destFolderWithBackslash + libFolderName + Path.DirectorySeparatorChar + "images");

				if (htmlMetadata.IncludeLytebox)
				{
					Directory.CreateDirectory(destFolderWithBackslash + libFolderName + Path.DirectorySeparatorChar + _settings.LibLyteboxFolderName);
					Directory.CreateDirectory(destFolderWithBackslash + libFolderName + Path.DirectorySeparatorChar + _settings.LibLyteboxFolderName + Path.DirectorySeparatorChar + "images");
				}

				if (htmlMetadata.IncludeVideobox)
				{
					Directory.CreateDirectory(destFolderWithBackslash + libFolderName + Path.DirectorySeparatorChar + _settings.LibSwfFolderName);
					Directory.CreateDirectory(destFolderWithBackslash + libFolderName + Path.DirectorySeparatorChar + _settings.LibVideoboxFolderName);
					Directory.CreateDirectory(destFolderWithBackslash + libFolderName + Path.DirectorySeparatorChar + _settings.LibVideoboxFolderName + Path.DirectorySeparatorChar + "images");
				}
				return true;
			}
			catch
			{
				string msg = String.Format("Unable to create libraries folders in folder \"{0}\"!", destFolderWithBackslash);
				_view.ShowDialog("Error creating folders", msg, MessageButtons.OK, MessageIcon.Stop);
				_view.Focus(FormElement.TextBoxOutputFolder);
				return false;
			}
		}

		/// <summary>
		/// Write the thumbnails stylesheet into the library folder.
		/// </summary>
		public bool CreateCss()
		{
			// The stylesheet text comes from the injected provider. CreateFile replaces any
			// existing thumbs.css and, on failure, reports according to the view type and returns
			// false.
			string thumbCss = _cssProvider.GetCss();
			string fileName = _settings.OutputFolderWithBackslash + _settings.LibraryFolderName + Path.DirectorySeparatorChar + "thumbs.css";
			return FileWorks.CreateFile(fileName, ref thumbCss, _view.Type);
		}

		public bool CreateVideoThumb()
		{
			return true;
		}

		/// <summary>
		/// Each library named in Settings.Libs is written to a folder of the same name under the
		/// library folder, except "default", which goes into the library root. Lytebox is skipped
		/// unless included; swf and videobox are skipped unless Videobox is included. The method
		/// returns true whenever it completes; a missing resource list throws out of
		/// _CreateBoxFiles.
		/// </summary>
		public bool CreateLibraryFiles(HtmlMetadata htmlMetadata)
		{
			ResourceManager rm = new ResourceManager(_settings.LibResourceFileName, Assembly.GetExecutingAssembly());
			string libFolder = _settings.OutputFolderWithBackslash + _settings.LibraryFolderName + Path.DirectorySeparatorChar;
			ICollection<string> libs = _settings.Libs;

			foreach (string lib in libs)
			{
				//-------------------------------------------------------------------------
				if (!htmlMetadata.IncludeLytebox && lib == "lytebox") { continue; }
				if (!htmlMetadata.IncludeVideobox && (lib == "swf" || lib == "videobox")) { continue; }
				//-------------------------------------------------------------------------

				string libfol = libFolder + (lib == "default" ? "" : lib + Path.DirectorySeparatorChar);
				// E.g. lib "lytebox" writes into <LibraryFolderName>\lytebox\, so a Libs entry
				// must equal the folder name CreateLibFolders made for that library.
				_CreateBoxFiles(rm, lib, libfol, _view.Type);
			}
			return true;
		}

		#region Static methods
		/// <summary>
		/// The resource named after the library holds a ';'-separated list of file names, and each
		/// file is stored as its own resource named "{library}_{file}". E.g. library "videobox"
		/// listing "a.png;b.js" reads "videobox_a.png" and "videobox_b.js". Images go into the
		/// images subfolder; other names not containing .js, .css or .swf are not written.
		/// </summary>
		private static void _CreateBoxFiles(ResourceManager rm, string resourceName, string libFolder, ViewType viewType)
		{
			// get list of files
			string libListString = rm.GetString(resourceName);
			if (String.IsNullOrEmpty(libListString))
			{
				throw new NullReferenceException(String.Format("Unable to retrieve resource data by {0} resource name", resourceName));
			}
			string[] libList = libListString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

			foreach (string fileName in libList)
			{
				string resFileName = String.Format("{0}_{1}", resourceName, fileName);
				if (_regex.IsMatch(fileName))
				{
					// file is an image
					((Image)rm.GetObject(resFileName)).Save(libFolder + "images" + Path.DirectorySeparatorChar + fileName);
				}
				else // file is not image
				{
					// Every non-image entry is read with GetString, so these resources must be
					// stored as strings, with .swf data held as base64.
					string fileContent = rm.GetString(resFileName);

					// binary for some active files types is artificial. So we need to convert their data from base64 string to *real* binary before saving
					if (fileName.IndexOf(".js") > -1 || fileName.IndexOf(".css") > -1 || fileName.IndexOf(".swf") > -1)
					{
						// js and css files require text files, which will be encoded during creation (see details in FileWorks class)
						FileWorks.CreateFile(libFolder + fileName, ref fileContent, viewType);
					}
					// IndexOf looks for the text anywhere in the file name, not only as the final
					// extension.
					if (fileName.IndexOf(".swf") > -1)
					{
						// convert data
						byte[] newContent = Convert.FromBase64String(fileContent);
						// save as binary
						FileWorks.CreateFile(libFolder + fileName, ref newContent, viewType);
					}
				}
			}
		}

		/// <summary>
		/// Only handled extensions that appear, lowercased, in the supported list are counted. Each
		/// is passed to Directory.GetFiles as a search pattern, over the folder alone or its whole
		/// tree. A file matched by two patterns is counted twice.
		/// </summary>
		private static int _GetFilesCount(string sourceFolder, IEnumerable<string> extensions, bool processSubFolders)
		{
			int count = 0;
			List<string> supportedExtensions = ExtensionInfo.GetSupportedExtensions();
			foreach (string extension in extensions)
			{
				if (supportedExtensions.Contains(extension.ToLower()))
				{
					count += Directory.GetFiles(sourceFolder, extension, processSubFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).Length;
				}
			}
			return count;
		}

		/// <summary>
		/// Recursively retrieve all subfolders and files
		/// </summary>
		private static Folder[] _GetFolders(Folder parent, IEnumerable<string> extension)
		{
			// Returns a "../" entry first when parent has its own parent, then each subfolder that
			// has files or non-empty subfolders, with Files and Folders filled by recursion. E.g.
			// a subfolder with no matching files, whose only child is its own "../", is dropped.
			List<Folder> folders = new List<Folder>();

			string item = parent.File;

			string[] arrFolders = Directory.GetDirectories(item);
			// Add Parent Folder "../", if any
			if (parent.Parent != null) { folders.Add(new Folder { File = Folder.ParentFolderFile }); }
			if (arrFolders.Length > 0)
			{
				foreach (var subfolder in arrFolders)
				{
					string subFldr = item + Path.DirectorySeparatorChar + Path.GetFileName(subfolder);

					var fol = new Folder { File = subfolder, Parent = parent };
					BaseItem[] files = _GetFiles(subFldr, extension);
					// fol has a Parent, so subFolders always starts with a "../" entry, which the
					// count below excludes.
					Folder[] subFolders = _GetFolders(fol, extension);
					// Checking if the folder has any files... or subFolders with files
					int subFolderCount = 0;
					foreach (var sub in subFolders) {
						// skip parent folder
						if (sub.File != Folder.ParentFolderFile) { subFolderCount++;}
						}
					if (subFolderCount + files.Length > 0)
					{
						fol.Files = files;
						fol.Folders = subFolders;
						folders.Add(fol);
					}
				}
			}
			return folders.ToArray();
		}

		/// <summary>
		/// Get files from the directory.
		/// </summary>
		private static BaseItem[] _GetFiles(string source, IEnumerable<string> extensions)
		{
			// Scans this folder only, creating an ImageItem or VideoItem for each match of a
			// supported extension and tagging it with that pattern. ExtensionInfo decides image
			// versus video; other kinds add nothing.
			List<string> supportedExtensions = ExtensionInfo.GetSupportedExtensions();
			var list = new List<BaseItem>();

			foreach (string extension in extensions)
			{
				if (supportedExtensions.Contains(extension.ToLower())) {
					ExtensionInfo extInfo = new ExtensionInfo(extension);
					if (extInfo.IsImage)
					{
						string[] images = Directory.GetFiles(source, extension);
						foreach (string image in images) {
							list.Add(new ImageItem { File = image, ItemType = extension });
							}
						}
					else if (extInfo.IsVideo)
					{
						string[] videos = Directory.GetFiles(source, extension);
						foreach (string video in videos) {
							list.Add(new VideoItem(video, extension));
							}
						}
					}
				}
			// Remove item if found in the previews list
			List<string> previews = new List<string>();
			// An item whose path equals some video's Preview file is removed; e.g. a video whose
			// Preview is x.jpg causes the ImageItem for x.jpg to be dropped.
			foreach (BaseItem it in list) { if (it is VideoItem && ((VideoItem)it).Preview != null) previews.Add(((VideoItem)it).Preview.File); }
			list.RemoveAll(delegate(BaseItem it) { return previews.Contains(it.File); });

			return list.ToArray();
		}
		#endregion
		#region Alternative Version
		/// <summary>
		/// The root has no Parent, so it gets no "../" entry. Folders stays null unless
		/// processSubfolders is set.
		/// </summary>
		public Folder GetFiles(ICollection<string> extensions, bool processSubfolders)
		{
			Folder fol = new Folder
			{
				File = _settings.SourceFolder,
				Parent = null,
			};
			if (processSubfolders) { fol.Folders = _GetFolders(fol, extensions); }
			fol.Files = _GetFiles(_settings.SourceFolder, extensions);
			return fol;
		}

		#endregion
	}
}
