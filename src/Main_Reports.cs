using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BelneTia.Core;
using BelneTia.Properties;

namespace BelneTia
{
	/// <summary>
	/// Data Analysis, Text Mining, Options, the Random Data Generator and Print.
	/// </summary>
	public partial class Main : Form
	{
		private void tsbDataAnalysis_Click(object sender, EventArgs e)
		{
			tsmiDataAnalysis_Click(sender, e);
		}

		private void tsmiDataAnalysis_Click(object sender, EventArgs e)
		{
			Processor job = CreateJob(ProcessorActionTypes.DataAnalysis, "Data Analysis");
			job.SourceFile = _sourceFile;
			RunJob(job, "Data Analysis");
		}

		private void tsbTextMining_Click(object sender, EventArgs e)
		{
			tsmiTextMining_Click(sender, e);
		}

		private void tsmiTextMining_Click(object sender, EventArgs e)
		{
			if (dataGridCSV.CurrentCell == null || dataGridCSV.CurrentCell.ColumnIndex < 2)
			{
				Utils.MyMessageBox("Please select a cell in the column to mine.", this, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			Processor job = CreateJob(ProcessorActionTypes.TextMining, "Text Mining");
			job.SourceFile = _sourceFile;
			job.ReportColumn = dataGridCSV.CurrentCell.ColumnIndex - 2;
			RunJob(job, "Text Mining");
		}

		private void cbTextMining_Click(object sender, EventArgs e)
		{
			tsmiTextMining_Click(sender, e);
		}

		/// <summary>
		/// Opens the HTML report of a Data Analysis or Text Mining job; the data stays as it is.
		/// </summary>
		private void ReportCompleted(Processor job)
		{
			OpenWith(job.ReportFile);
		}

		/// <summary>
		/// The settings in a PropertyGrid: OK saves them, Cancel returns them to what they were.
		/// </summary>
		private void tsmiOptions_Click(object sender, EventArgs e)
		{
			// Saved first, so Cancel's reload keeps the values filled in at start.
			Settings.Default.Save();
			using (Options dialog = new Options())
			{
				dialog.propertyGrid.SelectedObject = Settings.Default;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					Settings.Default.Save();
				else
					Settings.Default.Reload();
			}
		}

		private void tsbRDG_Click(object sender, EventArgs e)
		{
			tsmiRDG_Click(sender, e);
		}

		/// <summary>
		/// The Random Data Generator: its choices are remembered and the generated file opens as a
		/// CSV with a header row.
		/// </summary>
		private void tsmiRDG_Click(object sender, EventArgs e)
		{
			if (backgroundWorker.IsBusy || !AskToSaveEdits())
				return;

			using (RDG dialog = new RDG())
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				Settings settings = Settings.Default;
				if (dialog.cmbRecordType.SelectedIndex > -1)
					settings.RDGRecordType = dialog.cmbRecordType.SelectedIndex;
				settings.RDGNumRecords = int.Parse(dialog.txtNoRecords.Text);
				settings.RDGNumExtras = int.Parse(dialog.txtExtraColumns.Text);
				settings.RDGPopulatedPerc = dialog.tbPopulated.Value;
				settings.RDGDataQualityPercentage = dialog.tbDataQuality.Value;

				if (dialog.generatedFileName.Length == 0)
					return;

				// The generator writes UTF-8, the Processor's default code page.
				Processor job = new Processor();
				job.SourceFile = dialog.generatedFileName;
				job.Delimiter = ',';
				job.Qualifier = '"';
				job.HeaderRow = true;
				RunJob(job, "Opening " + Path.GetFileName(job.SourceFile));
			}
		}

		private void tsbPrint_Click(object sender, EventArgs e)
		{
			tsmiPrint_Click(sender, e);
		}

		/// <summary>
		/// Print preview of the current data, read through a reader of its own.
		/// </summary>
		private void tsmiPrint_Click(object sender, EventArgs e)
		{
			FastDataReaderWriter reader = CreateJob(ProcessorActionTypes.None, string.Empty).Source;
			using (PrintPreviewDialog dialog = new PrintPreviewDialog())
			{
				dialog.Document = new TabularPrintDocument(reader, _columns);
				dialog.ShowDialog(this);
			}
			reader.Close();
		}
	}
}
