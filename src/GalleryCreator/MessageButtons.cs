namespace GalleryCreator
{
    /// <summary>
    /// Mirrors System.Windows.Forms.MessageBoxButtons
    /// </summary>
    public enum MessageButtons
    {
        /// <summary>
        /// Each value needs a case in DialogHelper, which throws on others.
        /// </summary>
        OK,
        OKCancel
    }
}
