using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelneTia.Core;

namespace BelneTia
{
	/// <summary>
	/// Save, Save As, Append and the file viewers (section B).
	/// </summary>
	public partial class Main : Form
	{
		private void tsbSave_Click(object sender, EventArgs e)
		{
		}

		private void tsmiSave_Click(object sender, EventArgs e)
		{
		}

		private void tsmiSaveAs_Click(object sender, EventArgs e)
		{
		}

		private void tsmiAppend_Click(object sender, EventArgs e)
		{
		}

		private void tsmiViewSourceFile_Click(object sender, EventArgs e)
		{
		}

		private void tsmiViewExportedFile_Click(object sender, EventArgs e)
		{
		}
	}
}
