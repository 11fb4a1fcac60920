/*
 * Helpers behind the dialog's handlers, which edit lvFields in place and keep the buttons in step
 * with it. Reordering, by MoveItem or SortItems, swaps the Text and Tag of existing items rather
 * than moving ListViewItem objects, so each column's Tag travels with its name. AddNewColumn and
 * label edits rely on ColumnExists to keep names unique regardless of case. UpdateButtons works
 * out which actions are possible from the selection, the item count and _touched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTia.Action_Forms 
{
    public partial class ModifyStructure : Form 
    {
        /// <summary>
        /// These rules are the preconditions the helpers rely on. Remove needs at least two items,
        /// so the list keeps a column. Move Up needs an index above 0, and Move Down needs an index
        /// below the last.
        /// </summary>
        private void UpdateButtons()
        {
            //  First, we check or uncheck the buttons according to the current status of the items

            bool bAddColumnEnabled = true;
            bool bInsertColumnEnabled = false;
            bool bRemoveColumnEnabled = false;
            bool bRenameColumnEnabled = false;
            bool bMoveUpEnabled = false;
            bool bMoveDownEnabled = false;
            bool bRunEnabled = false;

            if (lvFields.SelectedItems.Count > 0)
            {
                bInsertColumnEnabled = true;
                if (lvFields.Items.Count > 1)
                {
                    bRemoveColumnEnabled = true;
                }
                else
                {
                    bRemoveColumnEnabled = false;
                }
                bRenameColumnEnabled = true;
                if (lvFields.SelectedItems[0].Index > 0)
                {
                    bMoveUpEnabled = true;
                }
                else
                {
                    bMoveUpEnabled = false;
                }
                if (lvFields.SelectedItems[0].Index < lvFields.Items.Count - 1)
                {
                    bMoveDownEnabled = true;
                }
                else
                {
                    bMoveDownEnabled = false;
                }
            }
            else
            {
                bInsertColumnEnabled = false;
                bRemoveColumnEnabled = false;
                bRenameColumnEnabled = false;
                bMoveUpEnabled = false;
                bMoveDownEnabled = false;
            }

            // set the "Run" button - if there have been any changes in the arrangement of fields - files need to be modified
            if (_touched)
            {
                bRunEnabled = true;
            }
            else
            {
                bRunEnabled = false;
            }


            // and last we update the buttons' enabled state

            if (bAddColumn.Enabled != bAddColumnEnabled)
            {
                bAddColumn.Enabled = bAddColumnEnabled;
            }
            if (bInsertColumn.Enabled != bInsertColumnEnabled)
            {
                bInsertColumn.Enabled = bInsertColumnEnabled;
            }
            if (bRemoveColumn.Enabled != bRemoveColumnEnabled)
            {
                bRemoveColumn.Enabled = bRemoveColumnEnabled;
            }
            if (bRenameColumn.Enabled != bRenameColumnEnabled)
            {
                bRenameColumn.Enabled = bRenameColumnEnabled;
            }
            if (bMoveUp.Enabled != bMoveUpEnabled)
            {
                bMoveUp.Enabled = bMoveUpEnabled;
            }
            if (bMoveDown.Enabled != bMoveDownEnabled)
            {
                bMoveDown.Enabled = bMoveDownEnabled;
            }
            if (bRun.Enabled != bRunEnabled)
            {
                bRun.Enabled = bRunEnabled;
            }
        }

        private void SetGridColumnWidth(ListView lv)
        {
            int maxWidth, width, cnt;

            // The added "W" pads each measurement. The column gets the width of the widest of the
            // header and the item texts, or of the header alone when the list is empty.
            Size s = TextRenderer.MeasureText(lv.Columns[0].Text + "W", lv.Font);
            maxWidth = s.Width;

            for (cnt = 0; cnt < lv.Items.Count; cnt++)
            {
                width = TextRenderer.MeasureText(lv.Items[cnt].Text + "W", lv.Font).Width;
                if (width > maxWidth) maxWidth = width;
            }

            lv.Columns[0].Width = maxWidth;
        }

        /// <summary>
        /// dir is -1 for up and +1 for down. The neighbour at Index + dir must exist, which the
        /// Move buttons' enabled state ensures.
        /// </summary>
        private void MoveItem(int dir)
        {
            _touched = true;
            // swap items
            string tempText = lvFields.Items[lvFields.SelectedItems[0].Index + dir].Text;
            int tempTag = (int)lvFields.Items[lvFields.SelectedItems[0].Index + dir].Tag;

            lvFields.Items[lvFields.SelectedItems[0].Index + dir].Text = lvFields.SelectedItems[0].Text;
            lvFields.Items[lvFields.SelectedItems[0].Index + dir].Tag = lvFields.SelectedItems[0].Tag;

            // After the swap the selected item still sits at its old index, so the next step
            // selects the neighbour, which now holds the moved name and Tag.
            lvFields.SelectedItems[0].Text = tempText;
            lvFields.SelectedItems[0].Tag = tempTag;

            // move selection
            lvFields.Items[lvFields.SelectedItems[0].Index + dir].Selected = true;
        }
        /// <summary>
        /// Bubble sort using the culture-aware string.Compare, over n-1 full passes; for example b,
        /// a, c becomes a, b, c on the first swap.
        /// </summary>
        private void SortItems()
        {
            for (int i = 0; i < lvFields.Items.Count - 1; i++)
            {
                for (int j = 0; j < lvFields.Items.Count - 1; j++)
                {

                    if (string.Compare(lvFields.Items[j].Text, lvFields.Items[j + 1].Text) > 0)
                    {
                        string tempText = lvFields.Items[j].Text;
                        int tempTag = (int)lvFields.Items[j].Tag;

                        lvFields.Items[j].Text = lvFields.Items[j + 1].Text;
                        lvFields.Items[j].Tag = lvFields.Items[j + 1].Tag;

                        lvFields.Items[j + 1].Text = tempText;
                        lvFields.Items[j + 1].Tag = tempTag;

                        // Set only when a swap happens, so sorting an already sorted list leaves
                        // Run as it was.
                        _touched = true;
                    }
                }
            }
            UpdateButtons();
        }

        /// <summary>
        /// Pass -1 as ignoreItem to check every item; otherwise that index is skipped so an item
        /// does not clash with itself.
        /// </summary>
        private bool ColumnExists(string columnName, int ignoreItem)
        {
            for (int i = 0; i < lvFields.Items.Count; i++)
            {
                if (lvFields.Items[i].Text.ToUpper() == columnName.ToUpper() && ignoreItem != i)
                {
                    return (true);
                }
            }
            return false;
        }
        private void AddNewColumn(bool insert)
        {
            string prefix = "New Column ";
            int postfix = 0;
            string tPostfix;

            // tPostfix always equals prefix, and the counter is incremented inside the condition.
            // The loop therefore tries New Column 1, 2 and onward and stops at the first unused
            // name, for example 2 when only New Column 1 exists.
            do
            {
                tPostfix = prefix;
            }
            while (ColumnExists((tPostfix + (++postfix)), -1));
            
            ListViewItem lvi = new ListViewItem();
            lvi.Text = prefix + postfix;
            // Tag 0 marks a column with no snapshot, which lbFields_ItemSelectionChanged skips.
            lvi.Tag = 0;
            if (insert)
            {
                // Inserts before the selected item; the Insert button is enabled only while an
                // item is selected.
                lvFields.Items.Insert(lvFields.SelectedItems[0].Index, lvi);
            }
            else
            {
                lvFields.Items.Add(lvi);
            }
            
            _touched = true;
            lvi.Selected = true;
            // Opens the new name for editing at once; the result goes through
            // lbFields_AfterLabelEdit like any rename.
            lvi.BeginEdit();
        }

    }
}
