/*
 * Exposes the application's persisted settings as one shared object whose properties read and
 * write Properties.Settings.Default directly. Properties with setters hold user choices that Reset
 * restores to defaults. Getter-only ones come straight from the store or are derived from other
 * values. Changes stay in memory until Save persists them, and Reload brings back the stored
 * values.
 */
using System;
using System.Collections.Generic;

namespace GalleryCreator
{
	public class Settings
	{
		//-------------------------------------------------------------------------
		// create methods:
		private static Settings _settings;
		/// <summary>
		/// Creates the shared instance on the first call and returns that same instance afterwards.
		/// </summary>
		public static Settings Load()
		{
			if (_settings == null)
			{
				_settings = new Settings();

				// Both folder settings must be empty to trigger Reset; if either is stored, every
				// stored value is kept. Reset only changes values in memory and does not save
				// them.
				if (String.IsNullOrEmpty(Settings._settings.SourceFolder) && String.IsNullOrEmpty(Settings._settings.OutputFolder))
				{
					Settings._settings.Reset();
				}
			}

			return _settings;
		}

		//----------------------------------------------------------------
		// managed settings
		public string SourceFolder
		{
			// Every Settings instance reads and writes the same Properties.Settings.Default store,
			// so an instance never holds a copy of its own.
			get { return Properties.Settings.Default.SourceFolder; }
			set { Properties.Settings.Default.SourceFolder = value; }
		}
		public string OutputFolder
		{
			get { return Properties.Settings.Default.OutputFolder; }
			set { Properties.Settings.Default.OutputFolder = value; }
		}
		public int ThumbWidth
		{
			get { return Properties.Settings.Default.ThumbWidth; }
			set { Properties.Settings.Default.ThumbWidth = value; }
		}
		public int ThumbHeight
		{
			get { return Properties.Settings.Default.ThumbHeight; }
			set { Properties.Settings.Default.ThumbHeight = value; }
		}
		public int Columns
		{
			get { return Properties.Settings.Default.Columns; }
			set { Properties.Settings.Default.Columns = value; }
		}
		public int Rows
		{
			get { return Properties.Settings.Default.Rows; }
			set { Properties.Settings.Default.Rows = value; }
		}
		public int PhotoWidth
		{
			get { return Properties.Settings.Default.PhotoWidth; }
			set { Properties.Settings.Default.PhotoWidth = value; }
		}
		public int PhotoHeight
		{
			get { return Properties.Settings.Default.PhotoHeight; }
			set { Properties.Settings.Default.PhotoHeight = value; }
		}
		public bool IncludeOriginals
		{
			get { return Properties.Settings.Default.IncludeOriginals; }
			set { Properties.Settings.Default.IncludeOriginals = value; }
		}
		public long ImageQuality
		{
			get { return Properties.Settings.Default.ImageQuality; }
			set { Properties.Settings.Default.ImageQuality = value; }
		}
		public bool UsePrevNextLinks
		{
			get { return Properties.Settings.Default.UsePrevNextLinks; }
			set { Properties.Settings.Default.UsePrevNextLinks = value; }
		}
		public string ThumbsCss
		{
			get { return Properties.Settings.Default.ThumbsCss; }
			set { Properties.Settings.Default.ThumbsCss = value; }
		}
		public bool UseNoLink
		{
			get { return Properties.Settings.Default.UseNoLink; }
			set { Properties.Settings.Default.UseNoLink = value; }
		}
		public bool UseLinkHome
		{
			get { return Properties.Settings.Default.UseLinkHome; }
			set { Properties.Settings.Default.UseLinkHome = value; }
		}
		public bool UseLinkCustom
		{
			get { return Properties.Settings.Default.UseLinkCustom; }
			set { Properties.Settings.Default.UseLinkCustom = value; }
		}
		public string LinkHomeText
		{
			get { return Properties.Settings.Default.LinkHomeText; }
			set { Properties.Settings.Default.LinkHomeText = value; }
		}
		public string LinkCustomHtmlIndex
		{
			get { return Properties.Settings.Default.LinkCustomHtmlIndex; }
			set { Properties.Settings.Default.LinkCustomHtmlIndex = value; }
		}
		public bool IsCombine
		{
			get { return Properties.Settings.Default.IsCombine; }
			set { Properties.Settings.Default.IsCombine = value; }
		}
		public string Master
		{
			get { return Properties.Settings.Default.Master; }
			set { Properties.Settings.Default.Master = value; }
		}
		/// <summary>
		/// Minify HTML
		/// </summary>
		public bool IsStrip
		{
			get { return Properties.Settings.Default.IsStrip; }
			set { Properties.Settings.Default.IsStrip = value; }
		}

