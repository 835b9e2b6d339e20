/*
 * Checks how a Core run responds to settings and folders. It covers which home link or master page
 * shapes the index, whether the page is stripped to its table, when the run stops or asks before
 * writing, and what the donation phrase changes. Every test gets one picture in Source from the
 * constructor. Several tests run Core more than once on the same Settings, changing it between
 * runs, and read the view's Messages and Outcome to see whether a question came and how the run
 * ended.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace GalleryCreator.Tests
{
    /// <summary>
    /// The checks and choices that decide what Core makes: home link, master page, strip, folders, donation.
    /// </summary>
    public class RulesTests : GalleryTest
    {
        public RulesTests()
        {
            WritePicture(Path.Combine(Source, "a.jpg"), 400, 300);
        }

        /// <summary>
        /// Tells whether a run wrote its index, since a stopped run leaves none.
        /// </summary>
        private bool IndexExists(string extension = ".html")
        {
            return File.Exists(Path.Combine(Output, "index" + extension));
        }

        [Fact]
        public void HomeLink_NoneHomeOrCustomHtml()
        {
            Settings.UseLinkHome = false;
            Settings.UseNoLink = true;
            Run(new AnsweringView());
            Assert.DoesNotContain("divNav", Page("index.html"));

            Settings.UseNoLink = false;
            Settings.UseLinkHome = true;
            // The spaces around the text are dropped on the page, so " Start " becomes "Start".
            Settings.LinkHomeText = " Start ";
            Run(new AnsweringView());
            Assert.Contains("<div id='divNav'><a id='linkHome' href='../'>Start</a> &gt; ", Page("index.html"));

            Settings.UseLinkHome = false;
            Settings.UseLinkCustom = true;
            Settings.LinkCustomHtmlIndex = "<a href='/'>My site</a>";
            Run(new AnsweringView());
            Assert.Contains("<div id='divNav'><a href='/'>My site</a>", Page("index.html"));
        }

        [Fact]
        public void HomeLink_WithoutItsTextAsks_CancelStopsAndOkGoesOn()
        {
            // An empty home text makes Core ask; the Cancel answer ends the view at once, and no
            // index is written.
            Settings.LinkHomeText = "";
            AnsweringView view = Run(new AnsweringView { Answer = DialogResult.Cancel });
            Assert.Contains("Proceed anyway?", Assert.Single(view.Messages));
            Assert.False(IndexExists());

            Settings.UseLinkHome = false;
            Settings.UseLinkCustom = true;
            // Choosing the custom link with LinkCustomHtmlIndex as reset brings one question about
            // custom HTML. The OK answer does not end the view, so the run reaches Complete.
            view = Run(new AnsweringView());
            Assert.Contains("custom HTML", Assert.Single(view.Messages));
            Assert.Equal("Complete", view.Outcome);
        }

        [Fact]
        public void MasterPage_WrapsTheGalleryOrStopsWhenItLacksTheGalleryCode()
        {
            string master = Path.Combine(Root, "master.aspx");
            // The gallery takes the place of <%WG%>: its script links land before the master's
            // </head> and its table between the heading and the footer. The result goes to
            // index.aspx instead of index.html.
            File.WriteAllText(master, "<html><head><title>Site</title></head><body><h1>Site</h1><%WG%><p>footer</p></body></html>");
            Settings.IsCombine = true;
            Settings.Master = master;

            Assert.Equal("Complete", Run(new AnsweringView()).Outcome);
            string html = Page("index.aspx");
            Assert.StartsWith("<html><head>", html);
            Assert.True(html.IndexOf("lytebox.js") < html.IndexOf("</head>"));
            Assert.True(html.IndexOf("<h1>Site</h1>") < html.IndexOf("tblThumbsLayout"));
            Assert.EndsWith("<p>footer</p></body></html>", html);
            Assert.False(IndexExists());

            // Removing the first run's output keeps the next run from also asking about a
            // non-empty output folder, so the master-page message stays the single one.
            Directory.Delete(Output, true);
            File.WriteAllText(master, "<html><head></head><body></body></html>");
            AnsweringView view = Run(new AnsweringView());
            Assert.Contains("The <%WG%> code in Master Page", Assert.Single(view.Messages));
            Assert.False(IndexExists(".aspx"));

            // A master whose <%WG%> comes before its html is refused with the same message.
            File.WriteAllText(master, "<%WG%><html><head></head><body></body></html>");
            view = Run(new AnsweringView());
            Assert.Contains("The <%WG%> code in Master Page", Assert.Single(view.Messages));
            Assert.False(IndexExists(".aspx"));
        }

        [Fact]
        public void Strip_GivesTheTableAloneWithItsCssUnlessStripCss()
        {
            Settings.IsStrip = true;
            Run(new AnsweringView());
            string html = Page("index.html");
            // IsStrip leaves no html or body, so the page begins with its style block; IsStripCss
            // drops that block too, which leaves the divWG div first.
            Assert.StartsWith("<style type=\"text/css\">", html);
            Assert.DoesNotContain("<html", html);
            Assert.DoesNotContain("<body", html);

            Settings.IsStripCss = true;
            Run(new AnsweringView());
            Assert.StartsWith("<div id='divWG'>", Page("index.html"));
        }

        [Fact]
        public void Folders_MissingOrEmptySourceStops_NonEmptyOutputAsks()
        {
            Settings.SourceFolder = Path.Combine(Root, "missing");
            AnsweringView view = Run(new AnsweringView());
            Assert.Contains("does not exist", Assert.Single(view.Messages));

            // Root holds only the source subfolder and subfolders are off here, so there is
            // nothing to process and Output is never created.
            Settings.SourceFolder = Root;
            view = Run(new AnsweringView());
            Assert.Contains("has no files to process", Assert.Single(view.Messages));
            Assert.False(Directory.Exists(Output));

            Settings.SourceFolder = Source;
            Directory.CreateDirectory(Output);
            File.WriteAllText(Path.Combine(Output, "other.txt"), "");
            // A non-empty Output makes Core ask, and Cancel stops the run before any index is
            // written.
            view = Run(new AnsweringView { Answer = DialogResult.Cancel });
            Assert.Contains("is not empty. Proceed anyway?", Assert.Single(view.Messages));
            Assert.False(IndexExists());
        }

        [Fact]
        public void Donation_PhraseMarksTheCopyDonatedAndDropsTheFooter()
        {
            Run(new AnsweringView());
            Assert.Contains(Settings.CreatedUsing, Page("index.html"));
            // Deleting the output lets the check below show that the donated run wrote nothing.
            Directory.Delete(Output, true);

            // Run keeps a SourceFolder that is already set, so the phrase reaches Core in place of
            // a folder.
            AnsweringView view = Run(new AnsweringView { SourceFolder = "Yes, I have donated" });
            Assert.Equal("Donated", view.Outcome);
            // Core puts the source folder back right after it raises Donated, on its own thread
            Assert.True(SpinWait.SpinUntil(() => view.SourceFolder == Source, TimeSpan.FromSeconds(10)));
            Assert.False(Directory.Exists(Output));
            // Reload reads the stored settings, so a true IsDonated means Core saved it.
            Settings.Reload();
            Assert.True(Settings.IsDonated);

            Run(new AnsweringView());
            // Once donated, the page leaves out the CreatedUsing footer that the first run showed.
            Assert.DoesNotContain(Settings.CreatedUsing, Page("index.html"));
        }
    }
}
