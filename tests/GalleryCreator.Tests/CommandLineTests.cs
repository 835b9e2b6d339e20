/*
 * Starts the built program as a separate mono process with -auto, then checks what it printed and
 * the files it wrote. HOME points at the test's Root, so ~/Pictures and ~/My Web Galleries both
 * fall inside it. RunAuto supplies the one picture and that environment, and Gallery builds paths
 * under the output folder.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace GalleryCreator.Tests
{
    /// <summary>
    /// "GalleryCreator.exe -auto" as a user runs it, in a home folder of its own with no saved settings:
    /// the gallery of ~/Pictures goes to ~/My Web Galleries.
    /// </summary>
    public class CommandLineTests : GalleryTest
    {
        private string RunAuto(string arguments)
        {
            WritePicture(Path.Combine(Root, "Pictures", "a.jpg"), 800, 600);
            // The assembly path is quoted so a space in it stays one argument; the arguments
            // follow unquoted, so "-auto -h" arrives as two.
            var start = new ProcessStartInfo("mono", "\"" + typeof(Core).Assembly.Location + "\" " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["HOME"] = Root;
            // Without the XDG variables, places derived from them follow HOME, so the child
            // process finds no settings saved by the machine's user.
            start.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            start.EnvironmentVariables.Remove("XDG_DATA_HOME");
            using (Process process = Process.Start(start))
            {
                // Output is read to its end before the wait, so a full pipe cannot hold up the
                // child; a run longer than 60 seconds fails the assertion.
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                return output;
            }
        }

        private string Gallery(params string[] path)
        {
            return Path.Combine(Root, "My Web Galleries", Path.Combine(path));
        }

        [Fact]
        public void Auto_MakesTheGalleryOfThePicturesFolder()
        {
            Assert.Contains("The gallery has been created.", RunAuto("-auto"));
            Assert.Contains("media/thumbs/a.jpg", File.ReadAllText(Gallery("index.html")));
            Assert.Equal(180, PictureSize(Gallery("media", "thumbs", "a.jpg")).Width);
        }

        [Fact]
        public void AutoHtmlOnly_WritesThePagesAndProcessesNoPicture()
        {
            Assert.Contains("The gallery has been created.", RunAuto("-auto -h"));
            Assert.Contains("media/photos/a.jpg", File.ReadAllText(Gallery("index.html")));
            Assert.Empty(Directory.GetFiles(Gallery("media", "thumbs")));
            Assert.Empty(Directory.GetFiles(Gallery("media", "photos")));
        }
    }
}
