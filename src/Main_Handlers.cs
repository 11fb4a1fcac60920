/*
 * Main's lifecycle and data display. Open, New and drag-drop build a Processor; RunJob hands it to
 * backgroundWorker. The completion handler closes the job's source, then routes the job by kind: a
 * load replaces the data through CloseData and ShowData, and an action goes to JobCompleted.
 * ShowData opens a FastDataReaderWriter over the job's row file. The grid then pulls every cell
 * through CellValueNeeded and CellValue, with pending edits taking precedence over the file.
 * _reader, _columns, _rowPositions and _tempFiles describe the current data. CreateJob builds each
 * action job from them, and CloseData resets them and deletes every row file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BelneTia.Core;
using BelneTia.Properties;
using BelneTia.TDR;

namespace BelneTia
{
	/// <summary>
	/// Start, open, view, new, close and exit, and the background worker that runs every
	/// processor job.
	/// </summary>
	public partial class Main : Form
	{
		/// <summary>
		/// The grid's reader over the current row file. Null means nothing is loaded, which most
		/// handlers test first.
		/// </summary>
		private FastDataReaderWriter _reader;
		/// <summary>
		/// The data columns in order. Data column i is shown in grid column i + 2.
		/// </summary>
		private List<ProcessorColumn> _columns = new List<ProcessorColumn>();
		/// <summary>
		/// Passed by ref to the grid's reader, each job's source reader and the finder, so they
		/// share one row index.
		/// </summary>
		private ProcessorRowPositionData _rowPositions;
		private List<long> _warningPositions;
		private string _sourceFile = string.Empty;
		/// <summary>
		/// Delimiter, qualifier and header flag of the current data. ShowData copies them from the
		/// job, and CreateJob copies them into each new job.
		/// </summary>
		private char _delimiter = ',';
		private char _qualifier = '"';
		private bool _hasHeader = true;
		/// <summary>
		/// Unsaved changes: set by New, by completed actions and by Replace All, and cleared by
		/// CloseData.
		/// </summary>
		private bool _dirty;
		/// <summary>
		/// The job given to backgroundWorker. The completion handler reads it back, since e.Result
		/// carries only the success flag.
		/// </summary>
		private Processor _job;
		/// <summary>
		/// Every row file shown since the data was opened. The last one is current, and CloseData
		/// deletes them all.
		/// </summary>
		private List<string> _tempFiles = new List<string>();
		// ImageList.Images hands out a new copy at each read, so the grid reads its icons from here.
		private Image[] _warningIcons;

		public Main()
		{
			InitializeComponent();
			// Icons indexed as WarningIconIndex returns them: no warnings, one warning, several
			// warnings.
			_warningIcons = new Image[] { gridIcons.Images[0], gridIcons.Images[1], gridIcons.Images[2] };
			tsmiClearWarning.Click += tsbClearWarning_Click;
			FillSplitMarkers();
		}

		#region Start and close

		private void Main_Load(object sender, EventArgs e)
		{
			Settings settings = Settings.Default;

			// A value of -1 or an empty string means a setting was never set, so a default is
			// filled in.
			if (settings.TextCodePage == -1)
				settings.TextCodePage = Encoding.Default.CodePage;
			if (settings.TempFolder.Length == 0)
				settings.TempFolder = Path.GetTempPath();
			if (settings.ReportsPath.Length == 0)
				settings.ReportsPath = Path.Combine(Application.StartupPath, "Reports") + Path.DirectorySeparatorChar;
			if (settings.CultureLCID == -1)
				settings.CultureLCID = CultureInfo.CurrentCulture.LCID;

			if (settings.WindowWidth > 0 && settings.WindowHeight > 0)
			{
				StartPosition = FormStartPosition.Manual;
				Bounds = new Rectangle(settings.WindowLeft, settings.WindowTop, settings.WindowWidth, settings.WindowHeight);
			}
			// A window saved as minimized reopens in the normal state.
			WindowState = (FormWindowState)settings.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : (FormWindowState)settings.WindowState;

			// A splitter distance of zero means none was saved, so the designer's value is kept.
			if (settings.SplitterDistance > 0)
				splitterGrids.SplitterDistance = settings.SplitterDistance;

			ShowRowNumbers(settings.ShowRowNumbers);
			ShowDetailTabs(settings.DetailsTabVisible);

			UpdateMenus();
			UpdateTitle();

			// Closed once shown: Mono's Show fails on a form closed in its Load.
			if (!CheckLicenseAtStart())
				BeginInvoke(new MethodInvoker(Close));
		}

		private void Main_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing stops if the user cancels the save prompt.
			if (!AskToSaveEdits())
			{
				e.Cancel = true;
				return;
			}

			Settings settings = Settings.Default;
			settings.WindowState = (int)WindowState;
			// Bounds are stored only in the normal state, so closing while maximized keeps the
			// last normal size.
			if (WindowState == FormWindowState.Normal)
			{
				settings.WindowLeft = Left;
				settings.WindowTop = Top;
				settings.WindowWidth = Width;
				settings.WindowHeight = Height;
			}
			settings.SplitterDistance = splitterGrids.SplitterDistance;
			settings.Save();
		}

		private void Main_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Deletes the row files after the form has closed.
			CloseData();
		}

		private void Main_Resize(object sender, EventArgs e)
		{
			CentreProgress();
		}

		/// <summary>
		/// Offers to save unsaved edits; false when the user cancels.
		/// </summary>
		private bool AskToSaveEdits()
		{
			if (!_dirty || _reader == null)
				return true;

			switch (Utils.MyMessageBox("The data has unsaved changes.\n\nDo you want to save them?", this, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					tsmiSave_Click(this, EventArgs.Empty);
					// Returns true only if tsmiSave_Click has cleared _dirty by the time it
					// returns.
					return !_dirty;
				case DialogResult.No:
					return true;
				default:
					// Cancel, or dismissing the box, keeps the data open.
					return false;
			}
		}

		#endregion

		#region Open, new, close and exit

		private void tsbOpen_Click(object sender, EventArgs e)
		{
			OpenData(string.Empty);
		}

		private void Main_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted, shown as a copy.
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		private void Main_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
			// Only the first dropped file is opened.
			if (files != null && files.Length > 0)
				OpenData(files[0]);
		}

		private void dataGridCSV_DragEnter(object sender, DragEventArgs e)
		{
			Main_DragEnter(sender, e);
		}

		private void dataGridCSV_DragDrop(object sender, DragEventArgs e)
		{
			Main_DragDrop(sender, e);
		}

		/// <summary>
		/// Shows the Open dialog (with a dropped file passed in) and loads the chosen file.
		/// </summary>
		private void OpenData(string passedFilename)
		{
			// Blocked while a job runs or when the user cancels the save prompt.
			if (backgroundWorker.IsBusy || !AskToSaveEdits())
				return;

			using (OpenFile dialog = new OpenFile())
			{
				dialog.Delimiter = Settings.Default.ReadDelimiter;
				dialog.Qualifier = Settings.Default.ReadQualifier;
				dialog.PassedFilename = passedFilename;

				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				Processor job = JobFromOpenDialog(dialog);
				// The row files are read and written in TextCodePage, so the loaded file's encoding
				// becomes it; an append only reads its file in the chosen encoding.
				Settings.Default.TextCodePage = job.CodePage;
				// The missing-file check comes after the choices are stored, so they are
				// remembered even when the file is absent.
				if (!File.Exists(job.SourceFile))
				{
					Utils.MyMessageBox("Unable to find file:\n\n" + job.SourceFile, this, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				RunJob(job, "Opening " + Path.GetFileName(job.SourceFile));
			}
		}

		/// <summary>
		/// Builds the load job from the dialog's choices and remembers them in the settings.
		/// </summary>
		private Processor JobFromOpenDialog(OpenFile dialog)
		{
			Settings settings = Settings.Default;
			Processor job = CreateLoadJob(dialog);
			// Tabs 0 and 1 (delimited and fixed width) take row limit, skip count and encoding
			// from the dialog. The third tab takes none of them and keeps the current
			// TextCodePage.
			bool limits = dialog.tabs.SelectedTabPageIndex < 2;

			// -1 means no limit and no skipped rows. ParseCount makes any checked entry at least
			// 1.
			job.RowLimit = limits && dialog.chkRowLimit.Checked ? ParseCount(dialog.txtRowLimit.Text) : -1;
			job.SkipRows = limits && dialog.chkSkipRows.Checked ? ParseCount(dialog.txtSkipCount.Text) : -1;
			job.CodePage = limits ? Utils.SelectedCodePage(dialog.cmbEncoding) : settings.TextCodePage;

			// The -1 values are stored too, so an unchecked option stays unchecked next time.
			settings.LastOpenTab = dialog.tabs.SelectedTabPageIndex;
			settings.OpenRowLimit = job.RowLimit;
			settings.OpenSkipRowCount = job.SkipRows;
			return job;
		}

		private Processor CreateLoadJob(OpenFile dialog)
		{
			Settings settings = Settings.Default;
			Processor job = new Processor();

			switch (dialog.tabs.SelectedTabPageIndex)
			{
				case 0:
					job.SourceFile = dialog.txtFilename.Text;
					job.Delimiter = Utils.Text2Char(dialog.cmbDelimiter.Text.Replace("&", "&&"));
					job.Qualifier = Utils.Text2Char(dialog.cmbQualifier.Text);
					job.HeaderRow = dialog.chkHeaderRow.Checked;
					job.ForceUniqueColumnNames = dialog.chkForceUniqueColumnNames.Checked;
					job.TwoPassLoad = dialog.chkTwoPassLoad.Checked;
					job.TrimColumnWhiteSpace = dialog.chkTrimFields.Checked;
					job.PreserveLineBreaks = dialog.chkPreserveLinebreaks.Checked;
					// With no selection, the first line-break type is used.
					job.LineBreakType = (TextDataLineBreakTypes)Math.Max(0, dialog.cmbLinebreak.SelectedIndex);

					settings.ReadDelimiter = job.Delimiter;
					settings.ReadQualifier = job.Qualifier;
					settings.ReadHeaderRow = job.HeaderRow;
					settings.ForceUniqueColumnNames = job.ForceUniqueColumnNames;
					settings.TwoPassLoad = job.TwoPassLoad;
					settings.TrimColumnWhiteSpace = job.TrimColumnWhiteSpace;
					settings.PreserveColLinebreaks = job.PreserveLineBreaks;
					settings.LastOpenLinebreak = (int)job.LineBreakType;
					settings.LastReadFileName = job.SourceFile;
					settings.RecentOpenList = AddToRecentList(settings.RecentOpenList, job.SourceFile);
					break;
				case 1:
					job.LoadType = ProcessorLoadTypes.FixedWidth;
					job.SourceFile = dialog.txtFixedFilename.Text;
					// Fixed-width files are read without a header row.
					job.HeaderRow = false;
					for (int col = 0; col < dialog.fixedWidthGrid.Columns.Count; col++)
					{
						// Each grid column tagged "T" adds its index to the fixed positions.
						if ((string)dialog.fixedWidthGrid.Columns[col].Tag == "T")
							job.FixedPositions.Add(col);
					}
					settings.FixedLastReadFileName = job.SourceFile;
					settings.FixedRecentOpenList = AddToRecentList(settings.FixedRecentOpenList, job.SourceFile);
					break;
				default:
					job.SourceFile = dialog.txtCBDFilename.Text;
					job.CBD = true;
					settings.CBDLastReadFileName = job.SourceFile;
					settings.CBDRecentOpenList = AddToRecentList(settings.CBDRecentOpenList, job.SourceFile);
					break;
			}

			return job;
		}

		/// <summary>
		/// Puts the file first in a '¬'-separated recent list of at most ten.
		/// </summary>
		private static string AddToRecentList(string list, string fileName)
		{
			// Empty entries are dropped, so an empty list starts with no files. Adding "B" to
			// "a¬b" removes "b" ignoring case and gives "B¬a".
			List<string> files = new List<string>(list.Split(new char[] { '¬' }, StringSplitOptions.RemoveEmptyEntries));
			files.RemoveAll(delegate(string f) { return string.Compare(f, fileName, StringComparison.OrdinalIgnoreCase) == 0; });
			files.Insert(0, fileName);
			// Entries past the first ten are dropped.
			if (files.Count > 10)
				files.RemoveRange(10, files.Count - 10);
			return string.Join("¬", files.ToArray());
		}

		private static int ParseCount(string text)
		{
			int value;
			// A failed parse leaves 0, and the floor is 1: "500" gives 500, while "", "abc" and
			// "-3" all give 1.
			int.TryParse(text, out value);
			return Math.Max(1, value);
		}

		private void tsbNew_Click(object sender, EventArgs e)
		{
			tsmiNew_Click(sender, e);
		}

		/// <summary>
		/// Asks for a number of columns and starts a data set of "Column 1".."Column N" with one
		/// empty row.
		/// </summary>
		private void tsmiNew_Click(object sender, EventArgs e)
		{
			if (backgroundWorker.IsBusy || !AskToSaveEdits())
				return;

			using (NewData dialog = new NewData())
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				Processor job = new Processor();
				job.Delimiter = Settings.Default.ReadDelimiter;
				job.Qualifier = Settings.Default.ReadQualifier;
				job.CodePage = Settings.Default.TextCodePage;
				List<string> names = new List<string>();
				// For example, 3 gives "Column 1", "Column 2" and "Column 3".
				for (int i = 1; i <= (int)dialog.numColumns.Value; i++)
					names.Add("Column " + i);

				job.CreateNewData(names);
				// CloseData must run before ShowData. It deletes every listed row file, and
				// ShowData adds the new one to that list.
				CloseData();
				ShowData(job, string.Empty);
				// A new data set has no file, so it starts unsaved.
				_dirty = true;
			}
		}

		private void tsmiClose_Click(object sender, EventArgs e)
		{
			if (backgroundWorker.IsBusy || !AskToSaveEdits())
				return;

			CloseData();
		}

		private void tsmiExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Closes the data set and removes its row files.
		/// </summary>
		private void CloseData()
		{
			// The reader is closed before its row files are deleted.
			if (_reader != null)
				_reader.Close();
			_reader = null;
			_dirty = false;
			_sourceFile = string.Empty;
			_saveOptions = null;
			_columns = new List<ProcessorColumn>();
			ClearHistory();

			foreach (string file in _tempFiles)
			{
				// A file that cannot be deleted is skipped, and the rest are still removed.
				try { File.Delete(file); } catch { }
			}
			_tempFiles.Clear();

			// Rows are cleared before columns, and the grid stays disabled until ShowData enables
			// it.
			dataGridCSV.RowCount = 0;
			dataGridCSV.Columns.Clear();
			dataGridCSV.Enabled = false;
			warningsGrid.Rows.Clear();
			UpdateMenus();
			UpdateStatus();
			UpdateTitle();
		}

		#endregion

		#region Background worker

		/// <summary>
		/// Runs a processor job on backgroundWorker behind panProgress.
		/// </summary>
		private void RunJob(Processor job, string title)
		{
			// The job is kept for the completion handler, which takes it from _job.
			_job = job;
			ShowProgress(title, true);
			backgroundWorker.RunWorkerAsync(job);
		}

		/// <summary>
		/// Shows panProgress with a title; the menus, toolbar and grid wait until HideProgress.
		/// </summary>
		private void ShowProgress(string title, bool cancellable)
		{
			lblProgressTitle.Text = title;
			lblStageText.Text = string.Empty;
			lblRemainingTime.Text = string.Empty;
			newProgressBar.Position = 0;
			// Cancel is enabled only for cancellable work. Menus, toolbar and grid stay disabled
			// until HideProgress.
			bCancel.Enabled = cancellable;
			CentreProgress();
			panProgress.Visible = true;
			panProgress.BringToFront();
			dataGridCSV.Enabled = false;
			menus.Enabled = false;
			toolStripSource.Enabled = false;
		}

		private void HideProgress()
		{
			panProgress.Visible = false;
			menus.Enabled = true;
			toolStripSource.Enabled = true;
			// The grid is enabled again only if data is loaded.
			dataGridCSV.Enabled = _reader != null;
		}

		private void CentreProgress()
		{
			// Centred in the grid's panel and kept at 0 or more. A panel 800 wide with a 300-wide
			// progress panel gives Left 250.
			panProgress.Left = Math.Max(0, (splitterGrids.Panel1.Width - panProgress.Width) / 2);
			panProgress.Top = Math.Max(0, (splitterGrids.Panel1.Height - panProgress.Height) / 2);
		}

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			Processor job = (Processor)e.Argument;
			// Run's boolean success becomes e.Result; the completion handler reads it.
			e.Result = job.Run(backgroundWorker);
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			newProgressBar.Position = e.ProgressPercentage;
			// UserState, when present, is a stage text plus a remaining-time text. An empty
			// remaining time clears its label.
			string[] texts = e.UserState as string[];
			if (texts != null)
			{
				lblStageText.Text = texts[0];
				lblRemainingTime.Text = texts[1].Length > 0 ? "Remaining: " + texts[1] : string.Empty;
			}
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			HideProgress();

			Processor job = _job;
			// An exception thrown by the worker becomes the job's error message.
			if (e.Error != null)
				job.LastErrorMessage = e.Error.Message;

			// The job's source reader is closed whatever the outcome.
			if (job.Source != null)
				job.Source.Close();

			// Cancellation is reported first, then failure, and only a successful job is routed by
			// kind.
			if (job.Cancelled)
				tslStatus.Text = "Cancelled";
			else if (e.Error != null || !(bool)e.Result)
				Utils.MyMessageBox("The job could not be completed:\n\n" + job.LastErrorMessage, this, MessageBoxButtons.OK, MessageBoxIcon.Error);
			else if (job.ActionType == ProcessorActionTypes.LoadAndCheck)
			{
				// Fixed-width and CBD loads take the remembered delimiter and qualifier, since
				// they have none of their own.
				if (job.LoadType != ProcessorLoadTypes.CSV)
				{
					job.Delimiter = Settings.Default.ReadDelimiter;
					job.Qualifier = Settings.Default.ReadQualifier;
				}
				// CloseData comes first so the new row file, added by ShowData, is not deleted
				// with the old ones.
				CloseData();
				ShowData(job, job.SourceFile);
				// Row 0 is checked on its own. The search from row 0 is used only when row 0 has
				// no warnings.
				if (Settings.Default.GotoFirstWarning && _reader.WarningCount > 0)
					GotoRow(_reader.HasWarnings(0) ? 0 : (int)_reader.FindWarningPosition(0, true));
			}
			else if (job.SaveOptions != null)
				SaveCompleted(job);
			else if (job.ActionType == ProcessorActionTypes.DataAnalysis || job.ActionType == ProcessorActionTypes.TextMining)
				ReportCompleted(job);
			else
				JobCompleted(job);
		}

		/// <summary>
		/// A job over the current data: it reads the row file through a reader of its own with the
		/// pending edits, deleted rows and cleared warnings of the grid's.
		/// </summary>
		private Processor CreateJob(ProcessorActionTypes type, string description)
		{
			Processor job = new Processor();
			job.ActionType = type;
			job.Description = description;
			job.Delimiter = _delimiter;
			job.Qualifier = _qualifier;
			job.HeaderRow = _hasHeader;
			job.CodePage = Settings.Default.TextCodePage;
			// The job receives the same column list object that the grid uses.
			job.SourceColumns = _columns;
			job.Source = new FastDataReaderWriter();
			// The job's own reader opens the latest row file and shares the row and warning
			// positions by ref.
			job.Source.Open(_tempFiles[_tempFiles.Count - 1], _columns.Count, ref _rowPositions, ref _warningPositions, _reader.WarningCount);
			job.Source.UEdits = _reader.UEdits;
			// The job gets a clone of the cleared-warning bits, so its reader does not share the
			// grid reader's BitArray.
			job.Source.WarningsCleared = (System.Collections.BitArray)_reader.WarningsCleared.Clone();
			return job;
		}

		/// <summary>
		/// Shows the new data of an action or append job, kept in the history, and its report.
		/// </summary>
		private void JobCompleted(Processor job)
		{
			// The history entry is added before the new data is shown.
			AddHistory(job.Description);
			ShowData(job, string.Empty);
			_dirty = true;
			if (job.ResultMessage.Length > 0)
				Utils.MyMessageBox(job.ResultMessage, this, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void bCancelProgress_Click(object sender, EventArgs e)
		{
			bCancel.Enabled = false;
			backgroundWorker.CancelAsync();
		}

		#endregion

		#region View

		/// <summary>
		/// Shows a job's row file in the grid: row numbers, warning icons, then one column each.
		/// </summary>
		private void ShowData(Processor job, string sourceFile)
		{
			// The row file is listed first, even when Open fails, so CloseData still deletes it.
			_tempFiles.Add(job.RowFile);
			FastDataReaderWriter reader = new FastDataReaderWriter();
			reader.RowCacheSize = Math.Max(1, Settings.Default.RowCacheSize);
			_rowPositions = job.RowPositions;
			_warningPositions = job.WarningPositions;
			// On failure the message is shown, and the current reader, columns and grid stay as
			// they were.
			if (!reader.Open(job.RowFile, job.Columns.Count, ref _rowPositions, ref _warningPositions, job.WarningCount))
			{
				Utils.MyMessageBox("Unable to open the data:\n\n" + reader.LastErrorMessage, this, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (_reader != null)
				_reader.Close();
			_reader = reader;
			_columns = job.Columns;
			// An empty sourceFile keeps the previous name, so action results still carry the
			// loaded file's name.
			if (sourceFile.Length > 0)
				_sourceFile = sourceFile;
			_delimiter = job.Delimiter;
			_qualifier = job.Qualifier;
			_hasHeader = job.HeaderRow;

			dataGridCSV.RowCount = 0;
			dataGridCSV.Columns.Clear();

			DataGridViewTextBoxColumn numbers = new DataGridViewTextBoxColumn();
			numbers.HeaderText = string.Empty;
			numbers.ReadOnly = true;
			numbers.Frozen = true;
			numbers.SortMode = DataGridViewColumnSortMode.NotSortable;
			numbers.DefaultCellStyle.ForeColor = Color.Gray;
			// Fits the digits of the row count plus "W" as margin; 12345 rows measures "12345W".
			numbers.Width = TextRenderer.MeasureText(reader.RowCount.ToString() + "W", dataGridCSV.Font).Width;
			numbers.Visible = Settings.Default.ShowRowNumbers;
			dataGridCSV.Columns.Add(numbers);

			DataGridViewImageColumn icons = new DataGridViewImageColumn();
			icons.HeaderText = string.Empty;
			icons.ReadOnly = true;
			icons.Frozen = true;
			icons.Width = 20;
			icons.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridCSV.Columns.Add(icons);

			// Each data column follows the two fixed columns, so data column i lands at grid index
			// i + 2.
			foreach (ProcessorColumn column in _columns)
			{
				DataGridViewTextBoxColumn gridColumn = new DataGridViewTextBoxColumn();
				gridColumn.Name = column.ColumnName;
				gridColumn.HeaderText = column.ColumnName;
				gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
				gridColumn.Width = ColumnWidth(column);
				dataGridCSV.Columns.Add(gridColumn);
			}

			// The grid fetches each cell's value through CellValueNeeded as rows come into view.
			dataGridCSV.RowCount = VisibleRowCount();
			dataGridCSV.Enabled = true;
			UpdateMenus();
			UpdateStatus();
			UpdateTitle();
		}

		/// <summary>
		/// The width that shows a column's longest value, within reason.
		/// </summary>
		private int ColumnWidth(ProcessorColumn column)
		{
			// At most 100 characters are measured, plus "W" as margin, and the width is never
			// below 40.
			string longest = column.LongestString.Length > 100 ? column.LongestString.Substring(0, 100) : column.LongestString;
			return Math.Max(40, TextRenderer.MeasureText(longest + "W", dataGridCSV.Font).Width);
		}

		private int VisibleRowCount()
		{
			return _reader == null ? 0 : _reader.VisibleRowCount;
		}

		private void dataGridCSV_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (_reader == null || e.RowIndex < 0)
				return;

			if (e.ColumnIndex == 0)
			{
				// Row numbers are shown 1-based.
				e.Value = (e.RowIndex + 1).ToString();
				return;
			}

			if (e.ColumnIndex == 1)
			{
				// GotoRow loads the row so its warnings can be read from CurrRow.
				_reader.GotoRow(e.RowIndex);
				e.Value = _warningIcons[WarningIconIndex(_reader.CurrRow)];
			}
			else
				e.Value = CellValue(e.RowIndex, e.ColumnIndex);
		}

		/// <summary>
		/// The shown value of a data cell: its pending edit, else the row file's value.
		/// </summary>
		private string CellValue(int row, int gridColumn)
		{
			// Edits are keyed by grid column, so the index is converted to a data column only for
			// the file read.
			string edit = _reader.UEdits.GetEdit(row, gridColumn);
			if (edit != null)
				return edit;

			_reader.GotoRow(row);
			int col = gridColumn - 2;
			// A row with fewer columns than the data shows an empty value in the missing cells.
			return col >= 0 && col < _reader.CurrRow.Columns.Count ? _reader.CurrRow.Columns[col].CellValue : string.Empty;
		}

		private static int WarningIconIndex(FastCacheRow row)
		{
			// Hidden warnings count as none. Otherwise one warning gives icon 1, and two or more
			// give icon 2.
			if (row.IgnoreWarnings || row.Warnings.Count == 0)
				return 0;
			return row.Warnings.Count == 1 ? 1 : 2;
		}

		private void dataGridCSV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Line breaks kept in a value show as spaces, so each row keeps one line.
			string text = e.Value as string;
			if (text != null && e.ColumnIndex > 1 && (text.IndexOf('\n') > -1 || text.IndexOf('\r') > -1))
			{
				// "\r\n" is replaced first, so "a\r\nb" gives "a b" with one space instead of two.
				e.Value = text.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
				e.FormattingApplied = true;
			}
		}

		private void dataGridCSV_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
		}

		private void dataGridCSV_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void dataGridCSV_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Entering a row refreshes the Warnings tab for that row.
			ShowRowWarnings(e.RowIndex);
		}

		private void dataGridCSV_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A right click makes the cell current and opens the action menu there.
			if (e.Button == MouseButtons.Right && e.RowIndex > -1 && e.ColumnIndex > 1)
			{
				dataGridCSV.CurrentCell = dataGridCSV[e.ColumnIndex, e.RowIndex];
				contextActionMenu.Show(Cursor.Position);
			}
		}

		/// <summary>
		/// Makes a row current, keeping the current column where there is one.
		/// </summary>
		private void GotoRow(int row)
		{
			if (row < 0 || row >= dataGridCSV.RowCount)
				return;

			// Keeps the current column; without one it picks column 2, or the last column if there
			// are fewer. Math.Max then moves a cell on the number or icon column to column 2.
			int col = dataGridCSV.CurrentCell != null ? dataGridCSV.CurrentCell.ColumnIndex : Math.Min(2, dataGridCSV.ColumnCount - 1);
			dataGridCSV.CurrentCell = dataGridCSV[Math.Max(col, Math.Min(2, dataGridCSV.ColumnCount - 1)), row];
		}

		private void tsmiShowRowNumbers_Click(object sender, EventArgs e)
		{
			ShowRowNumbers(true);
		}

		private void tsmiHideRowNumbers_Click(object sender, EventArgs e)
		{
			ShowRowNumbers(false);
		}

		private void ShowRowNumbers(bool show)
		{
			// The choice is saved, and only the menu item for the opposite action is shown.
			Settings.Default.ShowRowNumbers = show;
			tsmiShowRowNumbers.Visible = !show;
			tsmiHideRowNumbers.Visible = show;
			// Applied only when the grid has columns. ShowData reads the setting when it builds a
			// new grid.
			if (dataGridCSV.ColumnCount > 0)
				dataGridCSV.Columns[0].Visible = show;
		}

		private void tsmiShowDetailTabs_Click(object sender, EventArgs e)
		{
			ShowDetailTabs(true);
		}

		private void tsmiHideDetailTabs_Click(object sender, EventArgs e)
		{
			ShowDetailTabs(false);
		}

		private void ShowDetailTabs(bool show)
		{
			Settings.Default.DetailsTabVisible = show;
			tsmiShowDetailTabs.Visible = !show;
			tsmiHideDetailTabs.Visible = show;
			// Hiding the tabs collapses the lower splitter panel.
			splitterGrids.Panel2Collapsed = !show;
		}

		/// <summary>
		/// Shows the delimiter, qualifier, header, row, column and warning counts.
		/// </summary>
		private void UpdateStatus()
		{
			bool loaded = _reader != null;
			tslDelimiter.Text = loaded ? Utils.Char2Text(_delimiter) : string.Empty;
			tslQualifier.Text = loaded ? Utils.Char2Text(_qualifier) : string.Empty;
			tslHasHeader.Text = loaded ? (_hasHeader ? "Header row" : "No header row") : string.Empty;
			tslRows.Text = loaded ? "Rows: " + VisibleRowCount() : string.Empty;
			tslCols.Text = loaded ? "Columns: " + _columns.Count : string.Empty;
			tslRows.Visible = loaded;
			tslCols.Visible = loaded;
			tslWarningCount.Text = loaded ? _reader.WarningCount.ToString() : string.Empty;
			// The warning count is shown only when it is above zero.
			tslWarningCount.Visible = loaded && _reader.WarningCount > 0;
			tslStatus.Text = loaded ? Path.GetFileName(_sourceFile) : string.Empty;
		}

		private void UpdateMenus()
		{
			bool loaded = _reader != null;
			// These commands are enabled only while data is loaded.
			foreach (ToolStripItem item in new ToolStripItem[] { tsbSave, tsmiSave, tsmiSaveAs, tsbPrint, tsmiPrint, tsmiClose, tsmiAppend, tsmiEdit, tsmiAction, tsbClearWarning, tsbPrevWarning, tsbNextWarning, tsbClearAllWarnings, tsbFilter, tsbTidy, tsbSort, tsbModifyStructure, tsbAutoPopulate, tsbDataAnalysis, tsbDedupe, tsbTextMining, tsbView, tsbHistory })
				item.Enabled = loaded;
		}

		/// <summary>
		/// Opens a file or address with the system's handler, or with program where one is given;
		/// a failure is reported. Mono's shell execute finds xdg-open on Linux but does not run it,
		/// so xdg-open is run directly there.
		/// </summary>
		private void OpenWith(string target, string program = null)
		{
			try
			{
				// On Unix, with no program given, xdg-open is used.
				if (program == null && Environment.OSVersion.Platform == PlatformID.Unix)
					program = "xdg-open";

				if (program == null)
					System.Diagnostics.Process.Start(target);
				else
				{
					// The target is quoted as the single argument, and the program is started
					// directly, not through the shell.
					System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(program, "\"" + target + "\"");
					info.UseShellExecute = false;
					System.Diagnostics.Process.Start(info);
				}
			}
			catch (Exception ex)
			{
				// Any failure to start is shown to the user instead of being thrown.
				Utils.MyMessageBox("Unable to open:\n\n" + target + "\n\n" + ex.Message, this, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void UpdateTitle()
		{
			string title = Application.ProductName;
			// Data without a file name, such as a New data set, is titled "Untitled".
			if (_reader != null)
				title += " - " + (_sourceFile.Length > 0 ? Path.GetFileName(_sourceFile) : "Untitled");
			Text = title + TrialTitleSuffix();
		}

		#endregion
	}
}
