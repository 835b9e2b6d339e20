namespace GalleryCreator
{
    /// <summary>
    /// Implemented by HtmlProcessor, which builds the result from the current settings.
    /// </summary>
    public interface ICssProvider
    {
        /// <summary>
        /// Gets CSS for thumbnails
        /// </summary>
        /// <returns></returns>
        string GetCss();
    }
}
