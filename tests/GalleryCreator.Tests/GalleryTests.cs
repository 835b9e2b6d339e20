/*
 * Builds galleries from pictures and files the tests write into Source, then checks the resized
 * images, the pages, their links and the library copied into Output. Each test runs Core through
 * GalleryTest.Run with an AnsweringView. The view's constructor flags choose subfolders,
 * update-only or HTML-only, and the other options come from Settings, which the base class resets
 * before each test.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace GalleryCreator.Tests
{
    /// <summary>
    /// Galleries made through Core with the command line's view, on pictures the tests write.
    /// </summary>
    public class GalleryTests : GalleryTest
    {
        /// <summary>
        /// A picture, a video with a picture of its name, a video without one, and a subfolder with a picture.
        /// </summary>
        private void WriteSourceTree()
        {
            // clip.jpg shares its name with clip.flv, so it serves as that video's preview;
            // movie.mov has no such picture and gets the default preview.
            WritePicture(Path.Combine(Source, "a.jpg"), 400, 300);
            WritePicture(Path.Combine(Source, "clip.jpg"), 400, 300);
            File.WriteAllText(Path.Combine(Source, "clip.flv"), "video");
            File.WriteAllText(Path.Combine(Source, "movie.mov"), "video");
            WritePicture(Path.Combine(Source, "sub", "b.png"), 300, 400);
        }

        [Fact]
        public void Pictures_AreResizedAndPagedInColumnsAndRows()
        {
            for (int i = 1; i <= 5; i++)
            {
                WritePicture(Path.Combine(Source, "p" + i + ".jpg"), 1600, 1200);
            }
            // Five pictures with 2 columns and 1 row give two cells a page, so index.html,
            // index1.html and index2.html hold 2, 2 and 1 cells.
            Settings.Columns = 2;
            Settings.Rows = 1;

            Assert.Equal("Complete", Run(new AnsweringView()).Outcome);

            // Both sizes keep the 4:3 shape of 1600×1200: the thumbnail is 180 wide, so
            // 180×1200/1600 = 135 high, and the photo is 720 wide, so 540 high.
            Assert.Equal(new Size(180, 135), PictureSize(Path.Combine(Output, "media", "thumbs", "p1.jpg")));
            Assert.Equal(new Size(720, 540), PictureSize(Path.Combine(Output, "media", "photos", "p5.jpg")));
            string[] pages = { "index.html", "index1.html", "index2.html" };
            int[] cells = { 2, 2, 1 };
            for (int page = 0; page < pages.Length; page++)
            {
                string html = Page(pages[page]);
                Assert.Equal(cells[page], Regex.Matches(html, "class='tdImg'").Count);
                Assert.Contains("<title>My Gallery</title>", html);
                Assert.Contains(Settings.CreatedUsing, html);
                AssertLinksResolve(pages[page]);
            }
            // The first page has only a next link and the last only a previous one, and both point
            // at the middle page.
            Assert.Contains("<a id='linkNext' href='index1.html'>", Page("index.html"));
            Assert.Contains("<a id='linkPrev' href='index1.html'>", Page("index2.html"));
            Assert.DoesNotContain("linkNext", Page("index2.html"));
        }

        [Fact]
        public void Subfolders_LandUnderTheOutputFolderAndEveryLinkResolves()
        {
            WriteSourceTree();

            Assert.Equal("Complete", Run(new AnsweringView(includeSubfolders: true)).Outcome);

            Assert.True(File.Exists(Path.Combine(Output, "index.html")));
            Assert.True(File.Exists(Path.Combine(Output, "media", "thumbs", "a.jpg")));
            Assert.True(File.Exists(Path.Combine(Output, "sub", "media", "thumbs", "b.png")));
            // No path under Root may hold a backslash: under mono the separator is '/', so a
            // backslash would be a literal character inside a file name.
            Assert.DoesNotContain(Directory.GetFileSystemEntries(Root, "*", SearchOption.AllDirectories), path => path.Contains("\\"));
            string subPage = Page(Path.Combine("sub", "index.html"));
            Assert.Contains("<title>My Gallery</title>", subPage);
            // A subfolder's page keeps the gallery title and links up to its parent's index, and
            // the parent links down to sub/index.html.
            Assert.Contains("<a href='../index.html'>My Gallery</a>", subPage);
            Assert.Contains("href='sub/index.html'", Page("index.html"));
            foreach (string page in new[] { "index.html", Path.Combine("sub", "index.html") })
            {
                // Contains matches these library paths with or without a ../ prefix, so whether a
                // page at its depth reaches them is left to AssertLinksResolve.
                Assert.Contains("lib/thumbs.css", Page(page));
                Assert.Contains("lib/lytebox/lytebox.js", Page(page));
                Assert.Contains("lib/videobox/videobox.js", Page(page));
                AssertLinksResolve(page);
            }
        }

        [Fact]
        public void Videos_GetTheirPreviewOrTheDefaultOneAndTheLibraryIsDeployed()
        {
            WriteSourceTree();

            Assert.Equal("Complete", Run(new AnsweringView(includeSubfolders: true)).Outcome);

            string media = Path.Combine(Output, "media");
            Assert.True(File.Exists(Path.Combine(media, "video", "clip.flv")));
            Assert.True(File.Exists(Path.Combine(media, "video", "movie.mov")));
            // A video's preview picture becomes only its thumbnail: no photo is made of it, and
            // the page never links to one.
            Assert.True(File.Exists(Path.Combine(media, "thumbs", "clip.jpg")));
            Assert.False(File.Exists(Path.Combine(media, "photos", "clip.jpg")));
            string html = Page("index.html");
            Assert.Contains("<a href='media/video/clip.flv' rel='vidbox 640 480' title='clip'><img src='media/thumbs/clip.jpg'", html);
            // A video without a preview shows media/thumbs/video.png; that file, folder.png and
            // the subfolder's folderup.png are checked below.
            Assert.Contains("<a href='media/video/movie.mov' rel='vidbox 640 480' title='movie'><img src='media/thumbs/video.png'", html);
            Assert.DoesNotContain("media/photos/clip.jpg", html);

            string[] library =
            {
                "thumbs.css", "images/folder.png", "images/folderup.png", "images/play64.png",
                "lytebox/lytebox.js", "lytebox/lytebox.css", "lytebox/images/prev_grey.gif", "lytebox/images/next_grey.gif",
                "swf/flvplayer.swf", "videobox/videobox.js", "videobox/videobox.css", "videobox/images/video.png"
            };
            // Each library file is passed as the failure message, so a missing one is named.
            foreach (string file in library)
            {
                Assert.True(File.Exists(Path.Combine(Output, "lib", file)), file);
            }
            Assert.True(File.Exists(Path.Combine(media, "thumbs", "folder.png")));
            Assert.True(File.Exists(Path.Combine(media, "thumbs", "video.png")));
            Assert.True(File.Exists(Path.Combine(Output, "sub", "media", "thumbs", "folderup.png")));
        }

        [Fact]
        public void UpdateNewImagesOnly_KeepsExistingFilesAndMakesTheMissingOnes()
        {
            WritePicture(Path.Combine(Source, "a.jpg"), 800, 600);
            WritePicture(Path.Combine(Source, "b.jpg"), 800, 600);
            Run(new AnsweringView());
            string thumbA = Path.Combine(Output, "media", "thumbs", "a.jpg");
            string thumbB = Path.Combine(Output, "media", "thumbs", "b.jpg");
            // The first run made both thumbnails; a's is now swapped for a 10×10 picture and b's
            // deleted. The update run must leave the 10×10 file alone and remake b's thumbnail at
            // 180×135.
            WritePicture(thumbA, 10, 10);
            File.Delete(thumbB);

            AnsweringView view = Run(new AnsweringView(updateNewImages: true));

            Assert.Equal("Complete", view.Outcome);
            // Output already holds the first gallery, yet in this mode no question is recorded.
            Assert.Empty(view.Messages);
            Assert.Equal(new Size(10, 10), PictureSize(thumbA));
            Assert.Equal(new Size(180, 135), PictureSize(thumbB));
        }

        [Fact]
        public void Options_ReachThePagesTheMediaAndThumbsCss()
        {
            WritePicture(Path.Combine(Source, "a.jpg"), 800, 600);
            Settings.IncludeOriginals = true;
            Settings.ShowThumbName = false;
            Settings.ShowName = false;
            Settings.UsePrevNextLinks = true;
            Settings.SlideInterval = 2.5;
            Settings.ThumbsCss = "body{color:red;}";

            Assert.Equal("Complete", Run(new AnsweringView()).Outcome);

            // The original is compared byte for byte, so it has to be copied, not re-encoded.
            Assert.Equal(File.ReadAllBytes(Path.Combine(Source, "a.jpg")), File.ReadAllBytes(Path.Combine(Output, "media", "originals", "a.jpg")));
            string html = Page("index.html");
            Assert.Contains("<a href='media/originals/a.jpg'>hi-res</a>", html);
            // With both name options off, the lytebox title is empty and no class="text" block
            // appears.
            Assert.Contains("rel='lyteshow[gallery]' title=''", html);
            Assert.DoesNotContain("class=\"text\"", html);
            // SlideInterval 2.5 reaches the page as 2.5 × 1000 = 2500.
            Assert.Contains("lyteboxSlideInterval = 2500;", html);
            string css = File.ReadAllText(Path.Combine(Output, "lib", "thumbs.css"));
            // thumbs.css keeps its own rules (#lb_lbPrev) and also takes ThumbsCss, rather than
            // being replaced by it.
            Assert.Contains("#lb_lbPrev", css);
            Assert.Contains("body{color:red;}", css);
        }
    }
}
