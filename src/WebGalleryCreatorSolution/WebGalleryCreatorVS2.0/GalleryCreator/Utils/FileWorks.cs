/*
 * Provides static helpers for path strings and file writing, used by Settings and
 * FileSystemManager. The path helpers work on trimmed text with at most one trailing separator.
 * The writers replace any existing file; any exception becomes a false return plus a message,
 * shown as a dialog or a console line depending on the view type.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GalleryCreator
{
	class FileWorks
	{
		//------------------------------------
		public static string RemoveBS(string strPath)
		{
			strPath = strPath.Trim();
			// Only one trailing separator is removed, so "C:\a\\" becomes "C:\a\"; a blank string
			// comes back empty.
			if (strPath.Length > 0 && strPath.Substring(strPath.Length - 1) == Path.DirectorySeparatorChar.ToString())
			{
				strPath = strPath.Substring(0, strPath.Length - 1);
			}
			return strPath;
		}
		public static string AddBS(string strPath)
		{
			strPath = strPath.Trim();
			// Needs non-blank input, since Substring on an empty string throws.
			if (strPath.Substring(strPath.Length - 1) != Path.DirectorySeparatorChar.ToString())
			{
				strPath += Path.DirectorySeparatorChar;
			}
			return strPath;
		}
		public static string AddFS(string strPath)
		{
			strPath = strPath.Trim();
			if (strPath.Substring(strPath.Length - 1) != "/")
			{
				strPath += "/";
			}
			return strPath;
		}

		public static string GetLastFolder(string strPath)
		{
			string strLastFolder = "";
			strPath = RemoveBS(strPath);
			int lastSlash = strPath.LastIndexOf(Path.DirectorySeparatorChar);
			// A separator only at index 0, or none at all, yields an empty string; e.g. "\Photos"
			// gives "".
			if (lastSlash > 0)
			{
				strLastFolder = strPath.Substring(lastSlash + 1);
			}
			return strLastFolder;
		}

		public static bool DirectoryIsEmpty(string strPath) {
			string[] subfolders = Directory.GetDirectories(strPath);
			string[] files = Directory.GetFiles(strPath);
			return subfolders.Length == 0 && files.Length == 0;
		}

		public static bool CreateFile(string strPath, ref string strContent, ViewType viewType)
		{
			try
			{
				if (File.Exists(strPath)) { File.Delete(strPath); }
				using (FileStream fs = File.Create(strPath))
				{
					// GetBytes emits no byte-order mark, so the file holds only the UTF-8 bytes of
					// the text.
					byte[] bytes = new UTF8Encoding(true).GetBytes(strContent);
					fs.Write(bytes, 0, bytes.Length);
				}
				return true;
			}
			catch (Exception)
			{
				ShowError(viewType, strPath);
				return false;
			}
		}

		public static bool CreateFile(string strPath, ref byte[] bytes, ViewType viewType)
		{
			try
			{
				if (File.Exists(strPath)) { File.Delete(strPath); }
				using (FileStream fs = File.Create(strPath))
				{
					fs.Write(bytes, 0, bytes.Length);
				}
				return true;
			}
			catch (Exception)
			{
				ShowError(viewType, strPath);
				return false;
			}
		}

		private static void ShowError(ViewType viewType, string path)
		{
			string msg = "Cannot create file \"" + path + "\". The file may be in use.";
			// Any other view type shows nothing.
			switch (viewType)
			{
				case ViewType.WinForms:
					MessageBox.Show(msg, "Error Creating File", MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
				case ViewType.Console:
					Console.WriteLine("{0}: {1}", "Error Creating File", msg);
					break;
			}
		}
	}
}
