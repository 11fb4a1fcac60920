using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelneTia.Core;
using BelneTia.Properties;

namespace BelneTia
{
	/// <summary>
	/// Licence, trial, update and help.
	/// </summary>
	public partial class Main : Form
	{
		private enum TrialStates { Licensed, Running, Crippled, Ended }

		private const int TrialDays = 30;

		/// <summary>
		/// The folder updates install into.
		/// </summary>
		internal static string ProgramFolder = Application.StartupPath;

		private void tsmiEnterLicense_Click(object sender, EventArgs e)
		{
			EnterLicense();
		}

		/// <summary>
		/// The License dialog; a licence is stored by the dialog, a trial extension gives its
		/// number of days from today.
		/// </summary>
		private void EnterLicense()
		{
			using (License dialog = new License())
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				if (dialog.licenseReturnCode == Utils.LicenseReturnCodes.ExtendTrial)
					Settings.Default.FirstTimeDate = DateTime.Today.AddDays(int.Parse(dialog.dateStrengthPart.Substring(2)) - TrialDays);
				Settings.Default.Save();
			}
			UpdateTitle();
		}

		private void tsmiRestartTrial_Click(object sender, EventArgs e)
		{
			SetTrialStart(0);
		}

		private void tsmiCrippleTrial_Click(object sender, EventArgs e)
		{
			SetTrialStart(TrialDays + 1);
		}

		private void tsmiEndTrial_Click(object sender, EventArgs e)
		{
			SetTrialStart(2 * TrialDays + 1);
		}

		private void SetTrialStart(int daysAgo)
		{
#if DEBUG
			Settings.Default.FirstTimeDate = DateTime.Today.AddDays(-daysAgo);
			UpdateTitle();
#endif
		}

		private void tsmiCheckForUpdate_Click(object sender, EventArgs e)
		{
			CheckForUpdate(Settings.Default.UpdateURL);
		}

