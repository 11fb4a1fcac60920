using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelneTia.Core;

namespace BelneTia
{
	/// <summary>
	/// Warnings, Find and Replace, Go To, and the column header menu (section D).
	/// </summary>
	public partial class Main : Form
	{
		private void tsbClearWarning_Click(object sender, EventArgs e)
		{
		}

		private void tsbPrevWarning_Click(object sender, EventArgs e)
		{
		}

		private void tsbNextWarning_Click(object sender, EventArgs e)
		{
		}

		private void tsbClearAllWarnings_Click(object sender, EventArgs e)
		{
		}

		private void tsmiPrevWarning_Click(object sender, EventArgs e)
		{
		}

		private void tsmiNextWarning_Click(object sender, EventArgs e)
		{
		}

		private void tsmiClearAllWarnings_Click(object sender, EventArgs e)
		{
		}

		private void tsmiFind_Click(object sender, EventArgs e)
		{
		}

		private void gotoToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void cbFreeze_Click(object sender, EventArgs e)
		{
		}

		private void cbUnFreeze_Click(object sender, EventArgs e)
		{
		}

		private void dataGridCSV_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
		}

		private void dataGridCSV_ColumnDividerDoubleClick(object sender, DataGridViewColumnDividerDoubleClickEventArgs e)
		{
		}
	}
}
