using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GalleryCreator.Tests
{
    /// <summary>
    /// The real window (under a display: Xvfb), as a user starts the program: its Main and its own config file
    /// (GalleryCreator.exe.config), in an application domain whose entry is GalleryCreator.exe, since that is where
    /// Mono's settings read the config from.
    /// </summary>
    public class WindowTests : GalleryTest
    {
        [Fact]
        public void CreateButton_MakesTheGalleryAndSavesTheControls()
        {
            WritePicture(Path.Combine(Source, "a.jpg"), 400, 300);
            // A settings store where nothing was saved yet, as a new user has (Mono keeps it under XDG_DATA_HOME)
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GalleryCreator.exe");
            // The program's domain reads GalleryCreator.exe.config, the config its settings are
            // saved against.
            AppDomain program = AppDomain.CreateDomain("GalleryCreator", null,
                new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(exe), ConfigurationFile = exe + ".config" });
            // Domains share no statics; the folders cross as domain data.
            program.SetData("Source", Source);
            program.SetData("Output", Output);
            // Starts the watcher inside the program's domain before its Main runs.
            program.DoCallBack(ClickCreateOnceShown);

            var thread = new Thread(() => program.ExecuteAssembly(exe));
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Assert.True(thread.Join(60000), "the window did not finish");
            Assert.Equal(true, program.GetData("MessageShown"));
            Assert.True(File.Exists(Path.Combine(Output, "media", "thumbs", "a.jpg")));
            Assert.Contains("colspan='3'", Page("index.html"));
            Assert.Contains(">created using Web Gallery Creator</a>", Page("index.html"));

            program.DoCallBack(ReadSavedSettings);
            // Columns were set to 3 in the window; CreatedUsing keeps its default.
            Assert.Equal(new[] { Source, Output, "3", "created using Web Gallery Creator" }, (string[])program.GetData("Saved"));
            AppDomain.Unload(program);
        }

        /// <summary>
        /// In the program's domain: once the window is up, fills in the folders and the columns and clicks Create;
        /// closes the "created" message, then the window once Core has reset the progress bar.
        /// </summary>
        private static void ClickCreateOnceShown()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            new Thread(() =>
            {
                Form form;
                // Invoke needs the window handle, so the watcher waits for it as well as the form.
                while ((form = Application.OpenForms.Cast<Form>().FirstOrDefault()) == null || !form.IsHandleCreated)
                {
                    Thread.Sleep(100);
                }
                form.Invoke((Action)delegate
                {
                    form.Controls.Find("txtSourceFolder", true)[0].Text = (string)domain.GetData("Source");
                    form.Controls.Find("txtOutputFolder", true)[0].Text = (string)domain.GetData("Output");
                    ((NumericUpDown)form.Controls.Find("numColumns", true)[0]).Value = 3;
                    ((Button)form.Controls.Find("btnCreate", true)[0]).PerformClick();

                    // A Forms timer ticks on the window's thread, so it can touch forms directly;
                    // it polls every 200 ms.
                    var timer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
                    timer.Tick += delegate
                    {
                        // Any open form besides the window is the "created" message.
                        Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                        if (message != null)
                        {
                            domain.SetData("MessageShown", true);
                            message.Close();
                        }
                        else if (domain.GetData("MessageShown") != null && ((ProgressBar)form.Controls.Find("progressBar", true)[0]).Value == 0)
                        {
                            timer.Stop();
                            form.Close();
                        }
                    };
                });
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// In the program's domain: the settings read back from what the window saved.
        /// </summary>
        private static void ReadSavedSettings()
        {
            Settings settings = Settings.Load();
            // Reload drops cached values so the saved ones are read.
            settings.Reload();
            AppDomain.CurrentDomain.SetData("Saved", new[] { settings.SourceFolder, settings.OutputFolder, settings.Columns.ToString(), settings.CreatedUsing });
        }
    }
}
