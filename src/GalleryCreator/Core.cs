/*
 * Runs one gallery build. Settings are first pushed into the rules, HTML and file-system helpers
 * by ApplySettings, and Run then starts a thread that executes Process; since Process reads the
 * stored settings without a null check, ApplySettings must come first. Process captures the view's
 * options in an HtmlMetadata object, which then flows through FileSystemManager for folder and
 * file work and through HtmlProcessor for each page, folder by folder. Complete or Error is raised
 * on that worker thread once pages have been attempted, but a failed rule check raises neither. A
 * donation phrase typed into the source folder box skips the build and raises Donated instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace GalleryCreator
{
    /// <summary>
    /// Core processing class. 
    /// </summary>
    public class Core
    {
        /// <summary>
        /// Phrases searched for by CheckDonations with a case-sensitive Contains; a match on any
        /// one of them counts.
        /// </summary>
        private static readonly string[] _donatedKeywords =
        {
            @"I donated",
            @"I have donated",
            @"I paid",
            @"I have paid"
        };

        private readonly FileSystemManager _fileSystemManager;
        private readonly HtmlProcessor _htmlProcessor;
        private readonly RulesProvider _rulesProvider;
        private readonly IWebGalleryView _view;
        /// <summary>
        /// Set only by ApplySettings and null until then.
        /// </summary>
        private Settings _settings;

        /// <summary>
        /// All three helpers share this view; they get their settings later, through ApplySettings.
        /// </summary>
        public Core(IWebGalleryView view)
        {
            _view = view;

            _rulesProvider = new RulesProvider(view);
            _htmlProcessor = new HtmlProcessor(view);
            _fileSystemManager = new FileSystemManager(view, _htmlProcessor);
        }

        /// <summary>
        /// These events are raised on the thread started by Run, so handlers run there and not on
        /// the caller's thread.
        /// </summary>
        public event EventHandler Donated;
        public event EventHandler Error;
        public event EventHandler Complete;

        /// <summary>
        /// Returns immediately; every call starts a separate thread that runs Process.
        /// </summary>
        public void Run()
        {
            //BACKGROUND PROCESS
            ThreadStart start = Process;
            // A new thread is foreground by default, so the process stays alive until the build
            // ends.
            var runThread = new Thread(start) { Name = @"runThread" };
            runThread.Start();
        }

        /// <summary>
        /// Applife all settings to Core
        /// </summary>
        /// <param name="settings"></param>
        public void ApplySettings(Settings settings)
        {
            // Kept for Process and _CreateAllFiles, then handed to each helper in turn.
            _settings = settings;

            _htmlProcessor.ApplySettings(settings);
            _rulesProvider.ApplySettings(settings);
            _fileSystemManager.ApplySettings(settings);
        }

        private void Process()
        {
            // The folder from settings is kept because the view's text is what gets searched for a
            // phrase, and on a match it is overwritten with this saved value.
            string strOldText = _settings.SourceFolder;

            // Once the settings are marked as donated, the phrase check is skipped and the folder
            // text is treated as an ordinary path.
            if (!_settings.IsDonated)
            {
                if (CheckDonations(_view.SourceFolder) == DonatedResult.Donated)
                {
                    if (Donated != null)
                    {
                        Donated(this, new EventArgs());
                    }

                    _view.SourceFolder = strOldText;

                    // A recognised phrase ends the run here: nothing is built and neither Complete
                    // nor Error is raised.
                    return;
                }
            }

            // MasterPageHtml starts empty rather than null because _CreateIndexPage lowercases it
            // for every page.
            var htmlMetadata = new HtmlMetadata(_view) { Extenstion = _settings.DefaultIndexPageExtension, MasterPageHtml = string.Empty };

            //CHECK RULES
            if (_fileSystemManager.CreateFromAndToFolders(htmlMetadata) && _rulesProvider.CheckLinkHome() && _rulesProvider.CheckMaster(htmlMetadata))
            {
                // Reached only when the three checks above pass; they run left to right and stop
                // at the first false, which skips the build with no event. The index name keeps
                // the base of the configured default and adds the chosen extension, e.g. index.htm
                // with .html gives index.html.
                htmlMetadata.IndexFileName = Path.GetFileNameWithoutExtension(_settings.DefaultIndexFileName) + htmlMetadata.Extenstion;

                //CREATE HTML INDEX
                if (ProcessHtmlMetadata(htmlMetadata))
                {
                    //OPEN THE NEW WEB GALLERY IN A BROWSER
                    if (_view.Type == ViewType.WinForms)
                    {
                        // The finished index page is opened by passing its path to the shell, and
                        // only for the WinForms view.
                        var foProcess = new Process { StartInfo = { FileName = _settings.OutputFolderWithBackslash + htmlMetadata.IndexFileName } };

                        // If starting the file directly throws Win32Exception, xdg-open is tried
                        // instead, with the path in quotes so spaces survive.
                        try { foProcess.Start(); }
                        catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", "\"" + foProcess.StartInfo.FileName + "\""); }
                    }

                    // Done: Notify the complete event
                    if (Complete != null)
                        Complete(this, new EventArgs());
                }
                else
                {
                    // DONE: Notify the error event
                    if (Error != null)
                        Error(this, new EventArgs());
                }

                //RESET PROGRESS BAR
                _view.ProgressBarValue = 0;
            }
        }

        /// <summary>
        /// Process HtmlMetadata : create gallery(-ies) and theirs HTML pages
        /// </summary>
        /// <param name="htmlMetadata"></param>
        /// <returns></returns>
        private bool ProcessHtmlMetadata(HtmlMetadata htmlMetadata)
        {
            //GET LIST OF IMAGES AND FOLDERS FROM CURRENT WORKING DIR
            Folder folder = _fileSystemManager.GetFiles(_settings.HandledExtensions, htmlMetadata.ProcessSubfolders);

            // These totals decide whether the Lytebox and Videobox scripts are emitted, and their
            // sum sets the progress bar maximum.
            int imageItems = folder.GetTotalImageItems(true);
            int videoItems = folder.GetTotalVideoItems(true);

            htmlMetadata.IncludeLytebox = imageItems > 0;
            htmlMetadata.IncludeVideobox = videoItems > 0;

            _view.ProgressBarMaximum = imageItems + videoItems;

            // Each step runs only if the one before it returned true; the last test confirms that
            // the top-level index page really exists on disk.
            return _fileSystemManager.CreateLibFolders(htmlMetadata) &&
                _fileSystemManager.CreateLibraryFiles(htmlMetadata) && _CreateAllFiles(folder, htmlMetadata, 0, string.Empty) &&
                //LYTEBOX CSS FILE
                _fileSystemManager.CreateCss() &&
                //FINALLY, CHECK IF HTML INDEX WAS CREATED
                File.Exists(_settings.OutputFolderWithBackslash + htmlMetadata.IndexFileName);
        }

        /// <summary>
        /// Checks for donations by keywords
        /// </summary>
        /// <param name="keywordString"></param>
        /// <returns></returns>
        private DonatedResult CheckDonations(string keywordString)
        {
            foreach (string s in _donatedKeywords)
            {
                if (keywordString.Contains(s))
                {
                    _settings.SetDonated(true);

                    return DonatedResult.Donated;
                }
            }

            return DonatedResult.Default;
        }

        /// <summary>
        /// Recursive: builds this folder's relative path, prepares its auxiliary folders, handles
        /// every subfolder first and then writes this folder's own pages. Results from subfolders
        /// are discarded, so only this folder's pages decide the return value, and a folder with no
        /// child items returns false.
        /// </summary>
        private bool _CreateAllFiles(Folder folder, HtmlMetadata htmlMetadata, int level, string workingDirectory)
        {
            if (level != 0)
            {
                // The root at level 0 keeps the empty path; each deeper level adds a separator and
                // its name, so folder b inside a becomes "/a/b" with the platform separator,
                // including the leading one.
                workingDirectory = workingDirectory + Path.DirectorySeparatorChar + folder.FileName;
            }

            _fileSystemManager.CreateAuxFolders(htmlMetadata, workingDirectory);

            if (folder.Folders != null)
            {
                foreach (Folder f in folder.Folders)
                {
                    _CreateAllFiles(f, htmlMetadata, level + 1, workingDirectory);
                }
            }

            BaseItem[] aItems = folder.GetChildItems();
            int intTotalImages = aItems.Length;

            if (intTotalImages > 0)
            {
                int intColumns = _settings.Columns;
                int intRows = _settings.Rows;

                // A Rows value of zero means one page holds everything: 10 items in 4 columns give
                // 10/4+1 = 3 rows. Columns is used as a divisor here, so it must be above zero.
                if (intRows == 0)
                    intRows = (intTotalImages / intColumns) + 1;

                int intMaxThumbsOnAPage = intRows * intColumns;

                // This is ceiling division: 25 items at 3 rows by 4 columns make 12 per page,
                // which is 2 full pages plus a remainder, so 3 pages.
                int intPages = intTotalImages / intMaxThumbsOnAPage;
                if ((intTotalImages % intMaxThumbsOnAPage) != 0)
                    intPages++;

                for (int iPaging = 0; iPaging < intPages; iPaging++)
                {
                    // The first page that fails to write stops the loop, and false is returned for
                    // this folder.
                    if (!_htmlProcessor.ProcessPage(iPaging, intMaxThumbsOnAPage, aItems, intColumns, intPages, htmlMetadata, workingDirectory, level))
                        return false;
                }

                return true;
            }

            return false;
        }
    }
}
