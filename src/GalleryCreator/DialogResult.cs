/*
 * The result a view's ShowDialog returns; the console view always returns OK.
 */
namespace GalleryCreator
{
    public enum DialogResult
    {
        OK,
        Cancel
    }
}
