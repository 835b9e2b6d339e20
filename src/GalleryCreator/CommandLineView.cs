/*
 * Stands in for the window when the gallery is built from the console, so most layout, focus and
 * tab members do nothing or only store a value. Progress appears as one dot written per step, and
 * every dialog is answered with OK without prompting anyone. The three run options are not stored
 * here but read through, on each access, from the metadata object given to the constructor.
 */
using System;

namespace GalleryCreator
{
    public class CommandLineView : IWebGalleryView, IHtmlMetadataView
    {
        private readonly IHtmlMetadataView _metadata;

        /// <summary>
        /// The object is kept as given; HtmlOnly, IncludeSubfolders and UpdateNewImages dereference
        /// it on every read, so a null argument only fails when one of those is read.
        /// </summary>
        public CommandLineView(IHtmlMetadataView metadata)
        {
            _metadata = metadata;
        }

        public int FormHeight { get; set; }

        public bool IsTabAdvancedVisible { get; set; }

        public int ProgressBarTop { get; set; }

        /// <summary>
        /// Write-only and ignored, as there is no bar to size in a console.
        /// </summary>
        public int ProgressBarMaximum
        {
            set
            {
            }
        }

        public void Focus(FormElement formElement)
        {
            // There is no focus if there is not ui
        }
        
        public void PerformProgressBarStep()
        {
            Console.Write('.');
        }

        public void SelectTabPage(AdvancedTabPage advancedTabPage)
        {
        }

        public void ApplyFormToSettings(Settings settings)
        {
            // There is no settings to apply since everything supplied
            // via the command line
        }

        public string SourceFolder { get; set; }

        public int ProgressBarValue
        {
            set { }
        }

        /// <summary>
        /// Core compares this with WinForms before opening the finished index page, so console runs
        /// never launch a browser.
        /// </summary>
        public ViewType Type
        {
            get { return ViewType.Console; }
        }

        /// <summary>
        /// Always OK without showing anything, so a caller asking an OKCancel question carries on
        /// as if confirmed.
        /// </summary>
        public DialogResult ShowDialog(string caption, string text, MessageButtons buttons, MessageIcon icon)
        {
            return DialogResult.OK;
        }

        public bool HtmlOnly
        {
            get { return _metadata.HtmlOnly; }
        }

        public bool IncludeSubfolders
        {
            get { return _metadata.IncludeSubfolders; }
        }

        public bool UpdateNewImages
        {
            get { return _metadata.UpdateNewImages; }
        }
    }
}
