/*
 * Validates gallery settings before generation; on a problem it moves the view to the offending
 * field and asks or tells the user through a dialog. ApplySettings must be called first because
 * both checks read the stored settings. CheckMaster also loads the master page into the supplied
 * HtmlMetadata when it passes. Both checks may expand the advanced tab, which resizes the form
 * through _ShowHideAdvanced.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace GalleryCreator
{
    public class RulesProvider
    {
        private readonly IWebGalleryView _view;
        private Settings _settings;

        #region Constructor
        
        public RulesProvider(IWebGalleryView view)
        {
            _view = view;
        }

        #endregion

        #region Public methods

        public void ApplySettings(Settings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Returns false only if the user cancels a warning; an unset link option or filled-in text
        /// passes. The custom-HTML case is checked only when the home-link warning was not raised.
        /// </summary>
        public bool CheckLinkHome()
        {
            if (_settings.UseLinkHome && _settings.LinkHomeText.Trim() == "")
            {
                _ShowHideAdvanced(true);
                _view.SelectTabPage(AdvancedTabPage.TabHome);
                _view.Focus(FormElement.TextBoxLinkHome);

                if (_view.ShowDialog("No Link Home", "You have selected to add a link to home (parent) folder, but have not specified the text for this link. Proceed anyway?", MessageButtons.OKCancel, MessageIcon.Warning) != DialogResult.OK)
                {
                    return false;
                }
            }

            else if (_settings.UseLinkCustom && _settings.LinkCustomHtmlIndex.Trim() == "")
            {
                _ShowHideAdvanced(true);
                _view.SelectTabPage(AdvancedTabPage.TabHome);
                _view.Focus(FormElement.TextBoxLinkCustomHtmlIndex);

                if (_view.ShowDialog("No Link Home", "You have selected to add a custom HTML as a link to home (parent) folder, but have not specified the HTML code for index page. Proceed anyway?", MessageButtons.OKCancel, MessageIcon.Warning) != DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Passes without reading anything when combining is off or the master path is blank.
        /// </summary>
        public bool CheckMaster(HtmlMetadata htmlMetadata)
        {
            if (!_settings.IsCombine)
            {
                return true;
            }

            string master = _settings.Master.Trim();
            if (master.Length == 0)
            {
                // Empty Master path is okay -  exiting
                return true;
            }

            string msg = "";
            string html = "";

            // Check 'master' path for existanse
            if (!File.Exists(master))
            {
                msg = "The Master Page \"" + master + "\" does not exist!";
            }
            else
            {
                // The whole master page is kept in html so it can be handed to htmlMetadata
                // without a second read.
                StreamReader sr = new StreamReader(master);
                html = sr.ReadToEnd();
                sr.Close();
                sr = null;

                string lchtml = html.ToLower();

                // Searches for the marker from just after the first "<head"; when "<head" is
                // absent IndexOf gives -1, so the search starts at 0 and scans the whole page. The
                // checks run in this order and only the first failing one is reported.
                if (lchtml.IndexOf("<%wg%>", lchtml.IndexOf("<head") + 1) < 0)
                {
                    msg = "The <%WG%> code in Master Page \"" + master + "\" was not found.";
                }
                else if (lchtml.IndexOf("<head") < 0)
                {
                    msg = "The <head> tag in Master Page \"" + master + "\" was not found.";
                }
                else if (lchtml.IndexOf("<body") < 0)
                {
                    msg = "The <body> tag in Master Page \"" + master + "\" was not found.";
                }
            }

            if (msg == "")
            {
                // Only a successful check fills htmlMetadata; on failure it is left unchanged.
                htmlMetadata.Extenstion = Path.GetExtension(master);
                htmlMetadata.MasterPageHtml = html;
                return true;
            }

            _ShowHideAdvanced(true);
            _view.SelectTabPage(AdvancedTabPage.TabMaster);
            _view.Focus(FormElement.TextBoxMaster);
            _view.ShowDialog("Master Page error", msg, MessageButtons.OK, MessageIcon.Hand);
            return false;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Does nothing if the tab is already in the requested state, so repeated calls do not keep
        /// growing the form. Example: with HeightDelta 100, showing adds 100 to the form height and
        /// 106 to the progress bar top; hiding subtracts the same amounts.
        /// </summary>
        private void _ShowHideAdvanced(bool blnShow)
        {
            if (blnShow == _view.IsTabAdvancedVisible)
            {
                return;
            }

            _view.IsTabAdvancedVisible = blnShow;
            int i = blnShow ? 1 : -1;
            _view.FormHeight += i * _settings.HeightDelta;
            _view.ProgressBarTop += i * (_settings.HeightDelta + 6);
        }

        #endregion

    }
}
