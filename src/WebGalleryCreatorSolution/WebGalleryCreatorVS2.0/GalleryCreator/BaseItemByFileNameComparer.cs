/*
 * Orders BaseItem objects for Array.Sort by handing each pair to BaseItem.CompareTo.
 */
using System.Collections.Generic;

namespace GalleryCreator
{
	public class BaseItemByFileNameComparer: IComparer<BaseItem>
	{
		public int Compare(BaseItem x, BaseItem y)
		{
			return x.CompareTo(y);
		}
	}
}
