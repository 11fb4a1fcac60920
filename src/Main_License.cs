using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelneTia.Core;

namespace BelneTia
{
	/// <summary>
	/// Licence, trial, update and help (section G).
	/// </summary>
	public partial class Main : Form
	{
		private void tsmiEnterLicense_Click(object sender, EventArgs e)
		{
		}

		private void tsmiRestartTrial_Click(object sender, EventArgs e)
		{
		}

		private void tsmiCrippleTrial_Click(object sender, EventArgs e)
		{
		}

		private void tsmiEndTrial_Click(object sender, EventArgs e)
		{
		}

		private void tsmiCheckForUpdate_Click(object sender, EventArgs e)
		{
		}

		private void developerCheckForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void autoUpdateChecker_DoWork(object sender, DoWorkEventArgs e)
		{
		}

		private void autoUpdateChecker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		private void tsmiOnlineHelp_Click(object sender, EventArgs e)
		{
		}

		private void tsmiOnlineSupport_Click(object sender, EventArgs e)
		{
		}

		private void tsmiLeaveFeedback_Click(object sender, EventArgs e)
		{
		}

		private void tsmiAbout_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// False when the program must close at start.
		/// </summary>
		private bool CheckLicenseAtStart()
		{
			return true;
		}

		/// <summary>
		/// False, with a message, while the trial does not allow saving.
		/// </summary>
		private bool TrialAllowsSaving()
		{
			return true;
		}

		private string TrialTitleSuffix()
		{
			return string.Empty;
		}
	}
}
