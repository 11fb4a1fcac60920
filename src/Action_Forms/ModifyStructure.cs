/*
 * Dialog for rearranging a list of column names. In lvFields, each item is one column: its Text is
 * the name and its int Tag links it to an entry in SnapShots. lvSnapshot lists the keys of the
 * selected column's snapshot. The click handlers pass the work to the helpers in
 * ModifyStructure_Handlers, and each edit sets _touched, which UpdateButtons turns into an enabled
 * Run button. Run and Cancel close the dialog through their designer-set DialogResult values,
 * leaving the result in the public lvFields and ColumnsRenamed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using BelneTia.Core;

namespace BelneTia.Action_Forms 
{
    public partial class ModifyStructure : Form
    {
        /// <summary>
        /// Indexed by Tag minus 2, and it must be filled before an item with a positive Tag is
        /// selected.
        /// </summary>
        public List<Hashtable> SnapShots;
        /// <summary>
        /// Set only by an accepted rename, not by moves, adds, removes or sorting.
        /// </summary>
        public bool ColumnsRenamed;
        /// <summary>
        /// Set by an add, remove, move, accepted rename or sorting swap; UpdateButtons enables Run
        /// only when it is true.
        /// </summary>
        private bool _touched;
        
        public ModifyStructure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With nothing selected and _touched false, UpdateButtons leaves only Add Column enabled.
        /// </summary>
        private void ModifyStructure_Load(object sender, EventArgs e)
        {
            UpdateButtons();
            SetGridColumnWidth(lvFields);
        }

        private void bRun_Click(object sender, EventArgs e)
        {
            // done in the form's properties, ok.
        }
        private void bCancel_Click(object sender, EventArgs e)
        {
            // done in the form's properties, cancel.
        }
        private void lbFields_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            lvSnapshot.Items.Clear();
            // Items with Tag 0, which AddNewColumn creates, show no snapshot; for other items a
            // Tag of 3, for example, reads SnapShots[1].
            if (lvFields.SelectedItems.Count > 0 && ((int)lvFields.SelectedItems[0].Tag > 0))
            {
                // Keys appear in Hashtable enumeration order, which is not sorted.
                foreach (DictionaryEntry de in SnapShots[((int)lvFields.SelectedItems[0].Tag) - 2])
                {
                    lvSnapshot.Items.Add(de.Key.ToString());                    
                }
            }
            UpdateButtons();
            SetGridColumnWidth(lvSnapshot);
        }
        private void bRenameColumn_Click(object sender, EventArgs e)
        {
            // SelectedItems[0] exists because UpdateButtons enables this button only while an item
            // is selected; the new name arrives in lbFields_AfterLabelEdit.
            lvFields.SelectedItems[0].BeginEdit();
        }
        private void bRemoveColumn_Click(object sender, EventArgs e)
        {
            int newIndex = -1;
            _touched = true;

            // Chooses the item to select after the removal: the previous one when the last item
            // goes, otherwise the one that slides into the same index. With 3 items, removing
            // index 2 selects index 1, and removing index 0 selects the former index 1, now at 0.
            if (lvFields.Items.Count > 1)
            {
                if (lvFields.SelectedItems[0].Index == lvFields.Items.Count - 1)
                {
                    newIndex = lvFields.SelectedItems[0].Index - 1;
                }
                else
                {
                    newIndex = lvFields.SelectedItems[0].Index;
                }
            }

            lvFields.SelectedItems[0].Remove();

            if (newIndex > -1)
            {
                // Selecting the neighbour raises ItemSelectionChanged, which refreshes the
                // snapshot list and the buttons.
                lvFields.Items[newIndex].Selected = true;
            }
            SetGridColumnWidth(lvFields);
        }

        private void lbFields_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // The edit is always cancelled so the ListView keeps its old text; the trimmed label
            // is applied by hand below, and only if it passes the checks.
            e.CancelEdit = true;

            // Label is null when the user ends the edit without changing the text.
            if (e.Label == null || e.Label.Trim().Length == 0)
            {
                return;
            }

            // The comparison ignores case and skips the item being edited, so changing only the
            // case of a name is allowed.
            if (ColumnExists(e.Label.Trim(), e.Item))
            {
                Utils.MyMessageBox("There is already a column with this name\nPlease choose a different one.", this, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            lvFields.Items[e.Item].Text = e.Label.Trim();
            ColumnsRenamed=true;
            _touched = true;
            UpdateButtons();
            SetGridColumnWidth(lvFields);
        }
        private void bMoveUp_Click(object sender, EventArgs e)
        {
            MoveItem(-1);
        }
        private void bMoveDown_Click(object sender, EventArgs e)
        {
            MoveItem(1);
        }
        private void bAddColumn_Click(object sender, EventArgs e)
        {
            AddNewColumn(false);
        }
 
        private void bInsertColumn_Click(object sender, EventArgs e)
        {
            AddNewColumn(true);
        }

        private void bSortColumns_Click(object sender, EventArgs e)
        {
            SortItems();
        }
    }
}
