/*
 * Serves as the main window. It loads the saved settings into its controls and hands itself to
 * Core as the view. On Create it writes the controls back into the settings, saves them and calls
 * Core.Run. Core reads and changes the window through the view members, and each of these reaches
 * a control through _OnUiThread. Core's Complete, Error and Donated events each end in a message
 * box.
 */
using System;
using System.Windows.Forms;

namespace GalleryCreator
{
	/// <summary>
	/// The main window: the settings' controls, joined to Core as its view.
	/// </summary>
	public partial class frmGallery : Form, IWebGalleryView
	{
		/// <summary>
		/// The one Settings instance, loaded once, refilled from the controls and saved before
		/// every run.
		/// </summary>
		private readonly Settings _settings;
		private readonly Core _core;

		public frmGallery(string[] args)
		{
			InitializeComponent();

			_settings = Settings.Load();
			_core = new Core(this);
			_core.Complete += core_Complete;
			_core.Error += core_Error;
			_core.Donated += core_Donated;
			_core.ApplySettings(_settings);

			_ApplySettingsToForm(_settings);
			// Only the second argument is read as the source folder, and it replaces the loaded
			// one. With zero or one argument the saved source folder stays.
			if (args.Length > 1)
			{
				txtSourceFolder.Text = args[1];
			}
		}

		#region IWebGalleryView

		public int FormHeight
		{
			get { return _OnUiThread(() => Height); }
			set { _OnUiThread(() => Height = value); }
		}

		public bool IsTabAdvancedVisible
		{
			get { return _OnUiThread(() => tabAdvanced.Visible); }
			set { _OnUiThread(() => tabAdvanced.Visible = value); }
		}

		public int ProgressBarTop
		{
			get { return _OnUiThread(() => progressBar.Top); }
			set { _OnUiThread(() => progressBar.Top = value); }
		}

		/// <summary>
		/// Core can only set the bar's range and position, not read them back.
		/// </summary>
		public int ProgressBarMaximum
		{
			set { _OnUiThread(() => progressBar.Maximum = value); }
		}

		public int ProgressBarValue
		{
			set { _OnUiThread(() => progressBar.Value = value); }
		}

		public void PerformProgressBarStep()
		{
			_OnUiThread(() => progressBar.PerformStep());
		}

		public void Focus(FormElement formElement)
		{
			_OnUiThread(() => _GetTextBox(formElement).Focus());
		}

		public void SelectTabPage(AdvancedTabPage advancedTabPage)
		{
			// Any value other than TabHome selects the master tab.
			_OnUiThread(() => tabAdvanced.SelectedTab = advancedTabPage == AdvancedTabPage.TabHome ? tabHome : tabMaster);
		}

		public string SourceFolder
		{
			get { return _OnUiThread(() => txtSourceFolder.Text); }
			set { _OnUiThread(() => txtSourceFolder.Text = value); }
		}

		public ViewType Type
		{
			get { return ViewType.WinForms; }
		}

		/// <summary>
		/// Only an OK answer maps to OK, and every other button result, such as Yes or No, is
		/// returned as Cancel.
		/// </summary>
		public DialogResult ShowDialog(string caption, string text, MessageButtons buttons, MessageIcon icon)
		{
			return _OnUiThread(() => MessageBox.Show(this, text, caption, DialogHelper.ToMessageBoxButtons(buttons), DialogHelper.ToMessageBoxIcon(icon)) == System.Windows.Forms.DialogResult.OK
				? GalleryCreator.DialogResult.OK
				: GalleryCreator.DialogResult.Cancel);
		}

		public bool HtmlOnly
		{
			get { return _OnUiThread(() => chkHtmlOnly.Checked); }
		}

		public bool IncludeSubfolders
		{
			get { return _OnUiThread(() => chkIncludeSubfolders.Checked); }
		}

		public bool UpdateNewImages
		{
			get { return _OnUiThread(() => chkUpdateNewImages.Checked); }
		}

		#endregion

		/// <summary>
		/// Reads the controls directly without _OnUiThread, so it must run on the window's thread,
		/// as it does from btnCreate_Click. The decimal values of the numeric boxes are truncated
		/// by the casts.
		/// </summary>
		public void ApplyFormToSettings(Settings settings)
		{
			settings.SourceFolder = txtSourceFolder.Text;
			settings.OutputFolder = txtOutputFolder.Text;
			settings.ThumbWidth = (int)numThumbWidth.Value;
			settings.ThumbHeight = (int)numThumbHeight.Value;
			settings.Columns = (int)numColumns.Value;
			settings.Rows = (int)numRows.Value;
			settings.ShowThumbName = chkShowThumbName.Checked;
			settings.PhotoWidth = (int)numPhotoWidth.Value;
			settings.PhotoHeight = (int)numPhotoHeight.Value;
			settings.ImageQuality = (long)numImageQuality.Value;
			settings.IncludeOriginals = chkIncludeOriginals.Checked;
			settings.SlideInterval = (double)numSlideInterval.Value;
			settings.UsePrevNextLinks = chkUsePrevNextLinks.Checked;
			settings.ShowName = chkShowName.Checked;
			settings.ThumbsCss = txtThumbsCss.Text;
			// The three radio buttons are copied as three separate flags, of which the form lets
			// only one be checked.
			settings.UseNoLink = rbNoLink.Checked;
			settings.UseLinkHome = rbLinkHome.Checked;
			settings.UseLinkCustom = rbLinkCustom.Checked;
			settings.LinkHomeText = txtLinkHomeText.Text;
			settings.LinkCustomHtmlIndex = txtLinkCustomHtmlIndex.Text;
			settings.IsCombine = chkCombine.Checked;
			settings.Master = txtMaster.Text;
			settings.IsStrip = chkStrip.Checked;
			settings.IsStripCss = chkStripCss.Checked;
		}

