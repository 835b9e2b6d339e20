/*
 * Starts the program as a windowed app or, when the first argument after the program path is
 * "-auto", as a console run driven by the saved settings. In console mode, -h, -i and -u set
 * HTML-only, include-subfolders and update-new-images; they are matched in any position and any
 * case, and -i turns HTML-only back off. The process then ends through Core's Complete event.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GalleryCreator;

namespace GalleryCreator
{
	static class Program
	{
		[DllImport("kernel32.dll", EntryPoint="AttachConsole", SetLastError=true)]
		static extern bool AttachConsole(uint dwProcessId);
		const uint ATTACH_PARENT_PROCESS = 0xFFFFFFFF;

		[STAThread]
		static void Main()
		{
			string[] args = System.Environment.GetCommandLineArgs();
			try {
				bool isAutoMode = args.Length > 1 && args[1].Trim().ToLower() == "-auto";

				if (isAutoMode)
				{
					// Lets console output appear in the window that launched the program; a
					// failure here is ignored.
					try { AttachConsole(ATTACH_PARENT_PROCESS); } catch { }
					
					var settings = Settings.Load();
					var cmd = new CommandLineMetadata
					{
						HtmlOnly = false,
						IncludeSubfolders = false,
						UpdateNewImages = false
					};

					foreach (var arg in args)
					{
						var clearedArg = arg.Trim().ToLower();
						if (clearedArg == "-h")
						{
							cmd.HtmlOnly = true;
						}
						else if (clearedArg == "-i")
						{
							cmd.IncludeSubfolders = true;
						}
						else if (clearedArg == "-u")
						{
							cmd.UpdateNewImages = true;
						}
					}
					if (cmd.IncludeSubfolders) { cmd.HtmlOnly = false; }
					var view = new CommandLineView(cmd) { SourceFolder = settings.SourceFolder };
					var core = new Core(view);
					core.Complete += core_Complete;
					core.ApplySettings(settings);
					core.Run();
				}
				else
				{
					Application.EnableVisualStyles();
					Application.Run(new frmGallery(args));
				}
			}
			catch
			{ }
		}

		private static void core_Complete(object sender, EventArgs e)
		{
			Console.WriteLine("\nThe gallery has been created. Please ENTER to exit.");
			System.Environment.Exit(-1);
		}
	}
}
