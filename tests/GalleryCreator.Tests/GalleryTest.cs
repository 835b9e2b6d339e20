using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// The tests share the one Settings of the program: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalleryCreator.Tests
{
    /// <summary>
    /// A temporary source and output folder, the real settings reset to their defaults for the test
    /// and put back (and saved) after it.
    /// </summary>
    public abstract class GalleryTest : IDisposable
    {
        /// <summary>
        /// Every setting's value from before the test, put back in Dispose.
        /// </summary>
        private readonly Dictionary<string, object> _savedSettings = new Dictionary<string, object>();
        /// <summary>
        /// A fresh folder per test; the "N" format gives 32 hex digits without dashes.
        /// </summary>
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "wgc-test-" + Guid.NewGuid().ToString("N"));
        protected readonly Settings Settings = Settings.Load();

        protected GalleryTest()
        {
            foreach (SettingsProperty property in Properties.Settings.Default.Properties)
            {
                _savedSettings[property.Name] = Properties.Settings.Default[property.Name];
            }
            // Reset comes before the folders are set; after them it would undo them.
            Settings.Reset();
            Settings.SourceFolder = Source;
            Settings.OutputFolder = Output;
            Directory.CreateDirectory(Source);
        }

        protected string Source
        {
            get { return Path.Combine(Root, "source"); }
        }

        protected string Output
        {
            get { return Path.Combine(Root, "My Gallery"); }
        }

        public void Dispose()
        {
            foreach (var pair in _savedSettings)
            {
                Properties.Settings.Default[pair.Key] = pair.Value;
            }
            // Saves after restoring, so the stored settings hold the user's values and not ones a
            // test saved, such as the donation.
            Properties.Settings.Default.Save();
            // Recursive: removes the source, the output and anything else the test wrote.
            Directory.Delete(Root, true);
        }

        protected static void WritePicture(string file, int width, int height)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var bitmap = new Bitmap(width, height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.SteelBlue);
                }
                // PNG only for a .png name; every other name is written as JPEG.
                bitmap.Save(file, file.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
            }
        }

        protected static Size PictureSize(string file)
        {
            // Image.FromFile keeps the file open until disposed; disposing here lets a test
            // overwrite or delete the picture afterwards.
            using (var image = Image.FromFile(file))
            {
                return image.Size;
            }
        }

        protected string Page(string relativePath)
        {
            return File.ReadAllText(Path.Combine(Output, relativePath));
        }

        /// <summary>
        /// Every relative href and src of the page names a file or folder that exists.
        /// </summary>
        protected void AssertLinksResolve(string relativePath)
        {
            string folder = Path.GetDirectoryName(Path.Combine(Output, relativePath));
            // Only single-quoted values without a colon are checked, so absolute URLs are skipped.
            foreach (Match link in Regex.Matches(Page(relativePath), "(?:href|src)='([^':]+)'"))
            {
                string target = Path.Combine(folder, link.Groups[1].Value);
                Assert.True(File.Exists(target) || Directory.Exists(target), relativePath + " links to a missing " + link.Groups[1].Value);
            }
        }

        /// <summary>
        /// Runs Core as Program joins it to its view, and waits for the run's end.
        /// </summary>
        protected AnsweringView Run(AnsweringView view)
        {
            // Keeps a source folder the test set on the view, such as the donation phrase.
            view.SourceFolder = view.SourceFolder ?? Settings.SourceFolder;
            var core = new Core(view);
            // Each event ends the run with its name as the outcome; a run ended by a message
            // leaves the outcome null.
            core.Complete += delegate { view.End("Complete"); };
            core.Error += delegate { view.End("Error"); };
            core.Donated += delegate { view.End("Donated"); };
            core.ApplySettings(Settings);
            core.Run();
            // Fails instead of hanging when no event or ending message comes.
            Assert.True(view.Ended.Wait(TimeSpan.FromSeconds(60)), "the run did not end");
            return view;
        }
    }

    /// <summary>
    /// The command line view, but its questions are recorded and answered by the test;
    /// a message that only informs, or a "Cancel", ends the run.
    /// </summary>
    public class AnsweringView : CommandLineView, IWebGalleryView
    {
        public readonly List<string> Messages = new List<string>();
        public readonly ManualResetEventSlim Ended = new ManualResetEventSlim();
        public DialogResult Answer = DialogResult.OK;
        public string Outcome;

        public AnsweringView(bool htmlOnly = false, bool includeSubfolders = false, bool updateNewImages = false)
            : base(new CommandLineMetadata { HtmlOnly = htmlOnly, IncludeSubfolders = includeSubfolders, UpdateNewImages = updateNewImages })
        {
        }

        /// <summary>
        /// Hides the base method; because the class lists IWebGalleryView again, calls through that
        /// interface reach this one.
        /// </summary>
        public new DialogResult ShowDialog(string caption, string text, MessageButtons buttons, MessageIcon icon)
        {
            Messages.Add(text);
            // An OK-only message just informs and ends the run; a Cancel answer ends it as well.
            if (buttons == MessageButtons.OK || Answer != DialogResult.OK)
            {
                End(null);
            }
            return Answer;
        }

        public void End(string outcome)
        {
            Outcome = outcome;
            // Outcome is set before the signal so the waiting test sees it.
            Ended.Set();
        }
    }
}
