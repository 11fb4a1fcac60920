/*
 * Builds the main window's menus, toolbar, virtual-mode CSV grid, progress overlay and detail
 * tabs, and wires them to handlers.
 */
using System;
using System.Windows.Forms;
using System.Web.Services;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraEditors.Controls;

namespace BelneTia
{
	public partial class Main : Form
	{
		/// <summary>
		/// Layout stays suspended until every control is configured and added.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.toolStripSource = new System.Windows.Forms.ToolStrip();
			this.tsbNew = new System.Windows.Forms.ToolStripButton();
			this.tsbOpen = new System.Windows.Forms.ToolStripButton();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.tsbPrint = new System.Windows.Forms.ToolStripButton();
			this.tsbView = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsmiViewSourceFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiViewSavedFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbHistory = new System.Windows.Forms.ToolStripDropDownButton();
			this.tssToolbar1 = new System.Windows.Forms.ToolStripSeparator();
			this.tslDelimiterHeading = new System.Windows.Forms.ToolStripLabel();
			this.tslDelimiter = new System.Windows.Forms.ToolStripLabel();
			this.tslQualifierHeading = new System.Windows.Forms.ToolStripLabel();
			this.tslQualifier = new System.Windows.Forms.ToolStripLabel();
			this.tssToolbar2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbClearWarning = new System.Windows.Forms.ToolStripButton();
			this.tsbPrevWarning = new System.Windows.Forms.ToolStripButton();
			this.tsbNextWarning = new System.Windows.Forms.ToolStripButton();
			this.tsbClearAllWarnings = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbFilter = new System.Windows.Forms.ToolStripButton();
			this.tsbTidy = new System.Windows.Forms.ToolStripButton();
			this.tsbSort = new System.Windows.Forms.ToolStripButton();
			this.tsbModifyStructure = new System.Windows.Forms.ToolStripButton();
			this.tsbAutoPopulate = new System.Windows.Forms.ToolStripButton();
			this.tsbDataAnalysis = new System.Windows.Forms.ToolStripButton();
			this.tsbDebug = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsmiRestartTrial = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCrippleTrial = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiEndTrial = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbDedupe = new System.Windows.Forms.ToolStripButton();
			this.tsbTextMining = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbRDG = new System.Windows.Forms.ToolStripButton();
			this.tslHasHeader = new System.Windows.Forms.ToolStripLabel();
			this.dataGridCSV = new System.Windows.Forms.DataGridView();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.tslStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.tslWarningCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.tslCols = new System.Windows.Forms.ToolStripStatusLabel();
			this.tslRows = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.menus = new System.Windows.Forms.MenuStrip();
			this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiNew = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAppend = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSave = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.tssFileMenu = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiRevertHistory = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiCut = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiPasteSpecial = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAppendToStart = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAppendToEnd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAppendToStartWithSpace = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAppendToEndWithSpace = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCellEditor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAddRow = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCloneRow = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiShiftCells = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiShiftCellsLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiShiftCellsRight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiShiftRightSideCellsRight = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiShiftLeftSideCellsLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSplitCell = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiInHalfToLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiInHalfToRight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAllToLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAllToRight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.splitMarkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.txtSplitCellsMarker = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiFindAndReplace = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiGoto = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiShowDetailTabs = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHideDetailTabs = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiShowRowNumbers = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHideRowNumbers = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAction = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiClearWarning = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiPrevWarning = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiNextWarning = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiClearAllWarnings = new System.Windows.Forms.ToolStripMenuItem();
			this.lToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiTidy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSort = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiModifyStructure = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiAutoPopulate = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDataAnalysis = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDeduplication = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiTextMining = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiTools = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiRDG = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiOnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiOnlineSupport = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLeaveFeedback = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiCheckForUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.developerCheckForUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiEnterLicense = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.contextActionMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cbUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.cbCut = new System.Windows.Forms.ToolStripMenuItem();
			this.cbCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.cbPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.cbPasteSpecial = new System.Windows.Forms.ToolStripMenuItem();
			this.cbAppendToStart = new System.Windows.Forms.ToolStripMenuItem();
			this.cbAppendToEnd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.cbAppendToStartWithSpace = new System.Windows.Forms.ToolStripMenuItem();
			this.cbAppendToEndWithSpace = new System.Windows.Forms.ToolStripMenuItem();
			this.cbCellEditor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.cbAddRow = new System.Windows.Forms.ToolStripMenuItem();
			this.cbCloneRow = new System.Windows.Forms.ToolStripMenuItem();
			this.cbDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.cbShiftCells = new System.Windows.Forms.ToolStripMenuItem();
			this.rightSideCellsLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.leftSideCellsRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.rightSideCellsRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.leftSideCellsLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cbSplitCell = new System.Windows.Forms.ToolStripMenuItem();
			this.cbInHalfToLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.cbInHalfToRight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.cbAllToLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.cbAllToRight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.splitMarkerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.txtContextSplitMarker = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.cbFilter = new System.Windows.Forms.ToolStripMenuItem();
			this.cbTidy = new System.Windows.Forms.ToolStripMenuItem();
			this.cbSort = new System.Windows.Forms.ToolStripMenuItem();
			this.cbAutoPopulate = new System.Windows.Forms.ToolStripMenuItem();
			this.cbDeduplication = new System.Windows.Forms.ToolStripMenuItem();
			this.cbTextMining = new System.Windows.Forms.ToolStripMenuItem();
			this.gridIcons = new System.Windows.Forms.ImageList(this.components);
			this.warningsGrid = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.splitterGrids = new System.Windows.Forms.SplitContainer();
			this.panProgress = new System.Windows.Forms.Panel();
			this.panProgressInner = new System.Windows.Forms.Panel();
			this.bCancel = new System.Windows.Forms.Button();
			this.lblStageText = new System.Windows.Forms.Label();
			this.lblProgressTitle = new System.Windows.Forms.Label();
			this.lblRemainingTime = new System.Windows.Forms.Label();
			this.newProgressBar = new DevExpress.XtraEditors.ProgressBarControl();
			this.tabSet = new DevExpress.XtraTab.XtraTabControl();
			this.tpWarnings = new DevExpress.XtraTab.XtraTabPage();
			this.tpInspector = new DevExpress.XtraTab.XtraTabPage();
			this.textGrid = new System.Windows.Forms.DataGridView();
			this.Character = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CharValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label4 = new System.Windows.Forms.Label();
			this.txtLength = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtContents = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.autoUpdateChecker = new System.ComponentModel.BackgroundWorker();
			this.contextColumnHeaderMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cbFreeze = new System.Windows.Forms.ToolStripMenuItem();
			this.cbUnFreeze = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridCSV)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.menus.SuspendLayout();
			this.contextActionMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.warningsGrid)).BeginInit();
			this.splitterGrids.Panel1.SuspendLayout();
			this.splitterGrids.Panel2.SuspendLayout();
			this.splitterGrids.SuspendLayout();
			this.panProgress.SuspendLayout();
			this.panProgressInner.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.newProgressBar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabSet)).BeginInit();
			this.tabSet.SuspendLayout();
			this.tpWarnings.SuspendLayout();
			this.tpInspector.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textGrid)).BeginInit();
			this.contextColumnHeaderMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripSource
			// 
			this.toolStripSource.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripSource.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripSource.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbOpen,
            this.tsbSave,
            this.tsbPrint,
            this.tsbView,
            this.tsbHistory,
            this.tssToolbar1,
            this.tslDelimiterHeading,
            this.tslDelimiter,
            this.tslQualifierHeading,
            this.tslQualifier,
            this.tssToolbar2,
            this.tsbClearWarning,
            this.tsbPrevWarning,
            this.tsbNextWarning,
            this.tsbClearAllWarnings,
            this.toolStripSeparator1,
            this.tsbFilter,
            this.tsbTidy,
            this.tsbSort,
            this.tsbModifyStructure,
            this.tsbAutoPopulate,
            this.tsbDataAnalysis,
            this.tsbDebug,
            this.tsbDedupe,
            this.tsbTextMining,
            this.toolStripSeparator6,
            this.tsbRDG});
			this.toolStripSource.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStripSource.Location = new System.Drawing.Point(0, 24);
			this.toolStripSource.Name = "toolStripSource";
			this.toolStripSource.Size = new System.Drawing.Size(737, 25);
			this.toolStripSource.TabIndex = 2;
			this.toolStripSource.Text = "toolStrip1";
			// 
			// tsbNew
			// 
			this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNew.Image = global::BelneTia.Properties.Resources.NewDocumentHS;
			this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNew.Name = "tsbNew";
			this.tsbNew.Size = new System.Drawing.Size(23, 22);
			this.tsbNew.Text = "New File";
			this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
			// 
			// tsbOpen
			// 
			this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOpen.Image = global::BelneTia.Properties.Resources.open;
			this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbOpen.Name = "tsbOpen";
			this.tsbOpen.Size = new System.Drawing.Size(23, 22);
			this.tsbOpen.Text = "Open File";
			this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
			// 
			// tsbSave
			// 
			this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSave.Enabled = false;
			this.tsbSave.Image = global::BelneTia.Properties.Resources.save;
			this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new System.Drawing.Size(23, 22);
			this.tsbSave.Text = "Save";
			this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
			// 
			// tsbPrint
			// 
			this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPrint.Image = global::BelneTia.Properties.Resources.Print;
			this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.Size = new System.Drawing.Size(23, 22);
			this.tsbPrint.Text = "Print";
			this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
			// 
			// tsbView
			// 
			this.tsbView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiViewSourceFile,
            this.tsmiViewSavedFile});
			this.tsbView.Image = global::BelneTia.Properties.Resources.view;
			this.tsbView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbView.Name = "tsbView";
			this.tsbView.Size = new System.Drawing.Size(29, 22);
			this.tsbView.ToolTipText = "View Files";
			// 
			// tsmiViewSourceFile
			// 
			this.tsmiViewSourceFile.Name = "tsmiViewSourceFile";
			this.tsmiViewSourceFile.Size = new System.Drawing.Size(165, 22);
			this.tsmiViewSourceFile.Text = "View source file";
			this.tsmiViewSourceFile.Click += new System.EventHandler(this.tsmiViewSourceFile_Click);
			// 
			// tsmiViewSavedFile
			// 
			this.tsmiViewSavedFile.Name = "tsmiViewSavedFile";
			this.tsmiViewSavedFile.Size = new System.Drawing.Size(165, 22);
			this.tsmiViewSavedFile.Text = "View last saved file";
			this.tsmiViewSavedFile.Click += new System.EventHandler(this.tsmiViewExportedFile_Click);
			// 
			// tsbHistory
			// 
			this.tsbHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbHistory.Image = global::BelneTia.Properties.Resources.History;
			this.tsbHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbHistory.Name = "tsbHistory";
			this.tsbHistory.Size = new System.Drawing.Size(29, 22);
			this.tsbHistory.Text = "History";
			// 
			// tssToolbar1
			// 
			this.tssToolbar1.Name = "tssToolbar1";
			this.tssToolbar1.Size = new System.Drawing.Size(6, 25);
			// 
			// tslDelimiterHeading
			// 
			this.tslDelimiterHeading.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tslDelimiterHeading.Name = "tslDelimiterHeading";
			this.tslDelimiterHeading.Size = new System.Drawing.Size(52, 22);
			this.tslDelimiterHeading.Text = "Delimiter:";
			// 
			// tslDelimiter
			// 
			this.tslDelimiter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tslDelimiter.Name = "tslDelimiter";
			this.tslDelimiter.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.tslDelimiter.Size = new System.Drawing.Size(17, 22);
			this.tslDelimiter.Text = "-";
			// 
			// tslQualifierHeading
			// 
			this.tslQualifierHeading.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tslQualifierHeading.Name = "tslQualifierHeading";
			this.tslQualifierHeading.Size = new System.Drawing.Size(51, 22);
			this.tslQualifierHeading.Text = "Qualifier:";
			// 
			// tslQualifier
			// 
			this.tslQualifier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tslQualifier.Name = "tslQualifier";
			this.tslQualifier.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.tslQualifier.Size = new System.Drawing.Size(17, 22);
			this.tslQualifier.Text = "-";
			// 
			// tssToolbar2
			// 
			this.tssToolbar2.Name = "tssToolbar2";
			this.tssToolbar2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbClearWarning
			// 
			this.tsbClearWarning.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbClearWarning.Image = global::BelneTia.Properties.Resources.ClearWarning16x16;
			this.tsbClearWarning.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbClearWarning.Name = "tsbClearWarning";
			this.tsbClearWarning.Size = new System.Drawing.Size(23, 22);
			this.tsbClearWarning.Text = "Clear Current Warnings";
			this.tsbClearWarning.Click += new System.EventHandler(this.tsbClearWarning_Click);
			// 
			// tsbPrevWarning
			// 
			this.tsbPrevWarning.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPrevWarning.Image = global::BelneTia.Properties.Resources.PrevWarning16x16;
			this.tsbPrevWarning.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPrevWarning.Name = "tsbPrevWarning";
			this.tsbPrevWarning.Size = new System.Drawing.Size(23, 22);
			this.tsbPrevWarning.Text = "Previous Warning";
			this.tsbPrevWarning.Click += new System.EventHandler(this.tsbPrevWarning_Click);
			// 
			// tsbNextWarning
			// 
			this.tsbNextWarning.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNextWarning.Image = global::BelneTia.Properties.Resources.NextWarning16x16;
			this.tsbNextWarning.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNextWarning.Name = "tsbNextWarning";
			this.tsbNextWarning.Size = new System.Drawing.Size(23, 22);
			this.tsbNextWarning.Text = "Next Warning";
			this.tsbNextWarning.Click += new System.EventHandler(this.tsbNextWarning_Click);
			// 
			// tsbClearAllWarnings
			// 
			this.tsbClearAllWarnings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbClearAllWarnings.Image = global::BelneTia.Properties.Resources.ClearAllWarnings16x16;
			this.tsbClearAllWarnings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbClearAllWarnings.Name = "tsbClearAllWarnings";
			this.tsbClearAllWarnings.Size = new System.Drawing.Size(23, 22);
			this.tsbClearAllWarnings.Text = "Clear All Warnings";
			this.tsbClearAllWarnings.Click += new System.EventHandler(this.tsbClearAllWarnings_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbFilter
			// 
			this.tsbFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbFilter.Image = global::BelneTia.Properties.Resources.Filter;
			this.tsbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbFilter.Name = "tsbFilter";
			this.tsbFilter.Size = new System.Drawing.Size(23, 22);
			this.tsbFilter.Text = "Filter";
			this.tsbFilter.Click += new System.EventHandler(this.tsbFilter_Click);
			// 
			// tsbTidy
			// 
			this.tsbTidy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbTidy.Image = global::BelneTia.Properties.Resources.Tidy;
			this.tsbTidy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbTidy.Name = "tsbTidy";
			this.tsbTidy.Size = new System.Drawing.Size(23, 22);
			this.tsbTidy.Text = "Tidy";
			this.tsbTidy.Click += new System.EventHandler(this.tsbTidy_Click);
			// 
			// tsbSort
			// 
			this.tsbSort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSort.Image = global::BelneTia.Properties.Resources.SortHS;
			this.tsbSort.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSort.Name = "tsbSort";
			this.tsbSort.Size = new System.Drawing.Size(23, 22);
			this.tsbSort.Text = "Sort";
			this.tsbSort.Click += new System.EventHandler(this.tsbSort_Click);
			// 
			// tsbModifyStructure
			// 
			this.tsbModifyStructure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbModifyStructure.Image = global::BelneTia.Properties.Resources.modify_structure;
			this.tsbModifyStructure.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbModifyStructure.Name = "tsbModifyStructure";
			this.tsbModifyStructure.Size = new System.Drawing.Size(23, 22);
			this.tsbModifyStructure.Text = "Modify Structure";
			this.tsbModifyStructure.Click += new System.EventHandler(this.tsbModifyStructure_Click);
			// 
			// tsbAutoPopulate
			// 
			this.tsbAutoPopulate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAutoPopulate.Image = global::BelneTia.Properties.Resources.autonumber;
			this.tsbAutoPopulate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAutoPopulate.Name = "tsbAutoPopulate";
			this.tsbAutoPopulate.Size = new System.Drawing.Size(23, 22);
			this.tsbAutoPopulate.Text = "Auto Populate";
			this.tsbAutoPopulate.Click += new System.EventHandler(this.tsbAutoPopulate_Click);
			// 
			// tsbDataAnalysis
			// 
			this.tsbDataAnalysis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDataAnalysis.Image = global::BelneTia.Properties.Resources.dataanalysis;
			this.tsbDataAnalysis.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDataAnalysis.Name = "tsbDataAnalysis";
			this.tsbDataAnalysis.Size = new System.Drawing.Size(23, 22);
			this.tsbDataAnalysis.Text = "Data Analysis";
			this.tsbDataAnalysis.Click += new System.EventHandler(this.tsbDataAnalysis_Click);
			// 
			// tsbDebug
			// 
			this.tsbDebug.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbDebug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbDebug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRestartTrial,
            this.tsmiCrippleTrial,
            this.tsmiEndTrial});
			this.tsbDebug.Image = ((System.Drawing.Image)(resources.GetObject("tsbDebug.Image")));
			this.tsbDebug.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDebug.Name = "tsbDebug";
			this.tsbDebug.Size = new System.Drawing.Size(51, 22);
			this.tsbDebug.Text = "Debug";
			this.tsbDebug.Visible = false;
			// 
			// tsmiRestartTrial
			// 
			this.tsmiRestartTrial.Name = "tsmiRestartTrial";
			this.tsmiRestartTrial.Size = new System.Drawing.Size(133, 22);
			this.tsmiRestartTrial.Text = "Restart Trial";
			this.tsmiRestartTrial.Click += new System.EventHandler(this.tsmiRestartTrial_Click);
			// 
			// tsmiCrippleTrial
			// 
			this.tsmiCrippleTrial.Name = "tsmiCrippleTrial";
			this.tsmiCrippleTrial.Size = new System.Drawing.Size(133, 22);
			this.tsmiCrippleTrial.Text = "Cripple Trial";
			this.tsmiCrippleTrial.Click += new System.EventHandler(this.tsmiCrippleTrial_Click);
			// 
			// tsmiEndTrial
			// 
			this.tsmiEndTrial.Name = "tsmiEndTrial";
			this.tsmiEndTrial.Size = new System.Drawing.Size(133, 22);
			this.tsmiEndTrial.Text = "End Trial";
			this.tsmiEndTrial.Click += new System.EventHandler(this.tsmiEndTrial_Click);
			// 
			// tsbDedupe
			// 
			this.tsbDedupe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDedupe.Image = global::BelneTia.Properties.Resources.dedupe;
			this.tsbDedupe.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDedupe.Name = "tsbDedupe";
			this.tsbDedupe.Size = new System.Drawing.Size(23, 22);
			this.tsbDedupe.Text = "Deduplication";
			this.tsbDedupe.Click += new System.EventHandler(this.tsbDedupe_Click);
			// 
			// tsbTextMining
			// 
			this.tsbTextMining.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbTextMining.Image = global::BelneTia.Properties.Resources.Text_Mining;
			this.tsbTextMining.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbTextMining.Name = "tsbTextMining";
			this.tsbTextMining.Size = new System.Drawing.Size(23, 22);
			this.tsbTextMining.Text = "Text Mining";
			this.tsbTextMining.Click += new System.EventHandler(this.tsbTextMining_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbRDG
			// 
			this.tsbRDG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbRDG.Image = global::BelneTia.Properties.Resources.RDG;
			this.tsbRDG.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRDG.Name = "tsbRDG";
			this.tsbRDG.Size = new System.Drawing.Size(23, 22);
			this.tsbRDG.Text = "Random Data Generator";
			this.tsbRDG.Click += new System.EventHandler(this.tsbRDG_Click);
			// 
			// tslHasHeader
			// 
			this.tslHasHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.tslHasHeader.Name = "tslHasHeader";
			this.tslHasHeader.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.tslHasHeader.Size = new System.Drawing.Size(17, 22);
			this.tslHasHeader.Text = "-";
			// 
			// dataGridCSV
			// 
			this.dataGridCSV.AllowDrop = true;
			this.dataGridCSV.AllowUserToAddRows = false;
			this.dataGridCSV.AllowUserToDeleteRows = false;
			this.dataGridCSV.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			this.dataGridCSV.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridCSV.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dataGridCSV.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridCSV.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dataGridCSV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridCSV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridCSV.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridCSV.Enabled = false;
			this.dataGridCSV.GridColor = System.Drawing.Color.LightGray;
			this.dataGridCSV.Location = new System.Drawing.Point(0, 0);
			this.dataGridCSV.Margin = new System.Windows.Forms.Padding(2);
			this.dataGridCSV.MultiSelect = false;
			this.dataGridCSV.Name = "dataGridCSV";
			this.dataGridCSV.RowHeadersVisible = false;
			this.dataGridCSV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridCSV.ShowEditingIcon = false;
			this.dataGridCSV.Size = new System.Drawing.Size(737, 191);
			this.dataGridCSV.TabIndex = 3;
			this.dataGridCSV.VirtualMode = true;
			this.dataGridCSV.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridCSV_CellMouseClick);
			this.dataGridCSV.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridCSV_CellBeginEdit);
			this.dataGridCSV.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridCSV_RowEnter);
			this.dataGridCSV.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridCSV_ColumnHeaderMouseClick);
			this.dataGridCSV.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridCSV_CellValueNeeded);
			this.dataGridCSV.ColumnDividerDoubleClick += new System.Windows.Forms.DataGridViewColumnDividerDoubleClickEventHandler(this.dataGridCSV_ColumnDividerDoubleClick);
			this.dataGridCSV.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridCSV_CellFormatting);
			this.dataGridCSV.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridCSV_CellEndEdit);
			this.dataGridCSV.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridCSV_CellPainting);
			this.dataGridCSV.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridCSV_CellMouseDoubleClick);
			this.dataGridCSV.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridCSV_DragEnter);
			this.dataGridCSV.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridCSV_CellValuePushed);
			this.dataGridCSV.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridCSV_CellEnter);
			this.dataGridCSV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridCSV_KeyPress);
			this.dataGridCSV.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridCSV_DragDrop);
			this.dataGridCSV.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridCSV_CellContentClick);
			this.dataGridCSV.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridCSV_KeyUp);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslStatus,
            this.tslWarningCount,
            this.tslCols,
            this.tslRows,
            this.toolStripSplitButton1});
			this.statusStrip.Location = new System.Drawing.Point(0, 394);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
			this.statusStrip.Size = new System.Drawing.Size(737, 22);
			this.statusStrip.TabIndex = 5;
			this.statusStrip.Text = "statusStrip1";
			// 
			// tslStatus
			// 
			this.tslStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tslStatus.Name = "tslStatus";
			this.tslStatus.Size = new System.Drawing.Size(712, 17);
			this.tslStatus.Spring = true;
			this.tslStatus.Text = "Ready";
			this.tslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tslWarningCount
			// 
			this.tslWarningCount.Image = global::BelneTia.Properties.Resources.Warning16x16;
			this.tslWarningCount.Name = "tslWarningCount";
			this.tslWarningCount.Size = new System.Drawing.Size(29, 17);
			this.tslWarningCount.Text = "2";
			this.tslWarningCount.Visible = false;
			// 
			// tslCols
			// 
			this.tslCols.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tslCols.Name = "tslCols";
			this.tslCols.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.tslCols.Size = new System.Drawing.Size(47, 17);
			this.tslCols.Text = "Row 1";
			this.tslCols.Visible = false;
			// 
			// tslRows
			// 
			this.tslRows.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.tslRows.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tslRows.Name = "tslRows";
			this.tslRows.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.tslRows.Size = new System.Drawing.Size(55, 17);
			this.tslRows.Text = "Cnt 120";
			this.tslRows.Visible = false;
			// 
			// toolStripSplitButton1
			// 
			this.toolStripSplitButton1.Name = "toolStripSplitButton1";
			this.toolStripSplitButton1.Size = new System.Drawing.Size(13, 17);
			this.toolStripSplitButton1.Text = "a";
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			// 
			// menus
			// 
			this.menus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiEdit,
            this.viewToolStripMenuItem,
            this.tsmiAction,
            this.tsmiTools,
            this.tsmiHelp});
			this.menus.Location = new System.Drawing.Point(0, 0);
			this.menus.Name = "menus";
			this.menus.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
			this.menus.Size = new System.Drawing.Size(737, 24);
			this.menus.TabIndex = 6;
			this.menus.Text = "menuStrip1";
			// 
			// tsmiFile
			// 
			this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNew,
            this.tsmiOpen,
            this.tsmiAppend,
            this.toolStripSeparator8,
            this.tsmiClose,
            this.tsmiSave,
            this.tsmiSaveAs,
            this.tssFileMenu,
            this.tsmiPrint,
            this.toolStripMenuItem8,
            this.tsmiExit});
			this.tsmiFile.Name = "tsmiFile";
			this.tsmiFile.Size = new System.Drawing.Size(35, 20);
			this.tsmiFile.Text = "&File";
			// 
			// tsmiNew
			// 
			this.tsmiNew.Image = global::BelneTia.Properties.Resources.NewDocumentHS;
			this.tsmiNew.Name = "tsmiNew";
			this.tsmiNew.Size = new System.Drawing.Size(193, 22);
			this.tsmiNew.Text = "New...";
			this.tsmiNew.Click += new System.EventHandler(this.tsmiNew_Click);
			// 
			// tsmiOpen
			// 
			this.tsmiOpen.Image = global::BelneTia.Properties.Resources.open;
			this.tsmiOpen.Name = "tsmiOpen";
			this.tsmiOpen.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
			this.tsmiOpen.Size = new System.Drawing.Size(193, 22);
			this.tsmiOpen.Text = "&Open...";
			this.tsmiOpen.Click += new System.EventHandler(this.tsbOpen_Click);
			// 
			// tsmiAppend
			// 
			this.tsmiAppend.Name = "tsmiAppend";
			this.tsmiAppend.Size = new System.Drawing.Size(193, 22);
			this.tsmiAppend.Text = "Append...";
			this.tsmiAppend.Click += new System.EventHandler(this.tsmiAppend_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(190, 6);
			// 
			// tsmiClose
			// 
			this.tsmiClose.Image = global::BelneTia.Properties.Resources.close;
			this.tsmiClose.Name = "tsmiClose";
			this.tsmiClose.Size = new System.Drawing.Size(193, 22);
			this.tsmiClose.Text = "&Close";
			this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
			// 
			// tsmiSave
			// 
			this.tsmiSave.Enabled = false;
			this.tsmiSave.Image = global::BelneTia.Properties.Resources.save;
			this.tsmiSave.Name = "tsmiSave";
			this.tsmiSave.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
			this.tsmiSave.Size = new System.Drawing.Size(193, 22);
			this.tsmiSave.Text = "&Save";
			this.tsmiSave.Click += new System.EventHandler(this.tsmiSave_Click);
			// 
			// tsmiSaveAs
			// 
			this.tsmiSaveAs.Enabled = false;
			this.tsmiSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsmiSaveAs.Name = "tsmiSaveAs";
			this.tsmiSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
			this.tsmiSaveAs.Size = new System.Drawing.Size(193, 22);
			this.tsmiSaveAs.Text = "Save &As...";
			this.tsmiSaveAs.Click += new System.EventHandler(this.tsmiSaveAs_Click);
			// 
			// tssFileMenu
			// 
			this.tssFileMenu.Name = "tssFileMenu";
			this.tssFileMenu.Size = new System.Drawing.Size(190, 6);
			// 
			// tsmiPrint
			// 
			this.tsmiPrint.Enabled = false;
			this.tsmiPrint.Image = global::BelneTia.Properties.Resources.Print;
			this.tsmiPrint.Name = "tsmiPrint";
			this.tsmiPrint.Size = new System.Drawing.Size(193, 22);
			this.tsmiPrint.Text = "Print...";
			this.tsmiPrint.Click += new System.EventHandler(this.tsmiPrint_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(190, 6);
			// 
			// tsmiExit
			// 
			this.tsmiExit.Name = "tsmiExit";
			this.tsmiExit.Size = new System.Drawing.Size(193, 22);
			this.tsmiExit.Text = "E&xit";
			this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
			// 
			// tsmiEdit
			// 
			this.tsmiEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiUndo,
            this.tsmiRevertHistory,
            this.toolStripMenuItem4,
            this.tsmiCut,
            this.tsmiCopy,
            this.tsmiPaste,
            this.tsmiPasteSpecial,
            this.tsmiCellEditor,
            this.toolStripSeparator5,
            this.tsmiAddRow,
            this.tsmiCloneRow,
            this.tsmiDeleteRow,
            this.toolStripSeparator2,
            this.tsmiShiftCells,
            this.tsmiSplitCell,
            this.toolStripMenuItem2,
            this.tsmiFindAndReplace,
            this.tsmiGoto});
			this.tsmiEdit.Name = "tsmiEdit";
			this.tsmiEdit.Size = new System.Drawing.Size(37, 20);
			this.tsmiEdit.Text = "&Edit";
			// 
			// tsmiUndo
			// 
			this.tsmiUndo.Image = global::BelneTia.Properties.Resources.Undo;
			this.tsmiUndo.Name = "tsmiUndo";
			this.tsmiUndo.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z;
			this.tsmiUndo.Size = new System.Drawing.Size(195, 22);
			this.tsmiUndo.Text = "Undo";
			this.tsmiUndo.Click += new System.EventHandler(this.tsmiUndo_Click);
			// 
			// tsmiRevertHistory
			// 
			this.tsmiRevertHistory.Image = global::BelneTia.Properties.Resources.History;
			this.tsmiRevertHistory.Name = "tsmiRevertHistory";
			this.tsmiRevertHistory.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H;
			this.tsmiRevertHistory.Size = new System.Drawing.Size(195, 22);
			this.tsmiRevertHistory.Text = "Revert History";
			this.tsmiRevertHistory.Click += new System.EventHandler(this.tsmiRevertHistory_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(192, 6);
			// 
			// tsmiCut
			// 
			this.tsmiCut.Image = global::BelneTia.Properties.Resources.Cut;
			this.tsmiCut.Name = "tsmiCut";
			this.tsmiCut.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
			this.tsmiCut.Size = new System.Drawing.Size(195, 22);
			this.tsmiCut.Text = "Cu&t";
			this.tsmiCut.Click += new System.EventHandler(this.tsmiCut_Click);
			// 
			// tsmiCopy
			// 
			this.tsmiCopy.Image = global::BelneTia.Properties.Resources.Copy;
			this.tsmiCopy.Name = "tsmiCopy";
			this.tsmiCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
			this.tsmiCopy.Size = new System.Drawing.Size(195, 22);
			this.tsmiCopy.Text = "&Copy";
			this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
			// 
			// tsmiPaste
			// 
			this.tsmiPaste.Image = global::BelneTia.Properties.Resources.Paste;
			this.tsmiPaste.Name = "tsmiPaste";
			this.tsmiPaste.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
			this.tsmiPaste.Size = new System.Drawing.Size(195, 22);
			this.tsmiPaste.Text = "&Paste";
			this.tsmiPaste.Click += new System.EventHandler(this.tsmiPaste_Click);
			// 
			// tsmiPasteSpecial
			// 
			this.tsmiPasteSpecial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAppendToStart,
            this.tsmiAppendToEnd,
            this.toolStripMenuItem6,
            this.tsmiAppendToStartWithSpace,
            this.tsmiAppendToEndWithSpace});
			this.tsmiPasteSpecial.Name = "tsmiPasteSpecial";
			this.tsmiPasteSpecial.Size = new System.Drawing.Size(195, 22);
			this.tsmiPasteSpecial.Text = "Paste Special";
			// 
			// tsmiAppendToStart
			// 
			this.tsmiAppendToStart.Name = "tsmiAppendToStart";
			this.tsmiAppendToStart.Size = new System.Drawing.Size(206, 22);
			this.tsmiAppendToStart.Text = "Append to Start";
			this.tsmiAppendToStart.Click += new System.EventHandler(this.tsmiAppendToStart_Click);
			// 
			// tsmiAppendToEnd
			// 
			this.tsmiAppendToEnd.Name = "tsmiAppendToEnd";
			this.tsmiAppendToEnd.Size = new System.Drawing.Size(206, 22);
			this.tsmiAppendToEnd.Text = "Append to End";
			this.tsmiAppendToEnd.Click += new System.EventHandler(this.tsmiAppendToEnd_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(203, 6);
			// 
			// tsmiAppendToStartWithSpace
			// 
			this.tsmiAppendToStartWithSpace.Name = "tsmiAppendToStartWithSpace";
			this.tsmiAppendToStartWithSpace.Size = new System.Drawing.Size(206, 22);
			this.tsmiAppendToStartWithSpace.Text = "Append to Start with Space";
			this.tsmiAppendToStartWithSpace.Click += new System.EventHandler(this.tsmiAppendToStartWithSpace_Click);
			// 
			// tsmiAppendToEndWithSpace
			// 
			this.tsmiAppendToEndWithSpace.Name = "tsmiAppendToEndWithSpace";
			this.tsmiAppendToEndWithSpace.Size = new System.Drawing.Size(206, 22);
			this.tsmiAppendToEndWithSpace.Text = "Append to End with Space";
			this.tsmiAppendToEndWithSpace.Click += new System.EventHandler(this.tsmiAppendToEndWithSpace_Click);
			// 
			// tsmiCellEditor
			// 
			this.tsmiCellEditor.Name = "tsmiCellEditor";
			this.tsmiCellEditor.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
			this.tsmiCellEditor.Size = new System.Drawing.Size(195, 22);
			this.tsmiCellEditor.Text = "Cell Editor...";
            this.tsmiCellEditor.Click += new System.EventHandler(this.tsmiCellEditor_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(192, 6);
			// 
			// tsmiAddRow
			// 
			this.tsmiAddRow.Name = "tsmiAddRow";
			this.tsmiAddRow.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
			this.tsmiAddRow.Size = new System.Drawing.Size(195, 22);
			this.tsmiAddRow.Text = "&Add Row";
			this.tsmiAddRow.Click += new System.EventHandler(this.tsmiAddRow_Click);
			// 
			// tsmiCloneRow
			// 
			this.tsmiCloneRow.Name = "tsmiCloneRow";
			this.tsmiCloneRow.Size = new System.Drawing.Size(195, 22);
			this.tsmiCloneRow.Text = "&Clone Row";
			this.tsmiCloneRow.Click += new System.EventHandler(this.tsmiCloneRow_Click);
			// 
			// tsmiDeleteRow
			// 
			this.tsmiDeleteRow.Name = "tsmiDeleteRow";
			this.tsmiDeleteRow.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.tsmiDeleteRow.Size = new System.Drawing.Size(195, 22);
			this.tsmiDeleteRow.Text = "&Delete Row";
			this.tsmiDeleteRow.Click += new System.EventHandler(this.tsmiDeleteRow_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(192, 6);
			// 
			// tsmiShiftCells
			// 
			this.tsmiShiftCells.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShiftCellsLeft,
            this.tsmiShiftCellsRight,
            this.toolStripSeparator13,
            this.tsmiShiftRightSideCellsRight,
            this.tsmiShiftLeftSideCellsLeft});
			this.tsmiShiftCells.Name = "tsmiShiftCells";
			this.tsmiShiftCells.Size = new System.Drawing.Size(195, 22);
			this.tsmiShiftCells.Text = "Shift Cells";
			// 
			// tsmiShiftCellsLeft
			// 
			this.tsmiShiftCellsLeft.Image = global::BelneTia.Properties.Resources.Shift_Left;
			this.tsmiShiftCellsLeft.Name = "tsmiShiftCellsLeft";
			this.tsmiShiftCellsLeft.Size = new System.Drawing.Size(176, 22);
			this.tsmiShiftCellsLeft.Text = "Right-Side Cells Left";
            this.tsmiShiftCellsLeft.Click += new System.EventHandler(this.tsmiShiftCellsLeft_Click);
			// 
			// tsmiShiftCellsRight
			// 
			this.tsmiShiftCellsRight.Image = global::BelneTia.Properties.Resources.ShiftRight;
			this.tsmiShiftCellsRight.Name = "tsmiShiftCellsRight";
			this.tsmiShiftCellsRight.Size = new System.Drawing.Size(176, 22);
			this.tsmiShiftCellsRight.Text = "Left-Side Cells Right";
            this.tsmiShiftCellsRight.Click += new System.EventHandler(this.tsmiShiftCellsRight_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(173, 6);
			// 
			// tsmiShiftRightSideCellsRight
			// 
			this.tsmiShiftRightSideCellsRight.Image = global::BelneTia.Properties.Resources.ShiftRight;
			this.tsmiShiftRightSideCellsRight.Name = "tsmiShiftRightSideCellsRight";
			this.tsmiShiftRightSideCellsRight.Size = new System.Drawing.Size(176, 22);
			this.tsmiShiftRightSideCellsRight.Text = "Right-Side Cells Right";
			this.tsmiShiftRightSideCellsRight.Click += new System.EventHandler(this.tsmiShiftRightSideCellsRight_Click);
			// 
			// tsmiShiftLeftSideCellsLeft
			// 
			this.tsmiShiftLeftSideCellsLeft.Image = global::BelneTia.Properties.Resources.Shift_Left;
			this.tsmiShiftLeftSideCellsLeft.Name = "tsmiShiftLeftSideCellsLeft";
			this.tsmiShiftLeftSideCellsLeft.Size = new System.Drawing.Size(176, 22);
			this.tsmiShiftLeftSideCellsLeft.Text = "Left-Side Cells Left";
			this.tsmiShiftLeftSideCellsLeft.Click += new System.EventHandler(this.tsmiShiftLeftSideCellsLeft_Click);
			// 
			// tsmiSplitCell
			// 
			this.tsmiSplitCell.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiInHalfToLeft,
            this.tsmiInHalfToRight,
            this.toolStripSeparator10,
            this.tsmiAllToLeft,
            this.tsmiAllToRight,
            this.toolStripSeparator9,
            this.splitMarkerToolStripMenuItem,
            this.txtSplitCellsMarker});
			this.tsmiSplitCell.Name = "tsmiSplitCell";
			this.tsmiSplitCell.Size = new System.Drawing.Size(195, 22);
			this.tsmiSplitCell.Text = "Split Cell";
			// 
			// tsmiInHalfToLeft
			// 
			this.tsmiInHalfToLeft.Name = "tsmiInHalfToLeft";
			this.tsmiInHalfToLeft.Size = new System.Drawing.Size(210, 22);
			this.tsmiInHalfToLeft.Text = "In Half To Left";
			this.tsmiInHalfToLeft.Click += new System.EventHandler(this.tsmiInHalfToLeft_Click);
			// 
			// tsmiInHalfToRight
			// 
			this.tsmiInHalfToRight.Name = "tsmiInHalfToRight";
			this.tsmiInHalfToRight.Size = new System.Drawing.Size(210, 22);
			this.tsmiInHalfToRight.Text = "In Half to Right";
			this.tsmiInHalfToRight.Click += new System.EventHandler(this.tsmiInHalfToRight_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(207, 6);
			// 
			// tsmiAllToLeft
			// 
			this.tsmiAllToLeft.Name = "tsmiAllToLeft";
			this.tsmiAllToLeft.Size = new System.Drawing.Size(210, 22);
			this.tsmiAllToLeft.Text = "All to Left";
			this.tsmiAllToLeft.Click += new System.EventHandler(this.tsmiAllToLeft_Click);
			// 
			// tsmiAllToRight
			// 
			this.tsmiAllToRight.Name = "tsmiAllToRight";
			this.tsmiAllToRight.Size = new System.Drawing.Size(210, 22);
			this.tsmiAllToRight.Text = "All to Right";
			this.tsmiAllToRight.Click += new System.EventHandler(this.tsmiAllToRight_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(207, 6);
			// 
			// splitMarkerToolStripMenuItem
			// 
			this.splitMarkerToolStripMenuItem.Enabled = false;
			this.splitMarkerToolStripMenuItem.Name = "splitMarkerToolStripMenuItem";
			this.splitMarkerToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
			this.splitMarkerToolStripMenuItem.Text = "Split Marker:";
			// 
			// txtSplitCellsMarker
			// 
			this.txtSplitCellsMarker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtSplitCellsMarker.DropDownWidth = 150;
			this.txtSplitCellsMarker.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.txtSplitCellsMarker.MaxLength = 5;
			this.txtSplitCellsMarker.Name = "txtSplitCellsMarker";
			this.txtSplitCellsMarker.Size = new System.Drawing.Size(150, 21);
			this.txtSplitCellsMarker.SelectedIndexChanged += new System.EventHandler(this.txtSplitCellsMarker_SelectedIndexChanged);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(192, 6);
			// 
			// tsmiFindAndReplace
			// 
			this.tsmiFindAndReplace.Name = "tsmiFindAndReplace";
			this.tsmiFindAndReplace.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
			this.tsmiFindAndReplace.Size = new System.Drawing.Size(195, 22);
			this.tsmiFindAndReplace.Text = "&Find && Replace...";
            this.tsmiFindAndReplace.Click += new System.EventHandler(this.tsmiFind_Click);
			// 
			// tsmiGoto
			// 
			this.tsmiGoto.Name = "tsmiGoto";
			this.tsmiGoto.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G;
			this.tsmiGoto.Size = new System.Drawing.Size(195, 22);
			this.tsmiGoto.Text = "&Go To...";
			this.tsmiGoto.Click += new System.EventHandler(this.gotoToolStripMenuItem_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiShowDetailTabs,
            this.tsmiHideDetailTabs,
            this.tsmiShowRowNumbers,
            this.tsmiHideRowNumbers});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.viewToolStripMenuItem.Text = "&View";
			// 
			// tsmiShowDetailTabs
			// 
			this.tsmiShowDetailTabs.Image = global::BelneTia.Properties.Resources.tabset16x16;
			this.tsmiShowDetailTabs.Name = "tsmiShowDetailTabs";
			this.tsmiShowDetailTabs.Size = new System.Drawing.Size(169, 22);
			this.tsmiShowDetailTabs.Text = "Show Detail Tabs";
            this.tsmiShowDetailTabs.Click += new System.EventHandler(this.tsmiShowDetailTabs_Click);
			// 
			// tsmiHideDetailTabs
			// 
			this.tsmiHideDetailTabs.Image = global::BelneTia.Properties.Resources.tabset16x16;
			this.tsmiHideDetailTabs.Name = "tsmiHideDetailTabs";
			this.tsmiHideDetailTabs.Size = new System.Drawing.Size(169, 22);
			this.tsmiHideDetailTabs.Text = "Hide Detail Tabs";
			this.tsmiHideDetailTabs.Click += new System.EventHandler(this.tsmiHideDetailTabs_Click);
			// 
			// tsmiShowRowNumbers
			// 
			this.tsmiShowRowNumbers.Image = global::BelneTia.Properties.Resources.Show_Row_Numbers;
			this.tsmiShowRowNumbers.Name = "tsmiShowRowNumbers";
			this.tsmiShowRowNumbers.Size = new System.Drawing.Size(169, 22);
			this.tsmiShowRowNumbers.Text = "Show Row Numbers";
			this.tsmiShowRowNumbers.Click += new System.EventHandler(this.tsmiShowRowNumbers_Click);
			// 
			// tsmiHideRowNumbers
			// 
			this.tsmiHideRowNumbers.Image = global::BelneTia.Properties.Resources.Hide_Row_Numbers;
			this.tsmiHideRowNumbers.Name = "tsmiHideRowNumbers";
			this.tsmiHideRowNumbers.Size = new System.Drawing.Size(169, 22);
			this.tsmiHideRowNumbers.Text = "Hide Row Numbers";
			this.tsmiHideRowNumbers.Click += new System.EventHandler(this.tsmiHideRowNumbers_Click);
			// 
			// tsmiAction
			// 
			this.tsmiAction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiClearWarning,
            this.tsmiPrevWarning,
            this.tsmiNextWarning,
            this.tsmiClearAllWarnings,
            this.lToolStripMenuItem,
            this.tsmiFilter,
            this.tsmiTidy,
            this.tsmiSort,
            this.tsmiModifyStructure,
            this.tsmiAutoPopulate,
            this.tsmiDataAnalysis,
            this.tsmiDeduplication,
            this.tsmiTextMining});
			this.tsmiAction.Name = "tsmiAction";
			this.tsmiAction.Size = new System.Drawing.Size(49, 20);
			this.tsmiAction.Text = "&Action";
			// 
			// tsmiClearWarning
			// 
			this.tsmiClearWarning.Image = global::BelneTia.Properties.Resources.ClearWarning16x16;
			this.tsmiClearWarning.Name = "tsmiClearWarning";
			this.tsmiClearWarning.Size = new System.Drawing.Size(196, 22);
			this.tsmiClearWarning.Text = "Clear Warning";
			// 
			// tsmiPrevWarning
			// 
			this.tsmiPrevWarning.Image = global::BelneTia.Properties.Resources.PrevWarning16x16;
			this.tsmiPrevWarning.Name = "tsmiPrevWarning";
			this.tsmiPrevWarning.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
			this.tsmiPrevWarning.Size = new System.Drawing.Size(196, 22);
			this.tsmiPrevWarning.Text = "Previous Warning";
			this.tsmiPrevWarning.Click += new System.EventHandler(this.tsmiPrevWarning_Click);
			// 
			// tsmiNextWarning
			// 
			this.tsmiNextWarning.Image = global::BelneTia.Properties.Resources.NextWarning16x16;
			this.tsmiNextWarning.Name = "tsmiNextWarning";
			this.tsmiNextWarning.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
			this.tsmiNextWarning.Size = new System.Drawing.Size(196, 22);
			this.tsmiNextWarning.Text = "Next Warning";
			this.tsmiNextWarning.Click += new System.EventHandler(this.tsmiNextWarning_Click);
			// 
			// tsmiClearAllWarnings
			// 
			this.tsmiClearAllWarnings.Image = global::BelneTia.Properties.Resources.ClearAllWarnings16x16;
			this.tsmiClearAllWarnings.Name = "tsmiClearAllWarnings";
			this.tsmiClearAllWarnings.Size = new System.Drawing.Size(196, 22);
			this.tsmiClearAllWarnings.Text = "Clear All Warnings";
			this.tsmiClearAllWarnings.Click += new System.EventHandler(this.tsmiClearAllWarnings_Click);
			// 
			// lToolStripMenuItem
			// 
			this.lToolStripMenuItem.Name = "lToolStripMenuItem";
			this.lToolStripMenuItem.Size = new System.Drawing.Size(193, 6);
			// 
			// tsmiFilter
			// 
			this.tsmiFilter.Image = global::BelneTia.Properties.Resources.Filter;
			this.tsmiFilter.Name = "tsmiFilter";
			this.tsmiFilter.Size = new System.Drawing.Size(196, 22);
			this.tsmiFilter.Text = "Filter";
			this.tsmiFilter.Click += new System.EventHandler(this.tsmiFilter_Click);
			// 
			// tsmiTidy
			// 
			this.tsmiTidy.Image = global::BelneTia.Properties.Resources.Tidy;
			this.tsmiTidy.Name = "tsmiTidy";
			this.tsmiTidy.Size = new System.Drawing.Size(196, 22);
			this.tsmiTidy.Text = "Tidy";
			this.tsmiTidy.Click += new System.EventHandler(this.tsbTidy_Click);
			// 
			// tsmiSort
			// 
			this.tsmiSort.Image = global::BelneTia.Properties.Resources.SortHS;
			this.tsmiSort.Name = "tsmiSort";
			this.tsmiSort.Size = new System.Drawing.Size(196, 22);
			this.tsmiSort.Text = "Sort";
			this.tsmiSort.Click += new System.EventHandler(this.tsmiSort_Click);
			// 
			// tsmiModifyStructure
			// 
			this.tsmiModifyStructure.Image = global::BelneTia.Properties.Resources.modify_structure;
			this.tsmiModifyStructure.Name = "tsmiModifyStructure";
			this.tsmiModifyStructure.Size = new System.Drawing.Size(196, 22);
			this.tsmiModifyStructure.Text = "Modify Structure";
			this.tsmiModifyStructure.Click += new System.EventHandler(this.tsmiModifyStructure_Click);
			// 
			// tsmiAutoPopulate
			// 
			this.tsmiAutoPopulate.Image = global::BelneTia.Properties.Resources.autonumber;
			this.tsmiAutoPopulate.Name = "tsmiAutoPopulate";
			this.tsmiAutoPopulate.Size = new System.Drawing.Size(196, 22);
			this.tsmiAutoPopulate.Text = "Auto Populate";
			this.tsmiAutoPopulate.Click += new System.EventHandler(this.tsbAutoPopulate_Click);
			// 
			// tsmiDataAnalysis
			// 
			this.tsmiDataAnalysis.Image = global::BelneTia.Properties.Resources.dataanalysis;
			this.tsmiDataAnalysis.Name = "tsmiDataAnalysis";
			this.tsmiDataAnalysis.Size = new System.Drawing.Size(196, 22);
			this.tsmiDataAnalysis.Text = "Data Analysis";
			this.tsmiDataAnalysis.Click += new System.EventHandler(this.tsmiDataAnalysis_Click);
			// 
			// tsmiDeduplication
			// 
			this.tsmiDeduplication.Image = global::BelneTia.Properties.Resources.dedupe;
			this.tsmiDeduplication.Name = "tsmiDeduplication";
			this.tsmiDeduplication.Size = new System.Drawing.Size(196, 22);
			this.tsmiDeduplication.Text = "Deduplication";
			this.tsmiDeduplication.Click += new System.EventHandler(this.tsmiDeduplication_Click);
			// 
			// tsmiTextMining
			// 
			this.tsmiTextMining.Image = global::BelneTia.Properties.Resources.Text_Mining;
			this.tsmiTextMining.Name = "tsmiTextMining";
			this.tsmiTextMining.Size = new System.Drawing.Size(196, 22);
			this.tsmiTextMining.Text = "Text Mining";
			this.tsmiTextMining.Click += new System.EventHandler(this.tsmiTextMining_Click);
			// 
			// tsmiTools
			// 
			this.tsmiTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOptions,
            this.tsmiRDG});
			this.tsmiTools.Name = "tsmiTools";
			this.tsmiTools.Size = new System.Drawing.Size(44, 20);
			this.tsmiTools.Text = "&Tools";
			// 
			// tsmiOptions
			// 
			this.tsmiOptions.Image = global::BelneTia.Properties.Resources.options;
			this.tsmiOptions.Name = "tsmiOptions";
			this.tsmiOptions.Size = new System.Drawing.Size(203, 22);
			this.tsmiOptions.Text = "Options...";
			this.tsmiOptions.Click += new System.EventHandler(this.tsmiOptions_Click);
			// 
			// tsmiRDG
			// 
			this.tsmiRDG.Image = global::BelneTia.Properties.Resources.RDG;
			this.tsmiRDG.Name = "tsmiRDG";
			this.tsmiRDG.Size = new System.Drawing.Size(203, 22);
			this.tsmiRDG.Text = "Random Data Generator...";
			this.tsmiRDG.Click += new System.EventHandler(this.tsmiRDG_Click);
			// 
			// tsmiHelp
			// 
			this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOnlineHelp,
            this.tsmiOnlineSupport,
            this.tsmiLeaveFeedback,
            this.toolStripSeparator4,
            this.tsmiCheckForUpdate,
            this.developerCheckForUpdateToolStripMenuItem,
            this.tsmiEnterLicense,
            this.toolStripSeparator3,
            this.tsmiAbout});
			this.tsmiHelp.Name = "tsmiHelp";
			this.tsmiHelp.Size = new System.Drawing.Size(40, 20);
			this.tsmiHelp.Text = "&Help";
			// 
			// tsmiOnlineHelp
			// 
			this.tsmiOnlineHelp.Name = "tsmiOnlineHelp";
			this.tsmiOnlineHelp.Size = new System.Drawing.Size(322, 22);
			this.tsmiOnlineHelp.Text = "Online Documentation";
			this.tsmiOnlineHelp.Click += new System.EventHandler(this.tsmiOnlineHelp_Click);
			// 
			// tsmiOnlineSupport
			// 
			this.tsmiOnlineSupport.Name = "tsmiOnlineSupport";
			this.tsmiOnlineSupport.Size = new System.Drawing.Size(322, 22);
			this.tsmiOnlineSupport.Text = "Online Support";
			this.tsmiOnlineSupport.Click += new System.EventHandler(this.tsmiOnlineSupport_Click);
			// 
			// tsmiLeaveFeedback
			// 
			this.tsmiLeaveFeedback.Name = "tsmiLeaveFeedback";
			this.tsmiLeaveFeedback.Size = new System.Drawing.Size(322, 22);
			this.tsmiLeaveFeedback.Text = "CSV Easy Home";
			this.tsmiLeaveFeedback.Click += new System.EventHandler(this.tsmiLeaveFeedback_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(319, 6);
			// 
			// tsmiCheckForUpdate
			// 
			this.tsmiCheckForUpdate.Name = "tsmiCheckForUpdate";
			this.tsmiCheckForUpdate.Size = new System.Drawing.Size(322, 22);
			this.tsmiCheckForUpdate.Text = "Check for update...";
			this.tsmiCheckForUpdate.Click += new System.EventHandler(this.tsmiCheckForUpdate_Click);
			// 
			// developerCheckForUpdateToolStripMenuItem
			// 
			this.developerCheckForUpdateToolStripMenuItem.Name = "developerCheckForUpdateToolStripMenuItem";
			this.developerCheckForUpdateToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.F12)));
			this.developerCheckForUpdateToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
			this.developerCheckForUpdateToolStripMenuItem.Text = "Developer Check for update...";
			this.developerCheckForUpdateToolStripMenuItem.Visible = false;
			this.developerCheckForUpdateToolStripMenuItem.Click += new System.EventHandler(this.developerCheckForUpdateToolStripMenuItem_Click);
			// 
			// tsmiEnterLicense
			// 
			this.tsmiEnterLicense.Name = "tsmiEnterLicense";
			this.tsmiEnterLicense.Size = new System.Drawing.Size(322, 22);
			this.tsmiEnterLicense.Text = "Enter License Key...";
			this.tsmiEnterLicense.Click += new System.EventHandler(this.tsmiEnterLicense_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(319, 6);
			// 
			// tsmiAbout
			// 
			this.tsmiAbout.Name = "tsmiAbout";
			this.tsmiAbout.Size = new System.Drawing.Size(322, 22);
			this.tsmiAbout.Text = "&About...";
			this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
			// 
			// contextActionMenu
			// 
			this.contextActionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbUndo,
            this.toolStripMenuItem5,
            this.cbCut,
            this.cbCopy,
            this.cbPaste,
            this.cbPasteSpecial,
            this.cbCellEditor,
            this.toolStripSeparator7,
            this.cbAddRow,
            this.cbCloneRow,
            this.cbDeleteRow,
            this.toolStripMenuItem1,
            this.cbShiftCells,
            this.cbSplitCell,
            this.toolStripMenuItem3,
            this.cbFilter,
            this.cbTidy,
            this.cbSort,
            this.cbAutoPopulate,
            this.cbDeduplication,
            this.cbTextMining});
			this.contextActionMenu.Name = "contextActionMenu";
			this.contextActionMenu.Size = new System.Drawing.Size(178, 402);
			// 
			// cbUndo
			// 
			this.cbUndo.Image = global::BelneTia.Properties.Resources.Undo;
			this.cbUndo.Name = "cbUndo";
			this.cbUndo.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z;
			this.cbUndo.Size = new System.Drawing.Size(177, 22);
			this.cbUndo.Text = "Undo";
			this.cbUndo.Click += new System.EventHandler(this.cbUndo_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(174, 6);
			// 
			// cbCut
			// 
			this.cbCut.Image = global::BelneTia.Properties.Resources.Cut;
			this.cbCut.Name = "cbCut";
			this.cbCut.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
			this.cbCut.Size = new System.Drawing.Size(177, 22);
			this.cbCut.Text = "Cut";
			this.cbCut.Click += new System.EventHandler(this.cbCut_Click);
			// 
			// cbCopy
			// 
			this.cbCopy.Image = global::BelneTia.Properties.Resources.Copy;
			this.cbCopy.Name = "cbCopy";
			this.cbCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
			this.cbCopy.Size = new System.Drawing.Size(177, 22);
			this.cbCopy.Text = "Copy";
			this.cbCopy.Click += new System.EventHandler(this.cbCopy_Click);
			// 
			// cbPaste
			// 
			this.cbPaste.Image = global::BelneTia.Properties.Resources.Paste;
			this.cbPaste.Name = "cbPaste";
			this.cbPaste.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
			this.cbPaste.Size = new System.Drawing.Size(177, 22);
			this.cbPaste.Text = "Paste";
			this.cbPaste.Click += new System.EventHandler(this.cbPaste_Click);
			// 
			// cbPasteSpecial
			// 
			this.cbPasteSpecial.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbAppendToStart,
            this.cbAppendToEnd,
            this.toolStripMenuItem7,
            this.cbAppendToStartWithSpace,
            this.cbAppendToEndWithSpace});
			this.cbPasteSpecial.Name = "cbPasteSpecial";
			this.cbPasteSpecial.Size = new System.Drawing.Size(177, 22);
			this.cbPasteSpecial.Text = "Paste Special";
			// 
			// cbAppendToStart
			// 
			this.cbAppendToStart.Name = "cbAppendToStart";
			this.cbAppendToStart.Size = new System.Drawing.Size(217, 22);
			this.cbAppendToStart.Text = "Append to Start";
			this.cbAppendToStart.Click += new System.EventHandler(this.cbAppendToStart_Click);
			// 
			// cbAppendToEnd
			// 
			this.cbAppendToEnd.Name = "cbAppendToEnd";
			this.cbAppendToEnd.Size = new System.Drawing.Size(217, 22);
			this.cbAppendToEnd.Text = "Append to End";
			this.cbAppendToEnd.Click += new System.EventHandler(this.cbAppendToEnd_Click);
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(214, 6);
			// 
			// cbAppendToStartWithSpace
			// 
			this.cbAppendToStartWithSpace.Name = "cbAppendToStartWithSpace";
			this.cbAppendToStartWithSpace.Size = new System.Drawing.Size(217, 22);
			this.cbAppendToStartWithSpace.Text = "Append to Start with Space";
			this.cbAppendToStartWithSpace.Click += new System.EventHandler(this.cbAppendToStartWithSpace_Click);
			// 
			// cbAppendToEndWithSpace
			// 
			this.cbAppendToEndWithSpace.Name = "cbAppendToEndWithSpace";
			this.cbAppendToEndWithSpace.Size = new System.Drawing.Size(217, 22);
			this.cbAppendToEndWithSpace.Text = "Append to End with Space";
			this.cbAppendToEndWithSpace.Click += new System.EventHandler(this.cbAppendToEndWithSpace_Click);
			// 
			// cbCellEditor
			// 
			this.cbCellEditor.Name = "cbCellEditor";
			this.cbCellEditor.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
			this.cbCellEditor.Size = new System.Drawing.Size(177, 22);
			this.cbCellEditor.Text = "Cell Editor...";
			this.cbCellEditor.Click += new System.EventHandler(this.cbCellEditor_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(174, 6);
			// 
			// cbAddRow
			// 
			this.cbAddRow.Name = "cbAddRow";
			this.cbAddRow.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
			this.cbAddRow.Size = new System.Drawing.Size(177, 22);
			this.cbAddRow.Text = "Add Row";
			this.cbAddRow.Click += new System.EventHandler(this.cbAddRow_Click);
			// 
			// cbCloneRow
			// 
			this.cbCloneRow.Name = "cbCloneRow";
			this.cbCloneRow.Size = new System.Drawing.Size(177, 22);
			this.cbCloneRow.Text = "Clone Row";
			this.cbCloneRow.Click += new System.EventHandler(this.cbCloneRow_Click);
			// 
			// cbDeleteRow
			// 
			this.cbDeleteRow.Name = "cbDeleteRow";
			this.cbDeleteRow.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.cbDeleteRow.Size = new System.Drawing.Size(177, 22);
			this.cbDeleteRow.Text = "Delete Row";
			this.cbDeleteRow.Click += new System.EventHandler(this.cbDeleteRow_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 6);
			// 
			// cbShiftCells
			// 
			this.cbShiftCells.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rightSideCellsLeftToolStripMenuItem,
            this.leftSideCellsRightToolStripMenuItem,
            this.toolStripSeparator14,
            this.rightSideCellsRightToolStripMenuItem,
            this.leftSideCellsLeftToolStripMenuItem});
			this.cbShiftCells.Name = "cbShiftCells";
			this.cbShiftCells.Size = new System.Drawing.Size(177, 22);
			this.cbShiftCells.Text = "Shift Cells";
			// 
			// rightSideCellsLeftToolStripMenuItem
			// 
			this.rightSideCellsLeftToolStripMenuItem.Image = global::BelneTia.Properties.Resources.Shift_Left;
			this.rightSideCellsLeftToolStripMenuItem.Name = "rightSideCellsLeftToolStripMenuItem";
			this.rightSideCellsLeftToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.rightSideCellsLeftToolStripMenuItem.Text = "Right-Side Cells Left";
			this.rightSideCellsLeftToolStripMenuItem.Click += new System.EventHandler(this.rightSideCellsLeftToolStripMenuItem_Click);
			// 
			// leftSideCellsRightToolStripMenuItem
			// 
			this.leftSideCellsRightToolStripMenuItem.Image = global::BelneTia.Properties.Resources.ShiftRight;
			this.leftSideCellsRightToolStripMenuItem.Name = "leftSideCellsRightToolStripMenuItem";
			this.leftSideCellsRightToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.leftSideCellsRightToolStripMenuItem.Text = "Left-Side Cells Right";
			this.leftSideCellsRightToolStripMenuItem.Click += new System.EventHandler(this.leftSideCellsRightToolStripMenuItem_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(185, 6);
			// 
			// rightSideCellsRightToolStripMenuItem
			// 
			this.rightSideCellsRightToolStripMenuItem.Image = global::BelneTia.Properties.Resources.ShiftRight;
			this.rightSideCellsRightToolStripMenuItem.Name = "rightSideCellsRightToolStripMenuItem";
			this.rightSideCellsRightToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.rightSideCellsRightToolStripMenuItem.Text = "Right-Side Cells Right";
			this.rightSideCellsRightToolStripMenuItem.Click += new System.EventHandler(this.rightSideCellsRightToolStripMenuItem_Click);
			// 
			// leftSideCellsLeftToolStripMenuItem
			// 
			this.leftSideCellsLeftToolStripMenuItem.Image = global::BelneTia.Properties.Resources.Shift_Left;
			this.leftSideCellsLeftToolStripMenuItem.Name = "leftSideCellsLeftToolStripMenuItem";
			this.leftSideCellsLeftToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.leftSideCellsLeftToolStripMenuItem.Text = "Left-Side Cells Left";
			this.leftSideCellsLeftToolStripMenuItem.Click += new System.EventHandler(this.leftSideCellsLeftToolStripMenuItem_Click);
			// 
			// cbSplitCell
			// 
			this.cbSplitCell.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbInHalfToLeft,
            this.cbInHalfToRight,
            this.toolStripSeparator11,
            this.cbAllToLeft,
            this.cbAllToRight,
            this.toolStripSeparator12,
            this.splitMarkerToolStripMenuItem1,
            this.txtContextSplitMarker});
			this.cbSplitCell.Name = "cbSplitCell";
			this.cbSplitCell.Size = new System.Drawing.Size(177, 22);
			this.cbSplitCell.Text = "Split Cell";
			// 
			// cbInHalfToLeft
			// 
			this.cbInHalfToLeft.Name = "cbInHalfToLeft";
			this.cbInHalfToLeft.Size = new System.Drawing.Size(210, 22);
			this.cbInHalfToLeft.Text = "In Half to Left";
            this.cbInHalfToLeft.Click += new System.EventHandler(this.cbInHalfToLeft_Click);
			// 
			// cbInHalfToRight
			// 
			this.cbInHalfToRight.Name = "cbInHalfToRight";
			this.cbInHalfToRight.Size = new System.Drawing.Size(210, 22);
			this.cbInHalfToRight.Text = "In Half to Right";
            this.cbInHalfToRight.Click += new System.EventHandler(this.cbInHalfToRight_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(207, 6);
			// 
			// cbAllToLeft
			// 
			this.cbAllToLeft.Name = "cbAllToLeft";
			this.cbAllToLeft.Size = new System.Drawing.Size(210, 22);
			this.cbAllToLeft.Text = "All to Left";
            this.cbAllToLeft.Click += new System.EventHandler(this.cbAllToLeft_Click);
			// 
			// cbAllToRight
			// 
			this.cbAllToRight.Name = "cbAllToRight";
			this.cbAllToRight.Size = new System.Drawing.Size(210, 22);
			this.cbAllToRight.Text = "All to Right";
            this.cbAllToRight.Click += new System.EventHandler(this.cbAllToRight_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(207, 6);
			// 
			// splitMarkerToolStripMenuItem1
			// 
			this.splitMarkerToolStripMenuItem1.Enabled = false;
			this.splitMarkerToolStripMenuItem1.Name = "splitMarkerToolStripMenuItem1";
			this.splitMarkerToolStripMenuItem1.Size = new System.Drawing.Size(210, 22);
			this.splitMarkerToolStripMenuItem1.Text = "Split Marker:";
			// 
			// txtContextSplitMarker
			// 
			this.txtContextSplitMarker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtContextSplitMarker.DropDownWidth = 150;
			this.txtContextSplitMarker.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.txtContextSplitMarker.MaxLength = 1;
			this.txtContextSplitMarker.Name = "txtContextSplitMarker";
			this.txtContextSplitMarker.Size = new System.Drawing.Size(150, 21);
			this.txtContextSplitMarker.SelectedIndexChanged += new System.EventHandler(this.txtContextSplitMarker_SelectedIndexChanged);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(174, 6);
			// 
			// cbFilter
			// 
			this.cbFilter.Image = global::BelneTia.Properties.Resources.Filter;
			this.cbFilter.Name = "cbFilter";
			this.cbFilter.Size = new System.Drawing.Size(177, 22);
			this.cbFilter.Text = "Filter";
			this.cbFilter.Click += new System.EventHandler(this.cbFilter_Click);
			// 
			// cbTidy
			// 
			this.cbTidy.Image = global::BelneTia.Properties.Resources.Tidy;
			this.cbTidy.Name = "cbTidy";
			this.cbTidy.Size = new System.Drawing.Size(177, 22);
			this.cbTidy.Text = "Tidy";
			this.cbTidy.Click += new System.EventHandler(this.cbTidy_Click);
			// 
			// cbSort
			// 
			this.cbSort.Image = global::BelneTia.Properties.Resources.SortHS;
			this.cbSort.Name = "cbSort";
			this.cbSort.Size = new System.Drawing.Size(177, 22);
			this.cbSort.Text = "Sort";
			this.cbSort.Click += new System.EventHandler(this.cbSort_Click);
			// 
			// cbAutoPopulate
			// 
			this.cbAutoPopulate.Image = global::BelneTia.Properties.Resources.autonumber;
			this.cbAutoPopulate.Name = "cbAutoPopulate";
			this.cbAutoPopulate.Size = new System.Drawing.Size(177, 22);
			this.cbAutoPopulate.Text = "Auto Populate";
			this.cbAutoPopulate.Click += new System.EventHandler(this.cbAutoPopulate_Click);
			// 
			// cbDeduplication
			// 
			this.cbDeduplication.Image = global::BelneTia.Properties.Resources.dedupe;
			this.cbDeduplication.Name = "cbDeduplication";
			this.cbDeduplication.Size = new System.Drawing.Size(177, 22);
			this.cbDeduplication.Text = "Deduplication";
			this.cbDeduplication.Click += new System.EventHandler(this.cbDeduplication_Click);
			// 
			// cbTextMining
			// 
			this.cbTextMining.Image = global::BelneTia.Properties.Resources.Text_Mining;
			this.cbTextMining.Name = "cbTextMining";
			this.cbTextMining.Size = new System.Drawing.Size(177, 22);
			this.cbTextMining.Text = "Text Mining";
			this.cbTextMining.Click += new System.EventHandler(this.cbTextMining_Click);
			// 
			// gridIcons
			// 
			this.gridIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("gridIcons.ImageStream")));
			this.gridIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.gridIcons.Images.SetKeyName(0, "Blank16x16.ico");
			this.gridIcons.Images.SetKeyName(1, "Warning16x16.ico");
			this.gridIcons.Images.SetKeyName(2, "MultiWarning16x16.ico");
			// 
			// warningsGrid
			// 
			this.warningsGrid.AllowUserToAddRows = false;
			this.warningsGrid.AllowUserToDeleteRows = false;
			this.warningsGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			this.warningsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.warningsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.warningsGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.warningsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.warningsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.warningsGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.warningsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.warningsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
			this.warningsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.warningsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.warningsGrid.GridColor = System.Drawing.Color.LightGray;
			this.warningsGrid.Location = new System.Drawing.Point(0, 0);
			this.warningsGrid.Margin = new System.Windows.Forms.Padding(2);
			this.warningsGrid.MultiSelect = false;
			this.warningsGrid.Name = "warningsGrid";
			this.warningsGrid.ReadOnly = true;
			this.warningsGrid.RowHeadersVisible = false;
			this.warningsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.warningsGrid.ShowEditingIcon = false;
			this.warningsGrid.Size = new System.Drawing.Size(733, 119);
			this.warningsGrid.TabIndex = 6;
			// 
			// dataGridViewTextBoxColumn1
			// 
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewTextBoxColumn1.HeaderText = "Warning";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// splitterGrids
			// 
			this.splitterGrids.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitterGrids.Location = new System.Drawing.Point(0, 49);
			this.splitterGrids.Margin = new System.Windows.Forms.Padding(2);
			this.splitterGrids.Name = "splitterGrids";
			this.splitterGrids.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitterGrids.Panel1
			// 
			this.splitterGrids.Panel1.Controls.Add(this.panProgress);
			this.splitterGrids.Panel1.Controls.Add(this.dataGridCSV);
			// 
			// splitterGrids.Panel2
			// 
			this.splitterGrids.Panel2.Controls.Add(this.tabSet);
			this.splitterGrids.Panel2MinSize = 150;
			this.splitterGrids.Size = new System.Drawing.Size(737, 345);
			this.splitterGrids.SplitterDistance = 191;
			this.splitterGrids.SplitterWidth = 2;
			this.splitterGrids.TabIndex = 8;
			this.splitterGrids.TabStop = false;
			// 
			// panProgress
			// 
			this.panProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panProgress.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.panProgress.Controls.Add(this.panProgressInner);
			this.panProgress.Location = new System.Drawing.Point(240, 50);
			this.panProgress.Margin = new System.Windows.Forms.Padding(2);
			this.panProgress.Name = "panProgress";
			this.panProgress.Padding = new System.Windows.Forms.Padding(1);
			this.panProgress.Size = new System.Drawing.Size(317, 112);
			this.panProgress.TabIndex = 10;
			this.panProgress.Visible = false;
			// 
			// panProgressInner
			// 
			this.panProgressInner.BackColor = System.Drawing.SystemColors.Control;
			this.panProgressInner.Controls.Add(this.bCancel);
			this.panProgressInner.Controls.Add(this.lblStageText);
			this.panProgressInner.Controls.Add(this.lblProgressTitle);
			this.panProgressInner.Controls.Add(this.lblRemainingTime);
			this.panProgressInner.Controls.Add(this.newProgressBar);
			this.panProgressInner.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panProgressInner.Location = new System.Drawing.Point(1, 1);
			this.panProgressInner.Margin = new System.Windows.Forms.Padding(8);
			this.panProgressInner.Name = "panProgressInner";
			this.panProgressInner.Padding = new System.Windows.Forms.Padding(8);
			this.panProgressInner.Size = new System.Drawing.Size(315, 110);
			this.panProgressInner.TabIndex = 9;
			// 
			// bCancel
			// 
			this.bCancel.Location = new System.Drawing.Point(225, 55);
			this.bCancel.Margin = new System.Windows.Forms.Padding(2);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(77, 22);
			this.bCancel.TabIndex = 7;
			this.bCancel.Text = "Cancel";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancelProgress_Click);
			// 
			// lblStageText
			// 
			this.lblStageText.Location = new System.Drawing.Point(10, 36);
			this.lblStageText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblStageText.Name = "lblStageText";
			this.lblStageText.Size = new System.Drawing.Size(292, 13);
			this.lblStageText.TabIndex = 4;
			this.lblStageText.Text = "Opening source file";
			// 
			// lblProgressTitle
			// 
			this.lblProgressTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProgressTitle.Location = new System.Drawing.Point(10, 8);
			this.lblProgressTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblProgressTitle.Name = "lblProgressTitle";
			this.lblProgressTitle.Size = new System.Drawing.Size(292, 16);
			this.lblProgressTitle.TabIndex = 3;
			this.lblProgressTitle.Text = "Running \'Modify Structure\' action";
			// 
			// lblRemainingTime
			// 
			this.lblRemainingTime.Location = new System.Drawing.Point(10, 79);
			this.lblRemainingTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblRemainingTime.Name = "lblRemainingTime";
			this.lblRemainingTime.Size = new System.Drawing.Size(292, 13);
			this.lblRemainingTime.TabIndex = 2;
			this.lblRemainingTime.Text = "xxx";
			// 
			// newProgressBar
			// 
			this.newProgressBar.Location = new System.Drawing.Point(10, 55);
			this.newProgressBar.Margin = new System.Windows.Forms.Padding(2);
			this.newProgressBar.Name = "newProgressBar";
			this.newProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.newProgressBar.Properties.ShowTitle = true;
			this.newProgressBar.Size = new System.Drawing.Size(211, 22);
			this.newProgressBar.TabIndex = 1;
			// 
			// tabSet
			// 
			this.tabSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabSet.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tabSet.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tabSet.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
			this.tabSet.Location = new System.Drawing.Point(-1, 0);
			this.tabSet.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tabSet.LookAndFeel.UseWindowsXPTheme = true;
			this.tabSet.Margin = new System.Windows.Forms.Padding(2);
			this.tabSet.Name = "tabSet";
			this.tabSet.SelectedTabPage = this.tpWarnings;
			this.tabSet.Size = new System.Drawing.Size(741, 149);
			this.tabSet.TabIndex = 7;
			this.tabSet.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpInspector,
            this.tpWarnings});
			this.tabSet.Text = "xtraTabControl1";
			// 
			// tpWarnings
			// 
			this.tpWarnings.Controls.Add(this.warningsGrid);
			this.tpWarnings.Image = global::BelneTia.Properties.Resources.Warning16x16;
			this.tpWarnings.Margin = new System.Windows.Forms.Padding(2);
			this.tpWarnings.Name = "tpWarnings";
			this.tpWarnings.Size = new System.Drawing.Size(733, 119);
			this.tpWarnings.Text = "Warnings";
			// 
			// tpInspector
			// 
			this.tpInspector.Controls.Add(this.textGrid);
			this.tpInspector.Controls.Add(this.label4);
			this.tpInspector.Controls.Add(this.txtLength);
			this.tpInspector.Controls.Add(this.label3);
			this.tpInspector.Controls.Add(this.txtContents);
			this.tpInspector.Controls.Add(this.label1);
			this.tpInspector.Image = global::BelneTia.Properties.Resources.cellexaminer;
			this.tpInspector.Margin = new System.Windows.Forms.Padding(2);
			this.tpInspector.Name = "tpInspector";
			this.tpInspector.Size = new System.Drawing.Size(733, 119);
			this.tpInspector.Text = "Inspector";
			// 
			// textGrid
			// 
			this.textGrid.AllowUserToAddRows = false;
			this.textGrid.AllowUserToDeleteRows = false;
			this.textGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
			this.textGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			this.textGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.textGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.textGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.textGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.textGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.textGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Character,
            this.CharValue});
			this.textGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.textGrid.GridColor = System.Drawing.Color.LightGray;
			this.textGrid.Location = new System.Drawing.Point(1, 2);
			this.textGrid.Margin = new System.Windows.Forms.Padding(2);
			this.textGrid.MultiSelect = false;
			this.textGrid.Name = "textGrid";
			this.textGrid.ReadOnly = true;
			this.textGrid.RowHeadersVisible = false;
			this.textGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.textGrid.ShowEditingIcon = false;
			this.textGrid.Size = new System.Drawing.Size(220, 95);
			this.textGrid.TabIndex = 21;

			// 
			// Character
			// 
			this.Character.HeaderText = "Character";
			this.Character.Name = "Character";
			this.Character.ReadOnly = true;
			// 
			// CharValue
			// 
			this.CharValue.FillWeight = 50F;
			this.CharValue.HeaderText = "Value";
			this.CharValue.Name = "CharValue";
			this.CharValue.ReadOnly = true;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(339, 82);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(60, 13);
			this.label4.TabIndex = 20;
			this.label4.Text = "Characters";
			// 
			// txtLength
			// 
			this.txtLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtLength.Enabled = false;
			this.txtLength.Location = new System.Drawing.Point(285, 79);
			this.txtLength.Margin = new System.Windows.Forms.Padding(2);
			this.txtLength.Name = "txtLength";
			this.txtLength.Size = new System.Drawing.Size(50, 21);
			this.txtLength.TabIndex = 19;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(237, 82);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(44, 13);
			this.label3.TabIndex = 18;
			this.label3.Text = "Length:";
			// 
			// txtContents
			// 
			this.txtContents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtContents.Enabled = false;
			this.txtContents.Location = new System.Drawing.Point(285, 0);
			this.txtContents.Margin = new System.Windows.Forms.Padding(2);
			this.txtContents.Multiline = true;
			this.txtContents.Name = "txtContents";
			this.txtContents.Size = new System.Drawing.Size(447, 76);
			this.txtContents.TabIndex = 17;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(226, 5);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 13);
			this.label1.TabIndex = 16;
			this.label1.Text = "Contents:";
			// 
			// autoUpdateChecker
			// 
			this.autoUpdateChecker.WorkerSupportsCancellation = true;
			this.autoUpdateChecker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.autoUpdateChecker_DoWork);
			this.autoUpdateChecker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.autoUpdateChecker_RunWorkerCompleted);
			// 
			// contextColumnHeaderMenu
			// 
			this.contextColumnHeaderMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbFreeze,
            this.cbUnFreeze});
			this.contextColumnHeaderMenu.Name = "contextColumnHeaderMenu";
			this.contextColumnHeaderMenu.Size = new System.Drawing.Size(189, 48);
			// 
			// cbFreeze
			// 
			this.cbFreeze.Name = "cbFreeze";
			this.cbFreeze.Size = new System.Drawing.Size(188, 22);
			this.cbFreeze.Text = "Freeze at this Column";
			this.cbFreeze.Click += new System.EventHandler(this.cbFreeze_Click);
			// 
			// cbUnFreeze
			// 
			this.cbUnFreeze.Name = "cbUnFreeze";
			this.cbUnFreeze.Size = new System.Drawing.Size(188, 22);
			this.cbUnFreeze.Text = "Unfreeze All";
			this.cbUnFreeze.Click += new System.EventHandler(this.cbUnFreeze_Click);
			// 
			// Main
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ClientSize = new System.Drawing.Size(737, 416);
			this.Controls.Add(this.splitterGrids);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStripSource);
			this.Controls.Add(this.menus);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menus;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MinimumSize = new System.Drawing.Size(408, 190);
			this.Name = "Main";
			this.Text = "BelneTia";
			this.Load += new System.EventHandler(this.Main_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Main_DragDrop);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Main_DragEnter);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
			this.Resize += new System.EventHandler(this.Main_Resize);
			this.toolStripSource.ResumeLayout(false);
			this.toolStripSource.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridCSV)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.menus.ResumeLayout(false);
			this.menus.PerformLayout();
			this.contextActionMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.warningsGrid)).EndInit();
			this.splitterGrids.Panel1.ResumeLayout(false);
			this.splitterGrids.Panel2.ResumeLayout(false);
			this.splitterGrids.ResumeLayout(false);
			this.panProgress.ResumeLayout(false);
			this.panProgressInner.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.newProgressBar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabSet)).EndInit();
			this.tabSet.ResumeLayout(false);
			this.tpWarnings.ResumeLayout(false);
			this.tpInspector.ResumeLayout(false);
			this.tpInspector.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textGrid)).EndInit();
			this.contextColumnHeaderMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
