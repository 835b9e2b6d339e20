/*
 * Holds the three run options as plain settable values, so a console run can fill them in and hand
 * them to CommandLineView without any form.
 */
using GalleryCreator;

namespace GalleryCreator
{
    public class CommandLineMetadata : IHtmlMetadataView
    {
        public bool HtmlOnly { get; set; }

        public bool IncludeSubfolders { get; set; }

        public bool UpdateNewImages { get; set; }
    }
}
