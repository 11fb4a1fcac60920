/*
 * Each data-rewriting action follows the same path. ActionReady checks that one can start, and a
 * dialog is filled from the current columns. On OK, the dialog's choices are copied into a
 * Processor built by CreateJob over the current row file. RunJob then hands that Processor to the
 * background worker. Column choices travel as data column indices, because the column names are
 * listed in _columns order. The grid's own column index is two higher, since the row-number and
 * icon columns come first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BelneTia.Action_Forms;
using BelneTia.Core;

namespace BelneTia
{
	/// <summary>
	/// The actions that rewrite the data: Filter, Tidy, Sort, Modify Structure, Auto Populate and Deduplication.
	/// The toolbar button, Action menu item and context-menu item of each do the same.
	/// </summary>
	public partial class Main : Form
	{
		// The rules of the last Filter, written by the Filter dialog, so the next one reopens with them
		private string _filterFile = string.Empty;

		private void tsbFilter_Click(object sender, EventArgs e)
		{
			RunFilter();
		}

		private void tsmiFilter_Click(object sender, EventArgs e)
		{
			RunFilter();
		}

		private void cbFilter_Click(object sender, EventArgs e)
		{
			RunFilter();
		}

		private void tsbTidy_Click(object sender, EventArgs e)
		{
			RunTidy();
		}

		private void cbTidy_Click(object sender, EventArgs e)
		{
			RunTidy();
		}

		private void tsbSort_Click(object sender, EventArgs e)
		{
			RunSort();
		}

		private void tsmiSort_Click(object sender, EventArgs e)
		{
			RunSort();
		}

		private void cbSort_Click(object sender, EventArgs e)
		{
			RunSort();
		}

		private void tsbModifyStructure_Click(object sender, EventArgs e)
		{
			RunModifyStructure();
		}

		private void tsmiModifyStructure_Click(object sender, EventArgs e)
		{
			RunModifyStructure();
		}

		private void tsbAutoPopulate_Click(object sender, EventArgs e)
		{
			RunAutoPopulate();
		}

		private void cbAutoPopulate_Click(object sender, EventArgs e)
		{
			RunAutoPopulate();
		}

		private void tsbDedupe_Click(object sender, EventArgs e)
		{
			RunDedupe();
		}

		private void tsmiDeduplication_Click(object sender, EventArgs e)
		{
			RunDedupe();
		}

		private void cbDeduplication_Click(object sender, EventArgs e)
		{
			RunDedupe();
		}

		/// <summary>
		/// Whether an action can start: data loaded, no job running; a cell edit in progress is kept.
		/// </summary>
		private bool ActionReady()
		{
			// No action starts without loaded data or while the background worker is running a
			// job.
			if (_reader == null || backgroundWorker.IsBusy)
				return false;
			// Commits the grid's pending cell edit before a job is built from the current data.
			dataGridCSV.EndEdit();
			return true;
		}

		private string[] ColumnNames()
		{
			// Names in _columns order, so a list position in any dialog equals the data column
			// index.
			return _columns.ConvertAll(c => c.ColumnName).ToArray();
		}

		/// <summary>
		/// The data column of the current cell, else the first.
		/// </summary>
		private int CurrentDataColumn()
		{
			// Grid columns 0 and 1 hold row numbers and icons. Grid column 5 gives data column 3,
			// and a current cell on column 0 or 1 gives 0.
			return dataGridCSV.CurrentCell == null ? 0 : Math.Max(0, dataGridCSV.CurrentCell.ColumnIndex - 2);
		}

		private void RunFilter()
		{
			if (!ActionReady())
				return;

			using (Filter dialog = new Filter())
			{
				// This list is kept so each rule's column name can be mapped back to its index
				// below.
				dialog.columnList = new List<string>(ColumnNames());
				// Earlier rules are offered again only while their file still exists.
				if (File.Exists(_filterFile))
					dialog.TempFilterFileName = _filterFile;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				_filterFile = dialog.TempFilterFileName;
				Processor job = CreateJob(ProcessorActionTypes.Filter, "Filter");
				// With no match style selected, the index -1 becomes the first match rule.
				job.FilterMatch = (ProcessorFilterMasterRules)Math.Max(0, dialog.cmbMatchStyle.SelectedIndex);
				// An unchecked limit sends -1. A checked one goes through ParseCount, so blank,
				// zero or non-numeric text gives a limit of 1.
				job.RowLimit = dialog.chkRowLimit.Checked ? ParseCount(dialog.txtRowLimit.Text) : -1;
				foreach (DataGridViewRow row in dialog.rulesGrid.Rows)
				{
					ProcessorFilterRule rule = new ProcessorFilterRule();
					rule.Column = dialog.columnList.IndexOf((string)row.Cells[0].Value);
					// The condition texts are listed in ProcessorRuleActions order.
					rule.Action = (ProcessorRuleActions)((DataGridViewComboBoxCell)row.Cells[1]).Items.IndexOf(row.Cells[1].Value);
					// An empty value cell becomes an empty string instead of null.
					rule.Value = (string)row.Cells[2].Value ?? string.Empty;
					job.FilterRules.Add(rule);
				}
				RunJob(job, "Filtering");
			}
		}

		private void RunTidy()
		{
			if (!ActionReady())
				return;

			using (Tidy dialog = new Tidy())
			{
				foreach (string name in ColumnNames())
					dialog.lvFields.Items.Add(name);
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				Processor job = CreateJob(ProcessorActionTypes.Tidy, "Tidy");
				// Items were added in column order, so item.Index is the data column index.
				foreach (ListViewItem item in dialog.lvFields.CheckedItems)
					job.TidyColumns.Add(item.Index);
				// The two arrays are parallel, so each checked casing radio adds the tidy type at
				// the same position.
				RadioButton[] casings = { dialog.rbUpperCase, dialog.rbLowerCase, dialog.rbTitleCase, dialog.rbSentenceCase };
				ProcessorTidyTypes[] casingTypes = { ProcessorTidyTypes.UpperCase, ProcessorTidyTypes.LowerCase, ProcessorTidyTypes.TitleCase, ProcessorTidyTypes.SentenceCase };
				for (int i = 0; i < casings.Length; i++)
				{
					if (casings[i].Checked)
						job.TidyTypes.Add(casingTypes[i]);
				}
				if (dialog.cbTrimLeading.Checked)
					job.TidyTypes.Add(ProcessorTidyTypes.TrimLeading);
				if (dialog.cbTrimTrailing.Checked)
					job.TidyTypes.Add(ProcessorTidyTypes.TrimTrailing);
				if (dialog.cbCompactInner.Checked)
					job.TidyTypes.Add(ProcessorTidyTypes.CompactInner);
				if (dialog.cbReplaceLinebreaks.Checked)
					job.TidyTypes.Add(ProcessorTidyTypes.ReplaceLinebreak);
				// The replacement text is copied whether or not the line-break option is checked.
				job.LinebreakReplacement = dialog.txtReplaceLinebreaksValue.Text;
				RunJob(job, "Tidying");
			}
		}

		private void RunSort()
		{
			if (!ActionReady())
				return;

			using (Sort dialog = new Sort())
			{
				dialog.cmbColumn.Items.AddRange(ColumnNames());
				// The current cell's column is preselected.
				dialog.cmbColumn.SelectedIndex = CurrentDataColumn();
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				Processor job = CreateJob(ProcessorActionTypes.Sort, "Sort by " + dialog.cmbColumn.Text);
				job.SortColumn = dialog.cmbColumn.SelectedIndex;
				// The mode index is cast directly, so cmbMode's items must stay in
				// ProcessorSortMode order.
				job.SortMode = (ProcessorSortMode)dialog.cmbMode.SelectedIndex;
				job.SortDescending = dialog.chkDescending.Checked;
				RunJob(job, "Sorting");
			}
		}

		private void RunModifyStructure()
		{
			if (!ActionReady())
				return;

			using (ModifyStructure dialog = new ModifyStructure())
			{
				// Each column with up to 20 distinct values of the first rows as samples
				dialog.SnapShots = new List<Hashtable>();
				for (int col = 0; col < _columns.Count; col++)
				{
					// Tag holds the grid column index (data index + 2). It stays with the item
					// however the dialog reorders the list.
					dialog.lvFields.Items.Add(_columns[col].ColumnName).Tag = col + 2;
					dialog.SnapShots.Add(new Hashtable());
				}
				// Samples at most the first 1000 shown rows, including pending edits. Because
				// values are Hashtable keys, duplicates count once, and a column stops collecting
				// at 20 keys.
				for (int row = 0; row < Math.Min(VisibleRowCount(), 1000); row++)
				{
					for (int col = 0; col < _columns.Count; col++)
					{
						if (dialog.SnapShots[col].Count < 20)
							dialog.SnapShots[col][CellValue(row, col + 2)] = null;
					}
				}
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				Processor job = CreateJob(ProcessorActionTypes.ModifyStructure, "Modify Structure");
				foreach (ListViewItem item in dialog.lvFields.Items)
				{
					// The kept items, in their final order, become the new structure: each item's
					// source data column (Tag - 2) and its possibly renamed header.
					job.StructureColumns.Add((int)item.Tag - 2);
					job.StructureNames.Add(item.Text);
				}
				RunJob(job, "Modifying structure");
			}
		}

		private void RunAutoPopulate()
		{
			if (!ActionReady())
				return;

			using (AutoPopulate dialog = new AutoPopulate())
			{
				dialog.cmbColumn.Items.AddRange(ColumnNames());
				// The target column defaults to the current cell's column, and the source column
				// defaults to the first column.
				dialog.cmbColumn.SelectedIndex = CurrentDataColumn();
				dialog.clbColumns.Items.AddRange(ColumnNames());
				dialog.cmbSource.Items.AddRange(ColumnNames());
				dialog.cmbSource.SelectedIndex = 0;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				Processor job = CreateJob(ProcessorActionTypes.AutoPopulate, "Auto Populate " + dialog.cmbColumn.Text);
				job.PopulateColumn = dialog.cmbColumn.SelectedIndex;
				job.PopulateType = (ProcessorAutoPopulateTypes)dialog.cmbType.SelectedIndex;
				job.PopulateStart = (long)dialog.numStart.Value;
				job.PopulateText = dialog.txtText.Text;
				foreach (int col in dialog.clbColumns.CheckedIndices)
					job.PopulateColumns.Add(col);
				job.PopulateSource = dialog.cmbSource.SelectedIndex;
				job.PopulateSeparator = dialog.txtSeparator.Text;
				job.PopulateElement = (int)dialog.numElement.Value;
				job.PopulateLength = (int)dialog.numLength.Value;
				// Only the first character of the pad text is used; an empty box pads with a
				// space.
				job.PopulatePadChar = dialog.txtPadChar.Text.Length > 0 ? dialog.txtPadChar.Text[0] : ' ';
				job.PopulateDirection = (ProcessorAutoPopulatePaddingDirections)dialog.cmbDirection.SelectedIndex;
				RunJob(job, "Populating");
			}
		}

		private void RunDedupe()
		{
			if (!ActionReady())
				return;

			using (Dedupe dialog = new Dedupe())
			{
				foreach (string name in ColumnNames())
					dialog.clbColumns.Items.Add(name, true);
				// With no column checked, nothing runs.
				if (dialog.ShowDialog(this) != DialogResult.OK || dialog.clbColumns.CheckedIndices.Count == 0)
					return;

				Processor job = CreateJob(ProcessorActionTypes.Dedupe, "Deduplication");
				foreach (int col in dialog.clbColumns.CheckedIndices)
					job.DedupeColumns.Add(col);
				RunJob(job, "Removing duplicates");
			}
		}
	}
}
