/*
 * Dialog for choosing how to save the grid, with one tab each for CSV, XML, fixed width and CBD
 * output. On load it fills the encoding, delimiter and qualifier lists and restores earlier
 * choices from application settings. Before showing it, the caller must set Delimiter, Qualifier
 * and PassedMainGrid, because loading and validation read them. UpdateButtons runs whenever the
 * tab or a filename changes, and enables Save only when the current tab's filename has a directory
 * part. Save records _okClicked; on the XML tab, FormClosing may then warn about column names and
 * cancel the close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using BelneTia.Core;

namespace BelneTia
{
	public class Save : Form
	{
		#region Public Fields

		/// <summary>
		/// Turned into text by Utils.Char2Text on load to preselect the delimiter combo; set it
		/// before the form loads.
		/// </summary>
		public char Delimiter;
		/// <summary>
		/// Preselects the qualifier combo on load in the same way as Delimiter.
		/// </summary>
		public char Qualifier;
		public string PassedFilename = string.Empty;
		/// <summary>
		/// Read for the XML column-name check on closing and as the upper bound in
		/// txtSplitSize_Validating, so it must be set before either can run.
		/// </summary>
		public DataGridView PassedMainGrid;
		/// <summary>
		/// True only after Save is clicked. FormClosing checks XML names only when it is set, so
		/// Cancel or the close box skips the check. It is cleared again if the user declines the
		/// warning.
		/// </summary>
		bool _okClicked;
		#endregion

		#region My stuff
		private IContainer components;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private Label lblLineBreak;
		public ComboBox cmbLinebreak;
		private Label lblTextMode;
		public ComboBox cmbEncoding;
		public CheckBox chkHeaderRow;
		private Label lblQualifier;
		public ComboBox cmbQualifier;
		private Label lblDelimiter;
		public ComboBox cmbDelimiter;
		private Button bBrowse4CSVFile;
		private Label lblFilename;
		private Button bCancel;
		private Button bGO;
		public SaveFileDialog saveFileDialog;
		private Button bBrowse4XMLFile;
		private Label label1;
		private Label label2;
		public ComboBox cmbXMLFormat;
		public TextBox txtCSVFilename;
		public TextBox txtXMLFilename;
		public DevExpress.XtraTab.XtraTabControl tabs;
		public TextBox txtRecordID;
		private Label label3;
		public CheckBox chkXMLSuppressBlankColumns;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
		public TextBox txtFixedFilename;
		private Button bBrowse4FixedWidth;
		private Label label4;
		private Label label5;
		public ComboBox cmbFixedLineBreak;
		private Label label6;
		public ComboBox cmbFixedEncoding;
		private Label label7;
		public DevExpress.XtraEditors.TextEdit txtSplitSize;
		public CheckBox chkSplitSize;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
		public TextBox txtCBDFilename;
		private Button bBrowse4CBD;
		private Label label8;
		public CheckBox chkForceQualifier;
		#endregion

		#region Form Load
		private void InitializeComponent()
		{
            this.tabs = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.chkForceQualifier = new System.Windows.Forms.CheckBox();
            this.txtCSVFilename = new System.Windows.Forms.TextBox();
            this.lblLineBreak = new System.Windows.Forms.Label();
            this.cmbLinebreak = new System.Windows.Forms.ComboBox();
            this.lblTextMode = new System.Windows.Forms.Label();
            this.cmbEncoding = new System.Windows.Forms.ComboBox();
            this.chkHeaderRow = new System.Windows.Forms.CheckBox();
            this.lblQualifier = new System.Windows.Forms.Label();
            this.cmbQualifier = new System.Windows.Forms.ComboBox();
            this.lblDelimiter = new System.Windows.Forms.Label();
            this.cmbDelimiter = new System.Windows.Forms.ComboBox();
            this.bBrowse4CSVFile = new System.Windows.Forms.Button();
            this.lblFilename = new System.Windows.Forms.Label();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.chkXMLSuppressBlankColumns = new System.Windows.Forms.CheckBox();
            this.txtRecordID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtXMLFilename = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbXMLFormat = new System.Windows.Forms.ComboBox();
            this.bBrowse4XMLFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbFixedLineBreak = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbFixedEncoding = new System.Windows.Forms.ComboBox();
            this.txtFixedFilename = new System.Windows.Forms.TextBox();
            this.bBrowse4FixedWidth = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.txtCBDFilename = new System.Windows.Forms.TextBox();
            this.bBrowse4CBD = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.bCancel = new System.Windows.Forms.Button();
            this.bGO = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSplitSize = new DevExpress.XtraEditors.TextEdit();
            this.chkSplitSize = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).BeginInit();
            this.tabs.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplitSize.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabs.Location = new System.Drawing.Point(12, 12);
            this.tabs.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabs.LookAndFeel.UseWindowsXPTheme = true;
            this.tabs.Name = "tabs";
            this.tabs.SelectedTabPage = this.xtraTabPage1;
            this.tabs.Size = new System.Drawing.Size(446, 164);
            this.tabs.TabIndex = 0;
            this.tabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4});
            this.tabs.TabStop = false;
            this.tabs.Text = "xtraTabControl1";
            this.tabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabs_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.chkForceQualifier);
            this.xtraTabPage1.Controls.Add(this.txtCSVFilename);
            this.xtraTabPage1.Controls.Add(this.lblLineBreak);
            this.xtraTabPage1.Controls.Add(this.cmbLinebreak);
            this.xtraTabPage1.Controls.Add(this.lblTextMode);
            this.xtraTabPage1.Controls.Add(this.cmbEncoding);
            this.xtraTabPage1.Controls.Add(this.chkHeaderRow);
            this.xtraTabPage1.Controls.Add(this.lblQualifier);
            this.xtraTabPage1.Controls.Add(this.cmbQualifier);
            this.xtraTabPage1.Controls.Add(this.lblDelimiter);
            this.xtraTabPage1.Controls.Add(this.cmbDelimiter);
            this.xtraTabPage1.Controls.Add(this.bBrowse4CSVFile);
            this.xtraTabPage1.Controls.Add(this.lblFilename);
            this.xtraTabPage1.Image = global::BelneTia.Properties.Resources.csv;
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(437, 131);
            this.xtraTabPage1.Text = "CSV";
            // 
            // chkForceQualifier
            // 
            this.chkForceQualifier.AutoSize = true;
            this.chkForceQualifier.Location = new System.Drawing.Point(194, 111);
            this.chkForceQualifier.Name = "chkForceQualifier";
            this.chkForceQualifier.Size = new System.Drawing.Size(172, 17);
            this.chkForceQualifier.TabIndex = 7;
            this.chkForceQualifier.Text = "Force qualifiers around all cells";
            this.chkForceQualifier.UseVisualStyleBackColor = true;
            // 
            // txtCSVFilename
            // 
            this.txtCSVFilename.Location = new System.Drawing.Point(77, 3);
            this.txtCSVFilename.Name = "txtCSVFilename";
            this.txtCSVFilename.Size = new System.Drawing.Size(319, 21);
            this.txtCSVFilename.TabIndex = 0;
            this.txtCSVFilename.TextChanged += new System.EventHandler(this.txtCSVFilename_TextChanged);
            // 
            // lblLineBreak
            // 
            this.lblLineBreak.AutoSize = true;
            this.lblLineBreak.Location = new System.Drawing.Point(3, 87);
            this.lblLineBreak.Name = "lblLineBreak";
            this.lblLineBreak.Size = new System.Drawing.Size(60, 13);
            this.lblLineBreak.TabIndex = 37;
            this.lblLineBreak.Text = "Line Break:";
            // 
            // cmbLinebreak
            // 
            this.cmbLinebreak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinebreak.FormattingEnabled = true;
            this.cmbLinebreak.Items.AddRange(new object[] {
            "Carriage Return and Line Feed (Windows)",
            "Carriage Return only (Mac)",
            "Line Feed only (Unix)"});
            this.cmbLinebreak.Location = new System.Drawing.Point(77, 84);
            this.cmbLinebreak.Name = "cmbLinebreak";
            this.cmbLinebreak.Size = new System.Drawing.Size(243, 21);
            this.cmbLinebreak.TabIndex = 5;
            // 
            // lblTextMode
            // 
            this.lblTextMode.AutoSize = true;
            this.lblTextMode.Location = new System.Drawing.Point(3, 60);
            this.lblTextMode.Name = "lblTextMode";
            this.lblTextMode.Size = new System.Drawing.Size(62, 13);
            this.lblTextMode.TabIndex = 36;
            this.lblTextMode.Text = "Text Mode:";
            // 
            // cmbEncoding
            // 
            this.cmbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncoding.FormattingEnabled = true;
            this.cmbEncoding.Location = new System.Drawing.Point(77, 57);
            this.cmbEncoding.Name = "cmbEncoding";
            this.cmbEncoding.Size = new System.Drawing.Size(319, 21);
            this.cmbEncoding.TabIndex = 4;
            // 
            // chkHeaderRow
            // 
            this.chkHeaderRow.AutoSize = true;
            this.chkHeaderRow.Checked = true;
            this.chkHeaderRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHeaderRow.Location = new System.Drawing.Point(6, 111);
            this.chkHeaderRow.Name = "chkHeaderRow";
            this.chkHeaderRow.Size = new System.Drawing.Size(182, 17);
            this.chkHeaderRow.TabIndex = 6;
            this.chkHeaderRow.Text = "Write first row as column header";
            this.chkHeaderRow.UseVisualStyleBackColor = true;
            // 
            // lblQualifier
            // 
            this.lblQualifier.AutoSize = true;
            this.lblQualifier.Location = new System.Drawing.Point(217, 33);
            this.lblQualifier.Name = "lblQualifier";
            this.lblQualifier.Size = new System.Drawing.Size(51, 13);
            this.lblQualifier.TabIndex = 31;
            this.lblQualifier.Text = "Qualifier:";
            // 
            // cmbQualifier
            // 
            this.cmbQualifier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQualifier.FormattingEnabled = true;
            this.cmbQualifier.Location = new System.Drawing.Point(274, 30);
            this.cmbQualifier.Name = "cmbQualifier";
            this.cmbQualifier.Size = new System.Drawing.Size(122, 21);
            this.cmbQualifier.TabIndex = 3;
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.AutoSize = true;
            this.lblDelimiter.Location = new System.Drawing.Point(3, 33);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Size = new System.Drawing.Size(52, 13);
            this.lblDelimiter.TabIndex = 28;
            this.lblDelimiter.Text = "Delimiter:";
            // 
            // cmbDelimiter
            // 
            this.cmbDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelimiter.FormattingEnabled = true;
            this.cmbDelimiter.Location = new System.Drawing.Point(77, 30);
            this.cmbDelimiter.Name = "cmbDelimiter";
            this.cmbDelimiter.Size = new System.Drawing.Size(140, 21);
            this.cmbDelimiter.TabIndex = 2;
            // 
            // bBrowse4CSVFile
            // 
            this.bBrowse4CSVFile.Location = new System.Drawing.Point(402, 3);
            this.bBrowse4CSVFile.Name = "bBrowse4CSVFile";
            this.bBrowse4CSVFile.Size = new System.Drawing.Size(29, 20);
            this.bBrowse4CSVFile.TabIndex = 1;
            this.bBrowse4CSVFile.Text = "...";
            this.bBrowse4CSVFile.UseVisualStyleBackColor = true;
            this.bBrowse4CSVFile.Click += new System.EventHandler(this.bBrowse4File_Click);
            // 
            // lblFilename
            // 
            this.lblFilename.AutoSize = true;
            this.lblFilename.Location = new System.Drawing.Point(3, 6);
            this.lblFilename.Name = "lblFilename";
            this.lblFilename.Size = new System.Drawing.Size(53, 13);
            this.lblFilename.TabIndex = 24;
            this.lblFilename.Text = "Filename:";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.chkXMLSuppressBlankColumns);
            this.xtraTabPage2.Controls.Add(this.txtRecordID);
            this.xtraTabPage2.Controls.Add(this.label3);
            this.xtraTabPage2.Controls.Add(this.txtXMLFilename);
            this.xtraTabPage2.Controls.Add(this.label2);
            this.xtraTabPage2.Controls.Add(this.cmbXMLFormat);
            this.xtraTabPage2.Controls.Add(this.bBrowse4XMLFile);
            this.xtraTabPage2.Controls.Add(this.label1);
            this.xtraTabPage2.Image = global::BelneTia.Properties.Resources.xml;
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(437, 131);
            this.xtraTabPage2.Text = "XML";
            // 
            // chkXMLSuppressBlankColumns
            // 
            this.chkXMLSuppressBlankColumns.AutoSize = true;
            this.chkXMLSuppressBlankColumns.Checked = true;
            this.chkXMLSuppressBlankColumns.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkXMLSuppressBlankColumns.Location = new System.Drawing.Point(6, 84);
            this.chkXMLSuppressBlankColumns.Name = "chkXMLSuppressBlankColumns";
            this.chkXMLSuppressBlankColumns.Size = new System.Drawing.Size(139, 17);
            this.chkXMLSuppressBlankColumns.TabIndex = 41;
            this.chkXMLSuppressBlankColumns.Text = "Suppress blank columns";
            this.chkXMLSuppressBlankColumns.UseVisualStyleBackColor = true;
            // 
            // txtRecordID
            // 
            this.txtRecordID.Location = new System.Drawing.Point(77, 57);
            this.txtRecordID.Name = "txtRecordID";
            this.txtRecordID.Size = new System.Drawing.Size(188, 21);
            this.txtRecordID.TabIndex = 3;
            this.txtRecordID.Validating += new System.ComponentModel.CancelEventHandler(this.txtRecordID_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 40;
            this.label3.Text = "Record ID:";
            // 
            // txtXMLFilename
            // 
            this.txtXMLFilename.Location = new System.Drawing.Point(77, 3);
            this.txtXMLFilename.Name = "txtXMLFilename";
            this.txtXMLFilename.Size = new System.Drawing.Size(319, 21);
            this.txtXMLFilename.TabIndex = 0;
            this.txtXMLFilename.TextChanged += new System.EventHandler(this.txtXMLFilename_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "Format:";
            // 
            // cmbXMLFormat
            // 
            this.cmbXMLFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXMLFormat.FormattingEnabled = true;
            this.cmbXMLFormat.Items.AddRange(new object[] {
            "Attributes as columns",
            "Nodes as columns"});
            this.cmbXMLFormat.Location = new System.Drawing.Point(77, 30);
            this.cmbXMLFormat.Name = "cmbXMLFormat";
            this.cmbXMLFormat.Size = new System.Drawing.Size(188, 21);
            this.cmbXMLFormat.TabIndex = 2;
            // 
            // bBrowse4XMLFile
            // 
            this.bBrowse4XMLFile.Location = new System.Drawing.Point(402, 3);
            this.bBrowse4XMLFile.Name = "bBrowse4XMLFile";
            this.bBrowse4XMLFile.Size = new System.Drawing.Size(29, 20);
            this.bBrowse4XMLFile.TabIndex = 1;
            this.bBrowse4XMLFile.Text = "...";
            this.bBrowse4XMLFile.UseVisualStyleBackColor = true;
            this.bBrowse4XMLFile.Click += new System.EventHandler(this.bBrowse4XMLFile_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Filename:";
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.label5);
            this.xtraTabPage3.Controls.Add(this.cmbFixedLineBreak);
            this.xtraTabPage3.Controls.Add(this.label6);
            this.xtraTabPage3.Controls.Add(this.cmbFixedEncoding);
            this.xtraTabPage3.Controls.Add(this.txtFixedFilename);
            this.xtraTabPage3.Controls.Add(this.bBrowse4FixedWidth);
            this.xtraTabPage3.Controls.Add(this.label4);
            this.xtraTabPage3.Image = global::BelneTia.Properties.Resources.fixed_width;
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(437, 131);
            this.xtraTabPage3.Text = "Fixed Width";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "Line Break:";
            // 
            // cmbFixedLineBreak
            // 
            this.cmbFixedLineBreak.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFixedLineBreak.FormattingEnabled = true;
            this.cmbFixedLineBreak.Items.AddRange(new object[] {
            "Carriage Return and Line Feed (Windows)",
            "Carriage Return only",
            "Line Feed only (Unix)"});
            this.cmbFixedLineBreak.Location = new System.Drawing.Point(77, 57);
            this.cmbFixedLineBreak.Name = "cmbFixedLineBreak";
            this.cmbFixedLineBreak.Size = new System.Drawing.Size(243, 21);
            this.cmbFixedLineBreak.TabIndex = 39;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "Text Mode:";
            // 
            // cmbFixedEncoding
            // 
            this.cmbFixedEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFixedEncoding.FormattingEnabled = true;
            this.cmbFixedEncoding.Location = new System.Drawing.Point(77, 30);
            this.cmbFixedEncoding.Name = "cmbFixedEncoding";
            this.cmbFixedEncoding.Size = new System.Drawing.Size(319, 21);
            this.cmbFixedEncoding.TabIndex = 38;
            // 
            // txtFixedFilename
            // 
            this.txtFixedFilename.Location = new System.Drawing.Point(77, 3);
            this.txtFixedFilename.Name = "txtFixedFilename";
            this.txtFixedFilename.Size = new System.Drawing.Size(319, 21);
            this.txtFixedFilename.TabIndex = 28;
            this.txtFixedFilename.TextChanged += new System.EventHandler(this.txtFixedFilename_TextChanged);
            // 
            // bBrowse4FixedWidth
            // 
            this.bBrowse4FixedWidth.Location = new System.Drawing.Point(402, 3);
            this.bBrowse4FixedWidth.Name = "bBrowse4FixedWidth";
            this.bBrowse4FixedWidth.Size = new System.Drawing.Size(29, 20);
            this.bBrowse4FixedWidth.TabIndex = 29;
            this.bBrowse4FixedWidth.Text = "...";
            this.bBrowse4FixedWidth.UseVisualStyleBackColor = true;
            this.bBrowse4FixedWidth.Click += new System.EventHandler(this.bBrowse4FixedWidth_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Filename:";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.txtCBDFilename);
            this.xtraTabPage4.Controls.Add(this.bBrowse4CBD);
            this.xtraTabPage4.Controls.Add(this.label8);
            this.xtraTabPage4.Image = global::BelneTia.Properties.Resources.cbd;
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(437, 131);
            this.xtraTabPage4.Text = "CBD";
            // 
            // txtCBDFilename
            // 
            this.txtCBDFilename.Location = new System.Drawing.Point(62, 3);
            this.txtCBDFilename.Name = "txtCBDFilename";
            this.txtCBDFilename.Size = new System.Drawing.Size(337, 21);
            this.txtCBDFilename.TabIndex = 31;
            this.txtCBDFilename.TextChanged += new System.EventHandler(this.txtCBDFilename_TextChanged);
            // 
            // bBrowse4CBD
            // 
            this.bBrowse4CBD.Location = new System.Drawing.Point(405, 3);
            this.bBrowse4CBD.Name = "bBrowse4CBD";
            this.bBrowse4CBD.Size = new System.Drawing.Size(29, 20);
            this.bBrowse4CBD.TabIndex = 32;
            this.bBrowse4CBD.Text = "...";
            this.bBrowse4CBD.UseVisualStyleBackColor = true;
            this.bBrowse4CBD.Click += new System.EventHandler(this.bBrowse4CBD_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 33;
            this.label8.Text = "Filename:";
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(385, 182);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(73, 22);
            this.bCancel.TabIndex = 100;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bGO
            // 
            this.bGO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bGO.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bGO.Location = new System.Drawing.Point(306, 182);
            this.bGO.Name = "bGO";
            this.bGO.Size = new System.Drawing.Size(73, 22);
            this.bGO.TabIndex = 99;
            this.bGO.Text = "Save";
            this.bGO.UseVisualStyleBackColor = true;
            this.bGO.Click += new System.EventHandler(this.bGO_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.OverwritePrompt = false;
            this.saveFileDialog.Title = "Save";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(145, 187);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 13);
            this.label7.TabIndex = 40;
            this.label7.Text = "files";
            // 
            // txtSplitSize
            // 
            this.txtSplitSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSplitSize.EditValue = "2";
            this.txtSplitSize.Enabled = false;
            this.txtSplitSize.Location = new System.Drawing.Point(86, 184);
            this.txtSplitSize.Name = "txtSplitSize";
            this.txtSplitSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtSplitSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtSplitSize.Properties.Mask.EditMask = "d";
            this.txtSplitSize.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSplitSize.Properties.MaxLength = 4;
            this.txtSplitSize.Properties.NullText = "1";
            this.txtSplitSize.Size = new System.Drawing.Size(53, 20);
            this.txtSplitSize.TabIndex = 39;
            this.txtSplitSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtSplitSize_Validating);
            // 
            // chkSplitSize
            // 
            this.chkSplitSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSplitSize.AutoSize = true;
            this.chkSplitSize.Location = new System.Drawing.Point(13, 186);
            this.chkSplitSize.Name = "chkSplitSize";
            this.chkSplitSize.Size = new System.Drawing.Size(67, 17);
            this.chkSplitSize.TabIndex = 38;
            this.chkSplitSize.Text = "Split into";
            this.chkSplitSize.UseVisualStyleBackColor = true;
            this.chkSplitSize.CheckedChanged += new System.EventHandler(this.chkSplitSize_CheckedChanged);
            // 
            // Save
            // 
            this.AcceptButton = this.bGO;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(470, 216);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtSplitSize);
            this.Controls.Add(this.chkSplitSize);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bGO);
            this.Controls.Add(this.tabs);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(476, 241);
            this.Name = "Save";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save as";
            this.Load += new System.EventHandler(this.Export_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Export_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).EndInit();
            this.tabs.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplitSize.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Tab and Button State Maintenance

		/// <summary>
		/// Picks the filename box of the selected tab. Tab index 3 (CBD) also disables splitting.
		/// </summary>
		private void UpdateButtons()
		{
			string selectedFilename = string.Empty;
			bool splitResultsAvailable = true;
			switch (tabs.SelectedTabPageIndex)
			{
				case 0:
					selectedFilename = txtCSVFilename.Text;
					break;
				case 1:
					selectedFilename = txtXMLFilename.Text;
					break;
				case 2:
					selectedFilename = txtFixedFilename.Text;
					break;
				case 3:
					splitResultsAvailable = false;
					selectedFilename = txtCBDFilename.Text;
					break;
			}
			chkSplitSize.Enabled = splitResultsAvailable;
			// The split count box is editable only when splitting is allowed for this tab and the
			// checkbox is ticked.
			txtSplitSize.Enabled = splitResultsAvailable && chkSplitSize.Checked;
			// Save is enabled only for a non-empty name with a directory. "out.csv" has an empty
			// directory and disables it, while "C:\data\out.csv" enables it. A path that
			// Path.GetDirectoryName rejects, or a root for which it returns null, throws and lands
			// in the catch, which also disables Save.
			if (selectedFilename.Length > 0)
			{
				try
				{
					if (Path.GetDirectoryName(selectedFilename).Length > 0)
					{
						bGO.Enabled = true;
					}
					else
					{
						bGO.Enabled = false;
					}
				}
				catch
				{
					bGO.Enabled = false;
				}
			}
			else
			{
				bGO.Enabled = false;
			}
		}

		#endregion Tab and Button State Maintenance

		#region Form Maintenance
		public Save()
		{
			InitializeComponent();
			// Clears the designer's OK result on the button, so the dialog result is set in
			// bGO_Click after _okClicked is recorded.
			bGO.DialogResult = DialogResult.None;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void Export_Load(object sender, EventArgs e)
		{
			
			System.Text.Encoding.GetEncodings();
			int row = 0;
			// Both encoding combos get the same list in the same order, so row is a valid index
			// for each. The entry whose code page equals the saved TextCodePage is selected. If
			// several match, the last wins; if none match, nothing is selected.
			foreach (CodePageRepository cp in Utils.GetCodepageList())
			{
				cmbEncoding.Items.Add(cp);
				if (cp.encoding.CodePage == Properties.Settings.Default.TextCodePage)
				{
					cmbEncoding.SelectedIndex = row;
				}
				cmbFixedEncoding.Items.Add(cp);
				if (cp.encoding.CodePage == Properties.Settings.Default.TextCodePage)
				{
					cmbFixedEncoding.SelectedIndex = row;
				}
				row++;
			}
			foreach (char ch in Utils.ValidDelimiters)
			{
				cmbDelimiter.Items.Add(Utils.Char2Text(ch).Replace("&&", "&"));
			}
			foreach (char ch in Utils.ValidQualifiers)
			{
				cmbQualifier.Items.Add(Utils.Char2Text(ch));
			}
			cmbDelimiter.Text = Utils.Char2Text(Delimiter).Replace("&&","&");
			cmbQualifier.Text = Utils.Char2Text(Qualifier);
			chkHeaderRow.Checked = Properties.Settings.Default.ReadHeaderRow;
			chkXMLSuppressBlankColumns.Checked = Properties.Settings.Default.XMLSuppressBlankColumns;
			// Saved indices must lie within the item lists: three line-break choices each and two
			// XML formats.
			cmbLinebreak.SelectedIndex = Properties.Settings.Default.LastWriteCSVLineBreak;
			cmbFixedLineBreak.SelectedIndex = Properties.Settings.Default.LastWriteFixedWidthLineBreak;
			cmbXMLFormat.SelectedIndex = Properties.Settings.Default.XMLExportFormat;
			txtRecordID.Text = Properties.Settings.Default.XMLRecordID;
			// Changing the tab fires SelectedPageChanged before the filenames below are restored.
			// The UpdateButtons call at the end recomputes the state once everything is filled.
			tabs.SelectedTabPageIndex = Properties.Settings.Default.LastExportTab;
			chkForceQualifier.Checked = Properties.Settings.Default.ForceQualifiersOnAllCells;
			// A remembered filename is restored only if its folder still exists. Otherwise the box
			// stays empty and Save stays disabled for that tab.
			if (Properties.Settings.Default.LastWriteCSVFileName.Length > 0 && Directory.Exists(Path.GetDirectoryName(Properties.Settings.Default.LastWriteCSVFileName)))
			{
				txtCSVFilename.Text = Properties.Settings.Default.LastWriteCSVFileName;
			}
			if (Properties.Settings.Default.LastWriteXMLFileName.Length > 0 && Directory.Exists(Path.GetDirectoryName(Properties.Settings.Default.LastWriteXMLFileName)))
			{
				txtXMLFilename.Text = Properties.Settings.Default.LastWriteXMLFileName;
			}
			if (Properties.Settings.Default.LastWriteFixedFileName.Length > 0 && Directory.Exists(Path.GetDirectoryName(Properties.Settings.Default.LastWriteFixedFileName)))
			{
				txtFixedFilename.Text = Properties.Settings.Default.LastWriteFixedFileName;
			}
			if (Properties.Settings.Default.LastWriteCBDFileName.Length > 0 && Directory.Exists(Path.GetDirectoryName(Properties.Settings.Default.LastWriteCBDFileName)))
			{
				txtCBDFilename.Text = Properties.Settings.Default.LastWriteCBDFileName;
			}
			UpdateButtons();
		}
		#endregion
		
		#region Control Events

		private void bBrowse4File_Click(object sender, EventArgs e)
		{
			// One SaveFileDialog is shared by all tabs, so each browse handler resets the filter
			// and default extension. The start folder is changed only when the current name points
			// to an existing file.
			if (txtCSVFilename.Text.Length > 0 && File.Exists(txtCSVFilename.Text))
			{
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(txtCSVFilename.Text);
			}
			saveFileDialog.Filter = "Text files (*.csv;*.txt;*.asc)|*.csv;*.txt;*.asc|All Files (*.*)|*.*";
			saveFileDialog.DefaultExt = "txt";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				txtCSVFilename.Text = saveFileDialog.FileName;
			}
		}

		private void bBrowse4XMLFile_Click(object sender, EventArgs e)
		{
			if (txtXMLFilename.Text.Length > 0 && File.Exists(txtXMLFilename.Text))
			{
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(txtXMLFilename.Text);
			}
			saveFileDialog.Filter = "XML files (*.xml)|*.xml";
			saveFileDialog.DefaultExt = "xml";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				txtXMLFilename.Text = saveFileDialog.FileName;
			}
		}

		private void tabs_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{
			UpdateButtons();
		}
		
		private void txtXMLFilename_TextChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}
		
		private void txtCSVFilename_TextChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}
		/// <summary>
		/// Only two cases are rejected: empty text and text containing a space. Cancelling keeps
		/// focus in the box until the entry passes.
		/// </summary>
		private void txtRecordID_Validating(object sender, CancelEventArgs e)
		{
			if (txtRecordID.Text.Length == 0)
			{
				e.Cancel = true;
			}
			else if (txtRecordID.Text.IndexOf(' ') > -1)
			{
				e.Cancel = true;
			}
			if (e.Cancel)
			{
				Utils.MyMessageBox("Invalid record identifier. It must contain letters, numbers and no spaces.", this, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion
		
		private void bGO_Click(object sender, EventArgs e)
		{
			_okClicked = true;
			DialogResult = DialogResult.OK;
		}

		private void Export_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The check runs only for an OK close on the XML tab (index 1).
			if (_okClicked && tabs.SelectedTabPageIndex == 1)
			{
				bool dirty = false;
				// A column needs renaming when Utils.XMLFormatNodeName changes its name. The first
				// such column ends the scan.
				foreach (DataGridViewColumn col in PassedMainGrid.Columns)
				{
					// Columns 0 and 1 (row numbers, warning icons) are not checked.
					if (col.Index > 1 && (col.Name != Utils.XMLFormatNodeName(col.Name)))
					{
						dirty = true;
						break;
					}
				}
				// Answering No keeps the dialog open and resets _okClicked, so a later Cancel
				// close is not checked again.
				if (dirty && Utils.MyMessageBox("The column headers contain names that are invalid for XML files. If you continue they will be reformatted to conform.\n\nAre you sure you want to continue?"
					, this
					, MessageBoxButtons.YesNo
					, MessageBoxIcon.Warning
					) == DialogResult.No)
				{
					e.Cancel = true;
					_okClicked = false;
				}
			}
		}

		private void txtFixedFilename_TextChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		private void bBrowse4FixedWidth_Click(object sender, EventArgs e)
		{
			if (txtFixedFilename.Text.Length > 0 && File.Exists(txtFixedFilename.Text))
			{
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(txtFixedFilename.Text);
			}
			saveFileDialog.Filter = "Text files (*.csv;*.txt;*.asc)|*.csv;*.txt;*.asc|All Files (*.*)|*.*";
			saveFileDialog.DefaultExt = "txt";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				txtFixedFilename.Text = saveFileDialog.FileName;
			}
		}

		/// <summary>
		/// Clamps the split count to between 2 and the grid's row count. Text that fails to parse
		/// leaves entry at 0, which becomes 2. "5000" with 300 rows becomes 300. With fewer than
		/// two rows the upper clamp applies last, so 1 row gives 1.
		/// </summary>
		private void txtSplitSize_Validating(object sender, CancelEventArgs e)
		{
			int entry = 1;
			int.TryParse(txtSplitSize.Text, out entry);
			// Normalise
			if (entry < 2)
			{
				entry = 2;
			}
			if (entry > PassedMainGrid.RowCount)
			{
				entry = PassedMainGrid.RowCount;
			}
			txtSplitSize.Text = entry.ToString();
		}

		/// <summary>
		/// This ignores the selected tab. On the CBD tab, UpdateButtons disables the checkbox
		/// itself, so this handler cannot enable the box there.
		/// </summary>
		private void chkSplitSize_CheckedChanged(object sender, EventArgs e)
		{
			txtSplitSize.Enabled = chkSplitSize.Checked;
		}

		/// <summary>
		/// Same pattern as the other browse handlers, limited to .cbd files.
		/// </summary>
		private void bBrowse4CBD_Click(object sender, EventArgs e)
		{
			if (txtCBDFilename.Text.Length > 0 && File.Exists(txtCBDFilename.Text))
			{
				saveFileDialog.InitialDirectory = Path.GetDirectoryName(txtCBDFilename.Text);
			}
			saveFileDialog.Filter = "CBD files (*.cbd)|*.cbd";
			saveFileDialog.DefaultExt = "cbd";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				txtCBDFilename.Text = saveFileDialog.FileName;
			}
		}

		private void txtCBDFilename_TextChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

	}
}
