using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BelneTia;
using BelneTia.Core;
using BelneTia.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelneTia.Tests
{
    /// <summary>
    /// Drives the program as a user would: starts Main, clicks its items, answers its dialogs and
    /// waits for its background jobs.
    /// </summary>
    public static class TestSupport
    {
        public static string Folder;

        /// <summary>
        /// Fresh settings and a fresh temporary folder; message boxes are answered with OK.
        /// </summary>
        public static void Reset()
        {
            Settings.Default.Reset();
            Folder = Path.Combine(Path.GetTempPath(), "BelneTiaTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Settings.Default.TempFolder = Folder + Path.DirectorySeparatorChar;
            Settings.Default.FirstTimeDate = DateTime.Today;
            Settings.Default.CheckForUpdate = false;
            Utils.AutoAnswer = delegate { return DialogResult.OK; };
        }

        public static string WriteFile(string name, string text)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        public static Main StartMain()
        {
            Main main = new Main();
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Runs act on a thread of its own; false when it has not returned within five seconds.
        /// </summary>
        public static bool Within(Action act)
        {
            System.Threading.Thread thread = new System.Threading.Thread(delegate() { act(); });
            thread.IsBackground = true;
            thread.Start();
            return thread.Join(5000);
        }

        public static void Click(Main main, string item)
        {
            Field<ToolStripItem>(main, item).PerformClick();
        }

        /// <summary>
        /// Clicks an item that opens a dialog of type T, fills the dialog through fill and closes it
        /// with the result fill returns.
        /// </summary>
        public static void ClickWithDialog<T>(Main main, string item, Func<T, DialogResult> fill) where T : Form
        {
            WithDialog(main, fill, delegate { Click(main, item); });
        }

        /// <summary>
        /// Runs act, answering the modal dialog of type T it opens through fill.
        /// </summary>
        public static void WithDialog<T>(Main main, Func<T, DialogResult> fill, Action act) where T : Form
        {
            using (AnswerDialog(fill))
                act();
            WaitForJob(main);
        }

        /// <summary>
        /// Answers the next dialog of type T that opens through fill, until the timer is disposed.
        /// </summary>
        public static Timer AnswerDialog<T>(Func<T, DialogResult> fill) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    T dialog = form as T;
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        dialog.DialogResult = fill(dialog);
                        return;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static void WaitForJob(Main main)
        {
            System.ComponentModel.BackgroundWorker worker = Field<System.ComponentModel.BackgroundWorker>(main, "backgroundWorker");
            DateTime end = DateTime.Now.AddSeconds(60);
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            } while ((worker.IsBusy || Field<Panel>(main, "panProgress").Visible) && DateTime.Now < end);
            Application.DoEvents();
        }

        /// <summary>
        /// Opens a CSV file through the Open dialog's CSV tab.
        /// </summary>
        public static void OpenCsv(Main main, string path, Action<OpenFile> options = null)
        {
            ClickWithDialog<OpenFile>(main, "tsbOpen", delegate(OpenFile dialog)
            {
                dialog.tabs.SelectedTabPageIndex = 0;
                dialog.txtFilename.Text = path;
                dialog.cmbDelimiter.Text = ",";
                dialog.cmbQualifier.Text = "\"";
                if (options != null)
                    options(dialog);
                return DialogResult.OK;
            });
        }

        public static DataGridView Grid(Main main)
        {
            return Field<DataGridView>(main, "dataGridCSV");
        }

        /// <summary>
        /// The grid's shown value of data column col (0-based) in row.
        /// </summary>
        public static string Cell(Main main, int row, int col)
        {
            return (string)Grid(main)[col + 2, row].Value;
        }
    }
}