		/// <summary>
		/// Strip CSS
		/// </summary>
		public bool IsStripCss
		{
			get { return Properties.Settings.Default.IsStripCss; }
			set { Properties.Settings.Default.IsStripCss = value; }
		}

		public double SlideInterval
		{
			// In seconds; SlideIntervalMilliseconds multiplies it by 1000, so the default 4.0
			// gives 4000.
			get { return Properties.Settings.Default.SlideInterval; }
			set { Properties.Settings.Default.SlideInterval = value; }
		}
		public string CreatedUsing
		{
			get { return Properties.Settings.Default.CreatedUsing; }
			set { Properties.Settings.Default.CreatedUsing = value; }
		}
		public bool ShowThumbName
		{
			get { return Properties.Settings.Default.ShowThumbName; }
			set { Properties.Settings.Default.ShowThumbName = value; }
		}
		public bool ShowName
		{
			get { return Properties.Settings.Default.ShowName; }
			set { Properties.Settings.Default.ShowName = value; }
		}
		public bool IsDonated
		{
			get { return Properties.Settings.Default.IsDonated; }
			set { Properties.Settings.Default.IsDonated = value; }
		}

		//----------------------------------------------------------------
		// unmanaged (readonly) settings
		public string OutputFolderWithBackslash
		{
			// Trims the output path, removes one trailing separator and adds one back; e.g. "
			// C:\Out\ " and "C:\Out" both give "C:\Out\".
			get { return GalleryCreator.FileWorks.RemoveBS(OutputFolder) + System.IO.Path.DirectorySeparatorChar; }
		}
		public string GalleryName
		{
			// The last segment of the output path; e.g. "C:\Docs\My Web Galleries" gives "My Web
			// Galleries", and a path with no separator after its first character gives an empty
			// name.
			get { return GalleryCreator.FileWorks.GetLastFolder(OutputFolder); }
		}
		public double SlideIntervalMilliseconds
		{
			get { return SlideInterval * 1000; }
		}
		public string OriginalFolderName
		{
			// These getter-only values come from the settings store, and nothing in this class
			// changes them.
			get { return Properties.Settings.Default.OriginalFolderName; }
		}
		public string LibraryFolderName
		{
			get { return Properties.Settings.Default.LibraryFolderName; }
		}
		public string LibSwfFolderName
		{
			get { return Properties.Settings.Default.LibSwfFolderName; }
		}
		public string LibLyteboxFolderName
		{
			get { return Properties.Settings.Default.LibLyteboxFolderName; }
		}
		public string LibVideoboxFolderName
		{
			get { return Properties.Settings.Default.LibVideoboxFolderName; }
		}
		public string PhotosFolderName
		{
			get { return Properties.Settings.Default.PhotosFolderName; }
		}
		public string ThumbsFolderName
		{
			get { return Properties.Settings.Default.ThumbsFolderName; }
		}
		public int HeightDelta
		{
			get { return Properties.Settings.Default.HeightDelta; }
		}
		public string DefaultIndexFileName
		{
			get { return Properties.Settings.Default.DefaultIndexFileName; }
		}
		public string DefaultIndexPageExtension
		{
			get { return Properties.Settings.Default.DefaultIndexPageExtension; }
		}
		public string LibResourceFileName
		{
			get { return Properties.Settings.Default.LibResourceFileName; }
		}
		public ICollection<string> Libs
		{
			// Split on ',' or ';' each time it is read, returning a new array. Empty pieces are
			// kept; e.g. "default;lytebox;" gives three entries, the last one empty.
			get { return Properties.Settings.Default.Libs.Split(new char[] { ',', ';' }); }
		}

		public string VideoFolderName
		{
			get { return Properties.Settings.Default.VideoFolderName; }
		}

		public string DefaultVideoPreviewFileName
		{
			get { return Properties.Settings.Default.DefaultVideoPreviewFileName; }
		}

		public ICollection<string> HandledExtensions
		{
			// FileSystemManager uses these entries as Directory.GetFiles search patterns; only
			// those found in ExtensionInfo's supported list, in lower case, take effect.
			get { return Properties.Settings.Default.HandledExtensions.Split(new char[] { ',', ';' }); }
		}

