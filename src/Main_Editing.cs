using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BelneTia.Core;
using BelneTia.Properties;

namespace BelneTia
{
	/// <summary>
	/// Cell and row editing, undo, history and the inspector.
	/// </summary>
	public partial class Main : Form
	{
		private enum UndoKind { Cell, Row, AddedRow, DeletedRow }

		// The last change: a cell (Row, Col, Value), a whole row (Row, Col, Cells), or a row of the
		// row file (Row) that was added or deleted.
		private UndoDetails _undo = new UndoDetails();
		private UndoKind _undoKind;

		// The states before each action or append; Source keeps the edits and cleared warnings.
		private List<Processor> _history = new List<Processor>();

		#region Editing in the grid

		private void dataGridCSV_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			e.Cancel = _reader == null || e.ColumnIndex < 2;
		}

		private void dataGridCSV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void dataGridCSV_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			if (_reader != null && e.RowIndex >= 0 && e.ColumnIndex > 1)
				SetCell(e.RowIndex, e.ColumnIndex, Convert.ToString(e.Value));
		}

		private void dataGridCSV_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex > 1)
				StartEdit(true);
		}

		private void dataGridCSV_KeyPress(object sender, KeyPressEventArgs e)
		{
			// A typed character starts the edit and becomes the cell's text.
			if (char.IsControl(e.KeyChar) || !StartEdit(false))
				return;

			TextBox box = EditingBox();
			if (box != null)
			{
				box.Text = e.KeyChar.ToString();
				box.SelectionStart = box.TextLength;
			}
			e.Handled = true;
		}

		private void dataGridCSV_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
				StartEdit(true);
		}

		private void dataGridCSV_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			UpdateInspector(e.RowIndex, e.ColumnIndex);
		}

		private bool StartEdit(bool selectAll)
		{
			return _reader != null && dataGridCSV.CurrentCell != null && !dataGridCSV.IsCurrentCellInEditMode && dataGridCSV.BeginEdit(selectAll);
		}

		/// <summary>
		/// The text box of the cell being edited; null when no cell is being edited.
		/// </summary>
		private TextBox EditingBox()
		{
			return dataGridCSV.IsCurrentCellInEditMode ? dataGridCSV.EditingControl as TextBox : null;
		}

		/// <summary>
		/// The current data cell (grid column above 1), after committing an edit in the grid.
		/// </summary>
		private bool CurrentDataCell(out int row, out int col)
		{
			row = col = -1;
			if (_reader == null || dataGridCSV.CurrentCell == null)
				return false;

			dataGridCSV.EndEdit();
			row = dataGridCSV.CurrentCell.RowIndex;
			col = dataGridCSV.CurrentCell.ColumnIndex;
			return col > 1;
		}

		private List<string> RowValues(int row)
		{
			List<string> values = new List<string>();
			for (int col = 2; col < _columns.Count + 2; col++)
				values.Add(CellValue(row, col));
			return values;
		}

		/// <summary>
		/// Keeps a new value of a cell in UserEdits, undoable.
		/// </summary>
		private void SetCell(int row, int col, string value)
		{
			string old = CellValue(row, col);
			if (old == value)
				return;

			RecordUndo(UndoKind.Cell, row, col);
			_undo.Value = old;
			_reader.UEdits.MakeEdit(row, col, value);
			ShowEdits();
		}

		/// <summary>
		/// Keeps new values of a row's cells in UserEdits; undo restores the whole row.
		/// </summary>
		private void SetRow(int row, int col, List<string> values)
		{
			List<string> old = RowValues(row);
			RecordUndo(UndoKind.Row, row, col);
			_undo.Cells = old;
			for (int i = 0; i < values.Count; i++)
			{
				if (values[i] != old[i])
					_reader.UEdits.MakeEdit(row, i + 2, values[i]);
			}
			ShowEdits();
		}

		/// <summary>
		/// Starts the details of the last change; added and deleted rows are rows of the row file.
		/// </summary>
		private void RecordUndo(UndoKind kind, int row, int col)
		{
			_undo = new UndoDetails();
			_undo.Valid = true;
			_undo.Row = row;
			_undo.Col = col;
			_undoKind = kind;
		}

		/// <summary>
		/// Shows a change at once: rows, values, status and inspector.
		/// </summary>
		private void ShowEdits()
		{
			_dirty = true;
			dataGridCSV.RowCount = VisibleRowCount();
			dataGridCSV.Invalidate();
			UpdateStatus();
			DataGridViewCell cell = dataGridCSV.CurrentCell;
			UpdateInspector(cell == null ? -1 : cell.RowIndex, cell == null ? -1 : cell.ColumnIndex);
		}

		private void UpdateInspector(int row, int col)
		{
			string value = _reader != null && row >= 0 && row < dataGridCSV.RowCount && col > 1 ? CellValue(row, col) : string.Empty;
			txtContents.Text = value;
			txtLength.Text = value.Length.ToString();
			textGrid.Rows.Clear();
			foreach (char c in value)
				textGrid.Rows.Add(c == ' ' || c == '\t' || c == '\0' ? Utils.Char2Text(c) : c.ToString(), ((int)c).ToString());
		}

		#endregion

		#region Undo

		private void tsmiUndo_Click(object sender, EventArgs e)
		{
			Undo();
		}

		private void cbUndo_Click(object sender, EventArgs e)
		{
			Undo();
		}

		/// <summary>
		/// Takes back the last change; while a cell is being edited, the last typing in it.
		/// </summary>
		private void Undo()
		{
			TextBox box = EditingBox();
			if (box != null)
			{
				box.Undo();
				return;
			}
			if (_reader == null || !_undo.Valid)
				return;

			_undo.Valid = false;
			switch (_undoKind)
			{
				case UndoKind.Cell:
					_reader.UEdits.MakeEdit(_undo.Row, _undo.Col, _undo.Value);
					break;
				case UndoKind.Row:
					for (int i = 0; i < _undo.Cells.Count; i++)
						_reader.UEdits.MakeEdit(_undo.Row, i + 2, _undo.Cells[i]);
					break;
				case UndoKind.AddedRow:
					_reader.UEdits.DeleteRow(_undo.Row, false);
					break;
				default:
					_reader.UEdits.DeletedRows.Remove(_undo.Row);
					break;
			}
			ShowEdits();
			if (_undoKind == UndoKind.Cell || _undoKind == UndoKind.Row)
				dataGridCSV.CurrentCell = dataGridCSV[_undo.Col, _undo.Row];
		}

		#endregion

		#region Clipboard and Cell Editor

		private void tsmiCut_Click(object sender, EventArgs e)
		{
			CutOrCopy(true);
		}

		private void tsmiCopy_Click(object sender, EventArgs e)
		{
			CutOrCopy(false);
		}

		private void tsmiPaste_Click(object sender, EventArgs e)
		{
			Paste(false, false, false);
		}

		private void cbCut_Click(object sender, EventArgs e)
		{
			CutOrCopy(true);
		}

		private void cbCopy_Click(object sender, EventArgs e)
		{
			CutOrCopy(false);
		}

		private void cbPaste_Click(object sender, EventArgs e)
		{
			Paste(false, false, false);
		}

		private void tsmiAppendToStart_Click(object sender, EventArgs e)
		{
			Paste(true, true, false);
		}

		private void tsmiAppendToEnd_Click(object sender, EventArgs e)
		{
			Paste(true, false, false);
		}

		private void tsmiAppendToStartWithSpace_Click(object sender, EventArgs e)
		{
			Paste(true, true, true);
		}

		private void tsmiAppendToEndWithSpace_Click(object sender, EventArgs e)
		{
			Paste(true, false, true);
		}

		private void cbAppendToStart_Click(object sender, EventArgs e)
		{
			Paste(true, true, false);
		}

		private void cbAppendToEnd_Click(object sender, EventArgs e)
		{
			Paste(true, false, false);
		}

		private void cbAppendToStartWithSpace_Click(object sender, EventArgs e)
		{
			Paste(true, true, true);
		}

		private void cbAppendToEndWithSpace_Click(object sender, EventArgs e)
		{
			Paste(true, false, true);
		}

		/// <summary>
		/// Puts the current cell's text (or the edited text's selection) on the clipboard; Cut
		/// empties it.
		/// </summary>
		private void CutOrCopy(bool cut)
		{
			TextBox box = EditingBox();
			if (box != null)
			{
				if (cut)
					box.Cut();
				else
					box.Copy();
				return;
			}

			int row, col;
			if (!CurrentDataCell(out row, out col))
				return;

			string value = CellValue(row, col);
			if (value.Length > 0)
				Clipboard.SetText(value);
			else
				Clipboard.Clear();
			if (cut)
				SetCell(row, col, string.Empty);
		}

		/// <summary>
		/// Replaces the current cell with the clipboard's text, or appends it to the start or the
		/// end, with a space between when asked.
		/// </summary>
		private void Paste(bool append, bool toStart, bool space)
		{
			TextBox box = EditingBox();
			if (box != null && !append)
			{
				box.Paste();
				return;
			}

			int row, col;
			if (!CurrentDataCell(out row, out col) || !Clipboard.ContainsText())
				return;

			string text = Clipboard.GetText();
			string value = CellValue(row, col);
			string between = space ? " " : string.Empty;
			if (append)
				text = toStart ? text + between + value : value + between + text;
			SetCell(row, col, text);
		}

		private void tsmiCellEditor_Click(object sender, EventArgs e)
		{
			EditInCellEditor();
		}

		private void cbCellEditor_Click(object sender, EventArgs e)
		{
			EditInCellEditor();
		}

		private void EditInCellEditor()
		{
			int row, col;
			if (!CurrentDataCell(out row, out col))
				return;

			using (CellEditor dialog = new CellEditor())
			{
				dialog.txtValue.Text = CellValue(row, col);
				if (dialog.ShowDialog(this) == DialogResult.OK)
					SetCell(row, col, dialog.txtValue.Text);
			}
		}

		#endregion

		#region Rows

		private void tsmiAddRow_Click(object sender, EventArgs e)
		{
			AddRow(false);
		}

		private void cbAddRow_Click(object sender, EventArgs e)
		{
			AddRow(false);
		}

		private void tsmiCloneRow_Click(object sender, EventArgs e)
		{
			AddRow(true);
		}

		private void cbCloneRow_Click(object sender, EventArgs e)
		{
			AddRow(true);
		}

		private void tsmiDeleteRow_Click(object sender, EventArgs e)
		{
			DeleteRow();
		}

		private void cbDeleteRow_Click(object sender, EventArgs e)
		{
			DeleteRow();
		}

		/// <summary>
		/// Adds an empty row at the end, or one holding the current row's values, and makes it
		/// current.
		/// </summary>
		private void AddRow(bool clone)
		{
			int row, col;
			CurrentDataCell(out row, out col);
			if (_reader == null || (clone && row < 0))
				return;

			List<string> values = clone ? RowValues(row) : null;
			if (!_reader.AddNewRow())
				return;

			int newRow = VisibleRowCount() - 1;
			if (clone)
			{
				for (int i = 0; i < values.Count; i++)
					_reader.UEdits.MakeEdit(newRow, i + 2, values[i]);
			}
			RecordUndo(UndoKind.AddedRow, _reader.RowCount - 1, 0);
			ShowEdits();
			GotoRow(newRow);
		}

		/// <summary>
		/// Deletes the current row, asking first while ShowDeleteRow; while a cell is being edited,
		/// the Delete key deletes text instead.
		/// </summary>
		private void DeleteRow()
		{
			TextBox box = EditingBox();
			if (box != null)
			{
				if (box.SelectionLength == 0 && box.SelectionStart < box.TextLength)
					box.SelectionLength = 1;
				box.SelectedText = string.Empty;
				return;
			}

			int row, col;
			CurrentDataCell(out row, out col);
			if (row < 0)
				return;
			if (Settings.Default.ShowDeleteRow && Utils.MyMessageBox("Are you sure you want to delete row " + (row + 1) + "?", this, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			RecordUndo(UndoKind.DeletedRow, _reader.UEdits.AdjustRow(row), 0);
			_reader.UEdits.DeleteRow(row, true);
			ShowEdits();
		}

		#endregion

		#region Shift and split

		private void tsmiShiftCellsLeft_Click(object sender, EventArgs e)
		{
			ShiftCells(true, false);
		}

		private void tsmiShiftCellsRight_Click(object sender, EventArgs e)
		{
			ShiftCells(false, true);
		}

		private void tsmiShiftRightSideCellsRight_Click(object sender, EventArgs e)
		{
			ShiftCells(true, true);
		}

		private void tsmiShiftLeftSideCellsLeft_Click(object sender, EventArgs e)
		{
			ShiftCells(false, false);
		}

		private void rightSideCellsLeftToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShiftCells(true, false);
		}

		private void leftSideCellsRightToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShiftCells(false, true);
		}

		private void rightSideCellsRightToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShiftCells(true, true);
		}

		private void leftSideCellsLeftToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShiftCells(false, false);
		}

		/// <summary>
		/// Shifts the cells on one side of the current cell one place within its row. Towards the
		/// current cell they cover it and the edge cell becomes empty; away from it they take it
		/// along and it becomes empty, which needs an empty cell at that edge.
		/// </summary>
		private void ShiftCells(bool rightSide, bool toRight)
		{
			int row, col;
			if (!CurrentDataCell(out row, out col))
				return;

			List<string> values = RowValues(row);
			int cell = col - 2;
			int last = values.Count - 1;
			if (rightSide == toRight)
			{
				int edge = toRight ? last : 0;
				if (values[edge].Length > 0)
				{
					Utils.MyMessageBox("The " + (toRight ? "last" : "first") + " cell of the row is not empty, so the shift would lose its value.", this, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				values.RemoveAt(edge);
				values.Insert(cell, string.Empty);
			}
			else
			{
				values.RemoveAt(cell);
				values.Insert(toRight ? 0 : last, string.Empty);
			}
			SetRow(row, col, values);
		}

		private void tsmiInHalfToLeft_Click(object sender, EventArgs e)
		{
			SplitCell(true, false);
		}

		private void tsmiInHalfToRight_Click(object sender, EventArgs e)
		{
			SplitCell(false, false);
		}

		private void cbInHalfToLeft_Click(object sender, EventArgs e)
		{
			SplitCell(true, false);
		}

		private void cbInHalfToRight_Click(object sender, EventArgs e)
		{
			SplitCell(false, false);
		}

		private void tsmiAllToLeft_Click(object sender, EventArgs e)
		{
			SplitCell(true, true);
		}

		private void tsmiAllToRight_Click(object sender, EventArgs e)
		{
			SplitCell(false, true);
		}

		private void cbAllToLeft_Click(object sender, EventArgs e)
		{
			SplitCell(true, true);
		}

		private void cbAllToRight_Click(object sender, EventArgs e)
		{
			SplitCell(false, true);
		}

		/// <summary>
		/// Splits the current cell by the split marker. In half: the text before the first marker
		/// goes into the left neighbour, or the text after the last marker into the right one. All:
		/// every piece into consecutive cells ending (to left) or starting (to right) at this cell.
		/// Pieces beyond the row's edge stay joined in the edge cell.
		/// </summary>
		private void SplitCell(bool toLeft, bool all)
		{
			int row, col;
			if (!CurrentDataCell(out row, out col))
				return;

			List<string> values = RowValues(row);
			int cell = col - 2;
			string value = values[cell];
			char marker = SplitMarker();
			List<string> pieces;
			if (all)
				pieces = new List<string>(value.Split(marker));
			else
			{
				int at = toLeft ? value.IndexOf(marker) : value.LastIndexOf(marker);
				pieces = new List<string>(at < 0 ? new string[] { value } : new string[] { value.Substring(0, at), value.Substring(at + 1) });
			}

			int room = toLeft ? cell + 1 : values.Count - cell;
			while (pieces.Count > room)
			{
				int i = toLeft ? 0 : pieces.Count - 2;
				pieces[i] += marker + pieces[i + 1];
				pieces.RemoveAt(i + 1);
			}
			if (pieces.Count < 2)
				return;

			int start = toLeft ? cell - pieces.Count + 1 : cell;
			for (int i = 0; i < pieces.Count; i++)
				values[start + i] = pieces[i];
			SetRow(row, col, values);
		}

		/// <summary>
		/// Fills both split marker lists (Space first) and chooses Space.
		/// </summary>
		private void FillSplitMarkers()
		{
			foreach (ToolStripComboBox list in new ToolStripComboBox[] { txtSplitCellsMarker, txtContextSplitMarker })
				list.Items.AddRange(new object[] { "Space", "Comma", "Semicolon", "Tab", "Pipe" });
			txtSplitCellsMarker.SelectedIndex = 0;
		}

		private char SplitMarker()
		{
			return " ,;\t|"[Math.Max(0, txtSplitCellsMarker.SelectedIndex)];
		}

		private void txtSplitCellsMarker_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (txtContextSplitMarker.SelectedIndex != txtSplitCellsMarker.SelectedIndex)
				txtContextSplitMarker.SelectedIndex = txtSplitCellsMarker.SelectedIndex;
		}

		private void txtContextSplitMarker_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (txtSplitCellsMarker.SelectedIndex != txtContextSplitMarker.SelectedIndex)
				txtSplitCellsMarker.SelectedIndex = txtContextSplitMarker.SelectedIndex;
		}

		#endregion

		#region History

		private void tsmiRevertHistory_Click(object sender, EventArgs e)
		{
			RevertHistory(_history.Count - 1);
		}

		private void historyItem_Click(object sender, EventArgs e)
		{
			RevertHistory(tsbHistory.DropDownItems.IndexOf((ToolStripItem)sender));
		}

		/// <summary>
		/// Keeps the current data as a history entry named description, before it is replaced.
		/// </summary>
		private void AddHistory(string description)
		{
			Processor entry = new Processor();
			entry.Description = description;
			entry.RowFile = _tempFiles[_tempFiles.Count - 1];
			entry.Columns = _columns;
			entry.RowPositions = _rowPositions;
			entry.WarningPositions = _warningPositions;
			entry.WarningCount = _reader.WarningCount;
			entry.Delimiter = _delimiter;
			entry.Qualifier = _qualifier;
			entry.HeaderRow = _hasHeader;
			entry.Source = _reader;
			_history.Add(entry);
			tsbHistory.DropDownItems.Add(description, null, historyItem_Click);
			_undo.Valid = false;
		}

		/// <summary>
		/// Returns the data to the state of a history entry, and drops it and all later ones.
		/// </summary>
		private void RevertHistory(int index)
		{
			if (backgroundWorker.IsBusy || index < 0 || index >= _history.Count)
				return;

			Processor entry = _history[index];
			FastDataReaderWriter current = _reader;
			ShowData(entry, string.Empty);
			if (_reader == current)
				return;

			_reader.UEdits = entry.Source.UEdits;
			_reader.WarningsCleared = entry.Source.WarningsCleared;
			_history.RemoveRange(index, _history.Count - index);
			while (tsbHistory.DropDownItems.Count > index)
				tsbHistory.DropDownItems.RemoveAt(index);
			_undo.Valid = false;
			ShowEdits();
		}

		private void ClearHistory()
		{
			_history.Clear();
			tsbHistory.DropDownItems.Clear();
			_undo.Valid = false;
		}

		#endregion
	}
}
