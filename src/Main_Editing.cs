using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelneTia.Core;

namespace BelneTia
{
	/// <summary>
	/// Cell and row editing, undo, history and the inspector (section C).
	/// </summary>
	public partial class Main : Form
	{
		private void dataGridCSV_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
		}

		private void dataGridCSV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void dataGridCSV_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
		}

		private void dataGridCSV_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
		}

		private void dataGridCSV_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void dataGridCSV_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void dataGridCSV_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void tsmiUndo_Click(object sender, EventArgs e)
		{
		}

		private void cbUndo_Click(object sender, EventArgs e)
		{
		}

		private void tsmiRevertHistory_Click(object sender, EventArgs e)
		{
		}

		private void tsmiCut_Click(object sender, EventArgs e)
		{
		}

		private void tsmiCopy_Click(object sender, EventArgs e)
		{
		}

		private void tsmiPaste_Click(object sender, EventArgs e)
		{
		}

		private void cbCut_Click(object sender, EventArgs e)
		{
		}

		private void cbCopy_Click(object sender, EventArgs e)
		{
		}

		private void cbPaste_Click(object sender, EventArgs e)
		{
		}

		private void tsmiAppendToStart_Click(object sender, EventArgs e)
		{
		}

		private void tsmiAppendToEnd_Click(object sender, EventArgs e)
		{
		}

		private void tsmiAppendToStartWithSpace_Click(object sender, EventArgs e)
		{
		}

		private void tsmiAppendToEndWithSpace_Click(object sender, EventArgs e)
		{
		}

		private void cbAppendToStart_Click(object sender, EventArgs e)
		{
		}

		private void cbAppendToEnd_Click(object sender, EventArgs e)
		{
		}

		private void cbAppendToStartWithSpace_Click(object sender, EventArgs e)
		{
		}

		private void cbAppendToEndWithSpace_Click(object sender, EventArgs e)
		{
		}

		private void tsmiCellEditor_Click(object sender, EventArgs e)
		{
		}

		private void cbCellEditor_Click(object sender, EventArgs e)
		{
		}

		private void tsmiAddRow_Click(object sender, EventArgs e)
		{
		}

		private void cbAddRow_Click(object sender, EventArgs e)
		{
		}

		private void tsmiCloneRow_Click(object sender, EventArgs e)
		{
		}

		private void cbCloneRow_Click(object sender, EventArgs e)
		{
		}

		private void tsmiDeleteRow_Click(object sender, EventArgs e)
		{
		}

		private void cdDeleteRow_Click(object sender, EventArgs e)
		{
		}

		private void tsmiShiftCellsLeft_Click(object sender, EventArgs e)
		{
		}

		private void tsmiShiftCellsRight_Click(object sender, EventArgs e)
		{
		}

		private void tsmiShiftRightSideCellsRight_Click(object sender, EventArgs e)
		{
		}

		private void tsmiShiftLeftSideCellsLeft_Click(object sender, EventArgs e)
		{
		}

		private void rightSideCellsLeftToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void leftSideCellsRightToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void rightSideCellsRightToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void leftSideCellsLeftToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void tsmiInHalfToLeft_Click(object sender, EventArgs e)
		{
		}

		private void tsmiInHalfToRight_Click(object sender, EventArgs e)
		{
		}

		private void cbInHalfToLeft_Click(object sender, EventArgs e)
		{
		}

		private void cbInHalfToRight_Click(object sender, EventArgs e)
		{
		}

		private void tsmiAllToLeft_Click(object sender, EventArgs e)
		{
		}

		private void tsmiAllToRight_Click(object sender, EventArgs e)
		{
		}

		private void cbAllToLeft_Click(object sender, EventArgs e)
		{
		}

		private void cbAllToRight_Click(object sender, EventArgs e)
		{
		}

		private void txtSplitCellsMarker_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void txtContextSplitMarker_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Keeps the current data as a history entry named description, before it is replaced.
		/// </summary>
		private void AddHistory(string description)
		{
		}

		private void ClearHistory()
		{
		}
	}
}
