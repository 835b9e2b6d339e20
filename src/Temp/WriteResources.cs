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
			try
			{
				string path1="library-g4"+Path.DirectorySeparatorChar;
				string resource_name1="default";
				WriteBox(rw, path1, resource_name1);
				
                string path2="library-g4"+Path.DirectorySeparatorChar+"lytebox"+Path.DirectorySeparatorChar;
                string resource_name2="lytebox";
				WriteBox(rw, path2, resource_name2);
				
                string path3="library-g4"+Path.DirectorySeparatorChar+"swf"+Path.DirectorySeparatorChar;
                string resource_name3="swf";
				WriteBox(rw, path3, resource_name3);

                string path4="library-g4"+Path.DirectorySeparatorChar+"videobox"+Path.DirectorySeparatorChar;
                string resource_name4="videobox";
				WriteBox(rw, path4, resource_name4);
			}
			catch(Exception e)
			{
				string s=e.Message;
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
				names+=f.Name+";";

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
						if (fs != null) ((IDisposable)fs).Dispose();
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
