/*
 * Parses a delimited or fixed-width text file record by record and writes each kept row to a
 * binary row file through WriteRow. WriteRow records each row's byte offset in RowPositions and
 * the index of any row with warnings in WarningPositions. CreateRowFile must run before the first
 * WriteRow, since it sets Columns and opens the writer. Run dispatches on ActionType, catches any
 * exception into LastErrorMessage, always closes the writer, and deletes the row file on failure
 * or cancel. Progress both reports to the background worker and polls for cancellation, and every
 * load loop returns as soon as it says false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using BelneTia.Properties;
using BelneTia.TDR;

namespace BelneTia.Core
{
    /// <summary>
    /// Runs one ProcessorActionTypes job on the background worker: reads its source, and writes a
    /// new row file with its row positions, warnings and columns for FastDataReaderWriter.
    /// </summary>
    public partial class Processor
    {
        // Load settings, set by the caller from the Open dialog
        public ProcessorActionTypes ActionType = ProcessorActionTypes.LoadAndCheck;
        public ProcessorLoadTypes LoadType = ProcessorLoadTypes.CSV;
        public string SourceFile = string.Empty;
        public char Delimiter = ',';
        public char Qualifier = '"';
        public bool HeaderRow = true;
        public bool ForceUniqueColumnNames = true;
        /// <summary>
        /// When set, LoadCSV reads the file twice so the column count comes from the widest row
        /// rather than the first kept row.
        /// </summary>
        public bool TwoPassLoad;
        public bool TrimColumnWhiteSpace;
        public bool PreserveLineBreaks;
        public TextDataLineBreakTypes LineBreakType = TextDataLineBreakTypes.Automatic;
        public int CodePage = Encoding.UTF8.CodePage;
        /// <summary>
        /// A value of -1 means no limit; the limit counts written data rows only, so a header row
        /// is not included.
        /// </summary>
        public int RowLimit = -1;
        /// <summary>
        /// A value of -1 or 0 skips nothing.
        /// </summary>
        public int SkipRows = -1;
        /// <summary>
        /// These are the 0-based character offsets where fields start. Order does not matter,
        /// because LoadFixedWidth sorts a copy and adds 0.
        /// </summary>
        public List<int> FixedPositions = new List<int>();

        // Results, read once Run returns true
        public string RowFile = string.Empty;
        public List<ProcessorColumn> Columns = new List<ProcessorColumn>();
        public ProcessorRowPositionData RowPositions = new ProcessorRowPositionData();
        /// <summary>
        /// These are zero-based row indices, not byte offsets, of rows with at least one warning.
        /// WarningCount totals the warnings themselves.
        /// </summary>
        public List<long> WarningPositions = new List<long>();
        public long WarningCount;
        public string LastErrorMessage = string.Empty;
        public bool Cancelled;

        // Action jobs: the current data, read with its pending edits and deleted rows applied
        public FastDataReaderWriter Source;
        public List<ProcessorColumn> SourceColumns;
        public string Description = string.Empty;
        public string ResultMessage = string.Empty;

        private BackgroundWorker _worker;
        private BinaryWriter _rowWriter;
        private DateTime _started;
        /// <summary>
        /// Together with _lastStage, this suppresses repeat reports of the same percent and stage.
        /// </summary>
        private int _lastPercent = -1;
        private string _lastStage;

        /// <summary>
        /// Runs the job; false on failure (LastErrorMessage) or cancel (Cancelled).
        /// </summary>
        public bool Run(BackgroundWorker worker)
        {
            _worker = worker;
            _started = DateTime.Now;

            try
            {
                switch (ActionType)
                {
                    case ProcessorActionTypes.LoadAndCheck:
                        if (CBD)
                            LoadCBD();
                        else if (LoadType == ProcessorLoadTypes.FixedWidth)
                            LoadFixedWidth();
                        else
                            LoadCSV();
                        break;
                    default:
                        // RunAction is tried only when RunFileJob returns false. If both return
                        // false, the exception thrown here is turned into LastErrorMessage by the
                        // catch below.
                        if (!RunFileJob() && !RunAction())
                            throw new NotSupportedException(ActionType.ToString());
                        break;
                }
            }
            catch (Exception ex)
            {
                LastErrorMessage = ex.Message;
            }

            // This runs even after an exception, so the file handle is released before the delete
            // below.
            CloseRowFile();

            // A load stopped by Progress returns normally with Cancelled set. Its partly written
            // row file is removed here like a failed one.
            if (Cancelled || LastErrorMessage.Length > 0)
            {
                // Delete errors are ignored, including when no row file was ever created and
                // RowFile is still empty.
                try { File.Delete(RowFile); } catch { }
                return false;
            }

            return true;
        }

        #region Row file

        /// <summary>
        /// Replaces Columns and opens a new temporary file. Strings are written in the Settings
        /// TextCodePage encoding, not the source file's CodePage.
        /// </summary>
        protected void CreateRowFile(List<string> columnNames)
        {
            Columns = new List<ProcessorColumn>();
            foreach (string name in columnNames)
                Columns.Add(new ProcessorColumn(name));

            RowFile = Utils.GenerateTempFile() + ".tmp";
            _rowWriter = new BinaryWriter(new FileStream(RowFile, FileMode.Create, FileAccess.Write, FileShare.None), Encoding.GetEncoding(Settings.Default.TextCodePage));
        }

        /// <summary>
        /// Writes one row: each column's qualified flag and value (missing ones empty), then its
        /// warnings.
        /// </summary>
        protected void WriteRow(IList<string> values, IList<bool> qualified, IList<TextDataRowWarning> warnings)
        {
            // The offset is taken before any cell is written, so each stored position marks the
            // start of its row for later seeking.
            RowPositions.AddRow(_rowWriter.BaseStream.Position);

            // Every row gets exactly Columns.Count cells: missing values are written empty and
            // extra values are ignored. With 3 columns, the values [a] become a, "", "".
            for (int col = 0; col < Columns.Count; col++)
            {
                string value = col < values.Count ? values[col] : string.Empty;
                // With no qualified list, as in fixed-width loads, every flag is false.
                _rowWriter.Write(qualified != null && col < qualified.Count && qualified[col]);
                _rowWriter.Write(value);
                Columns[col].Measure(value);
            }

            int count = warnings == null ? 0 : warnings.Count;
            // The count is written even when it is zero, so a reader always finds it straight
            // after the cells. Each warning follows as its type as an int, then its Columns value.
            _rowWriter.Write(count);
            for (int i = 0; i < count; i++)
            {
                _rowWriter.Write((int)warnings[i].WarningType);
                _rowWriter.Write(warnings[i].Columns);
            }

            if (count > 0)
            {
                // RowCount - 1 is the index of the row just added.
                WarningPositions.Add(RowPositions.RowCount - 1);
                WarningCount += count;
            }
        }

        private void CloseRowFile()
        {
            if (_rowWriter != null)
                _rowWriter.Close();
            _rowWriter = null;
        }

        /// <summary>
        /// Reports progress with a stage text; returns false once the user has cancelled.
        /// </summary>
        protected bool Progress(string stage, long done, long total)
        {
            // Without a worker the job reports nothing and cannot be cancelled.
            if (_worker == null)
                return true;

            if (_worker.CancellationPending)
            {
                Cancelled = true;
                return false;
            }

            // For example, 250 of 1000 bytes gives 25. The result is clamped to 100, and a total
            // of 0 gives 0.
            int percent = total > 0 ? (int)Math.Min(100, done * 100 / total) : 0;
            if (percent == _lastPercent && stage == _lastStage)
                return true;
            _lastPercent = percent;
            _lastStage = stage;

            string remaining = string.Empty;
            if (percent > 0)
            {
                // The remaining time scales the elapsed time by the share still to do. For
                // example, 30 seconds at 25% gives 30 × 75 / 25 = 90 seconds, shown as 00:01:30.
                // At 0% the time is left blank to avoid dividing by zero.
                TimeSpan left = TimeSpan.FromTicks((DateTime.Now - _started).Ticks * (100 - percent) / percent);
                remaining = left.ToString(@"hh\:mm\:ss");
            }

            // The user state is a two-element array: the stage text, then the remaining-time text.
            _worker.ReportProgress(percent, new string[] { stage, remaining });
            return true;
        }

        protected int SourceRowCount
        {
            get { return Source.VisibleRowCount; }
        }

        /// <summary>
        /// The values of a row of Source with its pending edits, and its warnings unless cleared.
        /// </summary>
        protected List<string> SourceRow(int row, out List<TextDataRowWarning> warnings)
        {
            // GotoRow is expected to make CurrRow the requested row.
            Source.GotoRow(row);
            FastCacheRow cached = Source.CurrRow;
            List<string> values = new List<string>();
            for (int col = 0; col < SourceColumns.Count; col++)
            {
                // An edit, where one exists, takes the place of the cached cell. Cells past the
                // end of the cached row read as empty.
                string edit = Source.UEdits.GetEdit(row, col + 2);
                values.Add(edit ?? (col < cached.Columns.Count ? cached.Columns[col].CellValue : string.Empty));
            }

            warnings = cached.IgnoreWarnings ? new List<TextDataRowWarning>() : cached.Warnings;
            return values;
        }

        #endregion

        #region CSV

        /// <summary>
        /// Raw holds the record's text with trailing line breaks removed, and SkipRecord tests it
        /// for blank and commented rows.
        /// </summary>
        private class SourceRecord
        {
            public List<string> Values = new List<string>();
            public List<bool> Qualified = new List<bool>();
            public List<TextDataRowWarning> Warnings = new List<TextDataRowWarning>();
            public string Raw;
        }

        private void LoadCSV()
        {
            Encoding encoding = Encoding.GetEncoding(CodePage);
            // The length is in bytes, but the reader's stream position runs ahead of parsing by
            // its buffer, so progress is approximate.
            long length = new FileInfo(SourceFile).Length;
            List<string> names = null;
            int headerCount = 0;

            // The first pass skips the same records as the second, so skipped lines do not widen
            // the columns.
            if (TwoPassLoad)
            {
                // The first pass finds the widest row so every field gets a column of its own.
                int widest = 0;
                using (StreamReader reader = new StreamReader(SourceFile, encoding, true))
                {
                    SourceRecord record;
                    int skipped = 0;
                    while ((record = ReadRecord(reader)) != null)
                    {
                        if (!Progress("Counting columns", reader.BaseStream.Position, length))
                            return;
                        if (SkipRecord(record, ref skipped))
                            continue;
                        widest = Math.Max(widest, record.Values.Count);
                    }
                }
                // Slots are left null so MakeColumnNames names them. For example, with a 3-field
                // header and a widest row of 5, the last two become "Column 4" and "Column 5".
                names = new List<string>(new string[widest]);
            }

            using (StreamReader reader = new StreamReader(SourceFile, encoding, true))
            {
                SourceRecord record;
                int skipped = 0;
                bool first = true;

                while ((record = ReadRecord(reader)) != null)
                {
                    if (!Progress("Loading and checking", reader.BaseStream.Position, length))
                        return;
                    if (SkipRecord(record, ref skipped))
                        continue;

                    if (first)
                    {
                        first = false;
                        if (names == null)
                            names = new List<string>(new string[record.Values.Count]);
                        // The first record's field count is the reference for too-many and too-few
                        // warnings, even without a header row.
                        headerCount = record.Values.Count;
                        if (HeaderRow)
                            for (int i = 0; i < record.Values.Count; i++)
                                names[i] = record.Values[i];

                        CreateRowFile(MakeColumnNames(names));

                        // The header record gives names only and is never written as a row.
                        if (HeaderRow)
                            continue;
                    }

                    // The row count checked here counts written data rows, and the loop stops
                    // reading once the limit is reached.
                    if (RowLimit > -1 && RowPositions.RowCount >= RowLimit)
                        break;

                    CheckColumnCount(record, headerCount);
                    WriteRow(record.Values, record.Qualified, record.Warnings);
                }

                // An empty file, or one whose records were all skipped, still gets a row file with
                // no columns.
                if (first)
                    CreateRowFile(new List<string>());
            }
        }

        /// <summary>
        /// Skips the first SkipRows records, and blank or commented ones where the settings say so.
        /// </summary>
        private bool SkipRecord(SourceRecord record, ref int skipped)
        {
            // The first SkipRows records are dropped whatever they hold, before the blank and
            // comment tests apply.
            if (SkipRows > 0 && skipped < SkipRows)
            {
                skipped++;
                return true;
            }

            // Raw has already lost its line breaks, so a line of only spaces or tabs counts as
            // blank.
            if (Settings.Default.IgnoreBlankRows && record.Raw.Trim().Length == 0)
                return true;

            // A "#" counts as a comment marker even after leading whitespace.
            if (Settings.Default.IgnoreCommentedRows && record.Raw.TrimStart().StartsWith("#"))
                return true;

            return false;
        }

        /// <summary>
        /// Warns of rows longer or shorter than the header. Surplus fields past the last column are
        /// joined into it, so nothing is lost.
        /// </summary>
        private void CheckColumnCount(SourceRecord record, int headerCount)
        {
            int count = record.Values.Count;

            // Each warning stores the record's field count.
            if (count > headerCount)
                record.Warnings.Add(new TextDataRowWarning(TextDataWarningTypes.TooManyColumns, count));
            else if (count < headerCount && Settings.Default.WarnShortRows)
                record.Warnings.Add(new TextDataRowWarning(TextDataWarningTypes.TooFewColumns, count));

            // Surplus fields are folded into the last column. With 3 columns and values
            // [a,b,c,d,e], the range from index 2 is c, d, e. These are joined as "c,d,e" for a
            // comma delimiter, giving [a,b,"c,d,e"]. Qualifiers already stripped are not put back.
            // The guard skips this when there are no columns, where the range would start at -1.
            if (count > Columns.Count && Columns.Count > 0)
            {
                string joined = string.Join(Delimiter.ToString(), record.Values.GetRange(Columns.Count - 1, count - Columns.Count + 1).ToArray());
                record.Values.RemoveRange(Columns.Count - 1, count - Columns.Count + 1);
                record.Values.Add(joined);
            }
        }

        /// <summary>
        /// Names columns without a header name "Column N", as blank names where
        /// SubstituteBlankColumnNames; trims them and makes them unique where asked.
        /// </summary>
        private List<string> MakeColumnNames(List<string> names)
        {
            List<string> result = new List<string>();

            for (int i = 0; i < names.Count; i++)
            {
                string name = names[i];
                // A null name comes from a slot with no header value, which happens when there is
                // no header row or for two-pass extras. An empty header name is only replaced when
                // SubstituteBlankColumnNames is on.
                if (name != null && TrimColumnWhiteSpace)
                    name = name.Trim();
                if (name == null || (name.Length == 0 && Settings.Default.SubstituteBlankColumnNames))
                    name = "Column " + (i + 1);

                // Only header names can clash, since generated names are distinct. The comparison
                // is case-sensitive, so "Id", "Id", "Id" become Id, Id_2, Id_3, while "id" is left
                // alone.
                if (HeaderRow && ForceUniqueColumnNames)
                {
                    string unique = name;
                    for (int n = 2; result.Contains(unique); n++)
                        unique = name + "_" + n;
                    name = unique;
                }

                result.Add(name);
            }

            return result;
        }

        /// <summary>
        /// Reads one record, honouring the qualifier, the line-break type and the line-break,
        /// qualifier and character settings. Null at the end of the file.
        /// </summary>
        private SourceRecord ReadRecord(StreamReader reader)
        {
            // A null return ends the callers' loops.
            if (reader.Peek() < 0)
                return null;

            SourceRecord record = new SourceRecord();
            StringBuilder raw = new StringBuilder();
            StringBuilder field = new StringBuilder();
            bool qualified = false;   // the field opened with a qualifier
            bool inQualifier = false; // and it is still open
            bool atFieldStart = true;
            bool badLineBreak = false;
            bool extraStart = false, extraEnd = false;
            // A qualifier of '\0' turns quoting off entirely.
            bool hasQualifier = Qualifier != '\0';

            while (true)
            {
                int next = reader.Read();
                if (next < 0)
                    break;

                char c = (char)next;
                raw.Append(c);

                // The NUL is dropped from the field but kept in Raw.
                if (c == '\0' && Settings.Default.IgnoreNULLChars)
                    continue;

                if (c == '\r' || c == '\n')
                {
                    string lineBreak = c.ToString();
                    // A CR followed by LF is taken as one break, except in CR_Mac mode, where the
                    // LF is left to be read as a break of its own.
                    if (c == '\r' && reader.Peek() == '\n' && LineBreakType != TextDataLineBreakTypes.CR_Mac)
                        lineBreak += (char)reader.Read();

                    if (IsRecordEnd(lineBreak))
                    {
                        // A break inside an open qualifier ends the record unless breaks are
                        // preserved. When it does, inQualifier stays true and the record is
                        // flagged LastColumnUnclosed.
                        if (!inQualifier || !PreserveLineBreaks)
                            break;
                        field.Append(lineBreak);
                    }
                    else if (PreserveLineBreaks)
                        field.Append(lineBreak);
                    else
                        badLineBreak = true;

                    // Raw already holds the first character, so this adds only the LF of a CRLF
                    // pair.
                    raw.Append(lineBreak.Substring(1));
                    // A qualifier straight after a break inside a field is not treated as an
                    // opening one.
                    atFieldStart = false;
                    continue;
                }

                if (hasQualifier && c == Qualifier)
                {
                    // A field opens quoted only if the qualifier is its very first character;
                    // after a space it counts as a surplus qualifier.
                    if (atFieldStart)
                    {
                        qualified = inQualifier = true;
                        atFieldStart = false;
                        continue;
                    }

                    if (inQualifier)
                    {
                        int peek = reader.Peek();
                        // A doubled qualifier inside a quoted field gives one literal qualifier:
                        // "a""b" reads as a"b.
                        if (peek == Qualifier)
                        {
                            raw.Append((char)reader.Read());
                            field.Append(c);
                            continue;
                        }
                        // The field closes only when the qualifier is followed by a delimiter, a
                        // line break or the end of the file. Otherwise, as in "ab"c, the qualifier
                        // is surplus and the field stays open.
                        if (peek < 0 || peek == Delimiter || peek == '\r' || peek == '\n')
                        {
                            inQualifier = false;
                            continue;
                        }
                        extraEnd = true;
                    }
                    else if (Settings.Default.DoubleQuotesToSingle && reader.Peek() == Qualifier)
                    {
                        raw.Append((char)reader.Read());
                        field.Append(c);
                        continue;
                    }
                    else
                        extraStart = true;

                    if (!Settings.Default.RemoveSurplusQualifiers)
                        field.Append(c);
                    continue;
                }

                // A delimiter inside an open qualifier is kept as text.
                if (c == Delimiter && !inQualifier)
                {
                    AddField(record, field, qualified);
                    qualified = false;
                    atFieldStart = true;
                    continue;
                }

                field.Append(c);
                atFieldStart = false;
            }

            // The last field is always added, so an empty line yields one empty value and a
            // trailing delimiter yields a trailing empty field.
            AddField(record, field, qualified);

            // Each of these warnings carries the record's final field count.
            if (inQualifier)
                record.Warnings.Add(new TextDataRowWarning(TextDataWarningTypes.LastColumnUnclosed, record.Values.Count));
            if (badLineBreak)
                record.Warnings.Add(new TextDataRowWarning(TextDataWarningTypes.BadCRLF, record.Values.Count));
            if (extraStart)
                record.Warnings.Add(new TextDataRowWarning(TextDataWarningTypes.ExtraStartQualifier, record.Values.Count));
            if (extraEnd)
                record.Warnings.Add(new TextDataRowWarning(TextDataWarningTypes.ExtraEndQualifier, record.Values.Count));

            record.Raw = raw.ToString().TrimEnd('\r', '\n');
            return record;
        }

        private bool IsRecordEnd(string lineBreak)
        {
            switch (LineBreakType)
            {
                case TextDataLineBreakTypes.CRLF_Windows: return lineBreak == "\r\n";
                case TextDataLineBreakTypes.CR_Mac: return lineBreak == "\r";
                case TextDataLineBreakTypes.LF_Unix: return lineBreak == "\n";
                // Automatic mode accepts any break as a record end.
                default: return true;
            }
        }

        private void AddField(SourceRecord record, StringBuilder field, bool qualified)
        {
            string value = field.ToString();
            // Escape sequences are converted in the field text after qualifiers have been removed.
            if (Settings.Default.ConvertEscapedChars)
                value = value.Replace("\\t", "\t").Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\\\", "\\");

            record.Values.Add(value);
            record.Qualified.Add(qualified);
            // The builder is cleared so it can be reused for the next field.
            field.Length = 0;
        }

        #endregion

        #region Fixed width

        /// <summary>
        /// Splits each line at FixedPositions, the 0-based columns where fields start; text before
        /// the first mark is a field too. Values are trimmed of their padding.
        /// </summary>
        private void LoadFixedWidth()
        {
            // FixedPositions is copied, so the caller's list is left unchanged. For example, {10,
            // 4} becomes the starts 0, 4, 10, giving the fields [0,4), [4,10) and [10, end). A
            // duplicate mark gives a column that is always empty.
            List<int> starts = new List<int>(FixedPositions);
            if (!starts.Contains(0))
                starts.Add(0);
            starts.Sort();

            List<string> names = new List<string>();
            // Fixed-width columns always get generated names, because no header line is parsed
            // here.
            for (int i = 0; i < starts.Count; i++)
                names.Add("Column " + (i + 1));
            CreateRowFile(names);

            long length = new FileInfo(SourceFile).Length;
            using (StreamReader reader = new StreamReader(SourceFile, Encoding.GetEncoding(CodePage), true))
            {
                string line;
                int skipped = 0;
                // ReadLine splits at CR, LF or CRLF whatever LineBreakType says, and no qualifiers
                // are handled.
                while ((line = reader.ReadLine()) != null)
                {
                    if (!Progress("Loading and checking", reader.BaseStream.Position, length))
                        return;

                    SourceRecord record = new SourceRecord();
                    record.Raw = line;
                    if (SkipRecord(record, ref skipped))
                        continue;
                    if (RowLimit > -1 && RowPositions.RowCount >= RowLimit)
                        break;

                    for (int i = 0; i < starts.Count; i++)
                    {
                        int start = starts[i];
                        // For the line "ABCDEF", the starts 0, 4, 10 give "ABCD", "EF" and an
                        // empty value. The second field's end is clamped to the line length of 6,
                        // and the third starts past the end of the line.
                        int end = i + 1 < starts.Count ? starts[i + 1] : line.Length;
                        record.Values.Add(start < line.Length ? line.Substring(start, Math.Min(end, line.Length) - start).Trim() : string.Empty);
                    }

                    // Fixed-width rows carry no qualified flags and no warnings.
                    WriteRow(record.Values, null, null);
                }
            }
        }

        #endregion
    }
}
