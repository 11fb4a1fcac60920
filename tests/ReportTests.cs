/*
 * Tests the report, print and generator features of the main window, and some of the classes
 * behind them directly. Report tests get a log path from UseBrowser. OpenedReport then reads, as
 * HTML, the file named on the last line of that log, and Row builds the exact markup of one table
 * row to look for. Print tests use Preview, whose timer reaches the preview window while the Print
 * click is still running. Render then drives the document's protected print handlers by reflection
 * onto a bitmap. Generator tests fill the RDG dialog through Generate, and column statistics and
 * DegradeString are checked with fixed inputs and scripted random draws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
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
    public class ReportTests
    {
        private static string OpenedReport(string log)
        {
            // The log may appear after the click returns, so this waits up to 200 × 25 ms, about
            // five seconds, before reading it.
            for (int i = 0; i < 200 && !File.Exists(log); i++)
                System.Threading.Thread.Sleep(25);
            return File.ReadAllText(File.ReadAllLines(log).Last());
        }

        private static string Row(params string[] cells)
        {
            // There are no spaces between the tags, so an assertion matches only this exact cell
            // sequence.
            return "<tr><td>" + string.Join("</td><td>", cells) + "</td></tr>";
        }

        private static Main OpenData(string text)
        {
            Main main = StartMain();
            OpenCsv(main, WriteFile("data.csv", text));
            return main;
        }

        [Fact]
        public void DataAnalysisReportsEveryColumnAndAFailureToOpen()
        {
            Reset();
            // The second line holds units rather than data, and skipping it leaves 4 rows to
            // analyse.
            Settings.Default.AnalysisSkipFirstRow = true;
            Settings.Default.AnalysisIdentifyUniques = true;
            Settings.Default.AnalysisLeadingZerosAsText = true;
            string log = UseBrowser();
            Main main = OpenData("Id,Code,Price,When,Name\nunits,x,GBP,date,text\n1,007,1.5,2021-03-04,Ann\n2,12,2,2020-12-31,Bob\n10,,10,2022-01-01,Ann\n3,5,-0.25,,Christopher\n");
            Click(main, "tsbDataAnalysis");
            WaitForJob(main);

            string html = OpenedReport(log);
            Assert.Contains("4 rows analysed", html);
            // Traced on Id (1, 2, 10, 3): type, 0 blanks, lengths 1 to 2, minimum 1, maximum 10, 4
            // distinct, unique. Because 10 beats 2 as the maximum, numbers are compared by value
            // and not as text.
            Assert.Contains(Row("Id", "Integer", "0", "1", "2", "1", "10", "4", "Yes"), html);
            // Code is Text because 007 has a leading zero. Its one blank is counted but left out
            // of the 3 distinct values, and no minimum or maximum is shown for text.
            Assert.Contains(Row("Code", "Text", "1", "1", "3", "", "", "3", "Yes"), html);
            Assert.Contains(Row("Price", "FloatingPoint", "0", "1", "5", "-0.25", "10", "4", "Yes"), html);
            Assert.Contains(Row("When", "DateTime", "1", "10", "10", "2020-12-31", "2022-01-01", "3", "Yes"), html);
            // Ann appears twice, so Name has 3 distinct values and is not unique. The length range
            // 3 to 11 comes from "Christopher".
            Assert.Contains(Row("Name", "Text", "0", "3", "11", "", "", "3", "No"), html);
            // Analysing does not change the data: the units row is still one of the 5 grid rows.
            Assert.Equal(5, Grid(main).RowCount);

            // With PATH holding only the test folder, opening the report fails. PATH is restored
            // before the window closes.
            Environment.SetEnvironmentVariable("PATH", Folder);
            Click(main, "tsmiDataAnalysis");
            WaitForJob(main);
            Assert.StartsWith("Unable to open", Utils.LastMessage);
            Environment.SetEnvironmentVariable("PATH", SystemPath);
            main.Close();
        }

        [Fact]
        public void TextMiningCountsTheCurrentColumnsWords()
        {
            Reset();
            string log = UseBrowser();
            Main main = OpenData("Id,Notes\n1,the cat sat\n2,\"The dog; the cat!\"\n3,\n");
            // Selecting a cell in data column 1 makes Notes the column to mine.
            Select(main, 0, 1);
            Click(main, "tsbTextMining");
            WaitForJob(main);

            string html = OpenedReport(log);
            // Traced: "the cat sat" gives 3 words and "The dog; the cat!" gives 4, while the empty
            // note gives none, for 7 in all. Case and punctuation are folded away, leaving the,
            // cat, sat and dog, which is 4 different words.
            Assert.Contains("7 words, 4 different", html);
            // Words are ordered by count, highest first. Ties are ordered alphabetically, so dog
            // comes before sat.
            Assert.Contains(Row("the", "3") + "\n" + Row("cat", "2") + "\n" + Row("dog", "1") + "\n" + Row("sat", "1"), html);
            Assert.Equal(3, Grid(main).RowCount);
            Environment.SetEnvironmentVariable("PATH", SystemPath);
            main.Close();
        }

        [Fact]
        public void OptionsOkSavesAndCancelReloads()
        {
            Reset();
            Main main = StartMain();
            ClickWithDialog<Options>(main, "tsmiOptions", delegate(Options dialog)
            {
                ((Settings)dialog.propertyGrid.SelectedObject).AnalysisMaxDistinctCount = 7;
                return DialogResult.OK;
            });
            ClickWithDialog<Options>(main, "tsmiOptions", delegate(Options dialog)
            {
                ((Settings)dialog.propertyGrid.SelectedObject).AnalysisMaxDistinctCount = 9;
                return DialogResult.Cancel;
            });
            // OK kept 7, and Cancel threw away the 9.
            Assert.Equal(7, Settings.Default.AnalysisMaxDistinctCount);
            Settings.Default.AnalysisMaxDistinctCount = 3;
            Settings.Default.Reload();
            // Reload brings back 7 over the unsaved 3, so OK also wrote the value to storage.
            Assert.Equal(7, Settings.Default.AnalysisMaxDistinctCount);
            main.Close();
        }

        private static string Generate(Main main, string records)
        {
            string emptied = null;
            ClickWithDialog<RDG>(main, "tsbRDG", delegate(RDG dialog)
            {
                // An emptied box shows its lowest value.
                dialog.txtNoRecords.Text = dialog.txtExtraColumns.Text = "";
                // Both boxes are read back once emptied, so a result of "10" means record count 1
                // and extra columns 0.
                emptied = dialog.txtNoRecords.Text + dialog.txtExtraColumns.Text;
                dialog.txtNoRecords.Text = records;
                // Generating happens inside the dialog before it returns OK.
                Field<Button>(dialog, "bGenerate").PerformClick();
                return DialogResult.OK;
            });
            return emptied;
        }

        [Fact]
        public void GeneratorMakesRowsFromTheShippedTemplate()
        {
            Reset();
            Main main = StartMain();
            // The test host is not the program: its folder stands in for the program's.
            Settings.Default.ReportsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports") + Path.DirectorySeparatorChar;
            // "10" is "1" from the records box joined with "0" from the extra-columns box.
            Assert.Equal("10", Generate(main, "50"));

            DataGridView grid = Grid(main);
            Assert.Equal(50, grid.RowCount);
            // The first two grid columns are the row number and the icon, so Skip(2) leaves the
            // template's columns.
            Assert.Equal("URN Title FirstName Surname Country City AccountNo Balance", string.Join(" ", grid.Columns.Cast<DataGridViewColumn>().Skip(2).Select(c => c.HeaderText)));
            Dictionary<string, string> cities = new Dictionary<string, string> { { "England", "London Birmingham Manchester Leeds Bristol York" }, { "Scotland", "Edinburgh Glasgow Aberdeen Dundee" }, { "Wales", "Cardiff Swansea Newport" }, { "Northern Ireland", "Belfast Derry Armagh" } };
            for (int row = 0; row < 50; row++)
            {
                Assert.Equal((row + 1).ToString(), Cell(main, row, 0));
                // Each city must belong to the country in the same row.
                Assert.Contains(Cell(main, row, 5), cities[Cell(main, row, 4)].Split(' '));
                if (Cell(main, row, 1) != "Dr")
                    Assert.Equal(Cell(main, row, 1) == "Mr", "James John Robert Michael David William Richard Thomas".Split(' ').Contains(Cell(main, row, 2)));
                Assert.Matches("^[0-9]{8}$", Cell(main, row, 6));
            }
            // The requested record count is remembered for next time.
            Assert.Equal(50, Settings.Default.RDGNumRecords);
            main.Close();
        }

        [Fact]
        public void GeneratorReportsAMissingTemplateFolder()
        {
            Reset();
            Main main = StartMain();
            // Pointing ReportsPath at a folder that does not exist makes the template unreadable,
            // and no rows are generated.
            Settings.Default.ReportsPath = Path.Combine(Folder, "missing") + Path.DirectorySeparatorChar;
            Generate(main, "5");
            Assert.StartsWith("Unable to find file", Utils.LastMessage);
            Assert.Equal(0, Grid(main).RowCount);
            main.Close();
        }

        // Draws a document's pages on a bitmap as a printer would, with no printer installed.
        private static int Render(PrintDocument document)
        {
            // OnBeginPrint, OnPrintPage and OnEndPrint are protected, so they are reached through
            // non-public instance reflection.
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            using (Bitmap bitmap = new Bitmap(850, 1100))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                typeof(PrintDocument).GetMethod("OnBeginPrint", flags).Invoke(document, new object[] { new PrintEventArgs() });
                PrintPageEventArgs page;
                int pages = 0;
                do
                {
                    // Each page gets new event arguments with a margin box inside the full bitmap
                    // and null page settings. HasMorePages comes back from the handler each time.
                    page = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                    typeof(PrintDocument).GetMethod("OnPrintPage", flags).Invoke(document, new object[] { page });
                    pages++;
                } while (page.HasMorePages && pages < 50);
                typeof(PrintDocument).GetMethod("OnEndPrint", flags).Invoke(document, new object[] { new PrintEventArgs() });
                return pages;
            }
        }

        [Fact]
        public void PrintPreviewShowsTheCurrentRows()
        {
            Reset();
            Main main = OpenData("A,B\n1,x\n2,y\n3,z\n");
            // Deleting the first row leaves two rows for the preview to print.
            Reader(main).UEdits.DeleteRow(0, true);
            PrintDocument document = null;
            List<int> pageStarts = new List<int>();
            int pages = 0, printed = 0;
            Preview(main, delegate(PrintDocument shown)
            {
                // Every printing starts at the first row, whatever the preview printed before.
                document = shown;
                // The handler records the row index that each page starts from.
                document.PrintPage += delegate { pageStarts.Add(Field<int>(document, "_currRowIndex")); };
                // Both renders are expected to print a single page each, and both start at row 0.
                pages = Render(document) + Render(document);
                printed = Field<int>(document, "_currRowIndex");
            });

            Assert.IsType<TabularPrintDocument>(document);
            Assert.Equal(new[] { 0, 0 }, pageStarts);
            Assert.Equal(2, pages);
            // After the second render, the index stands past the two remaining rows.
            Assert.Equal(2, printed);
            main.Close();
        }

        [Fact]
        public void PrintEndsWhenAColumnIsWiderThanThePage()
        {
            Reset();
            // A 400-character note is wider than the 650-pixel margin box.
            Main main = OpenData("Id,Notes,Tail\n1," + new string('n', 400) + ",t\n");
            int pages = 0;
            Preview(main, document => pages = Render(document));
            // Id, then Notes cut off at the right margin, then Tail.
            Assert.Equal(3, pages);
            main.Close();
        }

        /// <summary>
        /// Clicks Print and hands the preview's document to use, then closes the preview.
        /// </summary>
        private static void Preview(Main main, Action<PrintDocument> use)
        {
            bool used = false;
            // This is a Windows Forms timer, so its ticks run on the UI thread inside the
            // preview's modal loop while Click has not yet returned.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                PrintPreviewDialog preview = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
                if (preview == null)
                    return;
                // Ticks keep coming until the preview closes, and the flag keeps use to a single
                // call.
                if (!used)
                {
                    used = true;
                    use(preview.Document);
                }
                // Without a printer the preview says so in a message box: closed too.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main && f != preview).ToList())
                    form.Close();
                preview.Close();
            };
            timer.Start();
            Click(main, "tsbPrint");
            // Click returns only once the preview has closed, so stopping here ends the ticks.
            timer.Stop();
        }

        [Theory]
        [InlineData("1|-20|300", false, ProcessorColumnStatTypes.Integer)]
        [InlineData("1|2.5", false, ProcessorColumnStatTypes.FloatingPoint)]
        [InlineData("2021-03-04|1999-12-31", false, ProcessorColumnStatTypes.DateTime)]
        [InlineData("007|12", true, ProcessorColumnStatTypes.Text)]
        [InlineData("007|12", false, ProcessorColumnStatTypes.Integer)]
        [InlineData("||", false, ProcessorColumnStatTypes.Unknown)]
        [InlineData("2021-03-04|5", false, ProcessorColumnStatTypes.Text)]
        public void AnalysisDetectsColumnTypes(string values, bool leadingZerosAsText, ProcessorColumnStatTypes expected)
        {
            // Traced cases: all blanks give Unknown, and a date mixed with a number gives Text.
            // "007|12" is Integer unless leading zeros count as text.
            ProcessorColumnStats stats = new ProcessorColumnStats(100, false, leadingZerosAsText, CultureInfo.InvariantCulture);
            foreach (string value in values.Split('|'))
                stats.Add(value);
            Assert.Equal(expected, stats.Type);
        }

        [Theory]
        [InlineData("a|b|c|a", false, "3", false)]
        [InlineData("a|b|c|d|a", false, "more than 3", false)]
        [InlineData("a|b|c|d|e|a", true, "more than 3", false)]
        public void AnalysisLimitsDistinctCounts(string values, bool uniques, string distinct, bool unique)
        {
            // The first argument caps the distinct count at 3, so a fourth different value shows
            // "more than 3". "a" repeats in every case, so Unique is false even after counting has
            // passed the cap.
            ProcessorColumnStats stats = new ProcessorColumnStats(3, uniques, false, CultureInfo.InvariantCulture);
            foreach (string value in values.Split('|'))
                stats.Add(value);
            Assert.Equal(distinct, stats.DistinctText);
            Assert.Equal(unique, stats.Unique);
        }
    
        [Fact]
        public void GeneratorParsesEachTemplateLineKind()
        {
            Reset();
            Directory.CreateDirectory(Path.Combine(Folder, "RDG"));
            // Bad.dat holds a range that is not numeric and is used to produce the parse error.
            WriteFile("RDG/Bad.dat", "[Code]\n{P5:x/y}\n");
            // In T.dat, Shade depends on Colour: the "<Red,Blue>" line comes before Crimson. The
            // expected rows show {P5:7/8} giving 00007 and {3/4} giving 3 every time.
            WriteFile("RDG/T.dat", "[Colour]\nRed\n\n[Shade:Colour]\n<Red,Blue>\nCrimson\n[Code]\n{P5:7/8}\n[Plain]\n{3/4}\n");
            Settings.Default.ReportsPath = Folder + Path.DirectorySeparatorChar;
            // With RDGRecordType 1, the T.dat columns are expected. With 0, the parse error is
            // expected.
            Settings.Default.RDGRecordType = 1;
            Main main = StartMain();
            Generate(main, "2");
            Assert.Equal("URN Colour Shade Code Plain", string.Join(" ", Grid(main).Columns.Cast<DataGridViewColumn>().Skip(2).Select(c => c.HeaderText)));
            for (int row = 0; row < 2; row++)
                Assert.Equal((row + 1) + " Red Crimson 00007 3", string.Join(" ", Enumerable.Range(0, 5).Select(col => Cell(main, row, col))));

            Settings.Default.RDGRecordType = 0;
            Generate(main, "2");
            Assert.StartsWith("An error has occurred when trying to parse file", Utils.LastMessage);
            main.Close();
        }

        private class ScriptedRandom : Random
        {
            private readonly Queue<int> _draws;
            public ScriptedRandom(params int[] draws) { _draws = new Queue<int>(draws); }
            /// <summary>
            /// Each call returns the next scripted draw whatever maxValue is. Asking for more draws
            /// than were scripted throws from Dequeue.
            /// </summary>
            public override int Next(int maxValue) { return _draws.Dequeue(); }
        }

        [Theory]
        [InlineData("ABCDE", 0, 2, "ABC")]
        [InlineData("ABCDE", 1, 2, "DE")]
        [InlineData("ABCDE", 2, 0, "BACDE")]
        [InlineData("ABCDE", 2, 3, "ABCED")]
        [InlineData("A", 0, 0, "")]
        public void DegradeStringTruncatesOrSwaps(string input, int change, int draw, string expected)
        {
            using (RDG rdg = new RDG())
            {
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                // Replacing the private myRand field means both draws come from the script: the
                // kind of change first, then the position.
                typeof(RDG).GetField("myRand", flags).SetValue(rdg, new ScriptedRandom(change, draw));
                Assert.Equal(expected, typeof(RDG).GetMethod("DegradeString", flags).Invoke(rdg, new object[] { input }));
            }
        }
    }
}
