/*
 * Carries the options for building the pages of one run. The three flags are copied once from the
 * view in the constructor and cannot change after that, while the extension, the index name, the
 * master page HTML and the script flags are filled in by Core and its helpers as the run goes on.
 */
namespace GalleryCreator
{
    /// <summary>
    /// Store Html metadata
    /// </summary>
    public class HtmlMetadata
    {
        public HtmlMetadata(IHtmlMetadataView htmlMetadataView)
        {
            OutputHtmlOnly = htmlMetadataView.HtmlOnly;
            ProcessSubfolders = htmlMetadataView.IncludeSubfolders;
            ProcessNewImagesOnly = htmlMetadataView.UpdateNewImages;
        }

        public string MasterPageHtml { get; set; }
        /// <summary>
        /// This must include its leading dot, because it is appended directly to a base name to
        /// form index page names.
        /// </summary>
        public string Extenstion { get; set; }
        public string IndexFileName { get; set; }
        /// <summary>
        /// Set by Core from the image and video counts; they decide which viewer scripts
        /// _GetIndexLinks adds to each page head.
        /// </summary>
        public bool IncludeLytebox { get; set; }
        public bool IncludeVideobox { get; set; }
        public bool OutputHtmlOnly { get; private set; }
        public bool ProcessSubfolders { get; private set; }
        public bool ProcessNewImagesOnly { get; private set; }
    }
}
