/*
 * Checks the data actions (filter, tidy, sort, structure change, auto-populate, dedupe) in two
 * ways. Window tests open a sample CSV, click a toolbar, menu or context item by name, answer the
 * dialog it opens with a delegate and read the grid back. Processor tests hand a setup delegate to
 * Act, which loads the CSV, points a second job at the loaded rows, runs it and flattens the
 * output into a string. Keys then reduces that string to the first column, so each expectation
 * lists which keyed rows survive and in what order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelneTia.Action_Forms;
using BelneTia.Core;
using BelneTia.Properties;
using Xunit;
using static BelneTia.Core.ProcessorAutoPopulatePaddingDirections;
using static BelneTia.Core.ProcessorAutoPopulateTypes;
using static BelneTia.Core.ProcessorFilterMasterRules;
using static BelneTia.Core.ProcessorRuleActions;
using static BelneTia.Core.ProcessorSortMode;
using static BelneTia.Core.ProcessorTidyTypes;
using static BelneTia.Tests.TestSupport;

namespace BelneTia.Tests
{
    public class ActionTests
    {
        /// <summary>
        /// Row 4 repeats row 1 exactly, spaces around leeds included, so Dedupe finds one
        /// duplicate; the ages 10, 9 and 30 order differently as numbers than as text.
        /// </summary>
        const string People = "Name,City,Age\r\nAnn, leeds ,10\r\nBob,york,9\r\nCid,leeds,30\r\nAnn, leeds ,10\r\n";
        /// <summary>
        /// V mixes lower and upper case text, numbers, an empty cell and xAB, so each filter rule
        /// keeps a different set of K values.
        /// </summary>
        const string Values = "K,V\r\n1,abc\r\n2,10\r\n3,9\r\n4,\r\n5,xAB\r\n";

        static string Column(Main main, int col)
        {
            return string.Join(",", Enumerable.Range(0, Grid(main).RowCount).Select(row => Cell(main, row, col)));
        }

        [Fact]
        public void FilterKeepsPassingRowsWithEditsAndReopensWithLastRules()
        {
            Main main = Open(People);
            // The filter must see this unsaved edit: row 1 is Bob, whose stored age 9 would pass
            // less than 20 and make the result Ann,Bob,Ann.
            Reader(main).UEdits.MakeEdit(1, 4, "40");
            ClickWithDialog<Filter>(main, "tsbFilter", delegate(Filter dialog)
            {
                dialog.AddRow();
                dialog.rulesGrid[0, 0].Value = "Age";
                dialog.rulesGrid[1, 0].Value = "less than";
                dialog.rulesGrid[2, 0].Value = "20";
                Field<Button>(dialog, "bFilter").PerformClick();
                return DialogResult.OK;
            });
            Assert.Equal("Ann,Ann", Column(main, 0));

            int rules = 0;
            // Reopening from the menu must show the one rule used last, value 20 included; Cancel
            // leaves the filtered rows alone.
            ClickWithDialog<Filter>(main, "tsmiFilter", delegate(Filter dialog)
            {
                rules = dialog.rulesGrid.Rows.Count;
                Assert.Equal("20", dialog.rulesGrid[2, 0].Value);
                return DialogResult.Cancel;
            });
            Assert.Equal(1, rules);
            main.Close();
        }

        [Fact]
        public void FilterRefusesInvalidRegEx()
        {
            Main main = Open(People);
            bool stayedOpen = false;
            ClickWithDialog<Filter>(main, "cbFilter", delegate(Filter dialog)
            {
                // An unbalanced ( is not a valid regular expression, so bFilter must report it,
                // keep the dialog open with no result and no temporary filter file, and leave all
                // 4 rows.
                dialog.AddRow();
                dialog.rulesGrid[1, 0].Value = "matches RegEx";
                dialog.rulesGrid[2, 0].Value = "(";
                Field<Button>(dialog, "bFilter").PerformClick();
                stayedOpen = dialog.Visible && dialog.DialogResult == DialogResult.None && dialog.TempFilterFileName.Length == 0;
                return DialogResult.Cancel;
            });
            Assert.True(stayedOpen);
            Assert.Contains("Is invalid", Utils.LastMessage);
            Assert.Equal(4, Grid(main).RowCount);
            main.Close();
        }

        [Fact]
        public void FilterRulesSaveAgainAfterAFailedSave()
        {
            Main main = Open(People);
            string file = System.IO.Path.Combine(Folder, "rules.fil");
            ClickWithDialog<Filter>(main, "tsbFilter", delegate(Filter dialog)
            {
                // What the Save button does once its file dialog is answered.
                dialog.chkRowLimit.Checked = true;
                // The checked row limit left empty is the save expected to fail; the second call
                // with 2 must still write the file, which holds the limit as a 32-bit integer at
                // byte offset 8.
                dialog.txtRowLimit.Text = "";
                Call(dialog, "SaveFilter", file, true);
                dialog.txtRowLimit.Text = "2";
                Call(dialog, "SaveFilter", file, true);
                return DialogResult.Cancel;
            });
            Assert.Equal(2, BitConverter.ToInt32(System.IO.File.ReadAllBytes(file), 8));
            main.Close();
        }

        [Fact]
        public void TidyChangesCheckedColumns()
        {
            Main main = Open(People);
            ClickWithDialog<Tidy>(main, "cbTidy", delegate(Tidy dialog)
            {
                // Item 1 is City; upper case with both trims turns ' leeds ' into LEEDS.
                dialog.lvFields.Items[1].Checked = true;
                dialog.rbUpperCase.Checked = true;
                dialog.cbTrimLeading.Checked = dialog.cbTrimTrailing.Checked = true;
                return DialogResult.OK;
            });
            Assert.Equal("LEEDS,YORK,LEEDS,LEEDS", Column(main, 1));
            main.Close();
        }

        [Theory]
        [InlineData("tsbSort")]
        [InlineData("tsmiSort")]
        [InlineData("cbSort")]
        public void SortFromEachItem(string item)
        {
            Main main = Open(People);
            ClickWithDialog<Sort>(main, item, delegate(Sort dialog)
            {
                // Column 2 is Age; numeric descending gives 30, 10, 10, 9, which puts Cid, then
                // both Anns, then Bob, whichever of the three items opened the dialog.
                dialog.cmbColumn.SelectedIndex = 2;
                dialog.cmbMode.SelectedIndex = (int)Numeric;
                dialog.chkDescending.Checked = true;
                return DialogResult.OK;
            });
            Assert.Equal("Cid,Ann,Ann,Bob", Column(main, 0));
            main.Close();
        }

        [Fact]
        public void ModifyStructureRebuildsColumns()
        {
            Main main = Open(People);
            ClickWithDialog<ModifyStructure>(main, "tsmiModifyStructure", delegate(ModifyStructure dialog)
            {
                // City holds three distinct raw values, ' leeds ', york and leeds, so the snapshot
                // keeps values untrimmed.
                Assert.True(dialog.SnapShots[1].Count == 3 && dialog.SnapShots[1].ContainsKey(" leeds "));
                // With Name removed, item 1 is Age and becomes Years; Note goes first and comes
                // out empty in every row, while Age keeps its values.
                dialog.lvFields.Items.RemoveAt(0);
                dialog.lvFields.Items[1].Text = "Years";
                dialog.lvFields.Items.Insert(0, new ListViewItem("Note") { Tag = 0 });
                return DialogResult.OK;
            });
            Assert.Equal("Note,City,Years", string.Join(",", Grid(main).Columns.Cast<DataGridViewColumn>().Skip(2).Select(c => c.HeaderText)));
            Assert.Equal(",,,", Column(main, 0));
            Assert.Equal("10,9,30,10", Column(main, 2));
            main.Close();
        }

        [Fact]
        public void AutoPopulateNumbersTarget()
        {
            Main main = Open(People);
            ClickWithDialog<AutoPopulate>(main, "cbAutoPopulate", delegate(AutoPopulate dialog)
            {
                dialog.cmbColumn.SelectedIndex = 2;
                dialog.numStart.Value = 100;
                return DialogResult.OK;
            });
            Assert.Equal("100,101,102,103", Column(main, 2));
            main.Close();
        }

        [Fact]
        public void DedupeRemovesLaterRowsAndReports()
        {
            Main main = Open(People);
            ClickWithDialog<Dedupe>(main, "tsbDedupe", dialog => DialogResult.OK);
            Assert.Equal("Ann,Bob,Cid", Column(main, 0));
            Assert.Equal("1 duplicate row removed.", Utils.LastMessage);
            main.Close();
        }

        [Fact]
        public void CancelLeavesDataAsItWas()
        {
            // The rows count down from 5000, so a sort that had finished would put 1 first; after
            // the cancel no temporary file may be left over and the first cell must still be 5000.
            Main main = Open("A\r\n" + string.Concat(Enumerable.Range(0, 5000).Select(i => (5000 - i) + "\r\n")), "big.csv");
            int files = Field<List<string>>(main, "_tempFiles").Count;
            using (AnswerDialog<Sort>(dialog => { dialog.cmbMode.SelectedIndex = (int)Numeric; return DialogResult.OK; }))
                Click(main, "tsmiSort");
            Field<Button>(main, "bCancel").PerformClick();
            WaitForJob(main);
            Assert.Equal("Cancelled", Field<ToolStripStatusLabel>(main, "tslStatus").Text);
            Assert.Equal(files, Field<List<string>>(main, "_tempFiles").Count);
            Assert.Equal("5000", Cell(main, 0, 0));
            main.Close();
        }

        // Loads csv, runs an action job over it and returns the header and rows as "a|b;c|d".
        static string Act(string csv, ProcessorActionTypes type, Action<Processor> setup)
        {
            Reset();
            Settings.Default.TextCodePage = 65001;
            Processor load = new Processor { SourceFile = WriteFile("r.csv", csv), PreserveLineBreaks = true };
            Assert.True(load.Run(null), load.LastErrorMessage);
            // The job reads load's row file through its own reader, opened with the row and
            // warning positions the load produced.
            Processor job = new Processor { ActionType = type, SourceColumns = load.Columns, Source = new FastDataReaderWriter() };
            job.Source.Open(load.RowFile, load.Columns.Count, ref load.RowPositions, ref load.WarningPositions, load.WarningCount);
            setup(job);
            bool done = job.Run(null);
            // Source is closed before the assert, so the row file is released even when the job
            // failed.
            job.Source.Close();
            Assert.True(done, job.LastErrorMessage);

            List<string> rows = new List<string> { string.Join("|", job.Columns.Select(c => c.ColumnName)) };
            foreach (FastCacheRow row in ReadRows(job))
                rows.Add(string.Join("|", row.Columns.Select(c => c.CellValue)));
            return string.Join(";", rows);
        }

        static string Keys(string result)
        {
            // Drops the header and keeps each row's first cell: K|V;1|abc;2|10 gives 1,2.
            return string.Join(",", result.Split(';').Skip(1).Select(row => row.Split('|')[0]));
        }

        /// <summary>
        /// ActionIs ABC keeping 1 (abc) shows comparisons ignore case; greater than 9 keeps 10 but
        /// also abc and xAB, and less than 10 keeps 9 and the empty value, so numbers compare as
        /// numbers and anything else as text.
        /// </summary>
        [Theory]
        [InlineData(ActionIs, "ABC", "1")]
        [InlineData(ActionIsNot, "abc", "2,3,4,5")]
        [InlineData(ActionContains, "b", "1,5")]
        [InlineData(ActionDoesNotContain, "b", "2,3,4")]
        [InlineData(ActionStartsWith, "a", "1")]
        [InlineData(ActionEndsWith, "b", "5")]
        [InlineData(ActionGreaterThan, "9", "1,2,5")]
        [InlineData(ActionLessThan, "10", "3,4")]
        [InlineData(ActionMatchesRegEx, @"^\d+$", "2,3")]
        [InlineData(ActionIsEmpty, "", "4")]
        [InlineData(ActionIsNotEmpty, "", "1,2,3,5")]
        [InlineData(ActionDoesNotStartWith, "a", "2,3,4,5")]
        [InlineData(ActionDoesNotEndWith, "b", "1,2,3,4")]
        public void FilterRuleActions(ProcessorRuleActions action, string value, string kept)
        {
            string result = Act(Values, ProcessorActionTypes.Filter,
                job => job.FilterRules.Add(new ProcessorFilterRule { Column = 1, Action = action, Value = value }));
            Assert.Equal(kept, Keys(result));
        }

        /// <summary>
        /// The rules are V contains b (keys 1 and 5) and K greater than 3 (keys 4 and 5): All keeps
        /// 5, Any keeps 1, 4 and 5, None keeps 2 and 3, and a row limit of 2 stops Any after its
        /// first two kept rows.
        /// </summary>
        [Theory]
        [InlineData(All, -1, "5")]
        [InlineData(Any, -1, "1,4,5")]
        [InlineData(None, -1, "2,3")]
        [InlineData(Any, 2, "1,4")]
        public void FilterMatchStylesAndRowLimit(ProcessorFilterMasterRules match, int limit, string kept)
        {
            string result = Act(Values, ProcessorActionTypes.Filter, delegate(Processor job)
            {
                job.FilterRules.Add(new ProcessorFilterRule { Column = 1, Action = ActionContains, Value = "b" });
                job.FilterRules.Add(new ProcessorFilterRule { Column = 0, Action = ActionGreaterThan, Value = "3" });
                job.FilterMatch = match;
                job.RowLimit = limit;
            });
            Assert.Equal(kept, Keys(result));
        }

        [Theory]
        [InlineData(UpperCase, "hello World", "HELLO WORLD")]
        [InlineData(LowerCase, "hello World", "hello world")]
        [InlineData(TitleCase, "hello WORLD", "Hello World")]
        [InlineData(SentenceCase, "hello. WORLD is", "Hello. World is")]
        [InlineData(TrimLeading, "  a b  ", "a b  ")]
        [InlineData(TrimTrailing, "  a b  ", "  a b")]
        [InlineData(CompactInner, " a   b  c ", " a b c ")]
        [InlineData(ReplaceLinebreak, "a\r\nb\nc", "a/b/c")]
        public void TidyTypes(ProcessorTidyTypes type, string value, string expected)
        {
            // The value is quoted so its spaces and line breaks reach the cell, and W gets the
            // same value to show that only the listed column 0 is tidied.
            string result = Act("V,W\r\n\"" + value + "\",\"" + value + "\"\r\n", ProcessorActionTypes.Tidy, delegate(Processor job)
            {
                job.TidyColumns.Add(0);
                job.TidyTypes.Add(type);
                job.LinebreakReplacement = "/";
            });
            Assert.Equal("V|W;" + expected + "|" + value, result);
        }

        /// <summary>
        /// V holds 10, x, 9, 10 and empty for keys 1 to 5: numeric puts x then empty before 9, 10,
        /// 10 and descending reverses that, text puts empty first and x last, length orders 0, 1,
        /// 1, 2, 2, and by date bad precedes 2022, 2023 and 2024; equal values keep key order
        /// throughout.
        /// </summary>
        [Theory]
        [InlineData(Numeric, 1, false, "2,5,3,1,4")]
        [InlineData(Numeric, 1, true, "1,4,3,2,5")]
        [InlineData(Text, 1, false, "5,1,4,3,2")]
        [InlineData(Length, 1, false, "5,2,3,1,4")]
        [InlineData(Date, 2, false, "3,5,2,1,4")]
        public void SortModes(ProcessorSortMode mode, int column, bool descending, string order)
        {
            string result = Act("K,V,D\r\n1,10,2024-03-01\r\n2,x,2023-12-31\r\n3,9,bad\r\n4,10,2024-03-01\r\n5,,2022-01-01\r\n", ProcessorActionTypes.Sort, delegate(Processor job)
            {
                job.SortColumn = column;
                job.SortMode = mode;
                job.SortDescending = descending;
            });
            Assert.Equal(order, Keys(result));
        }

        [Fact]
        public void ModifyStructureMovesRenamesAddsAndRemoves()
        {
            string result = Act("A,B,C\r\n1,2,3\r\n", ProcessorActionTypes.ModifyStructure, delegate(Processor job)
            {
                // StructureColumns gives each output column's source, with -1 for a new empty one,
                // so the output is C renamed Z, a new N and A, with B dropped: 3||1.
                job.StructureColumns.AddRange(new[] { 2, -1, 0 });
                job.StructureNames.AddRange(new[] { "Z", "N", "A" });
            });
            Assert.Equal("Z|N|A;3||1", result);
        }

        [Theory]
        [InlineData(AutoNumber, Left, "5,6")]
        [InlineData(GUID, Left, null)]
        [InlineData(TextValue, Left, "t,t")]
        [InlineData(FromColumns, Left, "7-x-y-z,8-p-q")]
        [InlineData(FromElement, Left, "z,")]
        [InlineData(ProcessorAutoPopulateTypes.Padding, Left, "001,002")]
        [InlineData(ProcessorAutoPopulateTypes.Padding, Right, "100,200")]
        public void AutoPopulateTypes(ProcessorAutoPopulateTypes type, ProcessorAutoPopulatePaddingDirections direction, string expected)
        {
            // Keys reads column A, the column these cases fill: AutoNumber counts from 5,
            // FromColumns joins C and B (PopulateColumns 2, 1) with -, FromElement takes the third
            // - part of B, which p-q lacks, and Padding brings 1 and 2 to length 3 with 0 on
            // either side.
            string result = Act("A,B,C\r\n1,x-y-z,7\r\n2,p-q,8\r\n", ProcessorActionTypes.AutoPopulate, delegate(Processor job)
            {
                job.PopulateType = type;
                job.PopulateStart = 5;
                job.PopulateText = "t";
                job.PopulateColumns.AddRange(new[] { 2, 1 });
                job.PopulateSource = 1;
                job.PopulateSeparator = "-";
                job.PopulateElement = 3;
                job.PopulateLength = 3;
                job.PopulatePadChar = '0';
                job.PopulateDirection = direction;
            });
            string values = Keys(result);
            // A null expectation marks the GUID case, whose values can only be checked as two
            // distinct parsable GUIDs.
            if (expected != null)
                Assert.Equal(expected, values);
            else
                Assert.Equal(2, values.Split(',').Select(v => Guid.Parse(v)).Distinct().Count());
        }

        [Theory]
        [InlineData(new[] { 0 }, "1|x;2|x;a|bc;ab|c")]
        [InlineData(new[] { 0, 1 }, "1|x;1|y;2|x;a|bc;ab|c")]
        public void DedupeKeys(int[] keys, string rows)
        {
            // Keying on A keeps the first row of each value; keying on A and B drops only the
            // repeated 1,x, and a,bc stays apart from ab,c, so the key cells are not compared as
            // one joined text.
            string result = Act("A,B\r\n1,x\r\n1,y\r\n1,x\r\n2,x\r\na,bc\r\nab,c\r\n", ProcessorActionTypes.Dedupe, job => job.DedupeColumns.AddRange(keys));
            Assert.Equal("A|B;" + rows, result);
        }
    }
}