		private void developerCheckForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CheckForUpdate(Settings.Default.DeveloperUpdateURL);
		}

		private void CheckForUpdate(string url)
		{
			Updater updater = new Updater(url, ProgramFolder);
			Cursor = Cursors.WaitCursor;
			Updater.UpdateStatus status = updater.UpdateAvailable(ProgramVersion());
			Cursor = Cursors.Default;

			if (status == Updater.UpdateStatus.NewUpdate)
				OfferUpdate(updater);
			else if (status == Updater.UpdateStatus.NoUpdate)
				Utils.MyMessageBox("You have the latest version of " + Application.ProductName + " (" + ProgramVersion() + ").", this, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				Utils.MyMessageBox("The check for an update failed:\n\n" + updater.LastErrorMessage, this, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Describes the new version and installs it, with its progress, if the user agrees.
		/// </summary>
		private void OfferUpdate(Updater updater)
		{
			if (Utils.MyMessageBox(string.Format("Version {0} of {1} ({2:d}) is available:\n\n{3}\n\nDo you want to install it now?", updater.NewVersion, Application.ProductName, updater.ReleaseDate, updater.ReleaseNotes), this, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			ShowProgress("Installing version " + updater.NewVersion, false);
			updater.UpdateProgressEvent += delegate(object sender, int progress)
			{
				newProgressBar.Position = progress;
				panProgress.Refresh();
			};
			bool installed = updater.DoUpdate();
			HideProgress();

			if (installed)
				Utils.MyMessageBox("Version " + updater.NewVersion + " has been installed. Restart " + Application.ProductName + " to use it.", this, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else
				Utils.MyMessageBox("The update could not be installed:\n\n" + updater.LastErrorMessage, this, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private static string ProgramVersion()
		{
			Version version = typeof(Main).Assembly.GetName().Version;
			return version.Major + "." + version.Minor + "." + version.Build;
		}

		private void autoUpdateChecker_DoWork(object sender, DoWorkEventArgs e)
		{
			Updater updater = new Updater((string)e.Argument, ProgramFolder);
			if (updater.UpdateAvailable(ProgramVersion()) == Updater.UpdateStatus.NewUpdate)
				e.Result = updater;
		}

		/// <summary>
		/// The quiet weekly check offers only a new version.
		/// </summary>
		private void autoUpdateChecker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Settings.Default.LastAutoUpdate = DateTime.Now;
			if (e.Error == null && e.Result != null && !IsDisposed)
				OfferUpdate((Updater)e.Result);
		}

		private void tsmiOnlineHelp_Click(object sender, EventArgs e)
		{
			OpenWith("http://www.mirevio.com/documentation/");
		}

		private void tsmiOnlineSupport_Click(object sender, EventArgs e)
		{
			OpenWith("http://www.mirevio.com/support/");
		}

		private void tsmiLeaveFeedback_Click(object sender, EventArgs e)
		{
			OpenWith("http://www.mirevio.com/");
		}

		private void tsmiAbout_Click(object sender, EventArgs e)
		{
			Utils.MyMessageBox(Application.ProductName + "\nVersion " + ProgramVersion() + "\n\n" + TrialStateText(), this, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Licensed when the stored key is a single or unlimited licence; otherwise the trial's
		/// stage by the days since FirstTimeDate: 30 days running, 30 more crippled, then ended.
		/// </summary>
		private TrialStates TrialState()
		{
			Utils.LicenseReturnCodes code = Utils.GetLicenseType(Settings.Default.LicenseKey);
			if (code == Utils.LicenseReturnCodes.SingleLicense || code == Utils.LicenseReturnCodes.UnlimitedLicense)
				return TrialStates.Licensed;

			int used = (DateTime.Today - Settings.Default.FirstTimeDate.Date).Days;
			return used < TrialDays ? TrialStates.Running : used < 2 * TrialDays ? TrialStates.Crippled : TrialStates.Ended;
		}

		private string TrialStateText()
		{
			switch (TrialState())
			{
				case TrialStates.Licensed:
					return "Licensed";
				case TrialStates.Running:
					int left = TrialDays - (DateTime.Today - Settings.Default.FirstTimeDate.Date).Days;
					return "Trial: " + left + (left == 1 ? " day left" : " days left");
				case TrialStates.Crippled:
					return "Trial expired: saving is disabled";
				default:
					return "Trial ended";
			}
		}

		/// <summary>
		/// False when the program must close at start: the first start begins the trial, a
		/// crippled or ended trial opens the License dialog, and an ended one closes unless a
		/// licence or trial extension is entered. Starts the weekly quiet update check.
		/// </summary>
		private bool CheckLicenseAtStart()
		{
			Settings settings = Settings.Default;
#if DEBUG
			tsbDebug.Visible = true;
#endif
			if (settings.FirstTimeDate == new DateTime(1977, 1, 1))
			{
				settings.FirstTimeDate = DateTime.Today;
				settings.Save();
			}
			UpdateTitle();

			if (TrialState() == TrialStates.Crippled || TrialState() == TrialStates.Ended)
				EnterLicense();
			if (TrialState() == TrialStates.Ended)
			{
				Utils.MyMessageBox("The trial has ended. Enter a license key to go on using " + Application.ProductName + ".", this, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}

			if (settings.CheckForUpdate && settings.LastAutoUpdate.AddDays(7) <= DateTime.Now)
				autoUpdateChecker.RunWorkerAsync(settings.UpdateURL);
			return true;
		}

		/// <summary>
		/// False, with a message, while the trial does not allow saving.
		/// </summary>
		private bool TrialAllowsSaving()
		{
			TrialStates state = TrialState();
			if (state != TrialStates.Crippled && state != TrialStates.Ended)
				return true;

			Utils.MyMessageBox("The trial has expired, so saving is disabled.\n\nEnter a license key (Help > Enter License Key...) to save.", this, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return false;
		}

		private string TrialTitleSuffix()
		{
			return TrialState() == TrialStates.Licensed ? string.Empty : " - " + TrialStateText();
		}
	}
}
