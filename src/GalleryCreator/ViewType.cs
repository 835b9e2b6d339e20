/*
 * The kind of front end; Core opens the finished gallery in a browser only for WinForms.
 */
namespace GalleryCreator
{
    public enum ViewType
    {
        WinForms,
        Console
    }
}
