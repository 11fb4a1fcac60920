using System;
using System.Collections.Generic;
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
        public static readonly string SystemPath = Environment.GetEnvironmentVariable("PATH");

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

        /// <summary>
        /// Fresh settings and folder, a started Main and csv opened from the file name.
        /// </summary>
        public static Main Open(string csv, string name = "data.csv")
        {
            Reset();
            Main main = StartMain();
            OpenCsv(main, WriteFile(name, csv));
            return main;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Calls target's non-public instance method of that name.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>
        /// Puts the stand-in browser first on PATH; returns the log it writes the opened files to.
        /// </summary>
        public static string UseBrowser()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "browser")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs", "browser") + Path.PathSeparator + SystemPath);
            string log = Path.Combine(Folder, "browser.log");
            Environment.SetEnvironmentVariable("BELNETIA_BROWSER_LOG", log);
            return log;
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
            Panel progress = Field<Panel>(main, "panProgress");
            DateTime end = DateTime.Now.AddSeconds(60);
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            } while ((worker.IsBusy || progress.Visible) && DateTime.Now < end);
            Application.DoEvents();
        }

        /// <summary>
        /// Opens a CSV file through the Open dialog's CSV tab.
        /// </summary>
        public static void OpenCsv(Main main, string path)
        {
            ClickWithDialog<OpenFile>(main, "tsbOpen", delegate(OpenFile dialog)
            {
                dialog.tabs.SelectedTabPageIndex = 0;
                dialog.txtFilename.Text = path;
                dialog.cmbDelimiter.Text = ",";
                dialog.cmbQualifier.Text = "\"";
                return DialogResult.OK;
            });
        }

        public static DataGridView Grid(Main main)
        {
            return Field<DataGridView>(main, "dataGridCSV");
        }

        public static FastDataReaderWriter Reader(Main main)
        {
            return Field<FastDataReaderWriter>(main, "_reader");
        }

        /// <summary>
        /// The grid's shown value of data column col (0-based) in row.
        /// </summary>
        public static string Cell(Main main, int row, int col)
        {
            return (string)Grid(main)[col + 2, row].Value;
        }

        /// <summary>
        /// Makes data column col (0-based) in row the grid's current cell.
        /// </summary>
        public static void Select(Main main, int row, int col)
        {
            Grid(main).CurrentCell = Grid(main)[col + 2, row];
        }

        /// <summary>
        /// Every row of a finished job's row file, read back through FastDataReaderWriter.
        /// </summary>
        public static List<FastCacheRow> ReadRows(Processor job)
        {
            FastDataReaderWriter reader = new FastDataReaderWriter();
            ProcessorRowPositionData positions = job.RowPositions;
            List<long> warnings = job.WarningPositions;
            reader.Open(job.RowFile, job.Columns.Count, ref positions, ref warnings, job.WarningCount);
            List<FastCacheRow> rows = new List<FastCacheRow>();
            for (int r = 0; r < reader.RowCount; r++)
            {
                reader.GotoRow(r);
                rows.Add(reader.CurrRow);
            }
            reader.Close();
            return rows;
        }
    }
}
