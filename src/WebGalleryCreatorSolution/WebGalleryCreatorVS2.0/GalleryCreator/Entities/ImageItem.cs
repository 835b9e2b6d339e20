/*
 * Declares the image kind of gallery item, adding nothing to BaseItem.
 */
namespace GalleryCreator
{
	public class ImageItem: BaseItem
	{
	}
}
