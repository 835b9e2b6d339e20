// The stored settings that GalleryCreator.Settings reads and writes,
// laid out as Visual Studio's settings designer lays them out.

namespace GalleryCreator.Properties
{
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get { return defaultInstance; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string SourceFolder
		{
			get { return ((string)(this["SourceFolder"])); }
			set { this["SourceFolder"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string OutputFolder
		{
			get { return ((string)(this["OutputFolder"])); }
			set { this["OutputFolder"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("180")]
		public int ThumbWidth
		{
			get { return ((int)(this["ThumbWidth"])); }
			set { this["ThumbWidth"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("180")]
		public int ThumbHeight
		{
			get { return ((int)(this["ThumbHeight"])); }
			set { this["ThumbHeight"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("4")]
		public int Columns
		{
			get { return ((int)(this["Columns"])); }
			set { this["Columns"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10")]
		public int Rows
		{
			get { return ((int)(this["Rows"])); }
			set { this["Rows"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("720")]
		public int PhotoWidth
		{
			get { return ((int)(this["PhotoWidth"])); }
			set { this["PhotoWidth"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("540")]
		public int PhotoHeight
		{
			get { return ((int)(this["PhotoHeight"])); }
			set { this["PhotoHeight"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool IncludeOriginals
		{
			get { return ((bool)(this["IncludeOriginals"])); }
			set { this["IncludeOriginals"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("75")]
		public long ImageQuality
		{
			get { return ((long)(this["ImageQuality"])); }
			set { this["ImageQuality"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool UsePrevNextLinks
		{
			get { return ((bool)(this["UsePrevNextLinks"])); }
			set { this["UsePrevNextLinks"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string ThumbsCss
		{
			get { return ((string)(this["ThumbsCss"])); }
			set { this["ThumbsCss"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool UseNoLink
		{
			get { return ((bool)(this["UseNoLink"])); }
			set { this["UseNoLink"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool UseLinkHome
		{
			get { return ((bool)(this["UseLinkHome"])); }
			set { this["UseLinkHome"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool UseLinkCustom
		{
			get { return ((bool)(this["UseLinkCustom"])); }
			set { this["UseLinkCustom"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("home")]
		public string LinkHomeText
		{
			get { return ((string)(this["LinkHomeText"])); }
			set { this["LinkHomeText"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string LinkCustomHtmlIndex
		{
			get { return ((string)(this["LinkCustomHtmlIndex"])); }
			set { this["LinkCustomHtmlIndex"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool IsCombine
		{
			get { return ((bool)(this["IsCombine"])); }
			set { this["IsCombine"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string Master
		{
			get { return ((string)(this["Master"])); }
			set { this["Master"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool IsStrip
		{
			get { return ((bool)(this["IsStrip"])); }
			set { this["IsStrip"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool IsStripCss
		{
			get { return ((bool)(this["IsStripCss"])); }
			set { this["IsStripCss"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("4")]
		public double SlideInterval
		{
			get { return ((double)(this["SlideInterval"])); }
			set { this["SlideInterval"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("created using Web Gallery Creator")]
		public string CreatedUsing
		{
			get { return ((string)(this["CreatedUsing"])); }
			set { this["CreatedUsing"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowThumbName
		{
			get { return ((bool)(this["ShowThumbName"])); }
			set { this["ShowThumbName"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ShowName
		{
			get { return ((bool)(this["ShowName"])); }
			set { this["ShowName"] = value; }
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool IsDonated
		{
			get { return ((bool)(this["IsDonated"])); }
			set { this["IsDonated"] = value; }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("media")]
		public string MediaFolderName
		{
			get { return ((string)(this["MediaFolderName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("thumbs")]
		public string ThumbsFolderName
		{
			get { return ((string)(this["ThumbsFolderName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("photos")]
		public string PhotosFolderName
		{
			get { return ((string)(this["PhotosFolderName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("originals")]
		public string OriginalFolderName
		{
			get { return ((string)(this["OriginalFolderName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("video")]
		public string VideoFolderName
		{
			get { return ((string)(this["VideoFolderName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("lib")]
		public string LibraryFolderName
		{
			get { return ((string)(this["LibraryFolderName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("lytebox")]
		public string LibLyteboxFolderName
		{
			get { return ((string)(this["LibLyteboxFolderName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("videobox")]
		public string LibVideoboxFolderName
		{
			get { return ((string)(this["LibVideoboxFolderName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("swf")]
		public string LibSwfFolderName
		{
			get { return ((string)(this["LibSwfFolderName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("default;lytebox;swf;videobox")]
		public string Libs
		{
			get { return ((string)(this["Libs"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("GalleryCreator.library-g4")]
		public string LibResourceFileName
		{
			get { return ((string)(this["LibResourceFileName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("index.html")]
		public string DefaultIndexFileName
		{
			get { return ((string)(this["DefaultIndexFileName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute(".html")]
		public string DefaultIndexPageExtension
		{
			get { return ((string)(this["DefaultIndexPageExtension"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("*.gif;*.jpg;*.jpeg;*.png;*.bmp;*.flv;*.mov;*.wmv;*.asf;*.swf")]
		public string HandledExtensions
		{
			get { return ((string)(this["HandledExtensions"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("folder.png")]
		public string FolderFileName
		{
			get { return ((string)(this["FolderFileName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("folderup.png")]
		public string FolderUpFileName
		{
			get { return ((string)(this["FolderUpFileName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("video.png")]
		public string DefaultVideoPreviewFileName
		{
			get { return ((string)(this["DefaultVideoPreviewFileName"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://www.w3.org/TR/html4/loose.dtd\">\r\n")]
		public string DocType
		{
			get { return ((string)(this["DocType"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<link rel='stylesheet' href='{0}lib/lytebox/lytebox.css' type='text/css' media='screen' />\r\n<script type='text/javascript'>var lyteboxSlideInterval = {1};</script>\r\n<script type='text/javascript' src='{0}lib/lytebox/lytebox.js'></script>\r\n")]
		public string LyteboxScripts
		{
			get { return ((string)(this["LyteboxScripts"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("<link rel='stylesheet' href='{0}lib/videobox/videobox.css' type='text/css' media='screen' />\r\n<script type='text/javascript' src='{0}lib/videobox/videobox.js'></script>\r\n")]
		public string VideoboxScripts
		{
			get { return ((string)(this["VideoboxScripts"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("{0}{1}<link rel='stylesheet' href='{2}lib/thumbs.css' type='text/css' />\r\n")]
		public string GeneralScripts
		{
			get { return ((string)(this["GeneralScripts"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("640 480")]
		public string VideoboxSize
		{
			get { return ((string)(this["VideoboxSize"])); }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("200")]
		public int HeightDelta
		{
			get { return ((int)(this["HeightDelta"])); }
		}
	}
}
