/*
 * Reads rows of a preprocessed binary data file on demand, keeps a small cache of recent rows, and
 * tracks which rows carry warnings. Callers pass row numbers as the user sees them;
 * UserEdits.AdjustRow turns them into file rows before any lookup, and ReverseAdjustRow turns file
 * rows back. The Open overload that takes the index must be called first: it opens the reader,
 * stores the page-based position index and the warning list, and fills the cache. GotoRow then
 * sets CurrRow, which the warning methods read. AddNewRow appends a blank record and reopens the
 * reader at the position it had.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using BelneTia.TDR;
using System.Collections;
using System.Threading;
using BelneTia.Properties;

namespace BelneTia.Core
{
    public class FastDataReaderWriter
    {
        public string LastErrorMessage = string.Empty;

        public int RowCacheSize = 100; // The number of rows to be cached
        public FastCacheRow CurrRow;  // Holds data pertaining to the current row
        public int SeekCount = 0; // The number of times the fileStream has been accessed
        public bool AllWarningsCleared = false; // Indicates if all warnings have been cleared, used to speed goto function
        public long WarningCount;  // Holds the number of warnings in the file (excluding warnings set to be cleared)
        public UserEdits UEdits;  // Holds all changes made to the data that haven't been committed back to the source datafile 
        public BitArray WarningsCleared; // Holds all rows that have warnings to be cleared

        private int _lastReadRow = -1; // The last row that was read from the source datafile
        private BinaryReader _fileInB;  // The filestream to the sourcedata
        private long _topWarningPosition = -1; // The top most row of the data file that contains a warning
        private long _bottomWarningPosition = -1; // The bottom most row of the data file that contains a warning
        /// <summary>
        /// Position index passed in by Open. Rows are grouped in pages of 1024, and AddNewRow
        /// appends the start of each new record to it.
        /// </summary>
        public ProcessorRowPositionData RowPositionCache;
        private int _diskBasedRowCount = -1; // The true number of rows in the datafile - used when acquiring a row's info from disk
        private List<long> _warningPositions; // Contains all rows in the datafile that contains warnings
        private Hashtable _rowCacheIndex; // Holds links to the rows in the cache
        private int _columnCount; // The number of columns in the datafile
        private List<FastCacheRow> _rowCache; // The row cache
        private FastCacheRow _dummyBlankRow = new FastCacheRow(); // A blank row displayed at the end of the dataview - for new row creation
        private string _fileName = string.Empty; // The filename of the datafile being opened
        private bool _performingGoto = false; // Indicates that a row goto is in progress (used to stop 2 rows being accessed from the source file simultaneously)

        /// <summary>
        /// warningPositions must be in ascending order, because its first and last entries become
        /// the top and bottom warning rows. The cleared-warning bits are sized to the row count at
        /// open time, so rows appended later have no bit.
        /// </summary>
        public bool Open(string fileName, int columnCount, ref ProcessorRowPositionData rowPositionCache, 
            ref List<long> warningPositions, long warningCount)
        {
            if (!this.Open(fileName, null))
                return false;

            this.RowPositionCache = rowPositionCache;
            this._warningPositions = warningPositions;
            this.WarningsCleared = new BitArray((int)this.RowPositionCache.RowCount, false);
            this._diskBasedRowCount = (int)this.RowPositionCache.RowCount;
            this.AllWarningsCleared = false;
            this._columnCount = columnCount;
            this.WarningCount = warningCount;

            if (this._warningPositions.Count > 0)
            {
                this._topWarningPosition = this._warningPositions[0];
                this._bottomWarningPosition = this._warningPositions[this._warningPositions.Count - 1];
            }
            else
            {
                // With no warnings both bounds become -1. PastTopWarning is then false and
                // PastLastWarning true for any row from 0 up.
                this._topWarningPosition = -1;
                this._bottomWarningPosition = -1;
                this.AllWarningsCleared = true;
            }

            // Reads the first rows through GotoRow so they land in the cache. The bound is
            // inclusive, so with the default size of 100 it visits rows 0 to 100 when the file has
            // that many.
            for (int i = 0; i <= RowCacheSize && i < RowPositionCache.RowCount; i++)
            {
                GotoRow(i);
            }

            return true;
        }

        /// <summary>
        /// Opens the read stream with the text code page from settings and resets the edits, the
        /// cache and the seek counter. It does not set the index or the column count; the other
        /// overload supplies those after calling this one. Passing forcedEdits keeps an existing
        /// set of pending edits and deletions instead of starting empty.
        /// </summary>
        public bool Open(string fileName, UserEdits forcedEdits)
        {
            this._fileName = fileName;
            // Any failure to open becomes a false result, with the exception message kept in
            // LastErrorMessage.
            try { this._fileInB = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.GetEncoding(Settings.Default.TextCodePage)); }
            catch (Exception ex) { this.LastErrorMessage = ex.Message; return false; }

            if (forcedEdits != null)
                this.UEdits = forcedEdits;
            else
                this.UEdits = new UserEdits();
            
            this._rowCache = new List<FastCacheRow>();
            this._rowCacheIndex = new Hashtable();
            this.SeekCount = 0;

            return true;
        }

        /// <summary>
        /// Loads a user-visible row into CurrRow. The row is first shifted past deleted rows, then
        /// taken from the cache, read from disk, or, past the last file row, replaced by the shared
        /// blank row. A call waits while another goto or an append holds the _performingGoto flag,
        /// and the finally block always releases it.
        /// </summary>
        public void GotoRow(int rowNumber)
        {
            while (_performingGoto) Thread.Sleep(10);
            _performingGoto = true;
            try
            {
                rowNumber = UEdits.AdjustRow(rowNumber);
            
                if (rowNumber < _diskBasedRowCount)
                {
                    if (this._fileInB != null)
                    {
                        // Asking again for the row read last leaves CurrRow as it is, so repeated
                        // calls for one row do no work.
                        if (rowNumber != _lastReadRow) 
                        {
                            if (_rowCacheIndex.ContainsKey(rowNumber))
                                CurrRow = (FastCacheRow)_rowCacheIndex[rowNumber];
                            else
                            {
                                // Counts each cache miss that goes to the file.
                                SeekCount++;
                                try
                                {
                                    // Rows sit in pages of 1024. Row 2050 gives page 2 and slot 2,
                                    // so the target is that page's offset plus RowOffsets[1]; slot
                                    // 0 starts at the page offset itself.
                                    int actPage = rowNumber/1024;
                                    int pageRow = rowNumber - ((rowNumber / 1024) * 1024);
                                    ProcessorRowPositionPage rowPositionPage = RowPositionCache.Pages[actPage];
                                    long targetPosition = rowPositionPage.PageOffset;

                                    if (pageRow > 0)
                                        targetPosition += rowPositionPage.RowOffsets[pageRow - 1];

                                    // The seek is relative to the current position, which reaches
                                    // the same absolute target. If it throws, the record is read
                                    // from wherever the stream already stands.
                                    this._fileInB.BaseStream.Seek(targetPosition - this._fileInB.BaseStream.Position, SeekOrigin.Current);
                                }
                                catch (Exception)
                                {
                                    // Failed to seek so read from current position
                                }

                                // Each record holds, per column, a boolean and a length-prefixed
                                // string, then an Int32 warning count followed by that many pairs
                                // of Int32 warning type and column values. AddNewRow writes the
                                // same layout.
                                CurrRow = new FastCacheRow();

                                for (int col = 0; col < _columnCount; col++)
                                {
                                    CurrRow.Columns.Add(new TextDataCell(_fileInB.ReadBoolean(),_fileInB.ReadString()));
                                }

                                int numOfWarnings = _fileInB.ReadInt32();

                                for (int i = 0; i < numOfWarnings; i++)
                                {
                                    TextDataWarningTypes tdwt = (TextDataWarningTypes)_fileInB.ReadInt32();
                                    int cols = _fileInB.ReadInt32();
                                    CurrRow.Warnings.Add(new TextDataRowWarning(tdwt, cols));
                                }

                                // The new row is stamped with its file row number and may push the
                                // oldest cached row out.
                                AddRow2Cache(rowNumber, CurrRow);
                            }

                            _lastReadRow = rowNumber;
                    
                            // The ignore flag is refreshed on every visit, cached or not, so a
                            // cleared warning shows on the next read. Rows appended after opening
                            // lie beyond the bit array and are treated as having their warnings
                            // ignored.
                            if (rowNumber < WarningsCleared.Count)
                                CurrRow.IgnoreWarnings = WarningsCleared[rowNumber];
                            else
                                CurrRow.IgnoreWarnings = true;
                        }
                    }
                    else
                    {
                        // With the reader closed, only cached rows can be shown. A miss leaves
                        // CurrRow unchanged and does not update _lastReadRow.
                        if (rowNumber != _lastReadRow)
                        {
                            if (_rowCacheIndex.ContainsKey(rowNumber))
                                CurrRow = (FastCacheRow)_rowCacheIndex[rowNumber];
                        }
                    }
                }
                else
                {
                    // Every row at or past the end of the file shows the one shared blank row.
                    if (rowNumber != _lastReadRow)
                    {
                        CurrRow = _dummyBlankRow;
                        _lastReadRow = rowNumber;
                    }
                }
            }
            finally
            {
                _performingGoto = false;
            }
        }

        /// <summary>
        /// Appends one empty record to the end of the data file. The read stream is closed first
        /// because the append stream demands exclusive access. The new record's start position is
        /// added to the index before any bytes are written, so it points at the first column.
        /// Returns false if the append fails, and the row count grows only on success.
        /// </summary>
        public bool AddNewRow()
        {
            // Create new row in datafile by appending blank datarow to the datafile

            _performingGoto = true;
            // Keeps the read position so the reopened reader continues from the same byte.
            long returnPosition = _fileInB.BaseStream.Position;
            _fileInB.Close();
            BinaryWriter logWriter = null;

            try
            {
                logWriter = new BinaryWriter(new FileStream(_fileName, FileMode.Append, FileAccess.Write, FileShare.None), Encoding.GetEncoding(Settings.Default.TextCodePage));

                // increment row cache
                RowPositionCache.AddRow(logWriter.BaseStream.Position);

                // write data to file
                for (int col = 0; col < _columnCount; col++)
                {
                    logWriter.Write(false);
                    logWriter.Write(String.Empty);
                }

                // A warning count of zero ends the record.
                logWriter.Write(0);
                logWriter.BaseStream.Flush();
                logWriter.Close();
                _diskBasedRowCount++;
                return true;
            }
            catch
            {
                if (logWriter != null) logWriter.Close();
                return false;
            }
            finally
            {
                // Whether or not the row was added, the reader goes back to where it was, so later
                // rows can still be read.
                _fileInB = new BinaryReader(new FileStream(_fileName, FileMode.Open, FileAccess.Read, FileShare.Read), Encoding.GetEncoding(Settings.Default.TextCodePage));

                // return reader to original position
                _fileInB.BaseStream.Seek(returnPosition, SeekOrigin.Begin);
                _performingGoto = false;
            }
        }

        /// <summary>
        /// True when the row, taken as a file row, is at or above the first uncleared warning row
        /// held in _topWarningPosition.
        /// </summary>
        public bool PastTopWarning(int rowNumber)
        {
            rowNumber = this.UEdits.AdjustRow(rowNumber);
            return (rowNumber <= this._topWarningPosition);
        }

        /// <summary>
        /// Mirror of PastTopWarning against the last warning row. With no warnings left the bound
        /// is -1, so every row counts as past it.
        /// </summary>
        public bool PastLastWarning(int rowNumber)
        {
            rowNumber = this.UEdits.AdjustRow(rowNumber);
            return (rowNumber >= this._bottomWarningPosition);
        }

        /// <summary>
        /// Marks one row's warnings as cleared; a row already cleared changes nothing. GotoRow runs
        /// first so that CurrRow is this row and its warning count can be taken off WarningCount.
        /// </summary>
        public void HideRowWarnings(int rowNumber)
        {
            this.GotoRow(rowNumber);
            rowNumber = this.UEdits.AdjustRow(rowNumber);

            if (rowNumber < this.WarningsCleared.Count && !this.WarningsCleared[rowNumber])
            {
                this.WarningsCleared[rowNumber] = true;

                // The warning positions are datafile rows; FindWarningPosition takes and returns
                // rows as the user sees them.
                if (rowNumber == this._topWarningPosition)
                    this._topWarningPosition = this.UEdits.AdjustRow((int)this.FindWarningPosition(this.UEdits.ReverseAdjustRow(rowNumber), true));

                // If the cleared row was an end of the range, the nearest uncleared warning inward
                // becomes the new end. With warnings at rows 5, 9 and 20, clearing 20 makes 9 the
                // bottom. Clearing the only warning leaves -1, which AdjustRow keeps as -1 because
                // no deleted row is at or below it.
                if (rowNumber == this._bottomWarningPosition)
                    this._bottomWarningPosition = this.UEdits.AdjustRow((int)this.FindWarningPosition(this.UEdits.ReverseAdjustRow(rowNumber), false));

                // Both ends at -1 means no uncleared warning is left.
                if (this._topWarningPosition == -1 && this._bottomWarningPosition == -1)
                    this.AllWarningsCleared = true;

                if (this.CurrRow.Row < this.WarningsCleared.Count)
                    CurrRow.IgnoreWarnings = this.WarningsCleared[CurrRow.Row];

                this.WarningCount -= CurrRow.Warnings.Count;
            }
        }

        /// <summary>
        /// Clears every warning at once. Resetting _lastReadRow makes the next GotoRow refresh
        /// CurrRow's ignore flag instead of returning early.
        /// </summary>
        public void HideAllRowWarnings()
        {
            this.WarningsCleared.SetAll(true);
            this.AllWarningsCleared = true;
            this._lastReadRow = -1;
            this.WarningCount = 0;
        }

        /// <summary>
        /// Moves only when CurrRow holds a different file row, then reports warnings that exist and
        /// have not been cleared.
        /// </summary>
        public bool HasWarnings(int rowNumber)
        {
            int diskRow = this.UEdits.AdjustRow(rowNumber);
            if (diskRow != this.CurrRow.Row)
                this.GotoRow(rowNumber);

            return (this.CurrRow.Warnings.Count > 0 && !this.WarningsCleared[diskRow]);
        }

        /// <summary>
        /// Takes and returns user-visible rows but scans the warning list by file row. The search
        /// is strictly after or before the start and skips cleared and deleted rows. Example: with
        /// row 3 deleted and warnings at file rows 2 and 6, a forward search from user row 2 (file
        /// row 2) finds file row 6 and returns 5.
        /// </summary>
        public long FindWarningPosition(long startPos, bool findNext)
        { 
            // Finds next/prev position in datafile that contains a warning, returns -1 if none found

            startPos = this.UEdits.AdjustRow((int)startPos);

            if (findNext)
            {
                foreach (int i in _warningPositions)
                {
                    if (i > startPos && !this.WarningsCleared[i] && !this.UEdits.RowDeleted(i))
                        return this.UEdits.ReverseAdjustRow(i);
                }
            }
            else
            {
                // The backward search walks the list from its end, so with ascending order it
                // reaches the nearest earlier warning first.
                for (int i = _warningPositions.Count - 1; i >= 0; i--)
                {
                    if (_warningPositions[i] < startPos && !this.WarningsCleared[(int)_warningPositions[i]] && !this.UEdits.RowDeleted((int)_warningPositions[i]))
                        return this.UEdits.ReverseAdjustRow((int)_warningPositions[i]);
                }
            }

            return -1; // No warning position exists
        }

        /// <summary>
        /// Releasing the reader leaves the cache in place, and GotoRow then serves only cached
        /// rows.
        /// </summary>
        public void Close()
        {
            if (_fileInB != null) _fileInB.Close();
            _fileInB = null;
        }

        /// <summary>
        /// Evicts in insertion order: once RowCacheSize rows are held, the oldest added is dropped
        /// from both the list and the index before the new row goes in. The row's Row field is set
        /// here to its file row number, which HasWarnings compares against.
        /// </summary>
        private void AddRow2Cache(int rowNumber, FastCacheRow row)
        {
            if (this._rowCache.Count == RowCacheSize)
            {
                _rowCacheIndex.Remove(_rowCache[0].Row);
                _rowCache.RemoveAt(0);
            }
                
            row.Row = rowNumber;
            _rowCache.Add(row);
            _rowCacheIndex.Add(rowNumber, row);
        }

        /// <summary>
        /// Counts every row in the file, deleted ones included, plus rows appended since opening.
        /// </summary>
        public int RowCount
        {
            get
            {
                return this._diskBasedRowCount;
            }
        }

        public int VisibleRowCount // The rows left once deleted ones are taken out
        {
            get
            {
                return this._diskBasedRowCount - this.UEdits.DeletedRows.Count;
            }
        }

        public int ColCount // The number of columns in the datafile
        {
            get
            {
                return this._columnCount;
            }
        }


    }

    /// <summary>
    /// One row as read from disk. Row holds its file row number once the row has been cached.
    /// </summary>
    public class FastCacheRow
    {
        public int Row;
        public List<TextDataCell> Columns = new List<TextDataCell>();
        public bool IgnoreWarnings = false;
        public List<TextDataRowWarning> Warnings = new List<TextDataRowWarning>();
    }
}
