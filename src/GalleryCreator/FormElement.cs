/*
 * Names the form inputs that a view can be asked to focus through Focus; the console view ignores
 * such requests.
 */
namespace GalleryCreator
{
    public enum FormElement
    {
        TextBoxSourceFolder,
        TextBoxOutputFolder,
        TextBoxLinkHome,
        TextBoxLinkCustomHtmlIndex,
        TextBoxMaster
    }
}