		/// <summary>
		/// Mirrors ApplyFormToSettings. A numeric box throws ArgumentOutOfRangeException if a saved
		/// value lies outside its Minimum and Maximum.
		/// </summary>
		private void _ApplySettingsToForm(Settings settings)
		{
			txtSourceFolder.Text = settings.SourceFolder;
			txtOutputFolder.Text = settings.OutputFolder;
			numThumbWidth.Value = settings.ThumbWidth;
			numThumbHeight.Value = settings.ThumbHeight;
			numColumns.Value = settings.Columns;
			numRows.Value = settings.Rows;
			chkShowThumbName.Checked = settings.ShowThumbName;
			numPhotoWidth.Value = settings.PhotoWidth;
			numPhotoHeight.Value = settings.PhotoHeight;
			numImageQuality.Value = settings.ImageQuality;
			chkIncludeOriginals.Checked = settings.IncludeOriginals;
			numSlideInterval.Value = (decimal)settings.SlideInterval;
			chkUsePrevNextLinks.Checked = settings.UsePrevNextLinks;
			chkShowName.Checked = settings.ShowName;
			txtThumbsCss.Text = settings.ThumbsCss;
			rbNoLink.Checked = settings.UseNoLink;
			rbLinkHome.Checked = settings.UseLinkHome;
			rbLinkCustom.Checked = settings.UseLinkCustom;
			txtLinkHomeText.Text = settings.LinkHomeText;
			txtLinkCustomHtmlIndex.Text = settings.LinkCustomHtmlIndex;
			chkCombine.Checked = settings.IsCombine;
			txtMaster.Text = settings.Master;
			chkStrip.Checked = settings.IsStrip;
			chkStripCss.Checked = settings.IsStripCss;
		}

		private TextBox _GetTextBox(FormElement formElement)
		{
			switch (formElement)
			{
				case FormElement.TextBoxSourceFolder:
					return txtSourceFolder;
				case FormElement.TextBoxOutputFolder:
					return txtOutputFolder;
				case FormElement.TextBoxLinkHome:
					return txtLinkHomeText;
				case FormElement.TextBoxLinkCustomHtmlIndex:
					return txtLinkCustomHtmlIndex;
				// Any element not listed above falls back to the master text box.
				default:
					return txtMaster;
			}
		}

		// Core calls the view from its worker thread: controls are touched on the window's own thread
		private T _OnUiThread<T>(Func<T> func)
		{
			// Invoke runs the call on the window's thread and blocks until it returns. Its object
			// result is cast back to T.
			return InvokeRequired ? (T)Invoke(func) : func();
		}

		private void _OnUiThread(Action action)
		{
			if (InvokeRequired)
			{
				Invoke(action);
			}
			else
			{
				action();
			}
		}

		private void _ShowMessage(string text, MessageBoxIcon icon)
		{
			// The window's title serves as the message caption.
			_OnUiThread(() => MessageBox.Show(this, text, Text, MessageBoxButtons.OK, icon));
		}

		#region Event handlers

		private void btnCreate_Click(object sender, EventArgs e)
		{
			// The settings are filled and saved before Run, so the saved file matches the controls
			// used for this run.
			ApplyFormToSettings(_settings);
			_settings.Save();
			_core.Run();
		}

		private void btnAdvanced_Click(object sender, EventArgs e)
		{
			// The factor i is 1 when the tab is hidden, so the tab is shown and the window grows,
			// and -1 when it is visible, so it shrinks back. With a HeightDelta of 200 the height
			// changes by 200 and the progress bar by 206, and a second click undoes both exactly.
			int i = tabAdvanced.Visible ? -1 : 1;
			tabAdvanced.Visible = !tabAdvanced.Visible;
			Height += i * _settings.HeightDelta;
			progressBar.Top += i * (_settings.HeightDelta + 6);
		}

		private void btnBrowseSource_Click(object sender, EventArgs e)
		{
			_BrowseFolder(txtSourceFolder);
		}

		private void btnBrowseOutput_Click(object sender, EventArgs e)
		{
			_BrowseFolder(txtOutputFolder);
		}

		private void btnBrowseMaster_Click(object sender, EventArgs e)
		{
			// The dialog opens at the current master path, and Cancel leaves the text unchanged.
			using (var dialog = new OpenFileDialog { FileName = txtMaster.Text })
			{
				if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					txtMaster.Text = dialog.FileName;
				}
			}
		}

		private void _BrowseFolder(TextBox textBox)
		{
			using (var dialog = new FolderBrowserDialog { SelectedPath = textBox.Text })
			{
				if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				{
					textBox.Text = dialog.SelectedPath;
				}
			}
		}

		/// <summary>
		/// These handlers can be raised off the UI thread, so _ShowMessage moves the message box
		/// onto the window's thread.
		/// </summary>
		private void core_Complete(object sender, EventArgs e)
		{
			_ShowMessage("The gallery has been created.", MessageBoxIcon.Information);
		}

		private void core_Error(object sender, EventArgs e)
		{
			_ShowMessage("The gallery could not be created.", MessageBoxIcon.Error);
		}

		private void core_Donated(object sender, EventArgs e)
		{
			_ShowMessage("Thank you for your donation!", MessageBoxIcon.Information);
		}

		#endregion
	}
}
