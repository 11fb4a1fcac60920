namespace BelneTia {
    partial class OpenFile {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblFilename = new System.Windows.Forms.Label();
            this.bBrowse4File = new System.Windows.Forms.Button();
            this.cmbDelimiter = new System.Windows.Forms.ComboBox();
            this.lblDelimiter = new System.Windows.Forms.Label();
            this.lblQualifier = new System.Windows.Forms.Label();
            this.cmbQualifier = new System.Windows.Forms.ComboBox();
            this.bCancel = new System.Windows.Forms.Button();
            this.bOpen = new System.Windows.Forms.Button();
            this.chkHeaderRow = new System.Windows.Forms.CheckBox();
            this.lblTextMode = new System.Windows.Forms.Label();
            this.cmbEncoding = new System.Windows.Forms.ComboBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.txtFilename = new System.Windows.Forms.ComboBox();
            this.chkPreserveLinebreaks = new System.Windows.Forms.CheckBox();
            this.tabs = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.chkForceUniqueColumnNames = new System.Windows.Forms.CheckBox();
            this.chkTwoPassLoad = new System.Windows.Forms.CheckBox();
            this.lblLineBreak = new System.Windows.Forms.Label();
            this.cmbLinebreak = new System.Windows.Forms.ComboBox();
            this.chkTrimFields = new System.Windows.Forms.CheckBox();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.bFullScan = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.bBrowse4FixedFile = new System.Windows.Forms.Button();
            this.txtFixedFilename = new System.Windows.Forms.ComboBox();
            this.fixedWidthGrid = new System.Windows.Forms.DataGridView();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.bBrowse4CBDFilename = new System.Windows.Forms.Button();
            this.txtCBDFilename = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRowLimit = new DevExpress.XtraEditors.TextEdit();
            this.chkRowLimit = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSkipCount = new DevExpress.XtraEditors.TextEdit();
            this.chkSkipRows = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).BeginInit();
            this.tabs.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fixedWidthGrid)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRowLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkipCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFilename
            // 
            this.lblFilename.AutoSize = true;
            this.lblFilename.Location = new System.Drawing.Point(3, 9);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(53, 13);
            this.lblFilename.TabIndex = 1;
            this.lblFilename.Text = "Filename:";
            // 
            // bBrowse4File
            // 
            this.bBrowse4File.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBrowse4File.Location = new System.Drawing.Point(438, 6);
            this.bBrowse4File.Name = "bBrowse4File";
            this.bBrowse4File.Size = new System.Drawing.Size(29, 20);
            this.bBrowse4File.TabIndex = 1;
            this.bBrowse4File.Text = "...";
            this.bBrowse4File.UseVisualStyleBackColor = true;
            this.bBrowse4File.Click += new System.EventHandler(this.bBrowse4File_Click);
            // 
            // cmbDelimiter
            // 
            this.cmbDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelimiter.FormattingEnabled = true;
            this.cmbDelimiter.Location = new System.Drawing.Point(71, 33);
            this.cmbDelimiter.Name = "cmbDelimiter";
            this.cmbDelimiter.Size = new System.Drawing.Size(141, 21);
            this.cmbDelimiter.TabIndex = 2;
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.AutoSize = true;
            this.lblDelimiter.Location = new System.Drawing.Point(3, 36);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Size = new System.Drawing.Size(52, 13);
            this.lblDelimiter.TabIndex = 4;
            this.lblDelimiter.Text = "Delimiter:";
            // 
            // lblQualifier
            // 
            this.lblQualifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQualifier.AutoSize = true;
            this.lblQualifier.Location = new System.Drawing.Point(253, 36);
            this.lblQualifier.Name = "lblQualifier";
            this.lblQualifier.Size = new System.Drawing.Size(51, 13);
            this.lblQualifier.TabIndex = 6;
            this.lblQualifier.Text = "Qualifier:";
            // 
            // cmbQualifier
            // 
            this.cmbQualifier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbQualifier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQualifier.FormattingEnabled = true;
            this.cmbQualifier.Location = new System.Drawing.Point(310, 33);
            this.cmbQualifier.Name = "cmbQualifier";
            this.cmbQualifier.Size = new System.Drawing.Size(122, 21);
            this.cmbQualifier.TabIndex = 3;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(421, 258);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(73, 22);
            this.bCancel.TabIndex = 100;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bOpen
            // 
            this.bOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOpen.Location = new System.Drawing.Point(342, 258);
            this.bOpen.Name = "bOpen";
            this.bOpen.Size = new System.Drawing.Size(73, 22);
            this.bOpen.TabIndex = 99;
            this.bOpen.Text = "Open";
            this.bOpen.UseVisualStyleBackColor = true;
            // 
            // chkHeaderRow
            // 
            this.chkHeaderRow.AutoSize = true;
            this.chkHeaderRow.Checked = true;
            this.chkHeaderRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHeaderRow.Location = new System.Drawing.Point(6, 87);
            this.chkHeaderRow.Name = "chkHeaderRow";
            this.chkHeaderRow.Size = new System.Drawing.Size(184, 17);
            this.chkHeaderRow.TabIndex = 6;
            this.chkHeaderRow.Text = "First row contains column header";
            this.chkHeaderRow.UseVisualStyleBackColor = true;
            this.chkHeaderRow.CheckedChanged += new System.EventHandler(this.chkHeaderRow_CheckedChanged);
            // 
            // lblTextMode
            // 
            this.lblTextMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTextMode.AutoSize = true;
            this.lblTextMode.Location = new System.Drawing.Point(10, 212);
            this.lblTextMode.Name = "lblTextMode";
            this.lblTextMode.Size = new System.Drawing.Size(62, 13);
            this.lblTextMode.TabIndex = 20;
            this.lblTextMode.Text = "Text Mode:";
            // 
            // cmbEncoding
            // 
            this.cmbEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncoding.FormattingEnabled = true;
            this.cmbEncoding.Location = new System.Drawing.Point(120, 209);
            this.cmbEncoding.Name = "cmbEncoding";
            this.cmbEncoding.Size = new System.Drawing.Size(373, 21);
            this.cmbEncoding.TabIndex = 27;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Open";
            // 
            // txtFilename
            // 
            this.txtFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilename.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.txtFilename.FormattingEnabled = true;
            this.txtFilename.Location = new System.Drawing.Point(71, 6);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new System.Drawing.Size(361, 21);
            this.txtFilename.TabIndex = 0;
            this.txtFilename.SelectedValueChanged += new System.EventHandler(this.txtFilename_SelectedValueChanged);
            this.txtFilename.TextChanged += new System.EventHandler(this.txtFilename_TextChanged);
            // 
            // chkPreserveLinebreaks
            // 
            this.chkPreserveLinebreaks.AutoSize = true;
            this.chkPreserveLinebreaks.Location = new System.Drawing.Point(6, 110);
            this.chkPreserveLinebreaks.Name = "chkPreserveLinebreaks";
            this.chkPreserveLinebreaks.Size = new System.Drawing.Size(172, 17);
            this.chkPreserveLinebreaks.TabIndex = 7;
            this.chkPreserveLinebreaks.Text = "Preserve linebreaks in columns";
            this.chkPreserveLinebreaks.UseVisualStyleBackColor = true;
            // 
            // tabs
            // 
            this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabs.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabs.LookAndFeel.UseWindowsXPTheme = true;
            this.tabs.Location = new System.Drawing.Point(12, 12);
            this.tabs.Name = "tabs";
            this.tabs.SelectedTabPage = this.xtraTabPage1;
            this.tabs.Size = new System.Drawing.Size(482, 191);
            this.tabs.TabIndex = 21;
            this.tabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            this.tabs.TabStop = false;
            this.tabs.Text = "xtraTabControl1";
            this.tabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabs_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.chkForceUniqueColumnNames);
            this.xtraTabPage1.Controls.Add(this.chkTwoPassLoad);
            this.xtraTabPage1.Controls.Add(this.lblLineBreak);
            this.xtraTabPage1.Controls.Add(this.cmbLinebreak);
            this.xtraTabPage1.Controls.Add(this.chkTrimFields);
            this.xtraTabPage1.Controls.Add(this.lblFilename);
            this.xtraTabPage1.Controls.Add(this.chkPreserveLinebreaks);
            this.xtraTabPage1.Controls.Add(this.cmbDelimiter);
            this.xtraTabPage1.Controls.Add(this.bBrowse4File);
            this.xtraTabPage1.Controls.Add(this.txtFilename);
            this.xtraTabPage1.Controls.Add(this.lblDelimiter);
            this.xtraTabPage1.Controls.Add(this.cmbQualifier);
            this.xtraTabPage1.Controls.Add(this.lblQualifier);
            this.xtraTabPage1.Controls.Add(this.chkHeaderRow);
            this.xtraTabPage1.Image = global::BelneTia.Properties.Resources.csv;
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(474, 161);
            this.xtraTabPage1.Text = "CSV";
            // 
            // chkForceUniqueColumnNames
            // 
            this.chkForceUniqueColumnNames.AutoSize = true;
            this.chkForceUniqueColumnNames.Checked = true;
            this.chkForceUniqueColumnNames.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkForceUniqueColumnNames.Location = new System.Drawing.Point(226, 87);
            this.chkForceUniqueColumnNames.Name = "chkForceUniqueColumnNames";
            this.chkForceUniqueColumnNames.Size = new System.Drawing.Size(158, 17);
            this.chkForceUniqueColumnNames.TabIndex = 40;
            this.chkForceUniqueColumnNames.Text = "Force unique column names";
            this.chkForceUniqueColumnNames.UseVisualStyleBackColor = true;
            // 
            // chkTwoPassLoad
            // 
            this.chkTwoPassLoad.AutoSize = true;
            this.chkTwoPassLoad.Checked = true;
            this.chkTwoPassLoad.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTwoPassLoad.Location = new System.Drawing.Point(226, 110);
            this.chkTwoPassLoad.Name = "chkTwoPassLoad";
            this.chkTwoPassLoad.Size = new System.Drawing.Size(158, 17);
            this.chkTwoPassLoad.TabIndex = 42;
            this.chkTwoPassLoad.Text = "Two Pass Load";
            this.chkTwoPassLoad.UseVisualStyleBackColor = true;
            // 
            // lblLineBreak
            // 
            this.lblLineBreak.AutoSize = true;
            this.lblLineBreak.Location = new System.Drawing.Point(3, 63);
            this.lblLineBreak.Name = "lblLineBreak";
            this.lblLineBreak.Size = new System.Drawing.Size(60, 13);
            this.lblLineBreak.TabIndex = 39;
            this.lblLineBreak.Text = "Line Break:";
            // 
            // cmbLinebreak
            // 
            this.cmbLinebreak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinebreak.FormattingEnabled = true;
            this.cmbLinebreak.Items.AddRange(new object[] {
            "Automatic",
            "Carriage Return and Line Feed (Windows)",
            "Carriage Return only (Mac)",
            "Line Feed only (Unix)"});
            this.cmbLinebreak.Location = new System.Drawing.Point(71, 60);
            this.cmbLinebreak.Name = "cmbLinebreak";
            this.cmbLinebreak.Size = new System.Drawing.Size(243, 21);
            this.cmbLinebreak.TabIndex = 4;
            // 
            // chkTrimFields
            // 
            this.chkTrimFields.AutoSize = true;
            this.chkTrimFields.Location = new System.Drawing.Point(6, 133);
            this.chkTrimFields.Name = "chkTrimFields";
            this.chkTrimFields.Size = new System.Drawing.Size(213, 17);
            this.chkTrimFields.TabIndex = 8;
            this.chkTrimFields.Text = "Trim white space around column names";
            this.chkTrimFields.UseVisualStyleBackColor = true;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.bFullScan);
            this.xtraTabPage2.Controls.Add(this.label2);
            this.xtraTabPage2.Controls.Add(this.label1);
            this.xtraTabPage2.Controls.Add(this.bBrowse4FixedFile);
            this.xtraTabPage2.Controls.Add(this.txtFixedFilename);
            this.xtraTabPage2.Controls.Add(this.fixedWidthGrid);
            this.xtraTabPage2.Image = global::BelneTia.Properties.Resources.fixed_width;
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(474, 161);
            this.xtraTabPage2.Text = "Fixed Width";
            // 
            // bFullScan
            // 
            this.bFullScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bFullScan.Enabled = false;
            this.bFullScan.Location = new System.Drawing.Point(403, 6);
            this.bFullScan.Name = "bFullScan";
            this.bFullScan.Size = new System.Drawing.Size(63, 20);
            this.bFullScan.TabIndex = 12;
            this.bFullScan.Text = "Full Scan";
            this.bFullScan.UseVisualStyleBackColor = true;
            this.bFullScan.Click += new System.EventHandler(this.bFullScan_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(229, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Double-click a column to set the start of a field";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Filename:";
            // 
            // bBrowse4FixedFile
            // 
            this.bBrowse4FixedFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBrowse4FixedFile.Location = new System.Drawing.Point(368, 6);
            this.bBrowse4FixedFile.Name = "bBrowse4FixedFile";
            this.bBrowse4FixedFile.Size = new System.Drawing.Size(29, 20);
            this.bBrowse4FixedFile.TabIndex = 10;
            this.bBrowse4FixedFile.Text = "...";
            this.bBrowse4FixedFile.UseVisualStyleBackColor = true;
            this.bBrowse4FixedFile.Click += new System.EventHandler(this.bBrowse4FixedFile_Click);
            // 
            // txtFixedFilename
            // 
            this.txtFixedFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFixedFilename.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.txtFixedFilename.FormattingEnabled = true;
            this.txtFixedFilename.Location = new System.Drawing.Point(62, 6);
            this.txtFixedFilename.Name = "txtFixedFilename";
            this.txtFixedFilename.Size = new System.Drawing.Size(300, 21);
            this.txtFixedFilename.TabIndex = 8;
            this.txtFixedFilename.SelectedValueChanged += new System.EventHandler(this.txtFixedFilename_SelectedValueChanged);
            this.txtFixedFilename.TextChanged += new System.EventHandler(this.txtFixedFilename_TextChanged);
            // 
            // fixedWidthGrid
            // 
            this.fixedWidthGrid.AllowUserToAddRows = false;
            this.fixedWidthGrid.AllowUserToDeleteRows = false;
            this.fixedWidthGrid.AllowUserToResizeColumns = false;
            this.fixedWidthGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.fixedWidthGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.fixedWidthGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fixedWidthGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.fixedWidthGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.fixedWidthGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.fixedWidthGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Courier New", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.fixedWidthGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.fixedWidthGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.fixedWidthGrid.GridColor = System.Drawing.Color.LightGray;
            this.fixedWidthGrid.Location = new System.Drawing.Point(6, 33);
            this.fixedWidthGrid.MultiSelect = false;
            this.fixedWidthGrid.Name = "fixedWidthGrid";
            this.fixedWidthGrid.ReadOnly = true;
            this.fixedWidthGrid.RowHeadersVisible = false;
            this.fixedWidthGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect;
            this.fixedWidthGrid.ShowEditingIcon = false;
            this.fixedWidthGrid.Size = new System.Drawing.Size(460, 106);
            this.fixedWidthGrid.TabIndex = 7;
            this.fixedWidthGrid.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.fixedWidthGrid_ColumnHeaderMouseDoubleClick);
            this.fixedWidthGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.fixedWidthGrid_CellDoubleClick);
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.label5);
            this.xtraTabPage3.Controls.Add(this.bBrowse4CBDFilename);
            this.xtraTabPage3.Controls.Add(this.txtCBDFilename);
            this.xtraTabPage3.Image = global::BelneTia.Properties.Resources.cbd;
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(474, 161);
            this.xtraTabPage3.Text = "CBD";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Filename:";
            // 
            // bBrowse4CBDFilename
            // 
            this.bBrowse4CBDFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBrowse4CBDFilename.Location = new System.Drawing.Point(438, 6);
            this.bBrowse4CBDFilename.Name = "bBrowse4CBDFilename";
            this.bBrowse4CBDFilename.Size = new System.Drawing.Size(29, 20);
            this.bBrowse4CBDFilename.TabIndex = 4;
            this.bBrowse4CBDFilename.Text = "...";
            this.bBrowse4CBDFilename.UseVisualStyleBackColor = true;
            this.bBrowse4CBDFilename.Click += new System.EventHandler(this.bBrowse4CBDFilename_Click);
            // 
            // txtCBDFilename
            // 
            this.txtCBDFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCBDFilename.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.txtCBDFilename.FormattingEnabled = true;
            this.txtCBDFilename.Location = new System.Drawing.Point(71, 6);
            this.txtCBDFilename.Name = "txtCBDFilename";
            this.txtCBDFilename.Size = new System.Drawing.Size(361, 21);
            this.txtCBDFilename.TabIndex = 2;
            this.txtCBDFilename.TextChanged += new System.EventHandler(this.txtCBDFilename_TextChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(198, 237);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "rows";
            // 
            // txtRowLimit
            // 
            this.txtRowLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRowLimit.Enabled = false;
            this.txtRowLimit.Location = new System.Drawing.Point(120, 234);
            this.txtRowLimit.Name = "txtRowLimit";
            this.txtRowLimit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtRowLimit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtRowLimit.Properties.Mask.EditMask = "d";
            this.txtRowLimit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtRowLimit.Properties.MaxLength = 4;
            this.txtRowLimit.Properties.NullText = "1";
            this.txtRowLimit.Size = new System.Drawing.Size(72, 20);
            this.txtRowLimit.TabIndex = 31;
            this.txtRowLimit.Validating += new System.ComponentModel.CancelEventHandler(this.txtRowLimit_Validating);
            // 
            // chkRowLimit
            // 
            this.chkRowLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRowLimit.AutoSize = true;
            this.chkRowLimit.Location = new System.Drawing.Point(13, 236);
            this.chkRowLimit.Name = "chkRowLimit";
            this.chkRowLimit.Size = new System.Drawing.Size(101, 17);
            this.chkRowLimit.TabIndex = 30;
            this.chkRowLimit.Text = "Limit to the first";
            this.chkRowLimit.UseVisualStyleBackColor = true;
            this.chkRowLimit.CheckedChanged += new System.EventHandler(this.chkRowLimit_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(198, 263);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "rows";
            // 
            // txtSkipCount
            // 
            this.txtSkipCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSkipCount.Enabled = false;
            this.txtSkipCount.Location = new System.Drawing.Point(120, 260);
            this.txtSkipCount.Name = "txtSkipCount";
            this.txtSkipCount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtSkipCount.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtSkipCount.Properties.Mask.EditMask = "d";
            this.txtSkipCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSkipCount.Properties.MaxLength = 4;
            this.txtSkipCount.Properties.NullText = "1";
            this.txtSkipCount.Size = new System.Drawing.Size(72, 20);
            this.txtSkipCount.TabIndex = 34;
            this.txtSkipCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtSkipCount_Validating);
            // 
            // chkSkipRows
            // 
            this.chkSkipRows.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSkipRows.AutoSize = true;
            this.chkSkipRows.Location = new System.Drawing.Point(13, 262);
            this.chkSkipRows.Name = "chkSkipRows";
            this.chkSkipRows.Size = new System.Drawing.Size(86, 17);
            this.chkSkipRows.TabIndex = 33;
            this.chkSkipRows.Text = "Skip the first";
            this.chkSkipRows.UseVisualStyleBackColor = true;
            this.chkSkipRows.CheckedChanged += new System.EventHandler(this.chkSkipRows_CheckedChanged);
            // 
            // OpenFile
            // 
            this.AcceptButton = this.bOpen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(513, 301);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSkipCount);
            this.Controls.Add(this.chkSkipRows);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRowLimit);
            this.Controls.Add(this.chkRowLimit);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOpen);
            this.Controls.Add(this.cmbEncoding);
            this.Controls.Add(this.lblTextMode);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(521, 328);
            this.Name = "OpenFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open";
            this.TopMost = false;
            this.Load += new System.EventHandler(this.OpenFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).EndInit();
            this.tabs.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fixedWidthGrid)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRowLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSkipCount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFilename;
        private System.Windows.Forms.Button bBrowse4File;
        public System.Windows.Forms.ComboBox cmbDelimiter;
        private System.Windows.Forms.Label lblDelimiter;
        private System.Windows.Forms.Label lblQualifier;
        public System.Windows.Forms.ComboBox cmbQualifier;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bOpen;
        public System.Windows.Forms.CheckBox chkHeaderRow;
        private System.Windows.Forms.Label lblTextMode;
        public System.Windows.Forms.ComboBox cmbEncoding;
        public System.Windows.Forms.OpenFileDialog openFileDialog;
        public System.Windows.Forms.ComboBox txtFilename;
        public System.Windows.Forms.CheckBox chkPreserveLinebreaks;

        public DevExpress.XtraTab.XtraTabControl tabs;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bBrowse4FixedFile;
        public System.Windows.Forms.ComboBox txtFixedFilename;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bFullScan;
        public System.Windows.Forms.DataGridView fixedWidthGrid;
        public System.Windows.Forms.CheckBox chkTrimFields;
        private System.Windows.Forms.Label label3;
        public DevExpress.XtraEditors.TextEdit txtRowLimit;
        public System.Windows.Forms.CheckBox chkRowLimit;
        private System.Windows.Forms.Label label4;
        public DevExpress.XtraEditors.TextEdit txtSkipCount;
        public System.Windows.Forms.CheckBox chkSkipRows;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button bBrowse4CBDFilename;
        public System.Windows.Forms.ComboBox txtCBDFilename;
        private System.Windows.Forms.Label lblLineBreak;
        public System.Windows.Forms.ComboBox cmbLinebreak;
        public System.Windows.Forms.CheckBox chkForceUniqueColumnNames;
        public System.Windows.Forms.CheckBox chkTwoPassLoad;
    }
}
