/*
 * Models a directory node in the gallery tree, holding its subfolders, its media items and a link
 * to its parent. An entry whose File is "../" stands for the way up. FileName shows that entry as
 * "..", and both recursive counters skip it. GetChildItems returns subfolders first and files
 * after, each group sorted by file name.
 */
using System;
using System.Collections.Generic;

namespace GalleryCreator
{
	public class Folder: BaseItem
	{
		public Folder[] Folders { get; set; }
		public BaseItem[] Files { get; set; }
		public Folder Parent { get; set; }
		public const string ParentFolderFile = "../";

		public override string FileName
		{
			get
			{
				return File == ParentFolderFile ? ".." : System.IO.Path.GetFileName(File);
			}
		}

		public override string FileNameNoExt
		{
			get
			{
				return FileName;
			}
		}

		public int GetTotalVideoItems(bool includeSubfolders)
		{
			int count = 0;
			if (Files != null) {
				count += GetItemsCount(typeof(VideoItem));
				}
			if (includeSubfolders && Folders != null)
			{
				foreach (var item in Folders)
				{
					if (item.File != Folder.ParentFolderFile)
					{
						count += item.GetTotalVideoItems(true);
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Recursive get total processed images count
		/// </summary>
		public int GetTotalImageItems(bool includeSubfolders)
		{
			int count = 0;
			if (Files != null) {
				count += GetItemsCount(typeof(ImageItem));
				}
			if (includeSubfolders && Folders != null)
			{
				foreach (var item in Folders)
				{
					if (item.File != Folder.ParentFolderFile)
					{
						count += item.GetTotalImageItems(true);
					}
				}
			}
			return count;
		}

		private int GetItemsCount(Type type)
		{
			int i = 0;
			foreach (var item in Files) {
				// Matches by simple type name only, so a subclass of ImageItem or VideoItem with a
				// different name is not counted.
				if (item.GetType().Name == type.Name) { i++; }
				}
			return i;
		}

		public BaseItem[] GetChildItems()
		{
			List<BaseItem> list = new List<BaseItem>();
			if (Folders != null)
			{
				// Sorts the arrays in place, so later readers of Folders and Files see this order
				// too.
				Array.Sort(Folders, new BaseItemByFileNameComparer());
				list.AddRange(Folders);
			}
			if (Files != null)
			{
				Array.Sort(Files, new BaseItemByFileNameComparer());
				list.AddRange(Files);
			}
			return list.ToArray();
		}
	}
}
