using System;
using System.Text.RegularExpressions;
using System.Resources;
using System.IO;
using System.Drawing;

namespace GalleryCreator
{
	class WriteResources
	{
		static readonly Regex _regex=new Regex(@"\.(gif|jpg|jpeg|png|bmp)$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
		
		[STAThread]
		static void Main(string[] args)
		{
			WriteGallery();
		}

		private static void WriteGallery()
		{
			string write_path="library-g4.resources";
			ResourceWriter rw=new ResourceWriter(write_path);
			// An exception in any folder skips the remaining folders without a message; the
			// finally block still closes the writer.
			try
			{
				WriteBox(rw, "library-g4"+Path.DirectorySeparatorChar, "default");
				WriteBox(rw, "library-g4"+Path.DirectorySeparatorChar+"lytebox"+Path.DirectorySeparatorChar, "lytebox");
				WriteBox(rw, "library-g4"+Path.DirectorySeparatorChar+"swf"+Path.DirectorySeparatorChar, "swf");
				WriteBox(rw, "library-g4"+Path.DirectorySeparatorChar+"videobox"+Path.DirectorySeparatorChar, "videobox");
			}
			catch(Exception)
			{
			}
			finally
			{
				rw.Close();
			}

			return;
		}
		
		private static void WriteBox(IResourceWriter rw, string path, string resourceName)
		{
			string names="";

			DirectoryInfo di = new DirectoryInfo(path);
			FileInfo[] fi = di.GetFiles();
			foreach(FileInfo f in fi)
			{
				string str=string.Format("{0}_{1}", resourceName, f.Name);
				// Every file is listed here, whichever branch below stores it.
				names+=f.Name+";";

				// The regex ignores case, while the ".swf" test below is an exact string match.
				if(_regex.IsMatch(f.Extension)) // .gif, .png, .jpg, etc...
				{
					rw.AddResource(str, new Bitmap(path+f.Name));
				}
				else if(f.Extension==".swf")
				{
					FileStream fs = File.Open(path+f.Name, FileMode.Open);
					try
					{
						BinaryReader brFlash=new BinaryReader(fs);

						byte[] bytes=new byte[fs.Length];
						brFlash.Read(bytes, 0, (int)fs.Length);
						string flashStr = Convert.ToBase64String(bytes);
				
						rw.AddResource(str, flashStr);
				
						brFlash.Close();
					}
					finally
					{
						if (fs != null) fs.Dispose();
					}
				}
				else // .js, .css, etc...
				{
					StreamReader myReader=new StreamReader(path+f.Name);
					string txt=myReader.ReadToEnd();

					rw.AddResource(str, txt);
			
					myReader.Close();
				}
			}

			rw.AddResource(resourceName, names);
		}

	}
}
