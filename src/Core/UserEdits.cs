/*
 * Keeps pending cell edits and row deletions in memory without changing the data file. Edits are
 * stored by file row and column, and deletions as a sorted list of file rows. AdjustRow and
 * ReverseAdjustRow convert between the rows the user sees and file rows, which is why the lookups
 * here go through AdjustRow.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace BelneTia.Core
{
    public class UserEdits
    {
        private Hashtable _rows = new Hashtable();
        private List<int> _deletedRows = new List<int>();

        /// <summary>
        /// A later edit to the same cell replaces the earlier one. False is returned only if
        /// storing the edit throws.
        /// </summary>
        public bool MakeEdit(int row, int col, string newValue)
        {
            // Record edit in hashtable so that file need not be changed until user wants.

            try
            {
                row = AdjustRow(row);

                if (!_rows.Contains(row))
                    _rows.Add(row, new Hashtable());

                Hashtable cols = (Hashtable)_rows[row];
                if (!cols.Contains(col))
                    cols.Add(col, newValue);
                else
                    cols[col] = newValue;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the pending value for the cell, or null when the cell has no edit.
        /// </summary>
        public string GetEdit(int row, int col)
        {
            // Determine is edit has been made to cell

            if (_rows.Count == 0)
            {
                return null;
            }
            else
            {
                row = AdjustRow(row);

                if (_rows.Contains(row))
                {
                    Hashtable cols = (Hashtable)_rows[row];
                    if (cols.Count == 0)
                        return null;

                    if (cols.Contains(col))
                        return (string)cols[col];
                    else
                        return null;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Pass adjust as false when rowNumber is already a file row. The list is kept sorted
        /// because AdjustRow relies on visiting deleted rows in ascending order.
        /// </summary>
        public void DeleteRow(int rowNumber, bool adjust)
        {
            // Record deletion 

            if (adjust) 
                rowNumber = AdjustRow(rowNumber);

            _deletedRows.Add(rowNumber);
            _deletedRows.Sort();
        }

        public bool RowDeleted(int rowNumber)
        {
            // Determines if the row has been deleted

            foreach (int i in _deletedRows)
            {
                if (i == rowNumber)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Example: with rows 2 and 5 deleted, user row 4 passes 2 and becomes 5, then passes 5 and
        /// becomes 6, so it maps to file row 6.
        /// </summary>
        public int AdjustRow(int rowNumber)
        {
            // Applies change to rows deleted to bring it in sync with the source datafile

            foreach (int i in _deletedRows)
            {
                if (i <= rowNumber)
                    rowNumber++;
            }

            return rowNumber;
        }

        /// <summary>
        /// Counts the deleted rows at or below a file row. File row 6 with rows 2 and 5 deleted
        /// gives 4, which undoes the AdjustRow example.
        /// </summary>
        public int ReverseAdjustRow(int rowNumber)
        {
            // Applies changes to rows deleted to restore it to how the user wants it
            int deleted = 0;

            foreach (int i in _deletedRows)
            {
                if (i <= rowNumber)
                    deleted ++;
            }

            return rowNumber - deleted;
        }

        /// <summary>
        /// Returns the live table keyed by file row; each value is a table mapping a column to its
        /// new value.
        /// </summary>
        public Hashtable RowEdits
        {
            get
            {
                return this._rows;
            }
        }

        public List<int> DeletedRows
        {
            get
            {
                return this._deletedRows;
            }
        }
    }
}
