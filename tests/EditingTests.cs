/*
 * Drives cell editing in the main window: typing into cells, copy, cut, paste and append commands,
 * the cell editor dialog, adding, cloning and deleting rows, shifting and splitting cells, the
 * history drop-down and the inspector. Tests open a small grid, act by clicking items by name,
 * read rows back with Row and mostly check that Undo restores the earlier text. Done sets the
 * automatic answer to No before closing, so any question the close asks is answered No.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelneTia.Core;
using BelneTia.Properties;
using Xunit;
using static BelneTia.Tests.TestSupport;

namespace BelneTia.Tests
{
    public class EditingTests
    {
        private const string Numbers = "A,B,C\r\n1,2,3\r\n4,5,6\r\n7,8,9\r\n";

        private static string Row(Main main, int row)
        {
            // The grid has two columns before the data, which Row leaves out.
            string[] cells = new string[Grid(main).ColumnCount - 2];
            for (int col = 0; col < cells.Length; col++)
                cells[col] = Cell(main, row, col);
            return string.Join(",", cells);
        }

        private static void Done(Main main)
        {
            Utils.AutoAnswer = delegate { return DialogResult.No; };
            main.Close();
        }

        /// <summary>
        /// F2 on a cell, then typing text and leaving the cell.
        /// </summary>
        private static void Type(Main main, int row, int col, string text)
        {
            Select(main, row, col);
            // F2 goes straight to the grid's OnKeyUp, which must open the selected cell for
            // editing; EndEdit then commits the typed text.
            Call(Grid(main), "OnKeyUp", new KeyEventArgs(Keys.F2));
            Grid(main).EditingControl.Text = text;
            Grid(main).EndEdit();
        }

        private static void EditInCellEditor(Main main, int row, int col, string text)
        {
            Select(main, row, col);
            ClickWithDialog<CellEditor>(main, "tsmiCellEditor", delegate(CellEditor dialog) { dialog.txtValue.Text = text; return DialogResult.OK; });
        }

        [Fact]
        public void EditInGridByF2TypingOrDoubleClickAndUndo()
        {
            Main main = Open(Numbers);
            DataGridView grid = Grid(main);
            Type(main, 0, 0, "x");
            Select(main, 1, 1);
            // A printable key press starts editing with that character as the text.
            Call(grid, "OnKeyPress", new KeyPressEventArgs('q'));
            Assert.Equal("q", grid.EditingControl.Text);
            grid.EndEdit();
            Select(main, 2, 2);
            // Grid column 4 is data column 2, the selected cell; a left double click there opens
            // it for editing.
            Call(grid, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(4, 2, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            grid.EditingControl.Text = "z";
            grid.EndEdit();
            Assert.Equal("x,2,3|4,q,6|7,8,z", Row(main, 0) + "|" + Row(main, 1) + "|" + Row(main, 2));
            Assert.True(Field<bool>(main, "_dirty"));

            // Undo reverts only the last edit, z.
            Click(main, "tsmiUndo");
            Assert.Equal("7,8,9", Row(main, 2));

            // While a cell is edited, Delete deletes its text, not the row.
            Select(main, 0, 1);
            Call(grid, "OnKeyUp", new KeyEventArgs(Keys.F2));
            Click(main, "tsmiDeleteRow");
            grid.EndEdit();
            Assert.Equal("x,,3", Row(main, 0));
            Assert.Equal(3, grid.RowCount);

            // grid[0, 0] lies in a column before the data, where F2 must not start editing.
            grid.CurrentCell = grid[0, 0];
            Call(grid, "OnKeyUp", new KeyEventArgs(Keys.F2));
            Assert.False(grid.IsCurrentCellInEditMode);
            Done(main);
        }

        [Fact]
        public void CutCopyPasteAndPasteSpecial()
        {
            Main main = Open(Numbers);
            Select(main, 0, 0);
            // 1 is copied and pasted into column 1; appending it to 3 gives 31, then start with
            // space, end with space and start give 1 31, 1 31 1 and 11 31 1, and Undo takes back
            // only the last.
            Click(main, "tsmiCopy");
            Select(main, 0, 1);
            Click(main, "cbPaste");
            Select(main, 0, 2);
            Click(main, "tsmiAppendToEnd");
            Assert.Equal("1,1,31", Row(main, 0));
            Click(main, "tsmiAppendToStartWithSpace");
            Click(main, "cbAppendToEndWithSpace");
            Click(main, "cbAppendToStart");
            Assert.Equal("11 31 1", Cell(main, 0, 2));
            Click(main, "cbUndo");
            Assert.Equal("1 31 1", Cell(main, 0, 2));

            Select(main, 2, 0);
            // Cut clears the cell and puts 7 on the clipboard.
            Click(main, "tsmiCut");
            Assert.Equal(",8,9", Row(main, 2));
            Assert.Equal("7", Clipboard.GetText());
            Done(main);
        }

        [Fact]
        public void CellEditorStoresTheTextOnOk()
        {
            Main main = Open(Numbers);
            Select(main, 1, 1);
            // Cancel must leave 5 even though the dialog text changed; OK stores the text with its
            // line break and Undo restores 5.
            ClickWithDialog<CellEditor>(main, "cbCellEditor", delegate(CellEditor dialog)
            {
                Assert.Equal("5", dialog.txtValue.Text);
                dialog.txtValue.Text = "cancelled";
                return DialogResult.Cancel;
            });
            Assert.Equal("5", Cell(main, 1, 1));
            EditInCellEditor(main, 1, 1, "a\r\nb");
            Assert.Equal("a\r\nb", Cell(main, 1, 1));
            Click(main, "tsmiUndo");
            Assert.Equal("5", Cell(main, 1, 1));
            Done(main);
        }

        [Fact]
        public void AddCloneAndDeleteRowsWithUndo()
        {
            Main main = Open(Numbers);
            DataGridView grid = Grid(main);
            Select(main, 1, 0);
            // A new row is empty, goes to the end rather than below row 1, and becomes current; a
            // clone likewise goes to the end.
            Click(main, "tsmiAddRow");
            Assert.Equal(4, grid.RowCount);
            Assert.Equal(",,", Row(main, 3));
            Assert.Equal(3, grid.CurrentCell.RowIndex);
            Click(main, "cbUndo");
            Assert.Equal(3, grid.RowCount);

            Select(main, 1, 0);
            Click(main, "cbCloneRow");
            Assert.Equal("4,5,6", Row(main, 3));
            Click(main, "tsmiUndo");
            Assert.Equal(3, grid.RowCount);

            // With ShowDeleteRow on, deleting asks first: No keeps the row and Yes removes it,
            // updating the row count in the status bar.
            Settings.Default.ShowDeleteRow = true;
            Utils.AutoAnswer = delegate { return DialogResult.No; };
            Select(main, 0, 0);
            Click(main, "tsmiDeleteRow");
            Assert.Equal(3, grid.RowCount);
            Utils.AutoAnswer = delegate { return DialogResult.Yes; };
            Click(main, "cbDeleteRow");
            Assert.Equal("4,5,6", Row(main, 0));
            Assert.Equal("Rows: 2", Field<ToolStripStatusLabel>(main, "tslRows").Text);
            Click(main, "tsmiUndo");
            Assert.Equal("1,2,3", Row(main, 0));
            Assert.Equal(3, grid.RowCount);

            // A row file that cannot be appended to adds no row, and the rows can still be read.
            FastDataReaderWriter reader = Reader(main);
            using (new FileStream(Field<List<string>>(main, "_tempFiles").Last(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Click(main, "tsmiAddRow");
            Assert.Equal(3, grid.RowCount);
            Assert.True(Within(delegate { reader.GotoRow(2); }));
            Assert.Equal("7", reader.CurrRow.Columns[0].CellValue);
            Done(main);
        }

        [Theory]
        [InlineData("tsmiShiftCellsLeft", ",3,,")]
        [InlineData("leftSideCellsRightToolStripMenuItem", ",,3,")]
        [InlineData("tsmiShiftRightSideCellsRight", ",,2,3")]
        [InlineData("leftSideCellsLeftToolStripMenuItem", "2,,3,")]
        public void ShiftCellsAndUndo(string item, string expected)
        {
            Main main = Open("A,B,C,D\r\n,2,3,\r\n");
            // Each item moves cells of the one row around the selected 2 in column 1, with empty
            // cells at both ends for room; Undo must bring back ,2,3, whichever ran.
            Select(main, 0, 1);
            Click(main, item);
            Assert.Equal(expected, Row(main, 0));
            Click(main, "tsmiUndo");
            Assert.Equal(",2,3,", Row(main, 0));
            Done(main);
        }

        [Theory]
        [InlineData("tsmiInHalfToLeft", "x,y;z,,")]
        [InlineData("cbInHalfToRight", ",x;y,z,")]
        [InlineData("tsmiAllToLeft", "x;y,z,,")]
        [InlineData("cbAllToRight", ",x,y,z")]
        public void SplitCellByTheMarkerAndUndo(string item, string expected)
        {
            Main main = Open("A,B,C,D\r\n,x;y;z,,\r\n");
            // Index 2 of the context combo must set the toolbar combo to Semicolon too. Splitting
            // x;y;z in half to the left moves x into column 0; all to the left has one cell on
            // that side, so x;y stays joined there; all to the right fits x, y and z into columns
            // 1 to 3.
            Field<ToolStripComboBox>(main, "txtContextSplitMarker").SelectedIndex = 2;
            Assert.Equal("Semicolon", Field<ToolStripComboBox>(main, "txtSplitCellsMarker").Text);
            Select(main, 0, 1);
            Click(main, item);
            Assert.Equal(expected, Row(main, 0));
            Click(main, "tsmiUndo");
            Assert.Equal(",x;y;z,,", Row(main, 0));
            Done(main);
        }

        [Fact]
        public void ShiftsAndSplitsAtTheRowEdgesKeepValues()
        {
            Main main = Open("A,B,C\r\na b,2,c d\r\n");
            // Splitting 2 all to the right changes nothing, so the data stays clean.
            Select(main, 0, 1);
            Click(main, "tsmiAllToRight");
            Assert.False(Field<bool>(main, "_dirty"));

            // At the first and last columns, splits and shifts that would push a value past the
            // row edge must leave a b,2,c d as it was, and the left shift reports a cell that is
            // not empty.
            Select(main, 0, 0);
            Click(main, "tsmiInHalfToLeft");
            Click(main, "tsmiShiftLeftSideCellsLeft");
            Assert.Contains("not empty", Utils.LastMessage);
            Select(main, 0, 2);
            Click(main, "tsmiInHalfToRight");
            Click(main, "cbAllToRight");
            Click(main, "tsmiShiftRightSideCellsRight");
            Assert.Equal("a b,2,c d", Row(main, 0));

            // Shifting left at the last column clears it; after Undo, shifting right at the first
            // column clears a b.
            Click(main, "tsmiShiftCellsLeft");
            Assert.Equal("a b,2,", Row(main, 0));
            Click(main, "tsmiUndo");
            Select(main, 0, 0);
            Click(main, "tsmiShiftCellsRight");
            Assert.Equal(",2,c d", Row(main, 0));
            Done(main);
        }

        [Fact]
        public void EditsFollowTheirRowsAfterDeletedAndAddedRows()
        {
            // Deleting 1,2,3 moves 7,8,9 to row 1, where x is typed; deleting 4,5,6 must carry
            // that edit to row 0, and the added row's n and the clone of row 0 must land on rows 1
            // and 2.
            Main main = Open(Numbers);
            Settings.Default.ShowDeleteRow = false;
            Select(main, 0, 0);
            Click(main, "tsmiDeleteRow");
            Type(main, 1, 2, "x");
            Select(main, 0, 0);
            Click(main, "tsmiDeleteRow");
            Assert.Equal("7,8,x", Row(main, 0));
            Click(main, "tsmiAddRow");
            EditInCellEditor(main, 1, 1, "n");
            Select(main, 0, 0);
            Click(main, "tsmiCloneRow");
            Assert.Equal("7,8,x|,n,|7,8,x", Row(main, 0) + "|" + Row(main, 1) + "|" + Row(main, 2));
            Done(main);
        }

        [Fact]
        public void HistoryReturnsTheDataToTheStateBeforeAnEntry()
        {
            Main main = Open(Numbers);
            Type(main, 0, 0, "x");
            Settings.Default.ShowDeleteRow = false;
            Select(main, 1, 0);
            Click(main, "tsmiDeleteRow");
            ToolStripDropDownButton history = Field<ToolStripDropDownButton>(main, "tsbHistory");
            // JobCompleted is called directly with three loaded jobs, each adding its Description
            // to the history and leaving its one row on show; reverting drops Tidy, and clicking
            // Filter, the first entry, returns to the edited two rows and empties the history.
            foreach (string name in new[] { "Filter", "Sort", "Tidy" })
            {
                Processor job = new Processor();
                job.SourceFile = WriteFile(name + ".csv", "X,Y\r\n" + name + ",r\r\n");
                job.Run(null);
                job.Description = name;
                Call(main, "JobCompleted", job);
            }
            Assert.Equal("Tidy,r", Row(main, 0));
            Assert.Equal("Tidy", history.DropDownItems[2].Text);

            Click(main, "tsmiRevertHistory");
            Assert.Equal("Sort,r", Row(main, 0));
            history.DropDownItems[0].PerformClick();
            Assert.Empty(history.DropDownItems);
            Assert.Equal(2, Grid(main).RowCount);
            Assert.Equal("x,2,3|7,8,9", Row(main, 0) + "|" + Row(main, 1));
            Done(main);
        }

        [Fact]
        public void InspectorFollowsTheCurrentCell()
        {
            Main main = Open(Numbers);
            // The inspector shows the current cell's text; for a, tab, b the length is 3 and the
            // character grid has one row per character, the tab named Tab with code 9.
            Select(main, 1, 1);
            Assert.Equal("5", Field<TextBox>(main, "txtContents").Text);
            EditInCellEditor(main, 2, 0, "a\tb");
            DataGridView chars = Field<DataGridView>(main, "textGrid");
            Assert.Equal("3", Field<TextBox>(main, "txtLength").Text);
            Assert.Equal(3, chars.RowCount);
            Assert.Equal("Tab", chars[0, 1].Value);
            Assert.Equal("9", chars[1, 1].Value);
            Done(main);
        }
    }
}
