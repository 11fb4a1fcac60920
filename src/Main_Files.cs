using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BelneTia.Core;
using BelneTia.Properties;
using BelneTia.TDR;

namespace BelneTia
{
	/// <summary>
	/// Save, Save As, Append and the file viewers.
	/// </summary>
	public partial class Main : Form
	{
		private ProcessorSaveOptions _saveOptions;
		private string _lastSavedFile = string.Empty;

		private void tsbSave_Click(object sender, EventArgs e)
		{
			tsmiSave_Click(sender, e);
		}

		/// <summary>
		/// Writes again to the last Save As target with the same choices; with none yet, Save As.
		/// </summary>
		private void tsmiSave_Click(object sender, EventArgs e)
		{
			if (_reader == null || backgroundWorker.IsBusy || !TrialAllowsSaving())
				return;

			if (_saveOptions == null)
				SaveAs();
			else
				SaveData(_saveOptions);
		}

		private void tsmiSaveAs_Click(object sender, EventArgs e)
		{
			if (_reader == null || backgroundWorker.IsBusy || !TrialAllowsSaving())
				return;

			SaveAs();
		}

		private void SaveAs()
		{
			using (Save dialog = new Save())
			{
				dialog.Delimiter = _delimiter;
				dialog.Qualifier = _qualifier;
				dialog.PassedMainGrid = dataGridCSV;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					SaveData(SaveOptionsFromDialog(dialog));
			}
		}

		/// <summary>
		/// Reads the Save dialog's choices for the chosen tab and remembers them in the settings.
		/// </summary>
		private ProcessorSaveOptions SaveOptionsFromDialog(Save dialog)
		{
			Settings settings = Settings.Default;
			ProcessorSaveOptions options = new ProcessorSaveOptions();
			int tab = dialog.tabs.SelectedTabPageIndex;
			ComboBox encoding = tab == 0 ? dialog.cmbEncoding : dialog.cmbFixedEncoding;
			ComboBox lineBreak = tab == 0 ? dialog.cmbLinebreak : dialog.cmbFixedLineBreak;
			options.CodePage = Utils.SelectedCodePage(encoding);
			// The combos list Windows, Mac and Unix breaks: the enum's order after None.
			options.LineBreak = (TextDataFormattedLineBreakTypes)(Math.Max(0, lineBreak.SelectedIndex) + 1);

			switch (tab)
			{
				case 0:
					options.FileName = dialog.txtCSVFilename.Text;
					options.Delimiter = Utils.Text2Char(dialog.cmbDelimiter.Text);
					options.Qualifier = Utils.Text2Char(dialog.cmbQualifier.Text);
					options.HeaderRow = dialog.chkHeaderRow.Checked;
					options.ForceQualifiers = dialog.chkForceQualifier.Checked;
					settings.LastWriteCSVFileName = options.FileName;
					settings.LastWriteCSVLineBreak = dialog.cmbLinebreak.SelectedIndex;
					settings.ForceQualifiersOnAllCells = options.ForceQualifiers;
					break;
				case 1:
					options.FileName = dialog.txtXMLFilename.Text;
					options.SaveType = dialog.cmbXMLFormat.SelectedIndex == 1 ? ProcessorSaveTypes.XMLVertical : ProcessorSaveTypes.XMLHorizontal;
					options.CodePage = System.Text.Encoding.UTF8.CodePage;
					options.RecordID = dialog.txtRecordID.Text;
					options.SuppressBlankColumns = dialog.chkXMLSuppressBlankColumns.Checked;
					settings.LastWriteXMLFileName = options.FileName;
					settings.XMLExportFormat = dialog.cmbXMLFormat.SelectedIndex;
					settings.XMLRecordID = options.RecordID;
					settings.XMLSuppressBlankColumns = options.SuppressBlankColumns;
					break;
				case 2:
					options.FileName = dialog.txtFixedFilename.Text;
					options.SaveType = ProcessorSaveTypes.FixedWidth;
					settings.LastWriteFixedFileName = options.FileName;
					settings.LastWriteFixedWidthLineBreak = dialog.cmbFixedLineBreak.SelectedIndex;
					break;
				default:
					options.FileName = dialog.txtCBDFilename.Text;
					options.CBD = true;
					settings.LastWriteCBDFileName = options.FileName;
					break;
			}

			settings.LastExportTab = tab;
			if (tab < 3 && dialog.chkSplitSize.Checked)
			{
				int.TryParse(dialog.txtSplitSize.Text, out options.SplitCount);
				options.SplitCount = Math.Max(1, Math.Min(options.SplitCount, VisibleRowCount()));
			}
			return options;
		}

		/// <summary>
		/// Writes the data with its pending edits and deleted rows applied, and waits for the job,
		/// so a save asked for on closing is done before the window goes.
		/// </summary>
		private void SaveData(ProcessorSaveOptions options)
		{
			Processor job = CreateJob(ProcessorActionTypes.None, "Save");
			job.SaveOptions = options;
			RunJob(job, "Saving " + Path.GetFileName(options.FileName));
			while (backgroundWorker.IsBusy)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(5);
			}
		}

		/// <summary>
		/// A save neither replaces the data nor adds history: it only records the target.
		/// </summary>
		private void SaveCompleted(Processor job)
		{
			_saveOptions = job.SaveOptions;
			if (job.SavedFiles.Count > 0)
				_lastSavedFile = job.SavedFiles[0];
			_dirty = false;
			tslStatus.Text = "Saved " + Path.GetFileName(_lastSavedFile);
		}

		/// <summary>
		/// Adds the rows of a file chosen in the Open dialog under the current rows, as a history
		/// entry.
		/// </summary>
		private void tsmiAppend_Click(object sender, EventArgs e)
		{
			if (_reader == null || backgroundWorker.IsBusy)
				return;

			using (OpenFile dialog = new OpenFile())
			{
				dialog.Delimiter = Settings.Default.ReadDelimiter;
				dialog.Qualifier = Settings.Default.ReadQualifier;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				Processor append = JobFromOpenDialog(dialog);
				if (!File.Exists(append.SourceFile))
				{
					Utils.MyMessageBox("Unable to find file:\n\n" + append.SourceFile, this, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				Processor job = CreateJob(ProcessorActionTypes.None, "Append");
				job.AppendJob = append;
				RunJob(job, "Appending " + Path.GetFileName(append.SourceFile));
			}
		}

		private void tsmiViewSourceFile_Click(object sender, EventArgs e)
		{
			ViewFile(_sourceFile);
		}

		private void tsmiViewExportedFile_Click(object sender, EventArgs e)
		{
			ViewFile(_lastSavedFile);
		}

		/// <summary>
		/// Opens a file with the system's handler (CurrExternalViewer 0) or CustomExternalViewer.
		/// </summary>
		private void ViewFile(string file)
		{
			if (file.Length == 0 || !File.Exists(file))
			{
				Utils.MyMessageBox("Unable to find the file to view:\n\n" + file, this, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			OpenWith(file, Settings.Default.CurrExternalViewer == 0 ? null : Settings.Default.CustomExternalViewer);
		}
	}
}
