namespace GalleryCreator
{
	partial class frmGallery
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSourceFolder = new System.Windows.Forms.Label();
			this.txtSourceFolder = new System.Windows.Forms.TextBox();
			this.btnBrowseSource = new System.Windows.Forms.Button();
			this.lblOutputFolder = new System.Windows.Forms.Label();
			this.txtOutputFolder = new System.Windows.Forms.TextBox();
			this.btnBrowseOutput = new System.Windows.Forms.Button();
			this.lblThumbSize = new System.Windows.Forms.Label();
			this.numThumbWidth = new System.Windows.Forms.NumericUpDown();
			this.numThumbHeight = new System.Windows.Forms.NumericUpDown();
			this.chkShowThumbName = new System.Windows.Forms.CheckBox();
			this.lblLayout = new System.Windows.Forms.Label();
			this.numColumns = new System.Windows.Forms.NumericUpDown();
			this.numRows = new System.Windows.Forms.NumericUpDown();
			this.lblPhotoSize = new System.Windows.Forms.Label();
			this.numPhotoWidth = new System.Windows.Forms.NumericUpDown();
			this.numPhotoHeight = new System.Windows.Forms.NumericUpDown();
			this.lblImageQuality = new System.Windows.Forms.Label();
			this.numImageQuality = new System.Windows.Forms.NumericUpDown();
			this.chkIncludeOriginals = new System.Windows.Forms.CheckBox();
			this.chkUsePrevNextLinks = new System.Windows.Forms.CheckBox();
			this.lblSlideInterval = new System.Windows.Forms.Label();
			this.numSlideInterval = new System.Windows.Forms.NumericUpDown();
			this.chkShowName = new System.Windows.Forms.CheckBox();
			this.lblThumbsCss = new System.Windows.Forms.Label();
			this.txtThumbsCss = new System.Windows.Forms.TextBox();
			this.chkHtmlOnly = new System.Windows.Forms.CheckBox();
			this.chkIncludeSubfolders = new System.Windows.Forms.CheckBox();
			this.chkUpdateNewImages = new System.Windows.Forms.CheckBox();
			this.btnAdvanced = new System.Windows.Forms.Button();
			this.btnCreate = new System.Windows.Forms.Button();
			this.tabAdvanced = new System.Windows.Forms.TabControl();
			this.tabHome = new System.Windows.Forms.TabPage();
			this.rbNoLink = new System.Windows.Forms.RadioButton();
			this.rbLinkHome = new System.Windows.Forms.RadioButton();
			this.txtLinkHomeText = new System.Windows.Forms.TextBox();
			this.rbLinkCustom = new System.Windows.Forms.RadioButton();
			this.txtLinkCustomHtmlIndex = new System.Windows.Forms.TextBox();
			this.tabMaster = new System.Windows.Forms.TabPage();
			this.chkCombine = new System.Windows.Forms.CheckBox();
			this.lblMaster = new System.Windows.Forms.Label();
			this.txtMaster = new System.Windows.Forms.TextBox();
			this.btnBrowseMaster = new System.Windows.Forms.Button();
			this.chkStrip = new System.Windows.Forms.CheckBox();
			this.chkStripCss = new System.Windows.Forms.CheckBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.tabAdvanced.SuspendLayout();
			this.tabHome.SuspendLayout();
			this.tabMaster.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSourceFolder
			// 
			this.lblSourceFolder.Location = new System.Drawing.Point(12, 15);
			this.lblSourceFolder.Name = "lblSourceFolder";
			this.lblSourceFolder.Size = new System.Drawing.Size(112, 17);
			this.lblSourceFolder.TabIndex = 0;
			this.lblSourceFolder.Text = "Source folder:";
			// 
			// txtSourceFolder
			// 
			this.txtSourceFolder.Location = new System.Drawing.Point(130, 12);
			this.txtSourceFolder.Name = "txtSourceFolder";
			this.txtSourceFolder.Size = new System.Drawing.Size(290, 23);
			this.txtSourceFolder.TabIndex = 1;
			// 
			// btnBrowseSource
			// 
			this.btnBrowseSource.Location = new System.Drawing.Point(428, 10);
			this.btnBrowseSource.Name = "btnBrowseSource";
			this.btnBrowseSource.Size = new System.Drawing.Size(80, 27);
			this.btnBrowseSource.TabIndex = 2;
			this.btnBrowseSource.Text = "Browse...";
			this.btnBrowseSource.Click += new System.EventHandler(this.btnBrowseSource_Click);
			// 
			// lblOutputFolder
			// 
			this.lblOutputFolder.Location = new System.Drawing.Point(12, 44);
			this.lblOutputFolder.Name = "lblOutputFolder";
			this.lblOutputFolder.Size = new System.Drawing.Size(112, 17);
			this.lblOutputFolder.TabIndex = 3;
			this.lblOutputFolder.Text = "Output folder:";
			// 
			// txtOutputFolder
			// 
			this.txtOutputFolder.Location = new System.Drawing.Point(130, 41);
			this.txtOutputFolder.Name = "txtOutputFolder";
			this.txtOutputFolder.Size = new System.Drawing.Size(290, 23);
			this.txtOutputFolder.TabIndex = 4;
			// 
			// btnBrowseOutput
			// 
			this.btnBrowseOutput.Location = new System.Drawing.Point(428, 39);
			this.btnBrowseOutput.Name = "btnBrowseOutput";
			this.btnBrowseOutput.Size = new System.Drawing.Size(80, 27);
			this.btnBrowseOutput.TabIndex = 5;
			this.btnBrowseOutput.Text = "Browse...";
			this.btnBrowseOutput.Click += new System.EventHandler(this.btnBrowseOutput_Click);
			// 
			// lblThumbSize
			// 
			this.lblThumbSize.Location = new System.Drawing.Point(12, 73);
			this.lblThumbSize.Name = "lblThumbSize";
			this.lblThumbSize.Size = new System.Drawing.Size(112, 17);
			this.lblThumbSize.TabIndex = 6;
			this.lblThumbSize.Text = "Thumbnail size:";
			// 
			// numThumbWidth
			// 
			this.numThumbWidth.Location = new System.Drawing.Point(130, 71);
			this.numThumbWidth.Name = "numThumbWidth";
			this.numThumbWidth.Size = new System.Drawing.Size(60, 23);
			this.numThumbWidth.TabIndex = 7;
			this.numThumbWidth.Minimum = new decimal(16);
			this.numThumbWidth.Maximum = new decimal(2000);
			// 
			// numThumbHeight
			// 
			this.numThumbHeight.Location = new System.Drawing.Point(200, 71);
			this.numThumbHeight.Name = "numThumbHeight";
			this.numThumbHeight.Size = new System.Drawing.Size(60, 23);
			this.numThumbHeight.TabIndex = 8;
			this.numThumbHeight.Minimum = new decimal(16);
			this.numThumbHeight.Maximum = new decimal(2000);
			// 
			// chkShowThumbName
			// 
			this.chkShowThumbName.Location = new System.Drawing.Point(290, 72);
			this.chkShowThumbName.Name = "chkShowThumbName";
			this.chkShowThumbName.Size = new System.Drawing.Size(220, 21);
			this.chkShowThumbName.TabIndex = 9;
			this.chkShowThumbName.Text = "Show thumbnail names";
			// 
			// lblLayout
			// 
			this.lblLayout.Location = new System.Drawing.Point(12, 102);
			this.lblLayout.Name = "lblLayout";
			this.lblLayout.Size = new System.Drawing.Size(112, 17);
			this.lblLayout.TabIndex = 10;
			this.lblLayout.Text = "Columns x rows:";
			// 
			// numColumns
			// 
			this.numColumns.Location = new System.Drawing.Point(130, 100);
			this.numColumns.Name = "numColumns";
			this.numColumns.Size = new System.Drawing.Size(60, 23);
			this.numColumns.TabIndex = 11;
			this.numColumns.Minimum = new decimal(1);
			this.numColumns.Maximum = new decimal(100);
			// 
			// numRows
			// 
			this.numRows.Location = new System.Drawing.Point(200, 100);
			this.numRows.Name = "numRows";
			this.numRows.Size = new System.Drawing.Size(60, 23);
			this.numRows.TabIndex = 12;
			this.numRows.Minimum = new decimal(0);
			this.numRows.Maximum = new decimal(1000);
			// 
			// lblPhotoSize
			// 
			this.lblPhotoSize.Location = new System.Drawing.Point(12, 131);
			this.lblPhotoSize.Name = "lblPhotoSize";
			this.lblPhotoSize.Size = new System.Drawing.Size(112, 17);
			this.lblPhotoSize.TabIndex = 13;
			this.lblPhotoSize.Text = "Photo size:";
			// 
			// numPhotoWidth
			// 
			this.numPhotoWidth.Location = new System.Drawing.Point(130, 129);
			this.numPhotoWidth.Name = "numPhotoWidth";
			this.numPhotoWidth.Size = new System.Drawing.Size(60, 23);
			this.numPhotoWidth.TabIndex = 14;
			this.numPhotoWidth.Minimum = new decimal(16);
			this.numPhotoWidth.Maximum = new decimal(10000);
			// 
			// numPhotoHeight
			// 
			this.numPhotoHeight.Location = new System.Drawing.Point(200, 129);
			this.numPhotoHeight.Name = "numPhotoHeight";
			this.numPhotoHeight.Size = new System.Drawing.Size(60, 23);
			this.numPhotoHeight.TabIndex = 15;
			this.numPhotoHeight.Minimum = new decimal(16);
			this.numPhotoHeight.Maximum = new decimal(10000);
			// 
			// lblImageQuality
			// 
			this.lblImageQuality.Location = new System.Drawing.Point(290, 131);
			this.lblImageQuality.Name = "lblImageQuality";
			this.lblImageQuality.Size = new System.Drawing.Size(90, 17);
			this.lblImageQuality.TabIndex = 16;
			this.lblImageQuality.Text = "Image quality:";
			// 
			// numImageQuality
			// 
			this.numImageQuality.Location = new System.Drawing.Point(390, 129);
			this.numImageQuality.Name = "numImageQuality";
			this.numImageQuality.Size = new System.Drawing.Size(60, 23);
			this.numImageQuality.TabIndex = 17;
			this.numImageQuality.Minimum = new decimal(1);
			this.numImageQuality.Maximum = new decimal(100);
			// 
			// chkIncludeOriginals
			// 
			this.chkIncludeOriginals.Location = new System.Drawing.Point(130, 160);
			this.chkIncludeOriginals.Name = "chkIncludeOriginals";
			this.chkIncludeOriginals.Size = new System.Drawing.Size(150, 21);
			this.chkIncludeOriginals.TabIndex = 18;
			this.chkIncludeOriginals.Text = "Include originals";
			// 
			// chkUsePrevNextLinks
			// 
			this.chkUsePrevNextLinks.Location = new System.Drawing.Point(290, 160);
			this.chkUsePrevNextLinks.Name = "chkUsePrevNextLinks";
			this.chkUsePrevNextLinks.Size = new System.Drawing.Size(220, 21);
			this.chkUsePrevNextLinks.TabIndex = 19;
			this.chkUsePrevNextLinks.Text = "Prev/next links in the viewer";
			// 
			// lblSlideInterval
			// 
			this.lblSlideInterval.Location = new System.Drawing.Point(12, 190);
			this.lblSlideInterval.Name = "lblSlideInterval";
			this.lblSlideInterval.Size = new System.Drawing.Size(112, 17);
			this.lblSlideInterval.TabIndex = 20;
			this.lblSlideInterval.Text = "Slide interval (s):";
			// 
			// numSlideInterval
			// 
			this.numSlideInterval.Location = new System.Drawing.Point(130, 188);
			this.numSlideInterval.Name = "numSlideInterval";
			this.numSlideInterval.Size = new System.Drawing.Size(60, 23);
			this.numSlideInterval.TabIndex = 21;
			this.numSlideInterval.DecimalPlaces = 1;
			this.numSlideInterval.Increment = new decimal(5, 0, 0, false, 1);
			this.numSlideInterval.Minimum = new decimal(5, 0, 0, false, 1);
			this.numSlideInterval.Maximum = new decimal(600);
			// 
			// chkShowName
			// 
			this.chkShowName.Location = new System.Drawing.Point(290, 189);
			this.chkShowName.Name = "chkShowName";
			this.chkShowName.Size = new System.Drawing.Size(220, 21);
			this.chkShowName.TabIndex = 22;
			this.chkShowName.Text = "Show names in the viewer";
			// 
			// lblThumbsCss
			// 
			this.lblThumbsCss.Location = new System.Drawing.Point(12, 218);
			this.lblThumbsCss.Name = "lblThumbsCss";
			this.lblThumbsCss.Size = new System.Drawing.Size(112, 17);
			this.lblThumbsCss.TabIndex = 23;
			this.lblThumbsCss.Text = "Thumbnail CSS:";
			// 
			// txtThumbsCss
			// 
			this.txtThumbsCss.Location = new System.Drawing.Point(130, 215);
			this.txtThumbsCss.Name = "txtThumbsCss";
			this.txtThumbsCss.Size = new System.Drawing.Size(378, 90);
			this.txtThumbsCss.TabIndex = 24;
			this.txtThumbsCss.Multiline = true;
			this.txtThumbsCss.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			// 
			// chkHtmlOnly
			// 
			this.chkHtmlOnly.Location = new System.Drawing.Point(12, 315);
			this.chkHtmlOnly.Name = "chkHtmlOnly";
			this.chkHtmlOnly.Size = new System.Drawing.Size(110, 21);
			this.chkHtmlOnly.TabIndex = 25;
			this.chkHtmlOnly.Text = "HTML only";
			// 
			// chkIncludeSubfolders
			// 
			this.chkIncludeSubfolders.Location = new System.Drawing.Point(130, 315);
			this.chkIncludeSubfolders.Name = "chkIncludeSubfolders";
			this.chkIncludeSubfolders.Size = new System.Drawing.Size(150, 21);
			this.chkIncludeSubfolders.TabIndex = 26;
			this.chkIncludeSubfolders.Text = "Include subfolders";
			// 
			// chkUpdateNewImages
			// 
			this.chkUpdateNewImages.Location = new System.Drawing.Point(290, 315);
			this.chkUpdateNewImages.Name = "chkUpdateNewImages";
			this.chkUpdateNewImages.Size = new System.Drawing.Size(220, 21);
			this.chkUpdateNewImages.TabIndex = 27;
			this.chkUpdateNewImages.Text = "Update new images only";
			// 
			// btnAdvanced
			// 
			this.btnAdvanced.Location = new System.Drawing.Point(12, 345);
			this.btnAdvanced.Name = "btnAdvanced";
			this.btnAdvanced.Size = new System.Drawing.Size(100, 27);
			this.btnAdvanced.TabIndex = 28;
			this.btnAdvanced.Text = "Advanced...";
			this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
			// 
			// btnCreate
			// 
			this.btnCreate.Location = new System.Drawing.Point(408, 345);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(100, 27);
			this.btnCreate.TabIndex = 29;
			this.btnCreate.Text = "Create";
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// tabAdvanced
			// 
			this.tabAdvanced.Controls.Add(this.tabHome);
			this.tabAdvanced.Controls.Add(this.tabMaster);
			this.tabAdvanced.Location = new System.Drawing.Point(12, 380);
			this.tabAdvanced.Name = "tabAdvanced";
			this.tabAdvanced.Size = new System.Drawing.Size(496, 194);
			this.tabAdvanced.TabIndex = 30;
			this.tabAdvanced.Visible = false;
			// 
			// tabHome
			// 
			this.tabHome.Controls.AddRange(new System.Windows.Forms.Control[] { this.rbNoLink, this.rbLinkHome, this.txtLinkHomeText, this.rbLinkCustom, this.txtLinkCustomHtmlIndex });
			this.tabHome.Location = new System.Drawing.Point(4, 26);
			this.tabHome.Name = "tabHome";
			this.tabHome.Size = new System.Drawing.Size(488, 164);
			this.tabHome.TabIndex = 31;
			this.tabHome.Text = "Home";
			// 
			// rbNoLink
			// 
			this.rbNoLink.Location = new System.Drawing.Point(10, 10);
			this.rbNoLink.Name = "rbNoLink";
			this.rbNoLink.Size = new System.Drawing.Size(140, 21);
			this.rbNoLink.TabIndex = 32;
			this.rbNoLink.Text = "No link";
			// 
			// rbLinkHome
			// 
			this.rbLinkHome.Location = new System.Drawing.Point(10, 36);
			this.rbLinkHome.Name = "rbLinkHome";
			this.rbLinkHome.Size = new System.Drawing.Size(140, 21);
			this.rbLinkHome.TabIndex = 33;
			this.rbLinkHome.Text = "Link home, text:";
			// 
			// txtLinkHomeText
			// 
			this.txtLinkHomeText.Location = new System.Drawing.Point(160, 35);
			this.txtLinkHomeText.Name = "txtLinkHomeText";
			this.txtLinkHomeText.Size = new System.Drawing.Size(310, 23);
			this.txtLinkHomeText.TabIndex = 34;
			// 
			// rbLinkCustom
			// 
			this.rbLinkCustom.Location = new System.Drawing.Point(10, 64);
			this.rbLinkCustom.Name = "rbLinkCustom";
			this.rbLinkCustom.Size = new System.Drawing.Size(140, 21);
			this.rbLinkCustom.TabIndex = 35;
			this.rbLinkCustom.Text = "Custom HTML:";
			// 
			// txtLinkCustomHtmlIndex
			// 
			this.txtLinkCustomHtmlIndex.Location = new System.Drawing.Point(160, 63);
			this.txtLinkCustomHtmlIndex.Name = "txtLinkCustomHtmlIndex";
			this.txtLinkCustomHtmlIndex.Size = new System.Drawing.Size(310, 90);
			this.txtLinkCustomHtmlIndex.TabIndex = 36;
			this.txtLinkCustomHtmlIndex.Multiline = true;
			// 
			// tabMaster
			// 
			this.tabMaster.Controls.AddRange(new System.Windows.Forms.Control[] { this.chkCombine, this.lblMaster, this.txtMaster, this.btnBrowseMaster, this.chkStrip, this.chkStripCss });
			this.tabMaster.Location = new System.Drawing.Point(4, 26);
			this.tabMaster.Name = "tabMaster";
			this.tabMaster.Size = new System.Drawing.Size(488, 164);
			this.tabMaster.TabIndex = 37;
			this.tabMaster.Text = "Master";
			// 
			// chkCombine
			// 
			this.chkCombine.Location = new System.Drawing.Point(10, 10);
			this.chkCombine.Name = "chkCombine";
			this.chkCombine.Size = new System.Drawing.Size(300, 21);
			this.chkCombine.TabIndex = 38;
			this.chkCombine.Text = "Combine with a master page";
			// 
			// lblMaster
			// 
			this.lblMaster.Location = new System.Drawing.Point(10, 40);
			this.lblMaster.Name = "lblMaster";
			this.lblMaster.Size = new System.Drawing.Size(90, 17);
			this.lblMaster.TabIndex = 39;
			this.lblMaster.Text = "Master page:";
			// 
			// txtMaster
			// 
			this.txtMaster.Location = new System.Drawing.Point(100, 37);
			this.txtMaster.Name = "txtMaster";
			this.txtMaster.Size = new System.Drawing.Size(280, 23);
			this.txtMaster.TabIndex = 40;
			// 
			// btnBrowseMaster
			// 
			this.btnBrowseMaster.Location = new System.Drawing.Point(390, 35);
			this.btnBrowseMaster.Name = "btnBrowseMaster";
			this.btnBrowseMaster.Size = new System.Drawing.Size(80, 27);
			this.btnBrowseMaster.TabIndex = 41;
			this.btnBrowseMaster.Text = "Browse...";
			this.btnBrowseMaster.Click += new System.EventHandler(this.btnBrowseMaster_Click);
			// 
			// chkStrip
			// 
			this.chkStrip.Location = new System.Drawing.Point(10, 70);
			this.chkStrip.Name = "chkStrip";
			this.chkStrip.Size = new System.Drawing.Size(300, 21);
			this.chkStrip.TabIndex = 42;
			this.chkStrip.Text = "Strip HTML (the gallery table alone)";
			// 
			// chkStripCss
			// 
			this.chkStripCss.Location = new System.Drawing.Point(10, 96);
			this.chkStripCss.Name = "chkStripCss";
			this.chkStripCss.Size = new System.Drawing.Size(300, 21);
			this.chkStripCss.TabIndex = 43;
			this.chkStripCss.Text = "Strip CSS";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 380);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(496, 20);
			this.progressBar.TabIndex = 44;
			this.progressBar.Step = 1;
			// 
			// frmGallery
			// 
			this.AcceptButton = this.btnCreate;
			this.ClientSize = new System.Drawing.Size(520, 412);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblSourceFolder,
				this.txtSourceFolder,
				this.btnBrowseSource,
				this.lblOutputFolder,
				this.txtOutputFolder,
				this.btnBrowseOutput,
				this.lblThumbSize,
				this.numThumbWidth,
				this.numThumbHeight,
				this.chkShowThumbName,
				this.lblLayout,
				this.numColumns,
				this.numRows,
				this.lblPhotoSize,
				this.numPhotoWidth,
				this.numPhotoHeight,
				this.lblImageQuality,
				this.numImageQuality,
				this.chkIncludeOriginals,
				this.chkUsePrevNextLinks,
				this.lblSlideInterval,
				this.numSlideInterval,
				this.chkShowName,
				this.lblThumbsCss,
				this.txtThumbsCss,
				this.chkHtmlOnly,
				this.chkIncludeSubfolders,
				this.chkUpdateNewImages,
				this.btnAdvanced,
				this.btnCreate,
				this.tabAdvanced,
				this.progressBar});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmGallery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Web Gallery Creator";
			this.tabAdvanced.ResumeLayout(false);
			this.tabHome.ResumeLayout(false);
			this.tabHome.PerformLayout();
			this.tabMaster.ResumeLayout(false);
			this.tabMaster.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblSourceFolder;
		private System.Windows.Forms.TextBox txtSourceFolder;
		private System.Windows.Forms.Button btnBrowseSource;
		private System.Windows.Forms.Label lblOutputFolder;
		private System.Windows.Forms.TextBox txtOutputFolder;
		private System.Windows.Forms.Button btnBrowseOutput;
		private System.Windows.Forms.Label lblThumbSize;
		private System.Windows.Forms.NumericUpDown numThumbWidth;
		private System.Windows.Forms.NumericUpDown numThumbHeight;
		private System.Windows.Forms.CheckBox chkShowThumbName;
		private System.Windows.Forms.Label lblLayout;
		private System.Windows.Forms.NumericUpDown numColumns;
		private System.Windows.Forms.NumericUpDown numRows;
		private System.Windows.Forms.Label lblPhotoSize;
		private System.Windows.Forms.NumericUpDown numPhotoWidth;
		private System.Windows.Forms.NumericUpDown numPhotoHeight;
		private System.Windows.Forms.Label lblImageQuality;
		private System.Windows.Forms.NumericUpDown numImageQuality;
		private System.Windows.Forms.CheckBox chkIncludeOriginals;
		private System.Windows.Forms.CheckBox chkUsePrevNextLinks;
		private System.Windows.Forms.Label lblSlideInterval;
		private System.Windows.Forms.NumericUpDown numSlideInterval;
		private System.Windows.Forms.CheckBox chkShowName;
		private System.Windows.Forms.Label lblThumbsCss;
		private System.Windows.Forms.TextBox txtThumbsCss;
		private System.Windows.Forms.CheckBox chkHtmlOnly;
		private System.Windows.Forms.CheckBox chkIncludeSubfolders;
		private System.Windows.Forms.CheckBox chkUpdateNewImages;
		private System.Windows.Forms.Button btnAdvanced;
		private System.Windows.Forms.Button btnCreate;
		private System.Windows.Forms.TabControl tabAdvanced;
		private System.Windows.Forms.TabPage tabHome;
		private System.Windows.Forms.RadioButton rbNoLink;
		private System.Windows.Forms.RadioButton rbLinkHome;
		private System.Windows.Forms.TextBox txtLinkHomeText;
		private System.Windows.Forms.RadioButton rbLinkCustom;
		private System.Windows.Forms.TextBox txtLinkCustomHtmlIndex;
		private System.Windows.Forms.TabPage tabMaster;
		private System.Windows.Forms.CheckBox chkCombine;
		private System.Windows.Forms.Label lblMaster;
		private System.Windows.Forms.TextBox txtMaster;
		private System.Windows.Forms.Button btnBrowseMaster;
		private System.Windows.Forms.CheckBox chkStrip;
		private System.Windows.Forms.CheckBox chkStripCss;
		private System.Windows.Forms.ProgressBar progressBar;
	}
}
