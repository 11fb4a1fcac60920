/*
 * Checks license key entry and classification, the online license check, the trial stages and
 * their debug menu, update checks and installs, and the help and about items. Tests start from
 * Reset, set Settings.Default values such as FirstTimeDate and the update addresses, then start a
 * form with StartMain. Serve runs local HTTP services on a free loopback port over Folder,
 * Describe writes the update description those services hand out, and ProgramCopy gives the
 * updater a separate program folder to install into. Answer records every message box text and
 * answers yes/no questions with one fixed choice.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using BelneTia.Core;
using BelneTia.Properties;
using BelneTia.Stubs;
using DevExpress.XtraEditors;
using Xunit;
using static BelneTia.Tests.TestSupport;

namespace BelneTia.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void EnterLicenseKeyShowsStatusAndKeepsUnlockDisabled()
        {
            Reset();
            Main main = StartMain();
            List<string> seen = new List<string>();
            // Both keys are typed into the open dialog in turn before it is cancelled.
            ClickWithDialog<License>(main, "tsmiEnterLicense", delegate(License dialog)
            {
                foreach (string key in new[] { "ABCD1-EFGH", "ABCD1-EFGH2-IJKL3-MNOP" })
                {
                    Field<TextEdit>(dialog, "txtLicenseKey").Text = key;
                    // Status and button state are read right after each change, so the check runs
                    // as the text changes.
                    seen.Add(Field<Label>(dialog, "lblLicenseStatus").Text + " " + Field<Button>(dialog, "bUnlock").Enabled);
                }
                return DialogResult.Cancel;
            });
            Assert.Equal(new[] { "Invalid license False", "Invalid license False" }, seen);
            // Cancel leaves no key stored.
            Assert.Equal("", Settings.Default.LicenseKey);
            main.Close();
        }

        [Theory]
        [InlineData("ABCD1EFGH2IJKL3", Utils.LicenseReturnCodes.InvalidLicense)]
        [InlineData("ABCD1SAAA0AAAA0AAAA", Utils.LicenseReturnCodes.WrongProduct)]
        [InlineData("BELN9QAAA6AAAA0AAAA", Utils.LicenseReturnCodes.InvalidLicenseSubType)]
        [InlineData("BELN0SAAA0AAAA0AAAA", Utils.LicenseReturnCodes.InvalidLicense)]
        public void KeysThatFailAreClassified(string key, Utils.LicenseReturnCodes expected)
        {
            // GetLicenseType is called directly, without a form, and must return the case's code.
            Assert.Equal(expected, Utils.GetLicenseType(key));
        }

        [Fact]
        public void OnlineCheckIsInvalidOnlyWhenTheServiceSaysSo()
        {
            Reset();
            string url;
            // The licensing address setting points at the running services, which answer the check
            // as invalid.
            using (Serve(out url))
            {
                Settings.Default["CSV_Easy_com_mirevio_Licensing"] = url + "licensing.asmx";
                Assert.Equal(Utils.OAuthStatus.Invalid, Utils.LicenseAuthenticatesOnline("ABCD1EFGH2IJKL3MNOP"));
            }
            // After disposal nothing listens on that port, so the same key yields Unreachable
            // rather than Invalid.
            Assert.Equal(Utils.OAuthStatus.Unreachable, Utils.LicenseAuthenticatesOnline("ABCD1EFGH2IJKL3MNOP"));
        }

        [Fact]
        public void FirstStartBeginsTrialAndDebugMenuMovesIt()
        {
            Reset();
            // A stored FirstTimeDate far in the past is replaced by today on start, which begins a
            // 30-day trial.
            Settings.Default.FirstTimeDate = new DateTime(1977, 1, 1);
            Main main = StartMain();
            Assert.Equal(DateTime.Today, Settings.Default.FirstTimeDate);
            Assert.EndsWith(" - Trial: 30 days left", main.Text);
            Assert.True(Field<ToolStripItem>(main, "tsbDebug").Visible);

            // Moves the start 31 days back, past the 30-day trial.
            Click(main, "tsmiCrippleTrial");
            Assert.Equal(DateTime.Today.AddDays(-31), Settings.Default.FirstTimeDate);
            Assert.EndsWith("Trial expired: saving is disabled", main.Text);
            OpenCsv(main, WriteFile("t.csv", "A\r\n1\r\n"));
            bool saveDialog = false;
            // Save is refused before any dialog appears, and the message says why.
            ClickWithDialog<Save>(main, "tsmiSave", delegate { saveDialog = true; return DialogResult.Cancel; });
            Assert.False(saveDialog);
            Assert.Contains("saving is disabled", Utils.LastMessage);
            // Options offers no way round the trial.
            PropertyDescriptorCollection shown = TypeDescriptor.GetProperties(Settings.Default, new Attribute[] { BrowsableAttribute.Yes });
            // Only browsable settings appear in Options; the trial date and the key must not be
            // among them.
            Assert.Null(shown["FirstTimeDate"]);
            Assert.Null(shown["LicenseKey"]);
            // 61 days back is past the point where the trial has ended, not just expired.
            Click(main, "tsmiEndTrial");
            Assert.Equal(DateTime.Today.AddDays(-61), Settings.Default.FirstTimeDate);
            Assert.EndsWith("Trial ended", main.Text);
            // Restarting gives back a full trial with saving allowed.
            Click(main, "tsmiRestartTrial");
            Assert.True(TrialAllowsSaving(main));
            Assert.EndsWith("30 days left", main.Text);
            main.Close();
        }

        [Theory]
        [InlineData(29, "Trial: 1 day left", false)]
        [InlineData(30, "Trial expired: saving is disabled", true)]
        [InlineData(60, null, true)]
        public void TrialStageFollowsTheDate(int daysAgo, string title, bool dialogAtStart)
        {
            Reset();
            // Day counts trace the stages: 29 days back leaves 30 − 29 = 1 day; 30 days back is
            // expired with saving off and the license dialog at start; 60 days back the form is
            // never shown.
            Settings.Default.FirstTimeDate = DateTime.Today.AddDays(-daysAgo);
            bool dialogShown = false;
            Main main;
            // The license dialog is cancelled if it appears during start-up; the using scope
            // covers only StartMain.
            using (AnswerDialog<License>(delegate { dialogShown = true; return DialogResult.Cancel; }))
                main = StartMain();
            Assert.Equal(dialogAtStart, dialogShown);
            if (title == null)
            {
                // An ended trial leaves the form hidden and reports why, so there is nothing to
                // close.
                Assert.False(main.Visible);
                Assert.Contains("trial has ended", Utils.LastMessage);
                return;
            }
            Assert.EndsWith(title, main.Text);
            // Saving is allowed only while fewer than 30 days have passed.
            Assert.Equal(daysAgo < 30, TrialAllowsSaving(main));
            main.Close();
        }

        [Fact]
        public void CheckForUpdateInstallsNewVersionWithProgress()
        {
            Reset();
            // Yes installs the offered update, so the first message is the offer and the second
            // the result.
            List<string> messages = Answer(DialogResult.Yes);
            string url, program = ProgramCopy();
            using (Serve(out url))
            {
                // 9.9.9 is newer than the program, so an update is offered.
                Settings.Default["UpdateURL"] = Describe(url, "9.9.9");
                Main main = StartMain();
                Click(main, "tsmiCheckForUpdate");
                // The bar is full when the click returns, so the install has completed by then.
                Assert.Equal(100, Field<ProgressBarControl>(main, "newProgressBar").Position);
                main.Close();
            }
            Assert.Contains("Version 9.9.9", messages[0]);
            Assert.Contains("Faster loading", messages[0]);
            Assert.Contains("has been installed", messages[1]);
            // The COPYFILE action placed the content of notes.txt at its dest inside the program
            // copy.
            Assert.Equal("notes", File.ReadAllText(Path.Combine(program, "UpdateNotes.txt")));
        }

        [Theory]
        [InlineData("0.10.1", "You have the latest version")]
        [InlineData(null, "Failed to download auto update configuration")]
        public void CheckForUpdateReportsNoUpdateAndFailure(string version, string message)
        {
            Reset();
            string url;
            using (Serve(out url))
            {
                // 0.10.1 is not newer than the program, so nothing is offered; missing.xml is
                // never written, so fetching the description fails.
                Settings.Default["UpdateURL"] = version == null ? url + "missing.xml" : Describe(url, version);
                Main main = StartMain();
                Click(main, "tsmiCheckForUpdate");
                main.Close();
            }
            Assert.Contains(message, Utils.LastMessage);
        }

        [Fact]
        public void DeveloperCheckForUpdateUsesTheDeveloperAddress()
        {
            Reset();
            List<string> messages = Answer(DialogResult.No);
            string url;
            using (Serve(out url))
            {
                Settings.Default["DeveloperUpdateURL"] = Describe(url, "9.9.9");
                Main main = StartMain();
                // The item is hidden: Ctrl+Alt+Shift+F12 reaches it.
                Message msg = Message.Create(main.Handle, 0x100, (IntPtr)Keys.F12, IntPtr.Zero);
                // Main's key handler is called directly with the shortcut; No declines, so only
                // the offer message is seen.
                Call(main, "ProcessCmdKey", msg, Keys.Control | Keys.Alt | Keys.Shift | Keys.F12);
                main.Close();
            }
            Assert.Contains("Version 9.9.9", Assert.Single(messages));
        }

        [Fact]
        public void WeeklyCheckAtStartOffersNewVersion()
        {
            Reset();
            List<string> messages = Answer(DialogResult.No);
            // With automatic checks on and the last one seven days ago, start-up runs a check.
            Settings.Default.CheckForUpdate = true;
            Settings.Default.LastAutoUpdate = DateTime.Now.AddDays(-7);
            string url;
            using (Serve(out url))
            {
                Settings.Default["UpdateURL"] = Describe(url, "9.9.9");
                Main main = StartMain();
                DateTime end = DateTime.Now.AddSeconds(20);
                // The start-up check finishes in the background; pump the message loop for up to
                // 20 s until its offer arrives.
                while (messages.Count == 0 && DateTime.Now < end)
                    Application.DoEvents();
                main.Close();
            }
            Assert.Contains("Version 9.9.9", Assert.Single(messages));
            // The check records today as the last automatic check.
            Assert.Equal(DateTime.Today, Settings.Default.LastAutoUpdate.Date);
        }

        [Theory]
        [InlineData("..\\outside.txt", 5, "Invalid destination")]
        [InlineData("UpdateNotes.txt", 6, "wrong size")]
        public void UpdateRefusesWrongSizeAndOutsideDestination(string dest, int size, string error)
        {
            Reset();
            string url, program = ProgramCopy();
            using (Serve(out url))
            {
                // Updater takes the description address and the folder to install into.
                Updater updater = new Updater(Describe(url, "9.9.9", dest, size), program);
                // 9.9.9 is newer than 1.0.0, so the check reports an update before the install is
                // tried.
                Assert.Equal(Updater.UpdateStatus.NewUpdate, updater.UpdateAvailable("1.0.0"));
                // The install fails: ..\outside.txt would land outside the program folder, and
                // size 6 does not match the 5 bytes of notes.txt.
                Assert.False(updater.DoUpdate());
                Assert.Contains(error, updater.LastErrorMessage);
            }
            // A refused action writes nothing, neither in the program folder nor beside it.
            Assert.False(File.Exists(Path.Combine(program, "UpdateNotes.txt")));
            Assert.False(File.Exists(Path.Combine(Folder, "outside.txt")));
        }

        [Fact]
        public void UpdateSkipsAFileThatIsNotOlder()
        {
            Reset();
            string url, program = ProgramCopy();
            using (Serve(out url))
            {
                // The program copy is version 1.0.0, newer than 0.10.1.
                Updater updater = new Updater(Describe(url, "9.9.9", "BelneTia.exe", 5, "0.10.1"), program);
                Assert.Equal(Updater.UpdateStatus.NewUpdate, updater.UpdateAvailable("1.0.0"));
                // The action's version 0.10.1 is older than the copy's, so the file is left alone,
                // yet the install still counts as successful.
                Assert.True(updater.DoUpdate());
            }
            // The executable still holds the copied assembly, not the text notes.
            Assert.NotEqual("notes", File.ReadAllText(Path.Combine(program, "BelneTia.exe")));
        }

        [Fact]
        public void HelpItemsOpenVendorPagesAndAboutShowsState()
        {
            Reset();
            // Pages open through UseBrowser's logger, and each click should add one line.
            string log = UseBrowser();
            Main main = StartMain();
            string[] items = { "tsmiOnlineHelp", "tsmiOnlineSupport", "tsmiLeaveFeedback" };
            for (int i = 0; i < items.Length; i++)
            {
                Click(main, items[i]);
                DateTime end = DateTime.Now.AddSeconds(10);
                // Browser launches run out of process, so wait up to 10 s per item for its line;
                // the lines must follow the click order.
                while ((!File.Exists(log) || File.ReadAllLines(log).Length <= i) && DateTime.Now < end)
                    System.Threading.Thread.Sleep(20);
            }
            // Documentation, support and home pages, in click order.
            Assert.Equal(new[] { "http://www.mirevio.com/documentation/", "http://www.mirevio.com/support/", "http://www.mirevio.com/" }, File.ReadAllLines(log));

            Click(main, "tsmiAbout");
            Assert.StartsWith("BelneTia\nVersion ", Utils.LastMessage);
            // ToString(3) gives major.minor.build of the main assembly.
            Assert.Contains("Version " + typeof(Main).Assembly.GetName().Version.ToString(3), Utils.LastMessage);
            // About also shows the trial state.
            Assert.Contains("Trial: 30 days left", Utils.LastMessage);
            main.Close();
        }

        private static bool TrialAllowsSaving(Main main)
        {
            // Calls the form's private TrialAllowsSaving by reflection and unboxes its result.
            return (bool)Call(main, "TrialAllowsSaving");
        }

        private static List<string> Answer(DialogResult question)
        {
            List<string> messages = new List<string>();
            // Every message box text is recorded in order; yes/no questions get the chosen answer
            // and all others OK.
            Utils.AutoAnswer = delegate(string text, MessageBoxButtons buttons)
            {
                messages.Add(text);
                return buttons == MessageBoxButtons.YesNo ? question : DialogResult.OK;
            };
            return messages;
        }

        /// <summary>
        /// The stand-in services on a free port, serving the test folder.
        /// </summary>
        private static StandInServices Serve(out string url)
        {
            // Port 0 lets the system pick a free loopback port; the probe is stopped so the
            // services can bind to it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port + "/";
            return new StandInServices(port, Folder);
        }

        private static string Describe(string url, string version, string dest = "UpdateNotes.txt", int size = 5, string fileVersion = null)
        {
            // notes.txt is five bytes, matching the default size, so only a deliberately different
            // size fails the size check.
            WriteFile("notes.txt", "notes");
            // One COPYFILE action copies notes.txt to dest; the version attribute appears only
            // when fileVersion is given, for the skip-if-not-newer case.
            WriteFile("update.xml", "<root><version>" + version + "</version><releaseDate>2024-06-01</releaseDate><notes>Faster loading</notes><sourceURL>" + url
                + "</sourceURL><actions><action type=\"COPYFILE\" source=\"notes.txt\" dest=\"" + dest + "\" size=\"" + size + "\""
                + (fileVersion == null ? "" : " version=\"" + fileVersion + "\"") + " /></actions></root>");
            // The update address handed to the settings or to Updater is this description file,
            // served from Folder.
            return url + "update.xml";
        }

        /// <summary>
        /// A copy of the program's folder for updates to install into.
        /// </summary>
        private static string ProgramCopy()
        {
            string program = Path.Combine(Folder, "program");
            Directory.CreateDirectory(program);
            // The form's assembly is copied as the executable so version checks have a real
            // versioned file to compare.
            File.Copy(typeof(Main).Assembly.Location, Path.Combine(program, "BelneTia.exe"));
            // Main.ProgramFolder makes installs go into the copy.
            Main.ProgramFolder = program;
            return program;
        }
    }
}
