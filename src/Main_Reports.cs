using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelneTia.Core;

namespace BelneTia
{
	/// <summary>
	/// Data Analysis, Text Mining, Options, the Random Data Generator and Print (section F).
	/// </summary>
	public partial class Main : Form
	{
		private void tsbDataAnalysis_Click(object sender, EventArgs e)
		{
		}

		private void tsmiDataAnalysis_Click(object sender, EventArgs e)
		{
		}

		private void tsbTextMining_Click(object sender, EventArgs e)
		{
		}

		private void tsmiTextMining_Click(object sender, EventArgs e)
		{
		}

		private void cbTextMining_Click(object sender, EventArgs e)
		{
		}

		private void tsmiOptions_Click(object sender, EventArgs e)
		{
		}

		private void tsbRDG_Click(object sender, EventArgs e)
		{
		}

		private void tsmiRDG_Click(object sender, EventArgs e)
		{
		}

		private void tsbPrint_Click(object sender, EventArgs e)
		{
		}

		private void tsmiPrint_Click(object sender, EventArgs e)
		{
		}
	}
}
