/*
 * Collects the options for opening a delimited text file, a fixed-width text file or a file picked
 * on the third tab, and exposes most controls publicly so the caller can read the choices after
 * the dialog closes. On load it restores filenames, row limits and options from application
 * settings, fills the combo lists, selects a tab and refreshes control states. Edits to a filename
 * box run UpdateSkipAndLimit and then UpdateButtons, and choosing a delimited file can guess its
 * delimiter. Choosing a fixed-width file rebuilds a preview grid with one column per character,
 * where double-clicks mark field starts in each column's Tag, and _fixedPositions carries those
 * marks across rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelneTia.Core;
using BelneTia.TDR;

namespace BelneTia {
    public partial class OpenFile : Form {
        #region Private constants

        /// <summary>
        /// Number of non-comment rows read into the preview grid on a normal build, and the number
        /// of leading rows kept during a full scan.
        /// </summary>
        private const int _standardSampleSize = 20;

        #endregion

        #region Private variables

        /// <summary>
        /// Indexes of the columns marked "T", captured just before the grid is cleared and
        /// re-applied after it is rebuilt, so marks survive a resample or a change of file where
        /// the index still exists.
        /// </summary>
        private List<int> _fixedPositions = new List<int>();

        #endregion

        #region Public variables

        public bool ExportMode;

        #endregion

        #region Public variables

        /// <summary>
        /// Set by the caller before showing the form; Load turns each character into display text
        /// and selects it in its combo.
        /// </summary>
        public char Delimiter;
        public char Qualifier;
        /// <summary>
        /// When non-empty and the file exists, Load uses this name instead of the saved last-read
        /// names and picks the tab from its extension.
        /// </summary>
        public string PassedFilename = string.Empty;

        #endregion

        #region Constructor

        public OpenFile() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region Form routines

        /// <summary>
        /// Set the controls used on the screen
        /// </summary>
        private void UpdateButtons() {
            // Tab index 0 is the delimited tab, 1 the fixed-width tab, and any other index the
            // third tab.
            string fileToCheck = string.Empty;

            bool enabledState = true;

            if (tabs.SelectedTabPageIndex == 0) {
                fileToCheck = txtFilename.Text;
            } else if (tabs.SelectedTabPageIndex == 1) {
                fileToCheck = txtFixedFilename.Text;
            } else {
                fileToCheck = txtCBDFilename.Text;
                // On the third tab, encoding, row limit and skip are disabled.
                enabledState = false;
            }

            cmbEncoding.Enabled = enabledState;
            chkRowLimit.Enabled = enabledState;
            chkSkipRows.Enabled = enabledState;

            // Each count box is enabled only while its checkbox is ticked and the tab allows it;
            // disabling leaves the typed text in place.
            if (chkRowLimit.Checked && enabledState != false)
                txtRowLimit.Enabled = true;
            else
                txtRowLimit.Enabled = false;

            if (chkSkipRows.Checked && enabledState != false)
                txtSkipCount.Enabled = true;
            else
                txtSkipCount.Enabled = false;

            // Open is enabled for any non-empty name; whether the file exists is not checked here.
            if (fileToCheck.Length > 0) {
                bOpen.Enabled = true;
            } else
                bOpen.Enabled = false;
        }

        /// <summary>
        /// Reset row limit and skip values if the selected file is different. otherwise results
        /// in confusing behaviour.
        /// </summary>
        private void UpdateSkipAndLimit() {
            // Both strings stay empty on the third tab, so they compare equal and nothing is reset
            // there.
            string lastRead = string.Empty;
            string fileToCheck = string.Empty;

            if (tabs.SelectedTabPageIndex == 0) {
                fileToCheck = txtFilename.Text;
                lastRead = Properties.Settings.Default.LastReadFileName;
            } else if (tabs.SelectedTabPageIndex == 1) {
                fileToCheck = txtFixedFilename.Text;
                lastRead = Properties.Settings.Default.FixedLastReadFileName;
            }

            // The comparison ignores case: with C:\a.csv last read, typing C:\A.CSV keeps the
            // limits, while C:\b.csv unticks both boxes and clears their text.
            if (fileToCheck.ToLower() != lastRead.ToLower()) {
                chkRowLimit.Checked = false;
                chkSkipRows.Checked = false;
                txtRowLimit.Text = string.Empty;
                txtSkipCount.Text = string.Empty;
            }
        }

        /// <summary>
        /// Runs only when the AutoGuessCSVFormat setting is on, and reads the encoding and
        /// line-break selections, so those combos must already be filled. The line-break index is
        /// cast straight to TextDataLineBreakTypes, so the combo's item order must match that enum.
        /// If Run returns false the delimiter falls back to a comma; the same Replace as in Load
        /// keeps the text matching the listed items.
        /// </summary>
        private void DoPreScan() {
            if (BelneTia.Properties.Settings.Default.AutoGuessCSVFormat) {
                ProcessorPreScan Scanner = new ProcessorPreScan();

                if (Scanner.Run(txtFilename.Text, Utils.SelectedCodePage(cmbEncoding), (TextDataLineBreakTypes)cmbLinebreak.SelectedIndex))
                    cmbDelimiter.Text = Utils.Char2Text(Scanner.BestDelimiter).Replace("&&", "&");
                else
                    cmbDelimiter.Text = Utils.Char2Text(',');
            }
        }

        /// <summary>
        /// Setting filename Text here raises the TextChanged handlers, which may reset the limits
        /// and skip values before those are restored further down.
        /// </summary>
        private void OpenFile_Load(object sender, EventArgs e) {
            // read CSV/fixed-width flag since we must set the buttons
            int lastTabPage = Properties.Settings.Default.LastOpenTab;

            // A .CBD extension in any case (compared upper-cased) goes to the third tab; any other
            // existing file is placed in both text tabs and opens the delimited tab.
            if (PassedFilename.Length > 0) {
                if (System.IO.File.Exists(PassedFilename)) {
                    if (System.IO.Path.GetExtension(PassedFilename).ToUpper() == ".CBD") {
                        txtCBDFilename.Text = PassedFilename;
                        lastTabPage = 2;
                    } else {
                        txtFilename.Text = PassedFilename;
                        txtFixedFilename.Text = PassedFilename;
                        lastTabPage = 0;
                    }

                    BuildFixedWidthGrid(_standardSampleSize);
                }
            } else {
                // Without a passed name, each tab restores its own last-read file, but only if it
                // still exists.
                if ((Properties.Settings.Default.LastReadFileName.Length > 0) && System.IO.File.Exists(Properties.Settings.Default.LastReadFileName))
                    txtFilename.Text = Properties.Settings.Default.LastReadFileName;

                if ((Properties.Settings.Default.FixedLastReadFileName.Length > 0) && System.IO.File.Exists(Properties.Settings.Default.FixedLastReadFileName)) {
                    txtFixedFilename.Text = Properties.Settings.Default.FixedLastReadFileName;
                    BuildFixedWidthGrid(_standardSampleSize);
                }

                if ((Properties.Settings.Default.CBDLastReadFileName.Length > 0) && System.IO.File.Exists(Properties.Settings.Default.CBDLastReadFileName)) {
                    txtCBDFilename.Text = Properties.Settings.Default.CBDLastReadFileName;
                }
            }

            // A stored value of -1 means off; the box then shows 1 for when the user ticks it.
            // Running after the filenames are set means these saved values win over any reset made
            // by the TextChanged handlers.
            if (Properties.Settings.Default.OpenRowLimit > -1) {
                chkRowLimit.Checked = true;
                txtRowLimit.Text = Properties.Settings.Default.OpenRowLimit.ToString();
            } else {
                chkRowLimit.Checked = false;
                txtRowLimit.Text = "1";
            }

            if (Properties.Settings.Default.OpenSkipRowCount > -1) {
                chkSkipRows.Checked = true;
                txtSkipCount.Text = Properties.Settings.Default.OpenSkipRowCount.ToString();
            } else {
                chkSkipRows.Checked = false;
                txtSkipCount.Text = "1";
            }

            // The stored index must lie within the four designer items of the line-break combo.
            cmbLinebreak.SelectedIndex = Properties.Settings.Default.LastOpenLinebreak;
            chkPreserveLinebreaks.Checked = Properties.Settings.Default.PreserveColLinebreaks;
            chkTrimFields.Checked = Properties.Settings.Default.TrimColumnWhiteSpace;
            chkTwoPassLoad.Checked = Properties.Settings.Default.TwoPassLoad;

            // add recent files to combo lists
            SetRecentListForCombo(Properties.Settings.Default.RecentOpenList, txtFilename);
            // Each tab has its own recent list in settings.
            SetRecentListForCombo(Properties.Settings.Default.FixedRecentOpenList, txtFixedFilename);
            SetRecentListForCombo(Properties.Settings.Default.CBDRecentOpenList, txtCBDFilename);

            // set pre-defined properties
            openFileDialog.Filter = "Text files (*.csv;*.txt;*.asc)|*.csv;*.txt;*.asc|All Files (*.*)|*.*";

            int index = 0;

            // index tracks each item's position, so a later codepage with the same number
            // overrides an earlier one; if none matches, nothing is selected.
            foreach (CodePageRepository codepage in Utils.GetCodepageList()) {
                cmbEncoding.Items.Add(codepage);

                if (codepage.encoding.CodePage == Properties.Settings.Default.TextCodePage) {
                    cmbEncoding.SelectedIndex = index;
                }

                index += 1;
            }

            // Items are added as display text, which is what the Text assignments below and in
            // DoPreScan select by.
            foreach (char c in Utils.ValidDelimiters)
                cmbDelimiter.Items.Add(Utils.Char2Text(c).Replace("&&", "&"));

            foreach (char c in Utils.ValidQualifiers)
                cmbQualifier.Items.Add(Utils.Char2Text(c));

            cmbDelimiter.Text = Utils.Char2Text(Delimiter).Replace("&&", "&");
            cmbQualifier.Text = Utils.Char2Text(Qualifier);
            chkHeaderRow.Checked = Properties.Settings.Default.ReadHeaderRow;
            chkForceUniqueColumnNames.Checked = Properties.Settings.Default.ForceUniqueColumnNames;

            // ensure required tab is displayed
            tabs.SelectedTabPageIndex = lastTabPage;
            // Called after the tab is set because the enabled states depend on the selected tab.
            UpdateButtons();

            // Runs last because DoPreScan needs the encoding list and line-break index filled
            // above.
            if (txtFilename.Text.Length > 0) DoPreScan();
        }

        /// <summary>
        /// Extracts separate filenames from recent file list and adds them to
        /// a specified combo list.
        /// </summary>
        /// <param name="recentListSetting"></param>
        /// <param name="control"></param>
        private void SetRecentListForCombo(string recentListSetting, ComboBox control) {
            // Entries are separated by '¬'; empty pieces are skipped, so "a¬¬b¬" adds a and b.
            string[] files = recentListSetting.Split('¬');

            foreach (string file in files) {
                if (file.Length > 0)
                    control.Items.Add(file);
            }

            // With no entries the box stays Simple, without a drop-down arrow; otherwise it
            // becomes a drop-down.
            if (control.Items.Count == 0)
                control.DropDownStyle = ComboBoxStyle.Simple;
            else
                control.DropDownStyle = ComboBoxStyle.DropDown;
        }

        #endregion

        #region Standard CSV routines

        /// <summary>
        /// File selection dialogbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bBrowse4File_Click(object sender, EventArgs e) {
            // The filter is reset each time because the shared dialog may still hold the CBD
            // filter from the third tab.
            openFileDialog.Filter = "Text files (*.csv;*.txt;*.asc)|*.csv;*.txt;*.asc|All Files (*.*)|*.*";

            // Start in the current file's folder only when that file exists.
            if (txtFilename.Text.Length > 0 && System.IO.File.Exists(txtFilename.Text))
                openFileDialog.InitialDirectory = Path.GetDirectoryName(txtFilename.Text);

            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                txtFilename.Text = openFileDialog.FileName;
                // Setting Text above has already run TextChanged; the prescan then guesses the
                // delimiter for the chosen file.
                DoPreScan();
            }
        }

        /// <summary>
        /// Check whether open should be enabled when text changes in filename box. Supports 
        /// copy/paste and manual entry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFilename_TextChanged(object sender, EventArgs e) {
            // Reset first so UpdateButtons sees the final checkbox states.
            UpdateSkipAndLimit();
            UpdateButtons();
        }

        /// <summary>
        /// Pre process file to obtain suitable row and column delimiters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFilename_SelectedValueChanged(object sender, EventArgs e) {
            // Picking an entry from the recent list triggers a delimiter guess; typing a name does
            // not.
            DoPreScan();
        }

        #endregion

        #region Fixed Width routines

        /// <summary>
        /// Replaces the list with the columns currently tagged "T"; with no columns in the grid the
        /// list ends up empty.
        /// </summary>
        private void StoreCurrentFixedPositions() {
            _fixedPositions = new List<int>();

            for (int col = 0; col < fixedWidthGrid.Columns.Count; col++) {
                if (((string)fixedWidthGrid.Columns[col].Tag) == "T") _fixedPositions.Add(col);
            }
        }

        /// <summary>
        /// File selection dialogbox for fixed width file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bBrowse4FixedFile_Click(object sender, EventArgs e) {
            // Reset for the same reason as the delimited browse: the dialog is shared with the CBD
            // browse.
            openFileDialog.Filter = "Text files (*.csv;*.txt;*.asc)|*.csv;*.txt;*.asc|All Files (*.*)|*.*";

            if (txtFixedFilename.Text.Length > 0 && System.IO.File.Exists(txtFixedFilename.Text))
                openFileDialog.InitialDirectory = Path.GetDirectoryName(txtFixedFilename.Text);

            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                txtFixedFilename.Text = openFileDialog.FileName;
                BuildFixedWidthGrid(_standardSampleSize);
            }
        }

        /// <summary>
        /// Build fixed width grid using supplied number of rows
        /// </summary>
        /// <param name="sampleCount">-1 for all rows, 20 for standard sample size</param>
        /// <returns></returns>
        private bool BuildFixedWidthGrid(int sampleCount) {
            // Marks are captured before the columns are cleared below.
            StoreCurrentFixedPositions();

            // this will be executed after the file has been selected
            try {
                fixedWidthGrid.Enabled = false;
                fixedWidthGrid.RowCount = 0;
                fixedWidthGrid.Columns.Clear();

                // FileShare.Read allows other readers to keep the file open.
                FileStream fs = new FileStream(txtFixedFilename.Text, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader stream = new StreamReader(fs);

                int thisRowCount = 0;
                int thisRow = 0;
                int longestLine = 0;

                List<string> sampleData = new List<string>();

                // A sampleCount of -1 reads to the end; otherwise reading stops after sampleCount
                // counted rows, and skipped comment rows are not counted.
                while (!stream.EndOfStream && ((sampleCount > -1) ? thisRowCount < sampleCount : true)) {
                    string thisRowData = stream.ReadLine();

                    // Comment rows are dropped only with IgnoreCommentedRows on; trimming first
                    // means "  #x" also counts as a comment.
                    if (!Properties.Settings.Default.IgnoreCommentedRows || !thisRowData.Trim().StartsWith("#")) {
                        bool dataCollected = false;

                        // In a full scan only the first 20 rows are stored; later rows are stored
                        // only when longer than every earlier line. Example: 25 rows of 10
                        // characters then one of 15 stores 21 rows, the last being the
                        // 15-character row.
                        if (sampleCount == -1 ? thisRowCount < _standardSampleSize : true) {
                            sampleData.Add(thisRowData);
                            dataCollected = true;
                        }

                        // The longest line length sets the number of grid columns.
                        if (thisRowData.Length > longestLine) {
                            longestLine = thisRowData.Length;
                            if (!dataCollected) sampleData.Add(thisRowData);
                        }

                        thisRowCount++;
                    }
                }

                stream.Close();

                // An empty file or one of only comments leaves the grid with no columns, yet it is
                // re-enabled and true is returned.
                if (sampleData.Count > 0) {
                    // add columns
                    for (int col = 0; col < longestLine; col++) {
                        // create format and add column
                        DataGridViewTextBoxColumn thisColumn = new DataGridViewTextBoxColumn();
                        thisColumn.HeaderText = "";
                        // Every column gets the same Name, so columns are addressed by index, not
                        // by name.
                        thisColumn.Name = "1";
                        thisColumn.Width = 25;
                        thisColumn.Tag = "";
                        thisColumn.SortMode = DataGridViewColumnSortMode.NotSortable;

                        fixedWidthGrid.Columns.Add(thisColumn);
                    }

                    // One extra row for the position numbers: 20 sample rows give 21 grid rows,
                    // row 0 showing 1 to longestLine.
                    fixedWidthGrid.RowCount = sampleData.Count + 1;
                    thisRow = 0;

                    // add header row showing column numbers
                    fixedWidthGrid.Rows[0].Frozen = true;

                    for (int t = 0; t < longestLine; t++) {
                        fixedWidthGrid.Rows[0].Cells[t].Value = (t + 1).ToString();
                        fixedWidthGrid.Rows[0].Cells[t].Style.ForeColor = Color.LightGray;
                    }

                    // add rows
                    foreach (string thisRowData in sampleData) {
                        for (int t = 0; t < thisRowData.Length; t++) {
                            // Cells hold single characters; shorter lines leave their trailing
                            // cells empty.
                            fixedWidthGrid.Rows[thisRow + 1].Cells[t].Value = thisRowData[t];
                        }

                        thisRow++;
                    }

                    // Marks beyond the new width are dropped: a mark at column 40 is not restored
                    // for a file 30 characters wide.
                    foreach (int col in _fixedPositions) {
                        if (col < fixedWidthGrid.ColumnCount) ToggleFixedColumn(col);
                    }
                }

                fixedWidthGrid.Enabled = true;

                // Callers in this file ignore the result. Any exception, such as a missing file,
                // returns false with the grid still disabled.
                return true;

            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Toggles the fixed column
        /// </summary>
        /// <param name="col"></param>
        private void ToggleFixedColumn(int col) {
            // "T" in the Tag marks a field start and shows "*" in the header.
            if (fixedWidthGrid.Columns[col].Tag.ToString() == "T") {
                fixedWidthGrid.Columns[col].Tag = "";
                fixedWidthGrid.Columns[col].HeaderText = "";

                // show actual cell colour
                for (int row = 0; row < fixedWidthGrid.RowCount; row++) {
                    // Unmarking restores the banding: odd rows get the alternating colour, even
                    // rows, including the number row, the default one.
                    if (row % 2 != 0)
                        fixedWidthGrid.Rows[row].Cells[col].Style.BackColor = fixedWidthGrid.AlternatingRowsDefaultCellStyle.BackColor;
                    else
                        fixedWidthGrid.Rows[row].Cells[col].Style.BackColor = fixedWidthGrid.DefaultCellStyle.BackColor;
                }
            } else {
                // Marking paints every row red, the number row included.
                fixedWidthGrid.Columns[col].Tag = "T";
                fixedWidthGrid.Columns[col].HeaderText = "*";

                // paint the whole column red
                for (int row = 0; row < fixedWidthGrid.RowCount; row++)
                    fixedWidthGrid.Rows[row].Cells[col].Style.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// A column was double-clicked, toggle the column background colour to red
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fixedWidthGrid_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            // The header double-click toggles the same column mark as a cell double-click.
            ToggleFixedColumn(e.ColumnIndex);
        }

        /// <summary>
        /// A column was double-clicked, toggle the column background colour to red
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fixedWidthGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A header's double-click is handled above, and a row header has no column.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0) ToggleFixedColumn(e.ColumnIndex);
        }

        /// <summary>
        /// Set full scan button enabling/disabling and update buttons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFixedFilename_TextChanged(object sender, EventArgs e) {
            UpdateSkipAndLimit();
            UpdateButtons();
            // Full Scan is offered only when the named file exists.
            if (txtFixedFilename.Text.Length > 0)
                if (System.IO.File.Exists(txtFixedFilename.Text))
                    bFullScan.Enabled = true;
                else
                    bFullScan.Enabled = false;
            else
                bFullScan.Enabled = false;
        }

        /// <summary>
        /// Tab page has been changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabs_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
            // Switching tabs changes which filename and controls UpdateButtons checks.
            UpdateButtons();
        }

        /// <summary>
        /// Throw away sample and scan entire file. Can take some time on large files
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bFullScan_Click(object sender, EventArgs e) {
            // The full scan runs only after the user confirms with Yes.
            if (Utils.MyMessageBox("" +
                "Performing a Full Scan can take a short while to complete on a large file, but is essential\n" +
                "if the fixed width file is suspected to have inconsistant row lengths.\n\n" +
                "Are you sure you want to continue?", this, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                this.Cursor = Cursors.WaitCursor;
                // -1 reads the whole file, so the grid widens to the longest line in it.
                BuildFixedWidthGrid(-1);
                this.Cursor = Cursors.Default;

                Utils.MyMessageBox("Full Scan complete", this, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// A new file was entered or selected from the list, build fixed width grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFixedFilename_SelectedValueChanged(object sender, EventArgs e) {
            BuildFixedWidthGrid(_standardSampleSize);
        }

        #endregion

        #region ROW limit routines

        /// <summary>
        /// Re-runs UpdateButtons so the count box follows its checkbox.
        /// </summary>
        private void chkRowLimit_CheckedChanged(object sender, EventArgs e) {
            UpdateButtons();
        }

        private void txtRowLimit_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            int value = 1;
            // TryParse leaves 0 when parsing fails, so "", "abc" or "-5" all become 1, while "250"
            // stays 250.
            int.TryParse(txtRowLimit.Text, out value);
            if (value < 1) value = 1;

            txtRowLimit.Text = value.ToString();
        }

        private void chkSkipRows_CheckedChanged(object sender, EventArgs e) {
            UpdateButtons();
        }

        /// <summary>
        /// Same clamp as the row limit: anything empty, non-numeric or below 1 becomes 1.
        /// </summary>
        private void txtSkipCount_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            int value = 1;
            int.TryParse(txtSkipCount.Text, out value);
            if (value < 1) value = 1;

            txtSkipCount.Text = value.ToString();
        }

        #endregion

        #region CBD routines

        private void bBrowse4CBDFilename_Click(object sender, EventArgs e) {
            // This replaces the shared dialog's filter, which is why the other browse handlers set
            // theirs again.
            openFileDialog.Filter = "CBD files (*.cbd)|*.cbd";

            if (txtCBDFilename.Text.Length > 0 && System.IO.File.Exists(txtCBDFilename.Text))
                openFileDialog.InitialDirectory = Path.GetDirectoryName(txtCBDFilename.Text);

            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                // Setting Text runs txtCBDFilename_TextChanged; no prescan or grid build follows
                // for this tab.
                txtCBDFilename.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Unlike the other filename boxes, this one only refreshes control states and never resets
        /// limits.
        /// </summary>
        private void txtCBDFilename_TextChanged(object sender, EventArgs e) {
            UpdateButtons();
        }

        private void chkHeaderRow_CheckedChanged(object sender, EventArgs e) {
            // Force unique column names is usable only while the header row option is ticked; its
            // own checked state is kept either way.
            if (chkHeaderRow.Checked) { 
                chkForceUniqueColumnNames.Enabled = true;
            } else {
                chkForceUniqueColumnNames.Enabled = false;
            }
        }

        #endregion
    }
}
