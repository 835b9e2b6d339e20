/*
 * Base type for gallery entries: it holds a path and a type tag, derives display names from the
 * path, and orders entries by file name using culture-sensitive string comparison.
 */
using System;
using System.IO;

namespace GalleryCreator
{
	public abstract class BaseItem: IComparable<BaseItem>
	{
		public string File { get; set; }
		public string ItemType { get; set; }

		public virtual string FileName {
			get {
				return Path.GetFileName(File);
				}
		}

		public virtual string FileNameNoExt {
			get
			{
				return Path.GetFileNameWithoutExtension(File);
			}
		}

		public int CompareTo(BaseItem obj)
		{
			return FileName.CompareTo(obj.FileName);
		}
	}
}
