/*
 * Everything the core classes need from a front end: progress reporting, dialogs, focus and tab
 * requests, the source folder text and the kind of view, plus the run options it inherits. The
 * progress members are write-only, so a view with no bar can simply ignore them.
 */
namespace GalleryCreator
{
    public interface IWebGalleryView : IHtmlMetadataView
    {
        int FormHeight { get; set; }
        bool IsTabAdvancedVisible { get; set; }
        int ProgressBarTop { get; set; }
        int ProgressBarMaximum { set; }

        void Focus(FormElement formElement);

        void PerformProgressBarStep();

        void SelectTabPage(AdvancedTabPage advancedTabPage);

        string SourceFolder { get; set; }

        int ProgressBarValue { set; }

        ViewType Type { get; }

        DialogResult ShowDialog(string caption, string text, MessageButtons buttons, MessageIcon icon);
    }
}
