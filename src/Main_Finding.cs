/*
 * Three groups of grid features. Warning commands move the reader to a row, then read, hide or
 * search its warnings, and refresh status, icons and the Warnings tab. Find and Replace persists
 * the dialog's choices in Settings, then Find reads them back and runs a FastFinder on a separate
 * lazily created worker, sharing panProgress. findWorker_RunWorkerCompleted acts on _findMode and
 * the finder's result. The column header menu remembers the right-clicked column for Freeze, and a
 * divider double-click sizes a column from loaded and edited values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BelneTia.Core;
using BelneTia.Properties;
using BelneTia.TDR;

namespace BelneTia
{
	/// <summary>
	/// Warnings, Find and Replace, Go To, and the column header menu.
	/// </summary>
	public partial class Main : Form
	{
		/// <summary>
		/// Created on first use in Find and reused for every later search.
		/// </summary>
		private BackgroundWorker _findWorker;
		/// <summary>
		/// The finder of the latest search, read by findWorker_RunWorkerCompleted for its count and
		/// position.
		/// </summary>
		private FastFinder _finder;
		/// <summary>
		/// Set from the dialog before Find runs. It is read by Find and again by the completion
		/// handler.
		/// </summary>
		private FastFinderMode _findMode;
		/// <summary>
		/// The grid column index of the last right-clicked data header; it is always 2 or more.
		/// </summary>
		private int _headerColumn;

		#region Warnings

		private int CurrentRow()
		{
			// -1 means there is no current cell; callers test for it.
			return dataGridCSV.CurrentCell != null ? dataGridCSV.CurrentCell.RowIndex : -1;
		}

		private void tsbClearWarning_Click(object sender, EventArgs e)
		{
			int row = CurrentRow();
			if (_reader == null || row < 0)
				return;

			// GotoRow loads the row into CurrRow before its warnings are read.
			_reader.GotoRow(row);
			// Nothing changes when the row has no warnings or they are already hidden.
			if (_reader.CurrRow.IgnoreWarnings || _reader.CurrRow.Warnings.Count == 0)
				return;

			_reader.HideRowWarnings(row);
			WarningsChanged();
		}

		private void tsbPrevWarning_Click(object sender, EventArgs e)
		{
			if (_reader != null)
				GotoRow((int)_reader.FindWarningPosition(CurrentRow(), false));
		}

		private void tsbNextWarning_Click(object sender, EventArgs e)
		{
			if (_reader != null)
				GotoRow((int)_reader.FindWarningPosition(CurrentRow(), true));
		}

		private void tsbClearAllWarnings_Click(object sender, EventArgs e)
		{
			if (_reader == null)
				return;

			_reader.HideAllRowWarnings();
			WarningsChanged();
		}

		/// <summary>
		/// The menu items reuse the toolbar handlers, so both paths behave identically.
		/// </summary>
		private void tsmiPrevWarning_Click(object sender, EventArgs e)
		{
			tsbPrevWarning_Click(sender, e);
		}

		private void tsmiNextWarning_Click(object sender, EventArgs e)
		{
			tsbNextWarning_Click(sender, e);
		}

		private void tsmiClearAllWarnings_Click(object sender, EventArgs e)
		{
			tsbClearAllWarnings_Click(sender, e);
		}

		private void WarningsChanged()
		{
			// Refreshes the warning count, repaints the icon column and relists the current row's
			// warnings.
			UpdateStatus();
			dataGridCSV.Invalidate();
			ShowRowWarnings(CurrentRow());
		}

		/// <summary>
		/// Lists a row's warnings, in words, in the Warnings tab.
		/// </summary>
		private void ShowRowWarnings(int row)
		{
			// Cleared first, so the tab is empty when nothing is loaded, no row is current or
			// warnings are hidden.
			warningsGrid.Rows.Clear();
			if (_reader == null || row < 0)
				return;

			_reader.GotoRow(row);
			if (_reader.CurrRow.IgnoreWarnings)
				return;

			foreach (TextDataRowWarning warning in _reader.CurrRow.Warnings)
				warningsGrid.Rows.Add(WarningText(warning));
		}

		private static string WarningText(TextDataRowWarning warning)
		{
			switch (warning.WarningType)
			{
				case TextDataWarningTypes.LastColumnUnclosed:
					return "The qualifier of the last column is not closed";
				case TextDataWarningTypes.BadCRLF:
					return "Line break inside a column";
				case TextDataWarningTypes.ExtraStartQualifier:
					return "Stray qualifier at the start of a column";
				case TextDataWarningTypes.ExtraEndQualifier:
					return "Stray qualifier at the end of a column";
				case TextDataWarningTypes.TooManyColumns:
					return "Too many columns (" + warning.Columns + ")";
				default:
					// Every warning type not named above is reported as too few columns.
					return "Too few columns (" + warning.Columns + ")";
			}
		}

		#endregion

		#region Find and Replace, Go To

		private void tsmiFind_Click(object sender, EventArgs e)
		{
			// Only one search may run at a time.
			if (_reader == null || (_findWorker != null && _findWorker.IsBusy))
				return;

			Settings settings = Settings.Default;
			using (FindReplace dialog = new FindReplace())
			{
				dialog.txtFind.Text = settings.LastFindCriteria;
				// The stored style is a combo index. Find converts it to FastFinderStyle by adding
				// one.
				dialog.cmbStyle.SelectedIndex = settings.FindLastStyle;
				dialog.cmbDirection.SelectedIndex = settings.FindLastDirection;
				dialog.chkMatchCase.Checked = settings.FindMatchCase;
				dialog.chkCurrentColumn.Checked = settings.FindCurrentColumn;

				if (dialog.ShowDialog(this) != DialogResult.OK || dialog.txtFind.Text.Length == 0)
					return;
				// The RegEx style sits at combo index RegEx - 1. A pattern that ValidRegEx rejects
				// stops the search before anything is saved.
				if (dialog.cmbStyle.SelectedIndex == (int)FastFinderStyle.RegEx - 1 && !Utils.ValidRegEx(dialog.txtFind.Text, true))
					return;

				// Saved before Find, because Find reads its criteria back from Settings rather
				// than from the dialog.
				settings.LastFindCriteria = dialog.txtFind.Text;
				settings.FindLastStyle = dialog.cmbStyle.SelectedIndex;
				settings.FindLastDirection = dialog.cmbDirection.SelectedIndex;
				settings.FindMatchCase = dialog.chkMatchCase.Checked;
				settings.FindCurrentColumn = dialog.chkCurrentColumn.Checked;
				_findMode = dialog.Mode;
				Find(dialog.txtFind.Text, dialog.txtReplace.Text);
			}
		}

		/// <summary>
		/// Runs FastFinder from the current cell on a worker of its own behind panProgress; Up and
		/// Down start past the current cell.
		/// </summary>
		private void Find(string criteria, string replacement)
		{
			Settings settings = Settings.Default;
			if (_findWorker == null)
			{
				_findWorker = new BackgroundWorker();
				_findWorker.WorkerReportsProgress = true;
				_findWorker.WorkerSupportsCancellation = true;
				// The work to run arrives as an Action in the worker argument.
				_findWorker.DoWork += delegate(object sender, DoWorkEventArgs e) { ((Action)e.Argument)(); };
				// The finder's percentage is capped at 100 for the progress bar.
				_findWorker.ProgressChanged += delegate(object sender, ProgressChangedEventArgs e) { newProgressBar.Position = Math.Min(100, e.ProgressPercentage); };
				_findWorker.RunWorkerCompleted += findWorker_RunWorkerCompleted;
				// Attached only once, since the worker and its handlers are created only once.
				bCancel.Click += delegate { _findWorker.CancelAsync(); };
			}

			DataGridViewCell cell = dataGridCSV.CurrentCell;
			int row = cell != null ? cell.RowIndex : 0;
			// This converts to a data column. With the cell on the number or icon column it is
			// negative, and ignoreFirst below stays false.
			int col = cell != null ? cell.ColumnIndex - 2 : 0;
			FastFinderDirection direction = (FastFinderDirection)settings.FindLastDirection;
			// Up and Down search from the current cell, so that cell is skipped to avoid finding
			// the same match again. The from-top and from-bottom directions include it.
			bool ignoreFirst = cell != null && cell.ColumnIndex >= 2 && (direction == FastFinderDirection.Up || direction == FastFinderDirection.Down);
			FastFinderStyle style = (FastFinderStyle)(settings.FindLastStyle + 1);
			bool matchCase = settings.FindMatchCase;
			bool columnOnly = settings.FindCurrentColumn;
			// ShowData always appends the shown row file last, so this is the file the grid reads.
			string rowFile = _tempFiles[_tempFiles.Count - 1];
			int columnCount = _columns.Count;
			int rowCount = VisibleRowCount();
			UserEdits edits = _reader.UEdits;
			FastFinder finder = new FastFinder();
			// Forwards the finder's progress through the worker, so it reaches the progress bar on
			// the UI thread.
			finder.ReportProgress += delegate(object sender, ReportProgressArgs e) { _findWorker.ReportProgress(e.Percentage); };
			_finder = finder;

			ShowProgress(_findMode == FastFinderMode.ReplaceAll ? "Replacing" : "Finding", true);

			_findWorker.RunWorkerAsync((Action)delegate
			{
				finder.Find(rowFile, ref _rowPositions, row, col, columnCount, rowCount, criteria, replacement, _findMode, style, direction, columnOnly, matchCase, _findWorker, ref edits, ignoreFirst);
			});
		}

		private void findWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			HideProgress();

			// Errors are checked first, then cancellation, and only then the result for the mode
			// that ran.
			if (e.Error != null)
				Utils.MyMessageBox("The search could not be completed:\n\n" + e.Error.Message, this, MessageBoxButtons.OK, MessageBoxIcon.Error);
			else if (_findWorker.CancellationPending)
				tslStatus.Text = "Cancelled";
			else if (_findMode == FastFinderMode.SimpleFind)
			{
				if (_finder.FoundCount > 0)
					dataGridCSV.CurrentCell = dataGridCSV[_finder.CurrCol + 1, _finder.CurrRow];
				else
					Utils.MyMessageBox("No match was found.", this, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if (_findMode == FastFinderMode.Count)
				Utils.MyMessageBox(_finder.FoundCount + " match(es) found.", this, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
			{
				if (_finder.FoundCount > 0)
					_dirty = true;
				dataGridCSV.Invalidate();
				Utils.MyMessageBox(_finder.FoundCount + " replacement(s) made.", this, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void gotoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_reader == null)
				return;

			using (GoTo dialog = new GoTo())
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				int row;
				// The entry is 1-based, and a row is accepted only within 1..RowCount. "25" goes
				// to grid row 24; "0", "abc" or a row past the end shows the message.
				if (int.TryParse(dialog.txtRow.Text.Trim(), out row) && row >= 1 && row <= dataGridCSV.RowCount)
					GotoRow(row - 1);
				else
					Utils.MyMessageBox("Please enter a row number from 1 to " + dataGridCSV.RowCount + ".", this, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		#endregion

		#region Column header menu

		private void cbFreeze_Click(object sender, EventArgs e)
		{
			// Freezes every grid column from 0 up to the clicked header, so all columns to its
			// left stay fixed while scrolling.
			for (int col = 0; col <= _headerColumn && col < dataGridCSV.ColumnCount; col++)
				dataGridCSV.Columns[col].Frozen = true;
		}

		private void cbUnFreeze_Click(object sender, EventArgs e)
		{
			// Stops at column 2, so the row-number and icon columns stay frozen.
			for (int col = dataGridCSV.ColumnCount - 1; col >= 2; col--)
				dataGridCSV.Columns[col].Frozen = false;
		}

		private void dataGridCSV_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Only right clicks on data column headers open the menu.
			if (e.Button != MouseButtons.Right || e.ColumnIndex < 2)
				return;

			_headerColumn = e.ColumnIndex;
			contextColumnHeaderMenu.Show(Cursor.Position);
		}

		/// <summary>
		/// Fits a data column to its longest loaded or edited value; the grid's own fit reads every
		/// row.
		/// </summary>
		private void dataGridCSV_ColumnDividerDoubleClick(object sender, DataGridViewColumnDividerDoubleClickEventArgs e)
		{
			// Handled is set even on skipped columns, so the grid's own fit never runs.
			e.Handled = true;
			// Ignores the number and icon columns and any index past the data columns.
			if (e.ColumnIndex < 2 || e.ColumnIndex - 2 >= _columns.Count)
				return;
			// Starts from the longest loaded value, then measures every pending edit for this grid
			// column. Edits are keyed by grid column index.
			ProcessorColumn shown = new ProcessorColumn(_columns[e.ColumnIndex - 2].LongestString);
			foreach (Hashtable rowEdits in _reader.UEdits.RowEdits.Values)
				if (rowEdits.Contains(e.ColumnIndex))
					shown.Measure((string)rowEdits[e.ColumnIndex]);
			dataGridCSV.Columns[e.ColumnIndex].Width = ColumnWidth(shown);
		}

		#endregion
	}
}
