using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GalleryCreator.Tests
{
    /// <summary>
    /// The real window (under a display: Xvfb), as Program starts it with a folder argument.
    /// </summary>
    public class WindowTests : GalleryTest
    {
        [Fact]
        public void CreateButton_MakesTheGalleryAndSavesTheControls()
        {
            WritePicture(Path.Combine(Source, "a.jpg"), 400, 300);
            Settings.SourceFolder = Path.Combine(Root, "elsewhere");
            bool messageShown = false;

            var thread = new Thread(() =>
            {
                var form = new frmGallery(new[] { "GalleryCreator.exe", Source });
                form.Shown += delegate
                {
                    form.Controls.Find("txtOutputFolder", true)[0].Text = Output;
                    ((NumericUpDown)form.Controls.Find("numColumns", true)[0]).Value = 3;
                    ((Button)form.Controls.Find("btnCreate", true)[0]).PerformClick();
                };
                // Close the "created" message, then the window once Core has reset the progress bar
                var timer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
                timer.Tick += delegate
                {
                    Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (message != null)
                    {
                        messageShown = true;
                        message.Close();
                    }
                    else if (messageShown && ((ProgressBar)form.Controls.Find("progressBar", true)[0]).Value == 0)
                    {
                        timer.Stop();
                        form.Close();
                    }
                };
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Assert.True(thread.Join(60000), "the window did not finish");
            Assert.True(messageShown);
            Assert.True(File.Exists(Path.Combine(Output, "media", "thumbs", "a.jpg")));
            Assert.Contains("colspan='3'", Page("index.html"));

            Settings.Reload();
            Assert.Equal(Source, Settings.SourceFolder);
            Assert.Equal(Output, Settings.OutputFolder);
            Assert.Equal(3, Settings.Columns);
        }
    }
}
