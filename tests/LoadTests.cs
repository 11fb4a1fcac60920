/*
 * Tests the loading path from start to finish. Text goes either through the open dialog into the
 * main window's grid, or straight through Processor, whose output is read back row by row with
 * FastDataReaderWriter. Most tests call Reset before changing Settings.Default, because those
 * settings are shared by every test and every load. The Load helper writes the text to t.csv in
 * Folder, lets the test configure the Processor, runs it and returns the rows read back. Values
 * and Warnings turn one of those rows into arrays for the assertions. Window tests close the main
 * form as their last step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BelneTia.Core;
using BelneTia.Properties;
using BelneTia.TDR;
using Xunit;
using static BelneTia.Tests.TestSupport;

namespace BelneTia.Tests
{
    public class LoadTests
    {
        [Fact]
        public void OpenCsvShowsValuesAndWarnings()
        {
            Reset();
            // One row of each kind. The quoted comma keeps Smith's name in one field, Ann's row is
            // one field short and Bob's row has one field too many, so two warnings are expected.
            string file = WriteFile("a.csv", "Name,City,Age\r\n\"Smith, John\",Leeds,40\r\nAnn,York\r\nBob,Hull,30,extra\r\n");
            Main main = StartMain();
            OpenCsv(main, file);

            DataGridView grid = Grid(main);
            Assert.Equal(3, grid.RowCount);
            // The grid has two columns before the data: column 0 holds the row number and column 1
            // holds an icon. That makes 3 data columns plus 2, which is 5, and puts City at grid
            // index 3.
            Assert.Equal(5, grid.ColumnCount);
            Assert.Equal("City", grid.Columns[3].HeaderText);
            Assert.Equal("1", grid[0, 0].Value);
            // Cell takes data-column indexes, so (0, 0) is the Name cell and not the row-number
            // column.
            Assert.Equal("Smith, John", Cell(main, 0, 0));
            Assert.Equal("", Cell(main, 1, 2));
            // The surplus field is kept inside the last column with its comma, not dropped.
            Assert.Equal("30,extra", Cell(main, 2, 2));
            // This checks only that Ann's flagged row holds an object of the same type as the
            // second image in gridIcons.
            Assert.Same(Field<ImageList>(main, "gridIcons").Images[1].GetType(), grid[1, 1].Value.GetType());
            Assert.Equal("2", Field<ToolStripStatusLabel>(main, "tslWarningCount").Text);
            Assert.Equal("Rows: 3", Field<ToolStripStatusLabel>(main, "tslRows").Text);
            Assert.Equal(file, Settings.Default.LastReadFileName);
            // The file just opened must head the recent list.
            Assert.StartsWith(file, Settings.Default.RecentOpenList);
            main.Close();
        }

        [Fact]
        public void OpenFixedWidthSplitsAtMarkedColumns()
        {
            Reset();
            // If the columns are split at character positions 4 and 7, "CDE 45 y" gives "CDE ",
            // "45 " and "y", and the spaces are trimmed away.
            string file = WriteFile("f.txt", "AB  123x\nCDE 45 y\n");
            Main main = StartMain();
            ClickWithDialog<OpenFile>(main, "tsmiOpen", delegate(OpenFile dialog)
            {
                dialog.tabs.SelectedTabPageIndex = 1;
                dialog.txtFixedFilename.Text = file;
                // The grid must be built before any column carries a Tag. Only the columns tagged
                // "T" become split points.
                Call(dialog, "BuildFixedWidthGrid", 20);
                dialog.fixedWidthGrid.Columns[4].Tag = "T";
                dialog.fixedWidthGrid.Columns[7].Tag = "T";
                return DialogResult.OK;
            });

            // Fixed-width input has no header row here, so both lines become data rows.
            Assert.Equal(2, Grid(main).RowCount);
            Assert.Equal(new[] { "CDE", "45", "y" }, new[] { Cell(main, 1, 0), Cell(main, 1, 1), Cell(main, 1, 2) });
            Assert.Equal(file, Settings.Default.FixedLastReadFileName);
            main.Close();
        }

        [Fact]
        public void AnUnreadableRowLeavesTheOthersReadable()
        {
            Main main = Open("A\r\n1\r\n2\r\n3\r\n", "a.csv");
            // The row positions come from the window's own reader, so the second reader can find
            // rows in the copied file.
            ProcessorRowPositionData positions = Reader(main).RowPositionCache;
            byte[] rows = File.ReadAllBytes(Field<List<string>>(main, "_tempFiles").Last());
            main.Close();

            // The last row's warning count is cut short.
            string cut = Path.Combine(Folder, "cut.bin");
            // Dropping the last two bytes leaves every row intact except for the trailing data
            // that the earlier comment describes.
            File.WriteAllBytes(cut, rows.Take(rows.Length - 2).ToArray());
            FastDataReaderWriter reader = new FastDataReaderWriter();
            List<long> warnings = new List<long>();
            // Open fails at the cut end, yet a row before the cut still has to come back through
            // GotoRow(0).
            Assert.Throws<EndOfStreamException>(() => reader.Open(cut, 1, ref positions, ref warnings, 0));
            Assert.True(Within(delegate { reader.GotoRow(0); }));
            Assert.Equal("1", reader.CurrRow.Columns[0].CellValue);
        }

        [Fact]
        public void MissingFileAndCancelLeaveTheWindowAsItWas()
        {
            Reset();
            string file = WriteFile("a.csv", "A,B\r\n1,2\r\n");
            Main main = StartMain();
            OpenCsv(main, file);
            // A path that does not exist gives the "Unable to find file" message and does not
            // replace what is already open.
            OpenCsv(main, Path.Combine(Folder, "missing.csv"));
            Assert.StartsWith("Unable to find file", Utils.LastMessage);
            // Cancelling the toolbar Open dialog must also leave the loaded data and the title
            // unchanged.
            ClickWithDialog<OpenFile>(main, "tsbOpen", delegate { return DialogResult.Cancel; });
            Assert.Equal("2", Cell(main, 0, 1));
            Assert.Contains("a.csv", main.Text);
            main.Close();
        }

        [Fact]
        public void DroppedFileIsPassedToTheOpenDialog()
        {
            Reset();
            string file = WriteFile("drop.csv", "A;B\r\n1;2\r\n");
            Main main = StartMain();
            string passed = null;
            // FileDrop data carries an array of paths. Only one path is given here.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
            WithDialog<OpenFile>(main, delegate(OpenFile dialog) { passed = dialog.txtFilename.Text; return DialogResult.OK; }, delegate
            {
                // The drop handler is invoked directly with a Copy effect, so no real drag
                // operation is needed.
                Call(main, "Main_DragDrop", main, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            });
            Assert.Equal(file, passed);
            // The data is separated by semicolons, so "2" can only land in data column 1 if the
            // open picked up ';' as the delimiter.
            Assert.Equal("2", Cell(main, 0, 1));
            main.Close();
        }

        [Fact]
        public void NewCloseAndStartSettings()
        {
            Reset();
            Main main = StartMain();
            // After start-up, neither the code page nor the culture is -1, and the reports path
            // ends in a Reports folder with a trailing separator.
            Assert.NotEqual(-1, Settings.Default.TextCodePage);
            Assert.EndsWith("Reports" + Path.DirectorySeparatorChar, Settings.Default.ReportsPath);
            Assert.NotEqual(-1, Settings.Default.CultureLCID);

            OpenCsv(main, WriteFile("old.csv", "A\r\n1\r\n"));
            ClickWithDialog<NewData>(main, "tsbNew", delegate(NewData dialog) { dialog.numColumns.Value = 3; return DialogResult.OK; });
            Assert.Contains("Untitled", main.Text);
            DataGridView grid = Grid(main);
            Assert.Equal(1, grid.RowCount);
            // Three columns plus the two leading grid columns puts "Column 3" at grid index 4.
            Assert.Equal("Column 3", grid.Columns[4].HeaderText);

            // AutoAnswer answers "No" to the question that Close asks, so the window empties
            // without saving.
            Utils.AutoAnswer = delegate { return DialogResult.No; };
            Click(main, "tsmiClose");
            Assert.Equal(0, grid.ColumnCount);
            main.Close();
        }

        // Loads text through the processor and reads the rows back through FastDataReaderWriter.
        private static List<FastCacheRow> Load(string text, Action<Processor> configure, out Processor job, Encoding encoding = null)
        {
            // Writing UTF-8 and also setting the code page to UTF-8 keeps each load independent of
            // the code page an earlier test left behind.
            Settings.Default.TextCodePage = Encoding.UTF8.CodePage;
            job = new Processor();
            job.SourceFile = Path.Combine(Folder, "t.csv");
            // UTF8Encoding(false) writes no byte-order mark, so the first header name starts at
            // the first byte.
            File.WriteAllText(job.SourceFile, text, encoding ?? new UTF8Encoding(false));
            if (configure != null)
                configure(job);
            // If Run fails, its LastErrorMessage becomes the assertion's failure text.
            Assert.True(job.Run(null), job.LastErrorMessage);
            return ReadRows(job);
        }

        private static string[] Values(FastCacheRow row)
        {
            return row.Columns.Select(c => c.CellValue).ToArray();
        }

        private static TextDataWarningTypes[] Warnings(FastCacheRow row)
        {
            return row.Warnings.Select(w => w.WarningType).ToArray();
        }

        [Fact]
        public void QualifiersAndDelimiters()
        {
            Reset();
            Processor job;
            // A doubled qualifier inside a qualified field stands for one qualifier, so 'it''s'
            // reads as it's. The header a|b is not a data row, so rows[0] is the first data line.
            List<FastCacheRow> rows = Load("a|b\n'x|y'|'it''s'\n", j => { j.Delimiter = '|'; j.Qualifier = '\''; }, out job);
            Assert.Equal(new[] { "x|y", "it's" }, Values(rows[0]));
            Assert.True(rows[0].Columns[0].Qualified);

            // With '\0' as qualifier, quotes are ordinary characters. The line splits into three
            // fields against two header columns, so the third field is merged into the second and
            // flagged.
            rows = Load("a,b\n\"x,y\",z\n", j => j.Qualifier = '\0', out job);
            Assert.Equal(new[] { "\"x", "y\",z" }, Values(rows[0]));
            Assert.Equal(new[] { TextDataWarningTypes.TooManyColumns }, Warnings(rows[0]));
        }

        [Fact]
        public void EachWarningType()
        {
            Reset();
            Processor job;
            // Traced row by row: an unclosed qualifier ends at the line break ("open"), x"y loses
            // its stray quote, "p"q" has a closing quote too many, "3" is short and "4,5,6" is
            // long. The last row has a bare LF inside a qualified field that is removed ("line").
            List<FastCacheRow> rows = Load("a,b\r\n1,\"open\r\n2,x\"y\r\n\"p\"q\",z\r\n3\r\n4,5,6\r\n1,\"li\nne\"\r\n", j => j.LineBreakType = TextDataLineBreakTypes.CRLF_Windows, out job);
            Assert.Equal(new[] { TextDataWarningTypes.LastColumnUnclosed }, Warnings(rows[0]));
            Assert.Equal(new[] { "1", "open" }, Values(rows[0]));
            Assert.Equal(new[] { TextDataWarningTypes.ExtraStartQualifier }, Warnings(rows[1]));
            Assert.Equal("xy", rows[1].Columns[1].CellValue);
            Assert.Equal(new[] { TextDataWarningTypes.ExtraEndQualifier }, Warnings(rows[2]));
            Assert.Equal(new[] { TextDataWarningTypes.TooFewColumns }, Warnings(rows[3]));
            Assert.Equal(new[] { TextDataWarningTypes.TooManyColumns }, Warnings(rows[4]));
            Assert.Equal(new[] { TextDataWarningTypes.BadCRLF }, Warnings(rows[5]));
            Assert.Equal("line", rows[5].Columns[1].CellValue);
            Assert.Equal(6, job.WarningCount);
            // One warning per row gives six, and the positions recorded are the data row indexes 0
            // to 5.
            Assert.Equal(new long[] { 0, 1, 2, 3, 4, 5 }, job.WarningPositions);

            Settings.Default.WarnShortRows = false;
            rows = Load("a,b\n3\n", null, out job);
            // With WarnShortRows off, a row with fewer fields than the header carries no warning.
            Assert.Empty(rows[0].Warnings);
        }

        [Fact]
        public void LineBreaksPreservedAndTypes()
        {
            Reset();
            Processor job;
            // PreserveLineBreaks lets a qualified field run across the CRLF, so the two physical
            // lines form one row.
            List<FastCacheRow> rows = Load("a,b\r\n1,\"two\r\nlines\"\r\n", j => j.PreserveLineBreaks = true, out job);
            Assert.Single(rows);
            Assert.Equal("two\r\nlines", rows[0].Columns[1].CellValue);

            // The trailing CR ends the last row and does not start an empty third one.
            rows = Load("a,b\r1,2\r3,4\r", j => j.LineBreakType = TextDataLineBreakTypes.CR_Mac, out job);
            Assert.Equal(2, rows.Count);
            // The last line has no terminator and is still read as a row.
            rows = Load("a,b\n1,2\n3,4", j => j.LineBreakType = TextDataLineBreakTypes.LF_Unix, out job);
            Assert.Equal(new[] { "3", "4" }, Values(rows[1]));
        }

        [Fact]
        public void HeaderOptionsAndUniqueNames()
        {
            Reset();
            Processor job;
            Load(" x ,x,,y\n1,2,3,4\n", j => j.TrimColumnWhiteSpace = true, out job);
            // The trimmed " x " clashes with the second x, which becomes x_2. The blank name stays
            // blank until SubstituteBlankColumnNames is set.
            Assert.Equal(new[] { "x", "x_2", "", "y" }, job.Columns.Select(c => c.ColumnName).ToArray());

            Settings.Default.SubstituteBlankColumnNames = true;
            Load("x,x,,y\n", j => j.ForceUniqueColumnNames = false, out job);
            // The substituted name uses the column's position, Column 3. Without forced uniqueness
            // the duplicate x stays.
            Assert.Equal(new[] { "x", "x", "Column 3", "y" }, job.Columns.Select(c => c.ColumnName).ToArray());

            List<FastCacheRow> rows = Load("a,b\n1,2,3\n", j => { j.HeaderRow = false; j.TwoPassLoad = true; }, out job);
            // Without a header, two passes size the columns to the widest row (3 fields). The
            // names are generated, and the shorter first row is padded with "".
            Assert.Equal(new[] { "Column 1", "Column 2", "Column 3" }, job.Columns.Select(c => c.ColumnName).ToArray());
            Assert.Equal(new[] { "a", "b", "" }, Values(rows[0]));
            Assert.Equal(new[] { "1", "2", "3" }, Values(rows[1]));
        }

        [Fact]
        public void RowLimitSkipAndIgnoredRows()
        {
            Reset();
            Processor job;
            // SkipRows drops "junk" before the header. The blank line and "# note" are passed
            // over, and RowLimit stops the load after two data rows, so "3" is never read.
            List<FastCacheRow> rows = Load("junk\nh1,h2\n1,1\n\n# note\n2,2\n3,3\n", j => { j.SkipRows = 1; j.RowLimit = 2; }, out job);
            Assert.Equal("h1", job.Columns[0].ColumnName);
            Assert.Equal(new[] { "1", "2" }, rows.Select(r => r.Columns[0].CellValue).ToArray());

            Settings.Default.IgnoreCommentedRows = false;
            Settings.Default.IgnoreBlankRows = false;
            rows = Load("h\n\n#c\n", null, out job);
            // With both settings off, the blank line and the "#" line are kept as rows. The final
            // newline still adds no row.
            Assert.Equal(new[] { "", "#c" }, rows.Select(r => r.Columns[0].CellValue).ToArray());
        }

        [Fact]
        public void CharacterSettingsAndEncodings()
        {
            Reset();
            Processor job;
            Settings.Default.ConvertEscapedChars = true;
            Settings.Default.IgnoreNULLChars = true;
            Settings.Default.DoubleQuotesToSingle = true;
            List<FastCacheRow> rows = Load("a,b\na\\tb,c\0d\"\"e\n", null, out job);
            // \t becomes a tab, the NUL character is removed, and the doubled quote in an
            // unqualified field becomes one quote.
            Assert.Equal(new[] { "a\tb", "cd\"e" }, Values(rows[0]));

            // The job's CodePage decides how the bytes are read. The encoding argument only
            // decides how they are written.
            rows = Load("name\ncafé\n", j => j.CodePage = 1252, out job, Encoding.GetEncoding(1252));
            Assert.Equal("café", rows[0].Columns[0].CellValue);

            // A remembered code page that this machine does not list selects no encoding.
            Main main = StartMain();
            // The code page is saved and put back so that later window tests do not inherit the
            // unlisted value.
            int codePage = Settings.Default.TextCodePage;
            Settings.Default.TextCodePage = 1361;
            Settings.Default.LastReadFileName = WriteFile("b.csv", "a;b\n");
            string delimiter = null;
            ClickWithDialog<OpenFile>(main, "tsbOpen", delegate(OpenFile dialog) { delimiter = dialog.cmbDelimiter.Text; return DialogResult.Cancel; });
            Settings.Default.TextCodePage = codePage;
            main.Close();
            // The dialog shows "," and not the file's ';', so no delimiter was taken from the
            // file.
            Assert.Equal(",", delimiter);
        }

        [Fact]
        public void PreScanGuessesTheDelimiter()
        {
            Reset();
            string file = WriteFile("p.csv", "a;b;\"c;d\"\n1;2;3\n");
            ProcessorPreScan scan = new ProcessorPreScan();
            // The two lines each split into three fields on ';'. The quoted "c;d" counts as one
            // field.
            Assert.True(scan.Run(file, Encoding.UTF8.CodePage, TextDataLineBreakTypes.Automatic));
            Assert.Equal(';', scan.BestDelimiter);
            // A file that does not exist makes Run return false rather than throw.
            Assert.False(scan.Run(Path.Combine(Folder, "none.csv"), Encoding.UTF8.CodePage, TextDataLineBreakTypes.Automatic));
        }
    }
}
