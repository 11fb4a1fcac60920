/*
 * Checks the main form's warning navigation, find and replace, go-to, view toggles and column
 * header menu against a six-row CSV whose rows 1, 3 and 5 carry too many fields. Find fills and
 * accepts the FindReplace dialog, Walk records the row reached after each click, and At reports
 * the current cell as row:data column. Most assertions read the grid's current cell, the form's
 * private controls, Utils.LastMessage and the settings the dialogs store. The DoFind and DoReplace
 * cases call Utils directly without a form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BelneTia.Core;
using BelneTia.Properties;
using Xunit;
using static BelneTia.Tests.TestSupport;

namespace BelneTia.Tests
{
    public class FindingTests
    {
        /// <summary>
        /// Rows 0 to 5 are Ann to Fay; Bob and Dan have four fields and Fay five, so warnings sit
        /// on rows 1, 3 and 5, and cat occurs in "cat sat", "Cat", "concat" and "the Cat".
        /// </summary>
        private const string Csv = "Name,City,Note\r\nAnn,York,cat sat\r\nBob,Hull,x,1\r\nCat,Leeds,concat\r\nDan,Bath,y,2\r\nEve,York,the Cat\r\nFay,Ely,z,3,4\r\n";

        private static string At(Main main)
        {
            DataGridViewCell cell = Grid(main).CurrentCell;
            // Grid columns 0 and 1 come before the data, so subtracting 2 gives the data column:
            // City in grid column 3 reads as 1.
            return cell.RowIndex + ":" + (cell.ColumnIndex - 2);
        }

        private static void Find(Main main, string text, FastFinderStyle style, FastFinderDirection direction, FastFinderMode mode = FastFinderMode.SimpleFind, bool matchCase = false, bool column = false, string replace = "")
        {
            ClickWithDialog<FindReplace>(main, "tsmiFindAndReplace", delegate(FindReplace d)
            {
                d.txtFind.Text = text;
                d.txtReplace.Text = replace;
                // Style enum values sit one above their list index; direction items match the enum
                // values one to one.
                d.cmbStyle.SelectedIndex = (int)style - 1;
                d.cmbDirection.SelectedIndex = (int)direction;
                d.chkMatchCase.Checked = matchCase;
                d.chkCurrentColumn.Checked = column;
                // Mode decides what OK does: find the next match, count, or replace all.
                d.Mode = mode;
                return DialogResult.OK;
            });
        }

        private static string Walk(Main main, params string[] items)
        {
            string rows = "";
            foreach (string item in items)
            {
                Click(main, item);
                // Row indexes are appended as single digits, which works because the grid has
                // fewer than ten rows.
                rows += Grid(main).CurrentCell.RowIndex;
            }
            return rows;
        }

        [Fact]
        public void WarningsWalkClearAndListInWords()
        {
            Main main = Open(Csv);
            DataGridView warnings = Field<DataGridView>(main, "warningsGrid");
            Select(main, 0, 0);
            // From row 0, next goes 1, 3, 5, stays on 5 with nothing below, then previous goes 3,
            // 1 and stays on 1; there is no wrap round.
            Assert.Equal("1355311", Walk(main, "tsbNextWarning", "tsmiNextWarning", "tsbNextWarning", "tsbNextWarning", "tsbPrevWarning", "tsmiPrevWarning", "tsbPrevWarning"));
            // The warnings grid lists the current row's warning with its field count.
            Assert.Equal("Too many columns (4)", warnings[0, 0].Value);

            // Clearing row 1's warning empties the list and leaves two warnings.
            Click(main, "tsmiClearWarning");
            Assert.Equal(0, warnings.RowCount);
            Assert.Equal("2", Field<ToolStripStatusLabel>(main, "tslWarningCount").Text);
            Select(main, 4, 0);
            // From row 4 previous reaches 3, then stays there because row 1 no longer has a
            // warning.
            Assert.Equal("33", Walk(main, "tsbPrevWarning", "tsbPrevWarning"));

            Click(main, "tsmiClearAllWarnings");
            Assert.Equal("0", Field<ToolStripStatusLabel>(main, "tslWarningCount").Text);
            Assert.Equal(0, warnings.RowCount);
            // With no warnings left, both directions leave the cursor where it was.
            Assert.Equal("33", Walk(main, "tsbNextWarning", "tsbPrevWarning"));
            main.Close();
        }

        [Fact]
        public void WarningWalkSkipsDeletedRows()
        {
            Main main = Open(Csv);
            // Dan, row 3 with a warning, is deleted; the grid is shortened by hand so its five
            // rows are Ann, Bob, Cat, Eve and Fay.
            Reader(main).UEdits.DeleteRow(3, true);
            Grid(main).RowCount = 5;
            Select(main, 0, 0);
            // Next reaches Bob at 1, then Fay now at 4, passing over the deleted warning row.
            Assert.Equal("14", Walk(main, "tsbNextWarning", "tsbNextWarning"));
            Assert.Equal("Too many columns (5)", Field<DataGridView>(main, "warningsGrid")[0, 0].Value);
            // Next stays at 4, and previous reaches 1 and stays there.
            Assert.Equal("411", Walk(main, "tsbNextWarning", "tsbPrevWarning", "tsbPrevWarning"));

            FastDataReaderWriter reader = Reader(main);
            Select(main, 1, 0);
            Click(main, "tsmiClearWarning");
            Select(main, 4, 0);
            Click(main, "tsmiClearWarning");
            // Warnings are addressed by displayed row; clearing the two visible ones counts as all
            // cleared, so the deleted row's warning is not counted.
            Assert.False(reader.HasWarnings(4));
            Assert.True(reader.AllWarningsCleared);
            main.Close();
        }

        [Fact]
        public void FindNextInEachDirectionAndStyle()
        {
            Main main = Open(Csv);
            Select(main, 0, 0);
            string found = "";
            // Five Downs, then Up, DownFromTop and UpFromBottom, each a case-insensitive search
            // for cat anywhere in a cell.
            foreach (FastFinderDirection direction in new[] { FastFinderDirection.Down, FastFinderDirection.Down, FastFinderDirection.Down, FastFinderDirection.Down, FastFinderDirection.Down, FastFinderDirection.Up, FastFinderDirection.DownFromTop, FastFinderDirection.UpFromBottom })
            {
                Find(main, "cat", FastFinderStyle.Anything, direction);
                found += At(main) + " ";
            }
            // Down finds 0:2, 2:0, 2:2, 4:2, then finds nothing and stays; Up goes back to 2:2;
            // the From variants restart at the first and the last match.
            Assert.Equal("0:2 2:0 2:2 4:2 4:2 2:2 0:2 4:2 ", found);
            // The message left is the fifth search's; the later successful searches do not replace
            // it.
            Assert.Equal("No match was found.", Utils.LastMessage);

            // Whole word passes over concat, so Up from 4:2 reaches Cat in row 2's Name.
            Find(main, "cat", FastFinderStyle.WholeWord, FastFinderDirection.Up);
            Assert.Equal("2:0", At(main));
            // The anchored pattern matches the whole Note cell concat, ignoring case; Leeds before
            // it does not match.
            Find(main, "^c.*t$", FastFinderStyle.RegEx, FastFinderDirection.Down);
            Assert.Equal("2:2", At(main));
            // An unbalanced parenthesis is reported as a message rather than thrown.
            Find(main, "(c", FastFinderStyle.RegEx, FastFinderDirection.Down);
            Assert.StartsWith("The Regular Expression is invalid", Utils.LastMessage);
            // With case matched, only the Name cell Cat equals the whole cell; "the Cat" is
            // longer.
            Find(main, "Cat", FastFinderStyle.WholeCell, FastFinderDirection.UpFromBottom, matchCase: true);
            Assert.Equal("2:0", At(main));
            Select(main, 0, 2);
            // Current-column search stays in Note, so from 0:2 the next match is 2:2.
            Find(main, "cat", FastFinderStyle.Anything, FastFinderDirection.Down, column: true);
            Assert.Equal("2:2", At(main));

            // The dialog stores the last criteria and options, here those of the column search.
            Assert.Equal("cat", Settings.Default.LastFindCriteria);
            Assert.Equal((int)FastFinderStyle.Anything - 1, Settings.Default.FindLastStyle);
            Assert.Equal((int)FastFinderDirection.Down, Settings.Default.FindLastDirection);
            Assert.True(Settings.Default.FindCurrentColumn);
            Assert.False(Settings.Default.FindMatchCase);

            // From the row-number column the row's first data cell is searched too.
            Grid(main).CurrentCell = Grid(main)[0, 0];
            // Grid column 0 has no data index, yet Ann in row 0 is found rather than passed over.
            Find(main, "Ann", FastFinderStyle.WholeCell, FastFinderDirection.Down);
            Assert.Equal("0:0", At(main));
            main.Close();
        }

        [Fact]
        public void CountAndReplaceAllCoverEveryCell()
        {
            Main main = Open(Csv);
            Select(main, 0, 2);
            // Count covers every cell whatever the start: York appears in rows 0 and 4.
            Find(main, "york", FastFinderStyle.Anything, FastFinderDirection.Down, FastFinderMode.Count);
            Assert.Equal("2 match(es) found.", Utils.LastMessage);
            // Case-matched whole word counts Cat and "the Cat" but not "cat sat" or concat;
            // direction Up does not narrow the count.
            Find(main, "Cat", FastFinderStyle.WholeWord, FastFinderDirection.Up, FastFinderMode.Count, matchCase: true);
            Assert.Equal("2 match(es) found.", Utils.LastMessage);

            // Case-insensitive whole word replaces three cells and leaves concat alone.
            Find(main, "cat", FastFinderStyle.WholeWord, FastFinderDirection.Down, FastFinderMode.ReplaceAll, replace: "dog");
            Assert.Equal("3 replacement(s) made.", Utils.LastMessage);
            Assert.Equal("dog sat|dog|concat|the dog", Cell(main, 0, 2) + "|" + Cell(main, 2, 0) + "|" + Cell(main, 2, 2) + "|" + Cell(main, 4, 2));
            // Replacements are stored as edits addressed by grid column, so Name in row 2 is grid
            // column 2.
            Assert.Equal("dog", Reader(main).UEdits.GetEdit(2, 2));
            Assert.True(Field<bool>(main, "_dirty"));
            main.Close();
        }

        [Theory]
        [InlineData(FastFinderStyle.Anything, "AB", "xaby", false, true, "x", "xxy")]
        [InlineData(FastFinderStyle.Anything, "AB", "xaby", true, false, "$1", "xaby")]
        [InlineData(FastFinderStyle.Anything, "A.", "a.b", false, true, "$1", "$1b")]
        [InlineData(FastFinderStyle.WholeCell, "ABC", "abc", false, true, "z", "z")]
        [InlineData(FastFinderStyle.WholeCell, "ABC", "abcd", false, false, "z", "z")]
        [InlineData(FastFinderStyle.WholeWord, "CAT", "a cat. concat", false, true, "dog", "a dog. concat")]
        [InlineData(FastFinderStyle.WholeWord, "cat", "concat Cat", true, false, "dog", "concat Cat")]
        [InlineData(FastFinderStyle.RegEx, @"(\d+)", "a12b3", false, true, "<$1>", "a<12>b<3>")]
        [InlineData(FastFinderStyle.RegEx, "^ab$", "AB", false, true, "x", "x")]
        [InlineData(FastFinderStyle.RegEx, "^ab$", "AB", true, false, "x", "AB")]
        public void DoFindAndDoReplaceRules(FastFinderStyle style, string criteria, string value, bool matchCase, bool found, string replacement, string replaced)
        {
            // Anything treats the criteria as literal text, so A. finds a.b and $1 is copied as
            // is; RegEx allows group references such as <$1>; case is ignored unless matchCase is
            // set.
            Assert.Equal(found, Utils.DoFind((int)style, criteria, value, matchCase));
            Assert.Equal(replaced, Utils.DoReplace((int)style, criteria, value, replacement, matchCase));
        }

        [Fact]
        public void GoToReachesTheRowAndRefusesOthers()
        {
            Main main = Open(Csv);
            // 5 is valid; empty, 0, 7 past the six rows and x are refused.
            foreach (string text in new[] { "5", "", "0", "7", "x" })
                ClickWithDialog<GoTo>(main, "tsmiGoto", delegate(GoTo d) { d.txtRow.Text = text; return DialogResult.OK; });
            // Row numbers are 1-based, so 5 lands on index 4 and the refused entries leave it
            // there.
            Assert.Equal(4, Grid(main).CurrentCell.RowIndex);
            // The message gives the valid range, 1 to the six data rows.
            Assert.Equal("Please enter a row number from 1 to 6.", Utils.LastMessage);
            main.Close();
        }

        [Fact]
        public void ShowHideTabsAndRowNumbersAreRemembered()
        {
            Main main = Open(Csv);
            // Hiding row numbers hides grid column 0.
            Click(main, "tsmiHideRowNumbers");
            Click(main, "tsmiHideDetailTabs");
            Assert.False(Grid(main).Columns[0].Visible);
            Assert.True(Field<SplitContainer>(main, "splitterGrids").Panel2Collapsed);
            main.Close();

            // A fresh form reads the saved choices, so both stay hidden until shown again.
            main = StartMain();
            Assert.False(Settings.Default.ShowRowNumbers);
            Assert.True(Field<SplitContainer>(main, "splitterGrids").Panel2Collapsed);
            Click(main, "tsmiShowRowNumbers");
            Click(main, "tsmiShowDetailTabs");
            Assert.True(Settings.Default.ShowRowNumbers && Settings.Default.DetailsTabVisible);
            Assert.False(Field<SplitContainer>(main, "splitterGrids").Panel2Collapsed);
            main.Close();
        }

        [Fact]
        public void HeaderMenuFreezesAndDividerFits()
        {
            Main main = Open(Csv);
            DataGridView grid = Grid(main);
            // A right click on grid column 3's header, City, opens the header menu through the
            // grid's protected handler.
            Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(3, -1, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
            Click(main, "cbFreeze");
            Field<ContextMenuStrip>(main, "contextColumnHeaderMenu").Close();
            // Freezing freezes each data column up to the clicked one, Name and City, but not
            // Note.
            Assert.Equal("True True False", grid.Columns[2].Frozen + " " + grid.Columns[3].Frozen + " " + grid.Columns[4].Frozen);
            Click(main, "cbUnFreeze");
            // Unfreeze releases the data columns while grid column 1 stays frozen.
            Assert.True(grid.Columns[1].Frozen && !grid.Columns[2].Frozen && !grid.Columns[3].Frozen);

            // The width after load is the fit for Note's loaded values.
            int fitted = grid.Columns[4].Width;
            grid.Columns[4].Width = 300;
            // Double-clicking the divider refits the column, undoing the manual 300.
            Call(grid, "OnColumnDividerDoubleClick", new DataGridViewColumnDividerDoubleClickEventArgs(4, new HandledMouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Assert.Equal(fitted, grid.Columns[4].Width);

            // An edit longer than every loaded value widens the fit.
            Find(main, "concat", FastFinderStyle.WholeCell, FastFinderDirection.Down, FastFinderMode.ReplaceAll, replace: "a note much longer than any loaded");
            // The long text went into the concat cell as an edit before this refit.
            Call(grid, "OnColumnDividerDoubleClick", new DataGridViewColumnDividerDoubleClickEventArgs(4, new HandledMouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            // The refit width grows, so the fit reads edited values as well as loaded ones.
            Assert.True(grid.Columns[4].Width > fitted);
            main.Close();
        }
    }
}
