/*
 * Runs a modal dialog for building row filter rules. Each grid row pairs a column taken from
 * columnList with a condition and an optional value, under a match style of all, any or none and
 * an optional row limit. Rules can be saved to and loaded from a binary file that starts with a
 * fixed marker. On Filter, regex rules are checked, the rules are written to a temp file whose
 * path is left in TempFilterFileName, and the dialog returns OK. When the form loads with that
 * field set, the file is read back in. UpdateButtons runs after each change to keep the Remove,
 * Filter and Save enabled states in step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BelneTia
{
    public partial class Filter : Form
    {
        /// <summary>
        /// Column names offered in each rule's column combo; LoadFilter also uses them to drop
        /// saved rules for columns that are absent. It must be set before the form loads or a row
        /// is added. If it is empty, the first AddRow fails at Items[0].
        /// </summary>
        public List<string> columnList;

        public Filter()
        {
            InitializeComponent();
            // Mono would close the dialog before the Click runs; bFilter_Click sets OK itself once
            // every regular expression is valid, so an invalid one leaves the dialog open.
            bFilter.DialogResult = DialogResult.None;
        }

         /// <summary>
         /// Empty means start with a blank filter; otherwise Filter_Load reloads this file with no
         /// messages. bFilter_Click replaces it with a new temp path.
         /// </summary>
         public string TempFilterFileName = string.Empty;

        private void Filter_Load(object sender, EventArgs e)
        {
            if (TempFilterFileName.Length > 0)
            {
                LoadFilter(TempFilterFileName, false);
            }
            else
            {
                // Blank start selects "all"; with no rules and no limit, UpdateButtons leaves
                // Remove, Filter and Save disabled.
                cmbMatchStyle.SelectedIndex = 0;
                UpdateButtons();
            }
        }

        public void AddRow()
        {
            DataGridViewRow newRow = new DataGridViewRow();
            // The combo cells are built per row, so each one gets its own copy of the column names
            // and conditions.
            DataGridViewComboBoxCell column = new DataGridViewComboBoxCell();
            DataGridViewComboBoxCell action = new DataGridViewComboBoxCell();

            foreach (string columnName in columnList)
            {
                column.Items.Add(columnName);
            }

            column.FlatStyle = FlatStyle.Flat;
            // A new rule copies the column of the current row but the condition of the last row.
            // For example, with rows Name/is and Age/contains and Name current, the new row is
            // Name/contains.
            if (rulesGrid.Rows.Count > 0)
            {
                column.Value = rulesGrid.CurrentRow.Cells[0].Value;
            }
            else
            {
                column.Value = column.Items[0];
            }

            action.FlatStyle = FlatStyle.Flat;
            // These texts are written verbatim into filter files. bFilter_Click matches them after
            // upper-casing and removing spaces, so "matches RegEx" becomes "MATCHESREGEX";
            // renaming an entry changes both.
            action.Items.Add("is");
            action.Items.Add("is not");
            action.Items.Add("contains");
            action.Items.Add("does not contain");
            action.Items.Add("starts with");
            action.Items.Add("ends with");
            action.Items.Add("greater than");
            action.Items.Add("less than");
            action.Items.Add("matches RegEx");
            action.Items.Add("is empty");
            action.Items.Add("is not empty");
            action.Items.Add("does not start with");
            action.Items.Add("does not end with");
            if (rulesGrid.Rows.Count > 0)
            {
                action.Value = rulesGrid.Rows[rulesGrid.Rows.Count - 1].Cells[1].Value;
            }
            else
            {
                action.Value = action.Items[0];
            }

            newRow.Cells.Add(column);
            newRow.Cells.Add(action);

            this.rulesGrid.Rows.Add(newRow);

            // Selecting the new row's first cell and focusing the grid puts the user straight into
            // it; the grid uses EditOnEnter, so the combo opens for editing.
            this.rulesGrid.Rows[rulesGrid.Rows.Count - 1].Cells[0].Selected = true;
            this.rulesGrid.Focus();

            UpdateButtons();
        }
     
        private void UpdateButtons()
        {
            // Remove needs at least one rule. Filter and Save also turn on for a row limit alone,
            // so a limit with no rules counts as a usable filter.
            bool removeButtonEnabled = false;
            bool filterButtonEnabled = false;

            if (rulesGrid.Rows.Count > 0)
            {
                removeButtonEnabled = true;
                filterButtonEnabled = true;
            }
            else if (this.chkRowLimit.Checked == true)
            {
                filterButtonEnabled = true;
            }

            if (bRemoveRule.Enabled != removeButtonEnabled)
            {
                bRemoveRule.Enabled = removeButtonEnabled;
            }

            if (bFilter.Enabled != filterButtonEnabled)
            {
                bFilter.Enabled = filterButtonEnabled;
            }
            tsbSave.Enabled = filterButtonEnabled;
        }

        private void bAddRule_Click(object sender, EventArgs e)
        {
            AddRow();
        }

        private void rulesGrid_SelectionChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void rulesGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            UpdateButtons();
        }

        private void bRemoveRule_Click(object sender, EventArgs e)
        {
            rulesGrid.Rows.Remove(rulesGrid.CurrentRow);
            UpdateButtons();
        }

        private void chkRowLimit_CheckedChanged(object sender, EventArgs e)
        {
            // The limit box is editable only while checked; SaveFilter reads its text only in that
            // state.
            if (chkRowLimit.Checked)
            {
                txtRowLimit.Enabled = true;
            }
            else
            {
                txtRowLimit.Enabled = false;
            }
            UpdateButtons();
        }

        private void txtRowLimit_EditValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void rulesGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Restores the defaults: no rules, "all", and no limit. The text is set to "1" to match
        /// the editor's NullText.
        /// </summary>
        private void ResetAll()
        {
            rulesGrid.Rows.Clear();
            cmbMatchStyle.SelectedIndex = 0;
            this.chkRowLimit.Checked = false;
            this.txtRowLimit.Text = "1";

            UpdateButtons();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Moving focus off the grid ends any cell edit in progress, so the typed value is
            // committed before SaveFilter reads the cells.
            bAddRule.Focus();

            saveFileDialog.Filter = "Filter files (*.fil)|*.fil";
            saveFileDialog.DefaultExt = "fil";
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveFilter(saveFileDialog.FileName, true);
            }
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "Filter files (*.fil)|*.fil";
            openFileDialog.DefaultExt = "fil";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                LoadFilter(openFileDialog.FileName, true); 
            }
        }

        /// <summary>
        /// Writes, in order: an Int32 marker, an Int32 match index, an Int32 limit (-1 for none),
        /// an Int32 row count, then three length-prefixed strings per row for column, condition and
        /// value (a null value is written as empty). For example, "any" with limit 50 and one rule
        /// Name/contains/x gives 310577, 1, 50, 1, "Name", "contains", "x". Any exception returns
        /// false; a message is shown only when verbose is set.
        /// </summary>
        private bool SaveFilter(string fileName, bool verbose)
        {
            BinaryWriter bw = null;
            try
            {
                // FileMode.Create truncates an existing file, so a failed write leaves a partial
                // file behind.
                bw = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None));
                bw.Write(310577);
                bw.Write(cmbMatchStyle.SelectedIndex);
                if (this.chkRowLimit.Checked == true)
                {
                    // An empty or non-numeric limit text makes int.Parse throw, which sends
                    // control to the catch below.
                    bw.Write(int.Parse(txtRowLimit.Text));
                }
                else
                {
                    bw.Write(-1);
                }
                bw.Write(rulesGrid.Rows.Count);
                foreach (DataGridViewRow row in rulesGrid.Rows)
                {
                    bw.Write((string)row.Cells[0].Value);
                    bw.Write((string)row.Cells[1].Value);
                    if (row.Cells[2].Value != null)
                    {
                        bw.Write((string)row.Cells[2].Value);
                    }
                    else
                    {
                        bw.Write(string.Empty);
                    }
                }
                bw.Close();
                return true;
            }
            catch
            {
                if (bw != null) bw.Close();
                if (verbose == true)
                {
                    BelneTia.Core.Utils.MyMessageBox("Failed to save filter.", this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the layout SaveFilter writes. A wrong marker returns false before ResetAll, so the
        /// current rules stay untouched. A failure later, such as a truncated file, keeps the rules
        /// read so far. Returns true only after every rule, the match style and the limit are
        /// applied.
        /// </summary>
        private bool LoadFilter(string fileName, bool verbose)
        {
            BinaryReader br = null;
            try
            {
                br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None));
                int fourCC = br.ReadInt32();
                if (fourCC != 310577)
                {
                    br.Close();
                    if (verbose == true)
                    {
                        BelneTia.Core.Utils.MyMessageBox("This is not a valid filter file.", this, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return false;
                }
                int matchStyle = br.ReadInt32();
                int rowLimit = br.ReadInt32();
                int rows = br.ReadInt32();

                ResetAll();
                for (int i = 0; i < rows; i++)
                {
                    string columnName = br.ReadString();
                    string action = br.ReadString();
                    string variable = br.ReadString();

                    //does this column exist?
                    string exists = columnList.Find(delegate(string s)
                    {
                        return s == columnName;
                    });

                    if (exists != null)
                    {
                        // AddRow fills the new row with defaults; the lines after it overwrite
                        // them with the saved column, condition and value.
                        AddRow();
                        rulesGrid.Rows[rulesGrid.Rows.Count - 1].Cells[0].Value = columnName;
                        rulesGrid.Rows[rulesGrid.Rows.Count - 1].Cells[1].Value = action;
                        // An empty saved value leaves the cell null, which SaveFilter writes back
                        // as empty.
                        if (variable.Length > 0)
                        {
                            rulesGrid.Rows[rulesGrid.Rows.Count - 1].Cells[2].Value = variable;
                        }
                    }
                    else
                    {
                        // When not verbose, unknown columns are skipped silently. When verbose,
                        // answering No clears everything and returns false.
                        if (verbose == true && BelneTia.Core.Utils.MyMessageBox("Column " + columnName + " cannot be found in this dataset.\nIgnore this and continue loading?", this, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            ResetAll();
                            br.Close();
                            return false;
                        }
                    }
                }
                
                // The match style is applied after the rules. An index outside 0 to 2 makes this
                // setter throw, and the catch below handles it.
                cmbMatchStyle.SelectedIndex = matchStyle;
                if (rowLimit > -1)
                {
                    // A stored -1 leaves the limit unchecked, as ResetAll set it. Checking the box
                    // raises CheckedChanged, which enables the text box.
                    this.chkRowLimit.Checked = true;
                    this.txtRowLimit.Text = rowLimit.ToString();
                }
                br.Close();
                return true;
            }
            catch
            {
                if (br != null) br.Close();
                if (verbose == true)
                {
                    BelneTia.Core.Utils.MyMessageBox("Failed to load filter.", this, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return false;
        }

        private void bFilter_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in rulesGrid.Rows)
            {
                // Only the condition text decides which rules are checked as regular expressions.
                if (((string)row.Cells[1].Value).ToUpper().Replace(" ", "") == "MATCHESREGEX")
                {
                    if (!BelneTia.Core.Utils.ValidRegEx((string)row.Cells[2].Value, false))
                    {
                        BelneTia.Core.Utils.MyMessageBox("The Regular Expression:\n\n" + (string)row.Cells[2].Value + "\n\nIs invalid.", this, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Returning here keeps the dialog open, because the constructor cleared
                        // bFilter's DialogResult.
                        return;
                    }
                }
            }

            // The path gets a ".tft" suffix. If the save fails, any partial file at that path is
            // deleted before the dialog result is set.
            TempFilterFileName = BelneTia.Core.Utils.GenerateTempFile() + ".tft";
            if (!SaveFilter(TempFilterFileName, false))
            {
                if (File.Exists(TempFilterFileName))
                    File.Delete(TempFilterFileName);
            }
            DialogResult = DialogResult.OK;
        }

    }
}