		public string FolderUpFileName
		{
			get { return Properties.Settings.Default.FolderUpFileName; }
		}
		
		public string FolderFileName
		{
			get { return Properties.Settings.Default.FolderFileName; }
		}
		
		public string DocType
		{
			get { return Properties.Settings.Default.DocType; }
		}
		
		public string LyteboxScripts
		{
			get { return Properties.Settings.Default.LyteboxScripts; }
		}
		
		public string VideoboxScripts
		{
			get { return Properties.Settings.Default.VideoboxScripts; }
		}
		
		public string GeneralScripts
		{
			get { return Properties.Settings.Default.GeneralScripts; }
		}
		
		public string VideoboxSize {
			get { return Properties.Settings.Default.VideoboxSize; }
			}
		
		public string MediaFolderName {
			get { return Properties.Settings.Default.MediaFolderName; }
			}

		//-------------------------------------------------------------------------

		public void Save()
		{
			// Persists every pending change in the store at once.
			Properties.Settings.Default.Save();
		}
		
		public void Reload()
		{
			// Discards unsaved changes and brings back the stored values.
			Properties.Settings.Default.Reload();
		}
		
		public void SetDonated(bool donated)
		{
			// Saving here also persists any other unsaved changes made earlier.
			IsDonated = donated;
			Save();
		}

		/// <summary>
		/// Restores defaults for the user-editable settings only.
		/// </summary>
		public void Reset()
		{
			// GetFolderPath returns the current user's special folders, so the defaults differ
			// from account to account.
			SourceFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
			OutputFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + System.IO.Path.DirectorySeparatorChar + "My Web Galleries";

			ThumbWidth = 180;
			ThumbHeight = 180;
			Columns = 4;
			Rows = 10;

			ShowThumbName = true;

			PhotoWidth = 720;
			PhotoHeight = 540;
			IncludeOriginals = false;
			ImageQuality = 75;

			UsePrevNextLinks = false;
			ShowName = true;

			// The play-icon URL inside is literal text and is not built from LibraryFolderName.
			ThumbsCss =
				"body{background-color:#eee;}\r\na:active {outline:none;/*remove dotted links*/}\r\n#divWG {text-align:center; font: 11px Verdana, Arial, Helvetica, sans-serif;}\r\n#divWG img, #divWG table {border:none;}\r\n#divWG a:link, #divWG a:visited {text-decoration:none;}\r\n#divWG a:hover {text-decoration:underline;}\r\n#tblThumbsLayout {text-align:left; margin: 0 auto;}\r\n#tblGalleryName{margin-top:2px;}\r\n#currentGalleryLocation {font-weight:bold;}\r\ntd#galleryNameCell {font-size: 18px; font-weight:bold; color:#606060; margin: 6px 6px 0 0;}\r\ntd#pagingCell {text-align:right; white-space:nowrap;}\r\n.currentPage {font-weight: bold;}\r\ntd#pagingCell a, .currentPage {font-size: 12px; padding: 3px 5px; border:1px solid #ccc;vertical-align:middle; }\r\ntd#pagingCell a:hover, .currentPage {border: #666 1px solid; background-color:#fff; text-decoration:none;}\r\ntd.tdImg {border: 1px solid; border-color: #aaa #666 #666 #aaa;\r\n  text-align:center; background-color:#fff; vertical-align:middle;padding:4px;}\r\ntd.tdImg img {margin-top:11px;}\r\n#pnCell {text-align:right;padding-top:10px;}\r\na.pn, a.pn:LINK,a.pn:VISITED {color: #606060; font: 9px arial, helvetica, sans-serif; text-decoration: none; padding: 1px 4px;}\r\n"
				+"td.custom a {display:block;position:relative;}\r\n" +
						"td.custom .icon {margin:0;position:absolute;background:url(../lib/images/play64.png) 0 0 no-repeat;width:64px;height:64px;opacity:0.65;filter:alpha(opacity=65);top:40%;left:35%;}\r\n"
						;

			UseNoLink = false;
			UseLinkHome = true;
			UseLinkCustom = false;
			LinkHomeText = "home";

			IsCombine = false;
			Master = String.Empty;

			IsStrip = false;
			IsStripCss = false;

			SlideInterval = 4.0;
		}
	}
}
