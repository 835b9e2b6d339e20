/*
 * Writes a gallery's HTML index pages, one file per page in each folder, and supplies the
 * thumbnail CSS. For each item on a page, ProcessPage first has the folder, image or video
 * processor create its media files, unless the output is HTML only, and then appends a table cell
 * for it. _CreateIndexPage wraps those cells in a master page, a stripped fragment or a full HTML
 * document, adds the home link, breadcrumbs, page links and footer, and writes the file. Every
 * method reads the stored settings, so ApplySettings must run before any page or CSS work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GalleryCreator
{
    /// <summary>
    /// Handles HTML creation
    /// </summary>
    public class HtmlProcessor : ICssProvider
    {
        private readonly FolderProcessor _folderProcessor;
        private readonly ImageProcessor _imageProcessor;
        private readonly VideoProcessor _videoProcessor;
        private readonly IWebGalleryView _view;
        private Settings _settings;

        /// <summary>
        /// One section of a folder path together with its distance from the folder being written:
        /// Pos 0 is that folder itself, and each level up adds one, which is also how many "../" a
        /// link to it needs.
        /// </summary>
        private struct BreadCrumbsInfo
        {
            private readonly string _name;
            private readonly int _pos;

            public BreadCrumbsInfo(string name, int pos)
            {
                _name = name;
                _pos = pos;
            }

            public string Name
            {
                get { return _name; }
            }

            public int Pos
            {
                get { return _pos; }
            }
        }

        /// <summary>
        /// The media processors are created here but only receive settings through ApplySettings.
        /// </summary>
        public HtmlProcessor(IWebGalleryView view)
        {
            _view = view;

            _imageProcessor = new ImageProcessor();
            _videoProcessor = new VideoProcessor();
            _folderProcessor = new FolderProcessor();
        }

        /// <summary>
        /// Thumbnail cells get 20px more than the thumb in each direction, e.g. 100 by 75 thumbs
        /// give width:120px; height:95px;. The prev/next image paths point one level up to lib, and
        /// the user's ThumbsCss is appended after all generated rules.
        /// </summary>
        public string GetCss()
        {
            string thumbSize = String.Concat(@" width:", _settings.ThumbWidth + 20, @"px;");
            string thumbHeight = String.Concat(@" height:", _settings.ThumbHeight + 20, @"px;");

            string output = @"td.tdImg {" + thumbSize + thumbHeight + "}\r\n";

            if (_settings.UsePrevNextLinks)
            {
                output += @"#lb_lbPrev {background: url(../lib/lytebox/images/prev_grey.gif) left 15% no-repeat;}" + "\r\n" +
                          @"#lb_lbNext {background: url(../lib/lytebox/images/next_grey.gif) right 15% no-repeat;}" +
                          "\r\n";
            }

            output += _settings.ThumbsCss;

            return output;
        }

        /// <summary>
        /// Applife all settings to HTMLProcessor
        /// </summary>
        /// <param name="settings"></param>
        public void ApplySettings(Settings settings)
        {
            // Passed on to the three media processors, which need it before they can process any
            // item.
            _settings = settings;

            _imageProcessor.ApplySettings(settings);
            _videoProcessor.ApplySettings(settings);
            _folderProcessor.ApplySettings(settings);
        }

        /// <summary>
        /// Prosses and creates pages
        /// </summary>
        /// <param name="iPage"></param>
        /// <param name="intMaxThumbsOnAPage"></param>
        /// <param name="items"></param>
        /// <param name="intColumns"></param>
        /// <param name="intPageCount"></param>
        /// <param name="htmlMetadata"></param>
        /// <param name="currentDirectory"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public bool ProcessPage(int iPage, int intMaxThumbsOnAPage, BaseItem[] items, int intColumns, int intPageCount, HtmlMetadata htmlMetadata, string currentDirectory, int level)
        {
            var gsbThumbsHtml = new StringBuilder();

            // A page covers indexes from iPage times the page size up to the next page's start,
            // cut off at the end of the array: at 12 per page with 30 items, page 2 covers indexes
            // 24 to 29.
            int i_start = iPage * intMaxThumbsOnAPage;
            int i_to = i_start + intMaxThumbsOnAPage;

            int intTotalFiles = items.Length;

            //LOOP THROUGH ALL IMAGE FILE NAMES
            for (int i = i_start; i < i_to && i < intTotalFiles; i++)
            {
                // The bar steps once for every item on the page, folders included, even if the
                // item then fails.
                _view.PerformProgressBarStep();

                BaseItem item = items[i];

                // A failing item shows a Stop dialog and the loop moves on, so that item gets no
                // cell while the page is still written.
                try
                {
                    // With HTML-only output no thumbnails or copies are made; the markup still
                    // links to those files.
                    if (!htmlMetadata.OutputHtmlOnly)
                    {
                        if (item is Folder)
                        {
                            _folderProcessor.Process((Folder)item, currentDirectory, htmlMetadata.ProcessNewImagesOnly);
                        }

                        if (item is ImageItem)
                        {
                            _imageProcessor.Process((ImageItem)item, currentDirectory, htmlMetadata.ProcessNewImagesOnly);
                        }

                        if (item is VideoItem)
                        {
                            _videoProcessor.Process((VideoItem)item, currentDirectory, htmlMetadata.ProcessNewImagesOnly);
                        }
                    }

                    // Rows break on the absolute index (i % columns == 0), not the position within
                    // the page; this lines up with page starts because the page size, rows times
                    // columns, is a multiple of the column count.
                    if (i == i_start)
                    {
                        gsbThumbsHtml.Append("<tr>\r\n");
                    }
                    else if (i % intColumns == 0)
                    {
                        gsbThumbsHtml.Append("</tr>\r\n<tr>\r\n");
                    }

                    _CreateHtml4AThumb(item, gsbThumbsHtml, htmlMetadata);
                }
                catch (Exception)
                {
                    _view.ShowDialog("Error handling an item", @"There was an error processing """ + item.FileName + @"""!", MessageButtons.OK, MessageIcon.Stop);
                }
            }

            gsbThumbsHtml.Append("</tr>\r\n");

            return _CreateIndexPage(iPage, intPageCount, htmlMetadata, gsbThumbsHtml, currentDirectory, level);
        }

        /// <summary>
        /// Picks one of three layouts. With Combine set and a non-empty master page, it writes the
        /// master up to the end of its head tag, the script links, and then the master's body up to
        /// the &lt;%wg%&gt; marker. Strip writes no html, head or body tags, only an inline style
        /// block unless CSS is stripped too, and any other case writes a full document with
        /// doctype, title and script links. The gallery table, footer and closing markup follow,
        /// and the file is written under the output folder at workingDirectory.
        /// </summary>
        private bool _CreateIndexPage(int iPage, int intPageCount, HtmlMetadata htmlMetadata, StringBuilder gsbThumbsHtml, string workingDirectory, int level)
        {
            // Header
            var mainSb = new StringBuilder();

            // The search runs on a lowercase copy so tags such as <HEAD> match, and the positions
            // found there are then used to cut the original text, which assumes lowercasing leaves
            // the length unchanged.
            string strBlogHtml = htmlMetadata.MasterPageHtml.ToLower();

            int masterMainTagIndex = 0;

            if (_settings.IsCombine && strBlogHtml.Length > 0)
            {
                // This is the '>' that closes the head tag: for "<html><head>" it is 11, so the
                // first 12 characters are copied; with no head tag it is -1 and nothing is copied
                // before the links.
                int end_pos_head = _GetTagEndPosition(strBlogHtml, "<head");

                mainSb.Append(htmlMetadata.MasterPageHtml.Substring(0, end_pos_head + 1));
                mainSb.Append("\r\n");

                mainSb.Append(_GetIndexLinks(htmlMetadata.IncludeLytebox, htmlMetadata.IncludeVideobox, level));

                // The marker is looked for only after the head, and the master must contain it
                // there, because -1 would make the Substring length below negative and throw.
                masterMainTagIndex = strBlogHtml.IndexOf("<%wg%>", end_pos_head + 1);

                mainSb.Append(htmlMetadata.MasterPageHtml.Substring(end_pos_head + 1, masterMainTagIndex - end_pos_head - 1));

                mainSb.Append("<!--  Tortevik.NET Web Gallery Start -->\r\n");
            }
            else if (_settings.IsStrip)
            {
                // Stripped output has no html, head or body tags; the CSS goes inline unless
                // IsStripCss is also set.
                if (!_settings.IsStripCss)
                {
                    mainSb.AppendLine("<style type=\"text/css\">");
                    mainSb.AppendLine(GetCss());
                    mainSb.AppendLine("</style>");
                }
            }
            else
            {
                mainSb.Append(_settings.DocType);

                mainSb.Append("<html>\r\n<head>\r\n<META HTTP-EQUIV=\"Content-Type\" content=\"text/html; charset=ISO-8859-1\">\r\n<title>");
                mainSb.Append(_settings.GalleryName);
                mainSb.Append("</title>\r\n");

                mainSb.Append(_GetIndexLinks(htmlMetadata.IncludeLytebox, htmlMetadata.IncludeVideobox, level));

                mainSb.Append("</head>\r\n");
                mainSb.Append("<body>\r\n");
            }

            // Main
            mainSb.Append("<div id='divWG'>\r\n");
            // The top cell spans Columns columns, so it stretches across the whole thumbnail grid.
            mainSb.Append("<table id=\"tblThumbsLayout\" cellpadding=\"0\" cellspacing=\"6\">\r\n");
            mainSb.Append("<tr>\r\n<td id='topCell' colspan='");
            mainSb.Append(_settings.Columns);
            mainSb.Append("'>\r\n");

            // Navigation
            string linkHome = _GetLinkHome();
            // An empty link-home string leaves out the whole navigation div, breadcrumbs included.
            if (linkHome != string.Empty)
            {
                mainSb.Append("<div id='divNav'>");

                // Link home
                mainSb.Append(linkHome);

                // Breadcrumbs?
                if (level == 0)
                    mainSb.AppendFormat("<span id='currentGalleryLocation'>{0}</span>", _settings.GalleryName);
                else
                {
                    // The relative path starts with a separator, so the first section is empty and
                    // stands for the gallery root. For "/a/b" the sections "", a and b get Pos 2,
                    // 1 and 0: the root links to ../../ plus the index name under the gallery
                    // name, a links to ../ plus the index name, and b is shown as plain current
                    // text. All of these links go to the first page of their folder.
                    string[] sections = workingDirectory.Split(Path.DirectorySeparatorChar);

                    var crumbs = new List<BreadCrumbsInfo>();

                    for (int index = 0; index < sections.Length; index++)
                        crumbs.Add(new BreadCrumbsInfo(sections[index], sections.Length - index - 1));

                    foreach (BreadCrumbsInfo bci in crumbs)
                    {
                        // Compute the prefix
                        var prefix = new StringBuilder();
                        for (int i = 0; i < bci.Pos; i++)
                            prefix.Append("../");

                        if (bci.Pos == 0)
                            mainSb.AppendFormat("<span id='currentGalleryLocation'>{0}</span>", bci.Name);
                        else if (bci.Pos == (crumbs.Count - 1) && bci.Name == "")
                            mainSb.AppendFormat("<a href='{0}{2}'>{1}</a>  &gt; ", prefix, _settings.GalleryName, _GetIndexFName(0, htmlMetadata));
                        else
                            mainSb.AppendFormat("<a href='{0}{2}'>{1}</a> &gt; ", prefix, bci.Name, _GetIndexFName(0, htmlMetadata));
                    }
                }

                mainSb.Append("</div>\r\n");
            }

            // Table with page navigation

            mainSb.Append("<table id='tblGalleryName' cellpadding=\"0\" cellspacing=\"0\" border=\"0\" width=\"100%\">\r\n");
            mainSb.Append("<tr>\r\n");

            // Gallere header
            mainSb.AppendFormat("<td id='galleryNameCell'>{0}</td>\r\n", _settings.GalleryName);

            // Pages Navigation
            mainSb.Append("<td id='pagingCell'>\r\n");

            // Page links are shown only when there is more than one page. With 3 pages while
            // writing page 2 (iPage 1), Prev and the page 1 link go to index.html, page 2 is plain
            // text, and the page 3 link and Next go to index2.html.
            if (intPageCount > 1)
            {
                mainSb.Append("<span class=\"wordPages\">Pages:</span>\r\n");
                if (iPage > 0)
                    mainSb.AppendFormat("<a id='linkPrev' href='{0}'>&laquo;&nbsp;Prev</a>\r\n", _GetIndexFName(iPage - 1, htmlMetadata));
                for (int i = 0; i < intPageCount; i++)
                {
                    if (i == iPage)
                        mainSb.AppendFormat("<span class=\"currentPage\">{0}</span>\r\n", (i + 1));
                    else
                        mainSb.Append(_GetPageLink(_GetIndexFName(i, htmlMetadata), (i + 1).ToString()));
                }
                if (iPage + 1 < intPageCount)
                    mainSb.AppendFormat("<a id='linkNext' href='{0}'>Next&nbsp;&raquo;</a>", _GetIndexFName(iPage + 1, htmlMetadata));
            }

            mainSb.Append("</td>\r\n");
            mainSb.Append("</tr>\r\n");
            mainSb.Append("</table>\r\n</td>\r\n</tr>\r\n");

            // Main
            gsbThumbsHtml.Insert(0, mainSb.ToString());

            // Settings not marked as donated get a full-width credit row whose link text is
            // CreatedUsing.
            if (!_settings.IsDonated)
            {
                gsbThumbsHtml.Append("<tr>\r\n<td id='pnCell' colspan='");
                gsbThumbsHtml.Append(_settings.Columns);
                gsbThumbsHtml.Append("'>\r\n<a class='pn' href='http://tortevik.net/WebGalleryCreator/'>");
                gsbThumbsHtml.Append(_settings.CreatedUsing);
                gsbThumbsHtml.Append("</a>\r\n</td>\r\n</tr>\r\n");
            }

            gsbThumbsHtml.Append("</table>\r\n</div>\r\n");

            // The master text after the <%wg%> marker closes the page, using the marker position
            // found when the header was built.
            if (_settings.IsCombine && _settings.Master.Trim().Length > 0)
            {
                gsbThumbsHtml.Append("\r\n<!-- Tortevik.NET Web Gallery End -->");
                gsbThumbsHtml.Append(htmlMetadata.MasterPageHtml.Substring(masterMainTagIndex + "<%wg%>".Length));
            }
            else if (!_settings.IsStrip)
                gsbThumbsHtml.Append("</body>\r\n</html>");

            // The path joins the output folder, the folder's relative path, a separator and this
            // page's file name; the result of CreateFile becomes the page's success.
            string fileName = _settings.OutputFolderWithBackslash + workingDirectory + Path.DirectorySeparatorChar + _GetIndexFName(iPage, htmlMetadata);
            string html = gsbThumbsHtml.ToString();
            return FileWorks.CreateFile(fileName, ref html, _view.Type);
        }

        /// <summary>
        /// Writes one table cell for an item. Folders link to the subfolder's first index page, or
        /// to the parent's for the up tile, and show a stock icon. Images link to the full photo
        /// and videos to the video file, each with its own rel value, and both show a thumb from
        /// the thumbs folder. Link titles are filled in only when ShowName is set.
        /// </summary>
        private void _CreateHtml4AThumb(BaseItem item, StringBuilder gsbThumbsHtml, HtmlMetadata htmlMetadata)
        {
            string strMediaFolderName = _settings.MediaFolderName;

            string thumbFolderName = _settings.ThumbsFolderName;

            // A video with its own preview gets the "custom" cell class with no inner div, and an
            // icon div is placed after its thumb.
            bool hasCustomPreview = (item is VideoItem) && ((VideoItem)item).HasPreview;

            if (hasCustomPreview)
            {
                gsbThumbsHtml.Append("<td class='tdImg custom'>");
            }
            else
            {
                gsbThumbsHtml.Append("<td class='tdImg'><div>");
            }

            gsbThumbsHtml.Append("<a href='");

            string strTitle = _settings.ShowName ? item.FileNameNoExt : string.Empty;

            if (item is Folder)
            {
                string thumbFileName;

                string indexFileName = _GetIndexFName(0, htmlMetadata);
                // The up tile is recognised here by File being "../", while FolderProcessor checks
                // FileName == ".."; the tile gets both its parent link and a copied up icon only
                // when both hold.
                if (item.File == "../")
                {
                    gsbThumbsHtml.AppendFormat("../{0}'>", indexFileName);
                    thumbFileName = _settings.FolderUpFileName;
                }
                else
                {
                    gsbThumbsHtml.AppendFormat("{0}/{1}'>", item.FileName, indexFileName);
                    thumbFileName = _settings.FolderFileName;
                }

                gsbThumbsHtml.AppendFormat("<img src='{0}/{1}/{2}' alt='' />", strMediaFolderName, thumbFolderName, thumbFileName);
            }
            else if (item is ImageItem)
            {
                // Every image link on a page shares the same rel value, lyteshow[gallery].
                gsbThumbsHtml.AppendFormat("{0}/{1}/{2}' rel='lyteshow[gallery]' title='{3}'>", strMediaFolderName, _settings.PhotosFolderName, item.FileName, strTitle);
                gsbThumbsHtml.AppendFormat("<img src='{0}/{1}/{2}' alt='{3}' />", strMediaFolderName, thumbFolderName, item.FileName, item.FileNameNoExt);
            }
            else if (item is VideoItem)
            {
                VideoItem video = item as VideoItem;
                gsbThumbsHtml.AppendFormat("{0}/{1}/{2}' rel='vidbox {3}' title='{4}'>", strMediaFolderName, _settings.VideoFolderName, item.FileName, _settings.VideoboxSize, strTitle);
                // A video with no preview of its own uses the default preview image name from the
                // settings.
                string thumbFileName = video.HasPreview ? video.Preview.FileName : _settings.DefaultVideoPreviewFileName;
                gsbThumbsHtml.AppendFormat("<img src='{0}/{1}/{2}' alt='' />", strMediaFolderName, thumbFolderName, thumbFileName);

                if (hasCustomPreview)
                {
                    gsbThumbsHtml.Append("<div class=\"icon\"></div>");
                }

                gsbThumbsHtml.Append("</a>");
            }

            // Subfolder tiles show their name under the icon; the up tile shows no name.
            if (item is Folder && item.File != "../")
            {
                gsbThumbsHtml.AppendFormat("<div>{0}</div>", item.FileNameNoExt);
            }

            // With ShowThumbName set, images and videos show their name without extension under
            // the thumb.
            if (item is ImageItem || item is VideoItem)
            {
                if (_settings.ShowThumbName)
                {
                    gsbThumbsHtml.AppendFormat("</a><div class=\"text\">{0}</div>", item.FileNameNoExt);
                }
                else
                {
                    gsbThumbsHtml.Append("</a>");
                }
            }

            // With IncludeOriginals, each image also gets a hi-res link to the same file name in
            // OriginalFolderName.
            if (item is ImageItem && _settings.IncludeOriginals)
            {
                gsbThumbsHtml.Append("<div class='hiRes'>");
                gsbThumbsHtml.AppendFormat(" <a href='{0}/{1}/{2}'>hi-res</a>\r\n", strMediaFolderName, _settings.OriginalFolderName, item.FileName);
                gsbThumbsHtml.Append("</div>");
            }

            gsbThumbsHtml.Append("</div></td>\r\n");
        }

        /// <summary>
        /// UseNoLink takes priority; otherwise the result is either a fixed "../" link with the
        /// trimmed home text, even from pages in subfolders, or the custom HTML exactly as entered.
        /// An empty result hides the navigation entirely.
        /// </summary>
        private string _GetLinkHome()
        {
            if (_settings.UseNoLink)
            {
                return string.Empty;
            }

            if (_settings.UseLinkHome)
            {
                return string.Format("<a id='linkHome' href='../'>{0}</a> &gt; ", _settings.LinkHomeText.Trim());
            }
            else
                return _settings.LinkCustomHtmlIndex;
        }

        /// <summary>
        /// Returns the first '&gt;' after the first occurrence of strTag, or -1 if the tag or any
        /// later '&gt;' is missing. The match is on the prefix, so "&lt;head" would also match
        /// "&lt;header".
        /// </summary>
        private static int _GetTagEndPosition(string strHtml, string strTag)
        {
            int ret = strHtml.IndexOf(strTag);
            if (ret < 0)
                return -1;

            return strHtml.IndexOf(">", ret + strTag.Length);
        }

        /// <summary>
        /// Page 0, and any negative page, uses the plain index name; later pages put the number
        /// before the extension, e.g. page 2 of index.html is index2.html, so the second page users
        /// see is index1.html.
        /// </summary>
        private static string _GetIndexFName(int iPage, HtmlMetadata htmlMetadata)
        {
            if (iPage <= 0)
                return htmlMetadata.IndexFileName;

            return Path.GetFileNameWithoutExtension(htmlMetadata.IndexFileName) + iPage + htmlMetadata.Extenstion;
        }

        private static string _GetPageLink(string href, string strText)
        {
            return string.Format("<a href='{0}' class='otherPage'>{1}</a>\r\n", href, strText);
        }

        /// <summary>
        /// "../" is repeated once per level so that script paths reach the library at the gallery
        /// root, e.g. level 2 gives ../../. The three settings strings are format templates:
        /// Lytebox takes {0} path and {1} slide interval, Videobox takes {0} path, and General
        /// takes {0} the Lytebox block, {1} the Videobox block and {2} the path, with an unused
        /// block passed as empty.
        /// </summary>
        private string _GetIndexLinks(bool includeLytebox, bool includeVideobox, int level)
        {
            var relativePath = new StringBuilder();

            for (int i = 0; i < level; i++)
                relativePath.Append("../");

            string liteBoxScripts = String.Format(_settings.LyteboxScripts, relativePath, _settings.SlideIntervalMilliseconds);
            string videoBoxScripts = String.Format(_settings.VideoboxScripts, relativePath);

            return String.Format(_settings.GeneralScripts, includeLytebox ? liteBoxScripts : string.Empty, includeVideobox ? videoBoxScripts : string.Empty, relativePath);
        }
    }
}
