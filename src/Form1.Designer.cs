namespace CompressImages
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.labelSearchIn = new System.Windows.Forms.Label();
            this.textBoxSearchIn = new System.Windows.Forms.TextBox();
            this.buttonAddFolders = new System.Windows.Forms.Button();
            this.checkBoxIncludeSubFolders = new System.Windows.Forms.CheckBox();
            this.labelFilter = new System.Windows.Forms.Label();
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.labelUsingRegex = new System.Windows.Forms.Label();
            this.labelSearchStatus = new System.Windows.Forms.Label();
            this.buttonSearchClear = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.labelPaths = new System.Windows.Forms.Label();
            this.dataGridViewFiles = new System.Windows.Forms.DataGridView();
            this.FilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImageWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ImageHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileNewSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.pictureBoxSearchDivider = new System.Windows.Forms.PictureBox();
            this.panelPaths = new System.Windows.Forms.Panel();
            this.buttonPathsClear = new System.Windows.Forms.Button();
            this.buttonAddPaths = new System.Windows.Forms.Button();
            this.buttonAddFiles = new System.Windows.Forms.Button();
            this.panelConsole = new System.Windows.Forms.Panel();
            this.textBoxConsole = new System.Windows.Forms.TextBox();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.button1mMaxSize = new System.Windows.Forms.Button();
            this.button500kMaxSize = new System.Windows.Forms.Button();
            this.button200kMaxSize = new System.Windows.Forms.Button();
            this.buttonClearMaxSize = new System.Windows.Forms.Button();
            this.buttonSeoMaxSize = new System.Windows.Forms.Button();
            this.textBoxMaxSize = new System.Windows.Forms.TextBox();
            this.LabelMaxSize = new System.Windows.Forms.Label();
            this.checkBoxBackup = new System.Windows.Forms.CheckBox();
            this.buttonSubmit = new System.Windows.Forms.Button();
            this.checkBoxMaxSize = new System.Windows.Forms.CheckBox();
            this.buttonWatch = new System.Windows.Forms.Button();
            this.buttonDvd = new System.Windows.Forms.Button();
            this.button16by9 = new System.Windows.Forms.Button();
            this.button4by3 = new System.Windows.Forms.Button();
            this.textBoxAspectRatio2 = new System.Windows.Forms.TextBox();
            this.textBoxAspectRatio = new System.Windows.Forms.TextBox();
            this.textBoxMaxY = new System.Windows.Forms.TextBox();
            this.checkBoxResizeLock = new System.Windows.Forms.CheckBox();
            this.textBoxMaxX = new System.Windows.Forms.TextBox();
            this.checkBoxGifToPng = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonBmpToPng = new System.Windows.Forms.RadioButton();
            this.radioButtonBmpToJpg = new System.Windows.Forms.RadioButton();
            this.checkBoxConvertBmp = new System.Windows.Forms.CheckBox();
            this.checkBoxGifToPngAllFrames = new System.Windows.Forms.CheckBox();
            this.labelPathsStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).BeginInit();
            this.panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearchDivider)).BeginInit();
            this.panelPaths.SuspendLayout();
            this.panelConsole.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSearchIn
            // 
            this.labelSearchIn.AutoSize = true;
            this.labelSearchIn.Location = new System.Drawing.Point(11, 12);
            this.labelSearchIn.Name = "labelSearchIn";
            this.labelSearchIn.Size = new System.Drawing.Size(55, 13);
            this.labelSearchIn.TabIndex = 0;
            this.labelSearchIn.Text = "Search in:";
            // 
            // textBoxSearchIn
            // 
            this.textBoxSearchIn.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSearchIn.Location = new System.Drawing.Point(13, 29);
            this.textBoxSearchIn.MaxLength = 0;
            this.textBoxSearchIn.Multiline = true;
            this.textBoxSearchIn.Name = "textBoxSearchIn";
            this.textBoxSearchIn.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSearchIn.Size = new System.Drawing.Size(360, 48);
            this.textBoxSearchIn.TabIndex = 1;
            this.textBoxSearchIn.WordWrap = false;
            this.textBoxSearchIn.TextChanged += new System.EventHandler(this.textBoxSearchIn_TextChanged);
            // 
            // buttonAddFolders
            // 
            this.buttonAddFolders.Location = new System.Drawing.Point(72, 7);
            this.buttonAddFolders.Name = "buttonAddFolders";
            this.buttonAddFolders.Size = new System.Drawing.Size(47, 23);
            this.buttonAddFolders.TabIndex = 2;
            this.buttonAddFolders.Text = "Add...";
            this.buttonAddFolders.UseVisualStyleBackColor = true;
            this.buttonAddFolders.Click += new System.EventHandler(this.buttonAddFolders_Click);
            // 
            // checkBoxIncludeSubFolders
            // 
            this.checkBoxIncludeSubFolders.AutoSize = true;
            this.checkBoxIncludeSubFolders.Checked = true;
            this.checkBoxIncludeSubFolders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIncludeSubFolders.Location = new System.Drawing.Point(13, 83);
            this.checkBoxIncludeSubFolders.Name = "checkBoxIncludeSubFolders";
            this.checkBoxIncludeSubFolders.Size = new System.Drawing.Size(115, 17);
            this.checkBoxIncludeSubFolders.TabIndex = 3;
            this.checkBoxIncludeSubFolders.Text = "Include sub folders";
            this.checkBoxIncludeSubFolders.UseVisualStyleBackColor = true;
            // 
            // labelFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.Location = new System.Drawing.Point(11, 107);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(29, 13);
            this.labelFilter.TabIndex = 4;
            this.labelFilter.Text = "Filter";
            // 
            // textBoxFilter
            // 
            this.textBoxFilter.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFilter.Location = new System.Drawing.Point(40, 104);
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.Size = new System.Drawing.Size(216, 20);
            this.textBoxFilter.TabIndex = 5;
            this.textBoxFilter.Text = "\\.(jpg|jpeg|png|gif|bmp)$";
            // 
            // labelUsingRegex
            // 
            this.labelUsingRegex.AutoSize = true;
            this.labelUsingRegex.Location = new System.Drawing.Point(259, 107);
            this.labelUsingRegex.Name = "labelUsingRegex";
            this.labelUsingRegex.Size = new System.Drawing.Size(66, 13);
            this.labelUsingRegex.TabIndex = 6;
            this.labelUsingRegex.Text = "using Regex";
            // 
            // labelSearchStatus
            // 
            this.labelSearchStatus.AutoSize = true;
            this.labelSearchStatus.ForeColor = System.Drawing.Color.ForestGreen;
            this.labelSearchStatus.Location = new System.Drawing.Point(88, 136);
            this.labelSearchStatus.Name = "labelSearchStatus";
            this.labelSearchStatus.Size = new System.Drawing.Size(38, 13);
            this.labelSearchStatus.TabIndex = 7;
            this.labelSearchStatus.Text = "Ready";
            // 
            // buttonSearchClear
            // 
            this.buttonSearchClear.Location = new System.Drawing.Point(120, 7);
            this.buttonSearchClear.Name = "buttonSearchClear";
            this.buttonSearchClear.Size = new System.Drawing.Size(47, 23);
            this.buttonSearchClear.TabIndex = 8;
            this.buttonSearchClear.Text = "Clear";
            this.buttonSearchClear.UseVisualStyleBackColor = true;
            this.buttonSearchClear.Click += new System.EventHandler(this.buttonSearchClear_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(9, 131);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.TabIndex = 9;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // labelPaths
            // 
            this.labelPaths.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelPaths.Location = new System.Drawing.Point(8, 0);
            this.labelPaths.Name = "labelPaths";
            this.labelPaths.Padding = new System.Windows.Forms.Padding(0, 6, 0, 2);
            this.labelPaths.Size = new System.Drawing.Size(768, 24);
            this.labelPaths.TabIndex = 11;
            this.labelPaths.Text = "Paths:";
            // 
            // dataGridViewFiles
            // 
            this.dataGridViewFiles.AllowUserToAddRows = false;
            this.dataGridViewFiles.AllowUserToDeleteRows = false;
            this.dataGridViewFiles.AllowUserToResizeRows = false;
            this.dataGridViewFiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewFiles.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewFiles.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FilePath,
            this.ImageWidth,
            this.ImageHeight,
            this.FileSize,
            this.FileNewSize});
            this.dataGridViewFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFiles.Location = new System.Drawing.Point(8, 24);
            this.dataGridViewFiles.Name = "dataGridViewFiles";
            this.dataGridViewFiles.ReadOnly = true;
            this.dataGridViewFiles.RowHeadersVisible = false;
            this.dataGridViewFiles.ShowCellErrors = false;
            this.dataGridViewFiles.ShowEditingIcon = false;
            this.dataGridViewFiles.ShowRowErrors = false;
            this.dataGridViewFiles.Size = new System.Drawing.Size(768, 183);
            this.dataGridViewFiles.StandardTab = true;
            this.dataGridViewFiles.TabIndex = 12;
            // 
            // FilePath
            // 
            this.FilePath.FillWeight = 60F;
            this.FilePath.HeaderText = "File";
            this.FilePath.Name = "FilePath";
            this.FilePath.ReadOnly = true;
            // 
            // ImageWidth
            // 
            this.ImageWidth.FillWeight = 10F;
            this.ImageWidth.HeaderText = "Width";
            this.ImageWidth.Name = "ImageWidth";
            this.ImageWidth.ReadOnly = true;
            // 
            // ImageHeight
            // 
            this.ImageHeight.FillWeight = 10F;
            this.ImageHeight.HeaderText = "Height";
            this.ImageHeight.Name = "ImageHeight";
            this.ImageHeight.ReadOnly = true;
            // 
            // FileSize
            // 
            this.FileSize.FillWeight = 10F;
            this.FileSize.HeaderText = "Size";
            this.FileSize.Name = "FileSize";
            this.FileSize.ReadOnly = true;
            // 
            // FileNewSize
            // 
            this.FileNewSize.FillWeight = 10F;
            this.FileNewSize.HeaderText = "Compressed";
            this.FileNewSize.Name = "FileNewSize";
            this.FileNewSize.ReadOnly = true;
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.labelSearchIn);
            this.panelSearch.Controls.Add(this.textBoxSearchIn);
            this.panelSearch.Controls.Add(this.buttonAddFolders);
            this.panelSearch.Controls.Add(this.pictureBoxSearchDivider);
            this.panelSearch.Controls.Add(this.checkBoxIncludeSubFolders);
            this.panelSearch.Controls.Add(this.buttonSearch);
            this.panelSearch.Controls.Add(this.labelFilter);
            this.panelSearch.Controls.Add(this.buttonSearchClear);
            this.panelSearch.Controls.Add(this.textBoxFilter);
            this.panelSearch.Controls.Add(this.labelSearchStatus);
            this.panelSearch.Controls.Add(this.labelUsingRegex);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(0, 0);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.panelSearch.Size = new System.Drawing.Size(784, 173);
            this.panelSearch.TabIndex = 13;
            // 
            // pictureBoxSearchDivider
            // 
            this.pictureBoxSearchDivider.Image = global::CompressImages.Properties.Resources.Divider;
            this.pictureBoxSearchDivider.Location = new System.Drawing.Point(11, 160);
            this.pictureBoxSearchDivider.Name = "pictureBoxSearchDivider";
            this.pictureBoxSearchDivider.Size = new System.Drawing.Size(508, 2);
            this.pictureBoxSearchDivider.TabIndex = 10;
            this.pictureBoxSearchDivider.TabStop = false;
            // 
            // panelPaths
            // 
            this.panelPaths.Controls.Add(this.labelPathsStatus);
            this.panelPaths.Controls.Add(this.buttonPathsClear);
            this.panelPaths.Controls.Add(this.buttonAddPaths);
            this.panelPaths.Controls.Add(this.buttonAddFiles);
            this.panelPaths.Controls.Add(this.dataGridViewFiles);
            this.panelPaths.Controls.Add(this.labelPaths);
            this.panelPaths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPaths.Location = new System.Drawing.Point(0, 173);
            this.panelPaths.Name = "panelPaths";
            this.panelPaths.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.panelPaths.Size = new System.Drawing.Size(784, 207);
            this.panelPaths.TabIndex = 11;
            // 
            // buttonPathsClear
            // 
            this.buttonPathsClear.Location = new System.Drawing.Point(195, 1);
            this.buttonPathsClear.Name = "buttonPathsClear";
            this.buttonPathsClear.Size = new System.Drawing.Size(45, 23);
            this.buttonPathsClear.TabIndex = 15;
            this.buttonPathsClear.Text = "Clear";
            this.buttonPathsClear.UseVisualStyleBackColor = true;
            this.buttonPathsClear.Click += new System.EventHandler(this.buttonPathsClear_Click);
            // 
            // buttonAddPaths
            // 
            this.buttonAddPaths.Location = new System.Drawing.Point(122, 1);
            this.buttonAddPaths.Name = "buttonAddPaths";
            this.buttonAddPaths.Size = new System.Drawing.Size(73, 23);
            this.buttonAddPaths.TabIndex = 14;
            this.buttonAddPaths.Text = "Add paths...";
            this.buttonAddPaths.UseVisualStyleBackColor = true;
            this.buttonAddPaths.Click += new System.EventHandler(this.buttonAddPaths_Click);
            // 
            // buttonAddFiles
            // 
            this.buttonAddFiles.Location = new System.Drawing.Point(53, 1);
            this.buttonAddFiles.Name = "buttonAddFiles";
            this.buttonAddFiles.Size = new System.Drawing.Size(68, 23);
            this.buttonAddFiles.TabIndex = 13;
            this.buttonAddFiles.Text = "Add files...";
            this.buttonAddFiles.UseVisualStyleBackColor = true;
            this.buttonAddFiles.Click += new System.EventHandler(this.buttonAddFiles_Click);
            // 
            // panelConsole
            // 
            this.panelConsole.Controls.Add(this.textBoxConsole);
            this.panelConsole.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelConsole.Location = new System.Drawing.Point(0, 537);
            this.panelConsole.Name = "panelConsole";
            this.panelConsole.Padding = new System.Windows.Forms.Padding(8, 0, 8, 8);
            this.panelConsole.Size = new System.Drawing.Size(784, 120);
            this.panelConsole.TabIndex = 14;
            // 
            // textBoxConsole
            // 
            this.textBoxConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxConsole.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxConsole.Location = new System.Drawing.Point(8, 0);
            this.textBoxConsole.MaxLength = 0;
            this.textBoxConsole.Multiline = true;
            this.textBoxConsole.Name = "textBoxConsole";
            this.textBoxConsole.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxConsole.Size = new System.Drawing.Size(768, 112);
            this.textBoxConsole.TabIndex = 2;
            this.textBoxConsole.WordWrap = false;
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.checkBoxGifToPngAllFrames);
            this.panelSettings.Controls.Add(this.labelStatus);
            this.panelSettings.Controls.Add(this.button1mMaxSize);
            this.panelSettings.Controls.Add(this.button500kMaxSize);
            this.panelSettings.Controls.Add(this.button200kMaxSize);
            this.panelSettings.Controls.Add(this.buttonClearMaxSize);
            this.panelSettings.Controls.Add(this.buttonSeoMaxSize);
            this.panelSettings.Controls.Add(this.textBoxMaxSize);
            this.panelSettings.Controls.Add(this.LabelMaxSize);
            this.panelSettings.Controls.Add(this.checkBoxBackup);
            this.panelSettings.Controls.Add(this.buttonSubmit);
            this.panelSettings.Controls.Add(this.checkBoxMaxSize);
            this.panelSettings.Controls.Add(this.buttonWatch);
            this.panelSettings.Controls.Add(this.buttonDvd);
            this.panelSettings.Controls.Add(this.button16by9);
            this.panelSettings.Controls.Add(this.button4by3);
            this.panelSettings.Controls.Add(this.textBoxAspectRatio2);
            this.panelSettings.Controls.Add(this.textBoxAspectRatio);
            this.panelSettings.Controls.Add(this.textBoxMaxY);
            this.panelSettings.Controls.Add(this.checkBoxResizeLock);
            this.panelSettings.Controls.Add(this.textBoxMaxX);
            this.panelSettings.Controls.Add(this.checkBoxGifToPng);
            this.panelSettings.Controls.Add(this.panel1);
            this.panelSettings.Controls.Add(this.checkBoxConvertBmp);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSettings.Location = new System.Drawing.Point(0, 380);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Padding = new System.Windows.Forms.Padding(8);
            this.panelSettings.Size = new System.Drawing.Size(784, 157);
            this.panelSettings.TabIndex = 15;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.ForeColor = System.Drawing.Color.ForestGreen;
            this.labelStatus.Location = new System.Drawing.Point(197, 137);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(38, 13);
            this.labelStatus.TabIndex = 55;
            this.labelStatus.Text = "Ready";
            // 
            // button1mMaxSize
            // 
            this.button1mMaxSize.Location = new System.Drawing.Point(225, 97);
            this.button1mMaxSize.Name = "button1mMaxSize";
            this.button1mMaxSize.Size = new System.Drawing.Size(44, 23);
            this.button1mMaxSize.TabIndex = 52;
            this.button1mMaxSize.Text = "1 M";
            this.button1mMaxSize.UseVisualStyleBackColor = true;
            this.button1mMaxSize.Click += new System.EventHandler(this.button1mMaxSize_Click);
            // 
            // button500kMaxSize
            // 
            this.button500kMaxSize.Location = new System.Drawing.Point(182, 97);
            this.button500kMaxSize.Name = "button500kMaxSize";
            this.button500kMaxSize.Size = new System.Drawing.Size(44, 23);
            this.button500kMaxSize.TabIndex = 51;
            this.button500kMaxSize.Text = "500 K";
            this.button500kMaxSize.UseVisualStyleBackColor = true;
            this.button500kMaxSize.Click += new System.EventHandler(this.button500kMaxSize_Click);
            // 
            // button200kMaxSize
            // 
            this.button200kMaxSize.Location = new System.Drawing.Point(139, 97);
            this.button200kMaxSize.Name = "button200kMaxSize";
            this.button200kMaxSize.Size = new System.Drawing.Size(44, 23);
            this.button200kMaxSize.TabIndex = 50;
            this.button200kMaxSize.Text = "200 K";
            this.button200kMaxSize.UseVisualStyleBackColor = true;
            this.button200kMaxSize.Click += new System.EventHandler(this.button200kMaxSize_Click);
            // 
            // buttonClearMaxSize
            // 
            this.buttonClearMaxSize.Location = new System.Drawing.Point(268, 97);
            this.buttonClearMaxSize.Name = "buttonClearMaxSize";
            this.buttonClearMaxSize.Size = new System.Drawing.Size(40, 23);
            this.buttonClearMaxSize.TabIndex = 49;
            this.buttonClearMaxSize.Text = "Clear";
            this.buttonClearMaxSize.UseVisualStyleBackColor = true;
            this.buttonClearMaxSize.Click += new System.EventHandler(this.buttonClearMaxSize_Click);
            // 
            // buttonSeoMaxSize
            // 
            this.buttonSeoMaxSize.Location = new System.Drawing.Point(100, 97);
            this.buttonSeoMaxSize.Name = "buttonSeoMaxSize";
            this.buttonSeoMaxSize.Size = new System.Drawing.Size(40, 23);
            this.buttonSeoMaxSize.TabIndex = 46;
            this.buttonSeoMaxSize.Text = "SEO";
            this.buttonSeoMaxSize.UseVisualStyleBackColor = true;
            this.buttonSeoMaxSize.Click += new System.EventHandler(this.buttonSeoMaxSize_Click);
            // 
            // textBoxMaxSize
            // 
            this.textBoxMaxSize.Location = new System.Drawing.Point(59, 99);
            this.textBoxMaxSize.Name = "textBoxMaxSize";
            this.textBoxMaxSize.Size = new System.Drawing.Size(40, 20);
            this.textBoxMaxSize.TabIndex = 45;
            this.textBoxMaxSize.Text = "200";
            // 
            // LabelMaxSize
            // 
            this.LabelMaxSize.AutoSize = true;
            this.LabelMaxSize.Location = new System.Drawing.Point(6, 103);
            this.LabelMaxSize.Name = "LabelMaxSize";
            this.LabelMaxSize.Size = new System.Drawing.Size(50, 13);
            this.LabelMaxSize.TabIndex = 44;
            this.LabelMaxSize.Text = "Max. KB:";
            // 
            // checkBoxBackup
            // 
            this.checkBoxBackup.AutoSize = true;
            this.checkBoxBackup.Location = new System.Drawing.Point(87, 136);
            this.checkBoxBackup.Name = "checkBoxBackup";
            this.checkBoxBackup.Size = new System.Drawing.Size(104, 17);
            this.checkBoxBackup.TabIndex = 48;
            this.checkBoxBackup.Text = "Backup originals";
            this.checkBoxBackup.UseVisualStyleBackColor = true;
            // 
            // buttonSubmit
            // 
            this.buttonSubmit.Location = new System.Drawing.Point(6, 132);
            this.buttonSubmit.Name = "buttonSubmit";
            this.buttonSubmit.Size = new System.Drawing.Size(75, 23);
            this.buttonSubmit.TabIndex = 47;
            this.buttonSubmit.Text = "Compress";
            this.buttonSubmit.UseVisualStyleBackColor = true;
            this.buttonSubmit.Click += new System.EventHandler(this.buttonSubmit_Click);
            // 
            // checkBoxMaxSize
            // 
            this.checkBoxMaxSize.AutoSize = true;
            this.checkBoxMaxSize.Location = new System.Drawing.Point(8, 62);
            this.checkBoxMaxSize.Name = "checkBoxMaxSize";
            this.checkBoxMaxSize.Size = new System.Drawing.Size(70, 17);
            this.checkBoxMaxSize.TabIndex = 38;
            this.checkBoxMaxSize.Text = "Max size:";
            this.checkBoxMaxSize.UseVisualStyleBackColor = true;
            // 
            // buttonWatch
            // 
            this.buttonWatch.Location = new System.Drawing.Point(398, 59);
            this.buttonWatch.Name = "buttonWatch";
            this.buttonWatch.Size = new System.Drawing.Size(50, 23);
            this.buttonWatch.TabIndex = 31;
            this.buttonWatch.Text = "Watch";
            this.buttonWatch.UseVisualStyleBackColor = true;
            this.buttonWatch.Click += new System.EventHandler(this.buttonWatch_Click);
            // 
            // buttonDvd
            // 
            this.buttonDvd.Location = new System.Drawing.Point(361, 59);
            this.buttonDvd.Name = "buttonDvd";
            this.buttonDvd.Size = new System.Drawing.Size(38, 23);
            this.buttonDvd.TabIndex = 30;
            this.buttonDvd.Text = "DVD";
            this.buttonDvd.UseVisualStyleBackColor = true;
            this.buttonDvd.Click += new System.EventHandler(this.buttonDvd_Click);
            // 
            // button16by9
            // 
            this.button16by9.Location = new System.Drawing.Point(326, 59);
            this.button16by9.Name = "button16by9";
            this.button16by9.Size = new System.Drawing.Size(36, 23);
            this.button16by9.TabIndex = 29;
            this.button16by9.Text = "16:9";
            this.button16by9.UseVisualStyleBackColor = true;
            this.button16by9.Click += new System.EventHandler(this.button16by9_Click);
            // 
            // button4by3
            // 
            this.button4by3.Location = new System.Drawing.Point(292, 59);
            this.button4by3.Name = "button4by3";
            this.button4by3.Size = new System.Drawing.Size(35, 23);
            this.button4by3.TabIndex = 28;
            this.button4by3.Text = "4:3";
            this.button4by3.UseVisualStyleBackColor = true;
            this.button4by3.Click += new System.EventHandler(this.button4by3_Click);
            // 
            // textBoxAspectRatio2
            // 
            this.textBoxAspectRatio2.Location = new System.Drawing.Point(216, 60);
            this.textBoxAspectRatio2.Name = "textBoxAspectRatio2";
            this.textBoxAspectRatio2.ReadOnly = true;
            this.textBoxAspectRatio2.Size = new System.Drawing.Size(73, 20);
            this.textBoxAspectRatio2.TabIndex = 36;
            // 
            // textBoxAspectRatio
            // 
            this.textBoxAspectRatio.Location = new System.Drawing.Point(154, 60);
            this.textBoxAspectRatio.Name = "textBoxAspectRatio";
            this.textBoxAspectRatio.ReadOnly = true;
            this.textBoxAspectRatio.Size = new System.Drawing.Size(60, 20);
            this.textBoxAspectRatio.TabIndex = 35;
            // 
            // textBoxMaxY
            // 
            this.textBoxMaxY.Location = new System.Drawing.Point(102, 71);
            this.textBoxMaxY.Name = "textBoxMaxY";
            this.textBoxMaxY.Size = new System.Drawing.Size(50, 20);
            this.textBoxMaxY.TabIndex = 34;
            this.textBoxMaxY.Text = "720";
            this.textBoxMaxY.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxMaxY_KeyUp);
            // 
            // checkBoxResizeLock
            // 
            this.checkBoxResizeLock.AutoSize = true;
            this.checkBoxResizeLock.Checked = true;
            this.checkBoxResizeLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxResizeLock.Location = new System.Drawing.Point(84, 63);
            this.checkBoxResizeLock.Name = "checkBoxResizeLock";
            this.checkBoxResizeLock.Size = new System.Drawing.Size(15, 14);
            this.checkBoxResizeLock.TabIndex = 32;
            this.checkBoxResizeLock.UseVisualStyleBackColor = true;
            // 
            // textBoxMaxX
            // 
            this.textBoxMaxX.Location = new System.Drawing.Point(102, 49);
            this.textBoxMaxX.Name = "textBoxMaxX";
            this.textBoxMaxX.Size = new System.Drawing.Size(50, 20);
            this.textBoxMaxX.TabIndex = 33;
            this.textBoxMaxX.Text = "1280";
            this.textBoxMaxX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxMaxX_KeyUp);
            // 
            // checkBoxGifToPng
            // 
            this.checkBoxGifToPng.AutoSize = true;
            this.checkBoxGifToPng.Location = new System.Drawing.Point(8, 29);
            this.checkBoxGifToPng.Name = "checkBoxGifToPng";
            this.checkBoxGifToPng.Size = new System.Drawing.Size(121, 17);
            this.checkBoxGifToPng.TabIndex = 2;
            this.checkBoxGifToPng.Text = "Convert GIF to PNG";
            this.checkBoxGifToPng.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonBmpToPng);
            this.panel1.Controls.Add(this.radioButtonBmpToJpg);
            this.panel1.Location = new System.Drawing.Point(108, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(112, 21);
            this.panel1.TabIndex = 1;
            // 
            // radioButtonBmpToPng
            // 
            this.radioButtonBmpToPng.AutoSize = true;
            this.radioButtonBmpToPng.Location = new System.Drawing.Point(54, 2);
            this.radioButtonBmpToPng.Name = "radioButtonBmpToPng";
            this.radioButtonBmpToPng.Size = new System.Drawing.Size(48, 17);
            this.radioButtonBmpToPng.TabIndex = 1;
            this.radioButtonBmpToPng.Text = "PNG";
            this.radioButtonBmpToPng.UseVisualStyleBackColor = true;
            // 
            // radioButtonBmpToJpg
            // 
            this.radioButtonBmpToJpg.AutoSize = true;
            this.radioButtonBmpToJpg.Checked = true;
            this.radioButtonBmpToJpg.Location = new System.Drawing.Point(3, 2);
            this.radioButtonBmpToJpg.Name = "radioButtonBmpToJpg";
            this.radioButtonBmpToJpg.Size = new System.Drawing.Size(45, 17);
            this.radioButtonBmpToJpg.TabIndex = 0;
            this.radioButtonBmpToJpg.TabStop = true;
            this.radioButtonBmpToJpg.Text = "JPG";
            this.radioButtonBmpToJpg.UseVisualStyleBackColor = true;
            // 
            // checkBoxConvertBmp
            // 
            this.checkBoxConvertBmp.AutoSize = true;
            this.checkBoxConvertBmp.Location = new System.Drawing.Point(8, 6);
            this.checkBoxConvertBmp.Name = "checkBoxConvertBmp";
            this.checkBoxConvertBmp.Size = new System.Drawing.Size(98, 17);
            this.checkBoxConvertBmp.TabIndex = 0;
            this.checkBoxConvertBmp.Text = "Conver BMP to";
            this.checkBoxConvertBmp.UseVisualStyleBackColor = true;
            // 
            // checkBoxGifToPngAllFrames
            // 
            this.checkBoxGifToPngAllFrames.AutoSize = true;
            this.checkBoxGifToPngAllFrames.Location = new System.Drawing.Point(135, 29);
            this.checkBoxGifToPngAllFrames.Name = "checkBoxGifToPngAllFrames";
            this.checkBoxGifToPngAllFrames.Size = new System.Drawing.Size(103, 17);
            this.checkBoxGifToPngAllFrames.TabIndex = 56;
            this.checkBoxGifToPngAllFrames.Text = "Export all frames";
            this.checkBoxGifToPngAllFrames.UseVisualStyleBackColor = true;
            // 
            // labelPathsStatus
            // 
            this.labelPathsStatus.AutoSize = true;
            this.labelPathsStatus.ForeColor = System.Drawing.Color.ForestGreen;
            this.labelPathsStatus.Location = new System.Drawing.Point(246, 6);
            this.labelPathsStatus.Name = "labelPathsStatus";
            this.labelPathsStatus.Size = new System.Drawing.Size(38, 13);
            this.labelPathsStatus.TabIndex = 16;
            this.labelPathsStatus.Text = "Ready";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 657);
            this.Controls.Add(this.panelPaths);
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.panelConsole);
            this.Controls.Add(this.panelSearch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 696);
            this.Name = "Form1";
            this.Text = "CompressImages";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFiles)).EndInit();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearchDivider)).EndInit();
            this.panelPaths.ResumeLayout(false);
            this.panelPaths.PerformLayout();
            this.panelConsole.ResumeLayout(false);
            this.panelConsole.PerformLayout();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelSearchIn;
        private System.Windows.Forms.TextBox textBoxSearchIn;
        private System.Windows.Forms.Button buttonAddFolders;
        private System.Windows.Forms.CheckBox checkBoxIncludeSubFolders;
        private System.Windows.Forms.Label labelFilter;
        private System.Windows.Forms.TextBox textBoxFilter;
        private System.Windows.Forms.Label labelUsingRegex;
        private System.Windows.Forms.Label labelSearchStatus;
        private System.Windows.Forms.Button buttonSearchClear;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.PictureBox pictureBoxSearchDivider;
        private System.Windows.Forms.Label labelPaths;
        private System.Windows.Forms.DataGridView dataGridViewFiles;
        private System.Windows.Forms.Panel panelSearch;
        private System.Windows.Forms.Panel panelPaths;
        private System.Windows.Forms.Panel panelConsole;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.DataGridViewTextBoxColumn FilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImageWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ImageHeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileNewSize;
        private System.Windows.Forms.Button buttonPathsClear;
        private System.Windows.Forms.Button buttonAddPaths;
        private System.Windows.Forms.Button buttonAddFiles;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonBmpToJpg;
        private System.Windows.Forms.CheckBox checkBoxConvertBmp;
        private System.Windows.Forms.RadioButton radioButtonBmpToPng;
        private System.Windows.Forms.CheckBox checkBoxGifToPng;
        private System.Windows.Forms.CheckBox checkBoxMaxSize;
        internal System.Windows.Forms.Button buttonWatch;
        internal System.Windows.Forms.Button buttonDvd;
        internal System.Windows.Forms.Button button16by9;
        internal System.Windows.Forms.Button button4by3;
        internal System.Windows.Forms.TextBox textBoxAspectRatio2;
        internal System.Windows.Forms.TextBox textBoxAspectRatio;
        internal System.Windows.Forms.TextBox textBoxMaxY;
        internal System.Windows.Forms.CheckBox checkBoxResizeLock;
        internal System.Windows.Forms.TextBox textBoxMaxX;
        internal System.Windows.Forms.Button buttonSubmit;
        internal System.Windows.Forms.Button buttonClearMaxSize;
        internal System.Windows.Forms.Button buttonSeoMaxSize;
        internal System.Windows.Forms.TextBox textBoxMaxSize;
        internal System.Windows.Forms.Label LabelMaxSize;
        internal System.Windows.Forms.Button button1mMaxSize;
        internal System.Windows.Forms.Button button500kMaxSize;
        internal System.Windows.Forms.Button button200kMaxSize;
        internal System.Windows.Forms.CheckBox checkBoxBackup;
        private System.Windows.Forms.TextBox textBoxConsole;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.CheckBox checkBoxGifToPngAllFrames;
        private System.Windows.Forms.Label labelPathsStatus;
    }
}
