/*
 * Searches a row-and-column data file cell by cell for text matching a criteria, either stopping
 * at the first hit, counting every hit, or recording replacements as user edits. Find opens the
 * file, positions at the starting row through a paged row-offset index, then alternates a Move*
 * helper, which fills _currValue from the cached row or a pending edit, with PerformComparison,
 * which tests that value. Forward moves read rows in sequence and skip deleted ones, while
 * backward moves seek to each row again. A progress event is raised whenever the whole-number
 * percentage changes, and the loop stops early if the BackgroundWorker asks for cancellation.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using BelneTia;
using BelneTia.Core;

namespace BelneTia.Core
{
    public class FastFinder
    {
        public delegate void TextOutputWritten(object sender, ReportProgressArgs e);
        public event TextOutputWritten ReportProgress;
        protected virtual void OnReportProgress(ReportProgressArgs e) { if (ReportProgress != null) ReportProgress(this, e); }


        /// <summary>
        /// Read by the caller after Find returns: FoundCount is the number of matches, and after a
        /// match CurrRow is the matched row and CurrCol is one more than the matched column.
        /// </summary>
        public int FoundCount;
        public int CurrRow;
        public int CurrCol;
        /// <summary>
        /// Starts at -1 so the first SendProgress call always raises the event.
        /// </summary>
        private int _lastPerc = -1;

        private System.IO.BinaryReader _fileInB;
        private int _colCount;
        private int _rowCount;
        /// <summary>
        /// _currPosition counts rows stepped over so far; _scanMax is how many rows the chosen
        /// direction can visit and is the divisor for progress.
        /// </summary>
        private int _currPosition;
        private int _scanMax;

        private string _currValue;
        private List<string> _rowCache;
        private ProcessorRowPositionData _rowPositionCache;

        private FastFinderStyle _findStyle;
        private FastFinderMode _findMode;
        private string _criteria;
        private string _criteriaForMatching;
        private bool _matchCase;
        private bool _findFinished;

        private UserEdits _edits;
        private bool _ignoreFirstMatch;

        private string _replacement;
        private bool _currentColumnOnly;

        /// <summary>
        /// File row currently cached, which runs ahead of CurrRow once deleted rows are skipped;
        /// edits are looked up by this value.
        /// </summary>
        private int _currFilePos;

        public void Find(string fileName,
            ref ProcessorRowPositionData rowPositionCache,
            int startingRow,
            int startingCol,
            int columnCount,
            int rowCount,
            string criteria,
            string replacement,
            FastFinderMode mode,
            FastFinderStyle style,
            FastFinderDirection direction,
            bool currentColumnOnly,
            bool matchCase,
            BackgroundWorker thread,
            ref UserEdits edits,
            bool ignoreFirstMatch)
        {
            try
            {
                // The reader decodes cell strings with the configured code page; if the file
                // cannot be opened, Find returns and leaves the result fields as they were.
                _fileInB = new BinaryReader(
                    new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read),
                    Encoding.GetEncoding(BelneTia.Properties.Settings.Default.TextCodePage));
            }
            catch (Exception)
            {
                return;
            }


            this._currentColumnOnly = currentColumnOnly;
            _findFinished = false;
            _replacement = replacement;
            // Outside simple find this flag is forced off; when set, the first cell examined is
            // skipped instead of compared.
            _ignoreFirstMatch = (mode == FastFinderMode.SimpleFind) ? ignoreFirstMatch : false;
            _matchCase = matchCase;
            _findMode = mode;
            _criteria = criteria;

            // Case-insensitive plain criteria are uppercased once here, while a regex is passed
            // unchanged and matchCase goes to Utils.DoFind with it.
            if (style != FastFinderStyle.RegEx)
                _criteriaForMatching = matchCase ? _criteria : _criteria.ToUpper();
            else
                _criteriaForMatching = criteria;
            
            _findStyle = style;
            _edits = edits;

            _colCount = columnCount;
            _rowCount = rowCount;

            // A negative starting column is clamped to 0.
            this.CurrCol = System.Math.Max(0, startingCol);
            this.CurrRow = startingRow;
            _rowPositionCache = rowPositionCache;

            _currPosition = 0;

            this.FoundCount = 0;

            // Count and replace-all always walk downward from the top, whatever direction was
            // requested.
            if (mode != FastFinderMode.SimpleFind)
            {
                direction = FastFinderDirection.DownFromTop;
            }

            switch (direction)
            {
                case FastFinderDirection.DownFromTop:
                    // With currentColumnOnly the column is kept, so the scan stays in that column.
                    if (!currentColumnOnly)
                        this.CurrCol = 0;
                    this.CurrRow = 0;
                    break;
                case FastFinderDirection.UpFromBottom:
                    if (!currentColumnOnly)
                        this.CurrCol = this._colCount - 1;
                    this.CurrRow = this._rowCount - 1;
                    break;
            }

            // Seeks to the starting row, caches its cells and sets _currFilePos, all of which the
            // Move* helpers need before their first call.
            this.GotoRow(this.CurrRow);

            switch (direction)
            {
                case FastFinderDirection.Down:
                case FastFinderDirection.DownFromTop:
                    // For example, 100 rows starting at row 40 gives _scanMax 60.
                    _scanMax = this._rowCount - this.CurrRow;
                    while (this.CurrRow < this._rowCount && !_findFinished && !thread.CancellationPending)
                    {
                        bool bOk = false;

                        if (currentColumnOnly)
                            bOk = MoveForwardCurrentColumn();
                        else
                            bOk = MoveForward();

                        // A false result means the scan has run past the last row, so no
                        // comparison is made.
                        if (bOk)
                        {
                            PerformComparison();
                            // CurrCol advances after the comparison, so after a match it is one
                            // past the matched column.
                            if (!currentColumnOnly)
                                this.CurrCol++;
                        }
                    }

                    // MoveForwardCurrentColumn advances the row after reading the value, so the
                    // row is stepped back to the one read, and the column gets the same one-past
                    // offset as row mode.
                    if (currentColumnOnly)
                    {
                        this.CurrRow--;
                        this.CurrCol++;
                    }

                    break;
                case FastFinderDirection.Up:
                case FastFinderDirection.UpFromBottom:
                    // Rows from CurrRow down to 0; starting at row 9 gives 10.
                    _scanMax = this.CurrRow + 1;
                    while (this.CurrRow > -1 && !_findFinished && !thread.CancellationPending)
                    {
                        bool bOk = false;

                        if (currentColumnOnly)
                            bOk = MoveBackwardCurrentColumn();
                        else
                            bOk = MoveBackward();

                        if (bOk)
                        {
                            PerformComparison();
                            if (!currentColumnOnly)
                                this.CurrCol--;
                        }
                    }

                    // MoveBackwardCurrentColumn moves up after reading, so the row is stepped back
                    // down to the one read.
                    if (currentColumnOnly)
                    {
                        this.CurrRow++;
                        this.CurrCol++;
                    }
                    else                    
                        this.CurrCol += 2;  // Can not use CurrCol++, because it is the old (current) value, 
                                            // thus it matches the last (current) cell (row or column search), which we do not want
                    
                    break;
            }

            _fileInB.Close();
        }

        /// <summary>
        /// SimpleFind ends the loop on a hit, ReplaceAll records the replaced text as an edit, and
        /// any other mode only counts.
        /// </summary>
        private void PerformComparison()
        {
            if (_ignoreFirstMatch)
            {
                _ignoreFirstMatch = false;
                return;
            }

            bool match = Utils.DoFind((int) _findStyle, _criteriaForMatching, _currValue, _matchCase);

            if (match)
            {
                FoundCount++;

                if (_findMode == FastFinderMode.SimpleFind)
                {
                    _findFinished = true;
                }
                else if (_findMode == FastFinderMode.ReplaceAll)
                {
                    // ReplaceAll always runs downward, and MoveForwardCurrentColumn has already
                    // moved to the next row, so column mode subtracts one to address the row just
                    // read; the column key is CurrCol + 2, the same key GetCurrentValue looks up.
                    _edits.MakeEdit(
                        _currentColumnOnly ? CurrRow - 1 : CurrRow, 
                        CurrCol + 2, 
                        Utils.DoReplace((int) _findStyle, _criteriaForMatching, _currValue, _replacement, _matchCase));
                }
            }
        }

        private void SendProgress()
        {
            ReportProgressArgs e = new ReportProgressArgs();
            // For example, _currPosition 3 of _scanMax 200 gives 1.5, truncated to 1 percent.
            double cPerc = (double)this._currPosition;
            cPerc /= (double)this._scanMax;
            cPerc *= 100;
            e.Percentage = (int)cPerc;
            // The event fires only when the whole-number percentage changes, not once per row.
            if (e.Percentage != this._lastPerc)
            {
                this._lastPerc = e.Percentage;
                OnReportProgress(e);
            }
        }

        /// <summary>
        /// The row index is stored in pages of 1024 rows; row 2050 falls in page 2 at offset 2 and
        /// is found at that page's PageOffset plus RowOffsets[1].
        /// </summary>
        private void GotoRow(int row)
        {
            // The row passes through _edits.AdjustRow first, and the result becomes the file row
            // used for seeking and edit lookups.
            row = _edits.AdjustRow(row);

            _currFilePos = row;

            int page = row / 1024;
            int offset = row % 1024;

            ProcessorRowPositionPage rowPage = _rowPositionCache.Pages[page];
            long pos = rowPage.PageOffset;
            // The first row of a page starts at PageOffset itself, so only later rows add a stored
            // offset.
            if (offset > 0)
                pos += rowPage.RowOffsets[offset - 1];

            // Seeking by the distance from the current position lands on the absolute position
            // pos.
            _fileInB.BaseStream.Seek(pos - _fileInB.BaseStream.Position, SeekOrigin.Current);

            CacheRow();
        }

        /// <summary>
        /// Each row record holds, per column, a boolean and a length-prefixed string, then an Int32
        /// count followed by that many Int32 pairs; the whole record is consumed so the stream ends
        /// at the next row's start, which forward moves rely on.
        /// </summary>
        private void CacheRow()
        {
            _rowCache = new List<string>();

            for (int i = 0; i < _colCount; i++)
            {
                _fileInB.ReadBoolean();
                _rowCache.Add(_fileInB.ReadString());
            }
            
            // The trailing pairs are read only to move past them and are discarded.
            int totalCount = _fileInB.ReadInt32();

            for (int i = 0; i < totalCount; i++)
            {
                _fileInB.ReadInt32();
                _fileInB.ReadInt32();
            }
        }

        /// <summary>
        /// Reaching CurrCol == _colCount wraps to column 0 of the next row, which is read straight
        /// from the stream without a seek.
        /// </summary>
        private bool MoveForward()
        {
            bool doContinue = true;

            if (this.CurrCol == this._colCount)
            {
                this.CurrCol = 0;
                this.CurrRow++;

                this._currFilePos++;

                // Progress is sent before _currPosition is incremented, so the reported value
                // trails by one row.
                SendProgress();
                _currPosition++;

                if (this.CurrRow < this._rowCount)
                {
                    // Deleted rows remain in the file, so each is read and dropped to step over
                    // it; the final CacheRow loads the first row not deleted.
                    while (_edits.RowDeleted(_currFilePos))
                    {
                        CacheRow();
                        this._currFilePos++;
                    }

                    CacheRow();
                }
                else
                    doContinue = false;
            }

            // The value is fetched even when doContinue is false, but Find then skips the
            // comparison.
            _currValue = GetCurrentValue();
            return doContinue;
        }

        /// <summary>
        /// The value is taken from the current row before the row advances, so a match found here
        /// belongs to CurrRow - 1.
        /// </summary>
        private bool MoveForwardCurrentColumn()
        {
            bool doContinue = true;

            if (this.CurrRow == this._rowCount)
                return false;

            _currValue = GetCurrentValue();

            this.CurrRow++;
            this._currFilePos++;

            SendProgress();
            _currPosition++;

            if (this.CurrRow < this._rowCount)
            {
                while (_edits.RowDeleted(_currFilePos))
                {
                    CacheRow();
                    this._currFilePos++;
                }

                CacheRow();
            }
            
            return doContinue;
        }

        /// <summary>
        /// Rows cannot be read backward in sequence, so each wrap to the previous row seeks to it
        /// again through GotoRow.
        /// </summary>
        private bool MoveBackward()
        {
            bool doContinue = true;

            if (this.CurrCol == -1)
            {
                this.CurrCol = this._colCount - 1;
                this.CurrRow--;

                SendProgress();
                _currPosition++;

                if (this.CurrRow > -1)
                    this.GotoRow(this.CurrRow);
                else
                    doContinue = false;
            }

            _currValue = GetCurrentValue();
            return doContinue;
        }

        /// <summary>
        /// As in forward column mode, the value is read before CurrRow is decremented; returns
        /// false only once CurrRow is already -1.
        /// </summary>
        private bool MoveBackwardCurrentColumn()
        {
            bool doContinue = true;

            if (this.CurrRow == -1)
                return false;

            _currValue = GetCurrentValue();
            this.CurrRow--;
            
            SendProgress();
            _currPosition++;

            if (this.CurrRow > -1)
            {
                this.GotoRow(this.CurrRow);
            }

            return doContinue;
        }

        /// <summary>
        /// A pending edit, keyed by file row and then by CurrCol + 2, takes precedence over the
        /// value read from the file.
        /// </summary>
        private string GetCurrentValue()
        {
            if (_edits.RowEdits.Contains(_currFilePos))
            {
                Hashtable editsInRow = (Hashtable)_edits.RowEdits[_currFilePos];
                int col = this.CurrCol + 2;
                if (editsInRow.Contains(col))
                    return (string)editsInRow[col];
            }

            return _rowCache[CurrCol];
        }
    }
}
