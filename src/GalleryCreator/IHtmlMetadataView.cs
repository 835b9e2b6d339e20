/*
 * The three run options a view supplies; HtmlMetadata copies them once when a run starts.
 */
namespace GalleryCreator
{
    public interface IHtmlMetadataView
    {
        bool HtmlOnly { get; }

        bool IncludeSubfolders { get; }

        bool UpdateNewImages { get; }
    }
}
