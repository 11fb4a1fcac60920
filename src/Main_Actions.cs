using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelneTia.Core;

namespace BelneTia
{
	/// <summary>
	/// The actions that rewrite the data: Filter, Tidy, Sort, Modify Structure, Auto Populate and Deduplication (section E).
	/// </summary>
	public partial class Main : Form
	{
		private void tsbFilter_Click(object sender, EventArgs e)
		{
		}

		private void tsmiFilter_Click(object sender, EventArgs e)
		{
		}

		private void cbFilter_Click(object sender, EventArgs e)
		{
		}

		private void tsbTidy_Click(object sender, EventArgs e)
		{
		}

		private void cbTidy_Click(object sender, EventArgs e)
		{
		}

		private void tsbSort_Click(object sender, EventArgs e)
		{
		}

		private void tsmiSort_Click(object sender, EventArgs e)
		{
		}

		private void cbSort_Click(object sender, EventArgs e)
		{
		}

		private void tsbModifyStructure_Click(object sender, EventArgs e)
		{
		}

		private void tsmiModifyStructure_Click(object sender, EventArgs e)
		{
		}

		private void tsbAutoNumber_Click(object sender, EventArgs e)
		{
		}

		private void cbAutoNumber_Click(object sender, EventArgs e)
		{
		}

		private void tsbDedupe_Click(object sender, EventArgs e)
		{
		}

		private void tsmiDeduplication_Click(object sender, EventArgs e)
		{
		}

		private void cbDeduplication_Click(object sender, EventArgs e)
		{
		}
	}
}
