namespace GalleryCreator
{
    /// <summary>
    /// Mirrors System.Windows.Forms.MessageBoxIcon
    /// </summary>
    public enum MessageIcon
    {
        /// <summary>
        /// Only these three map to Windows Forms icons in DialogHelper.
        /// </summary>
        Warning,
        Stop,
        Hand
    }
}
