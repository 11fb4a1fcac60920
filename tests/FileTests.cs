/*
 * Drives the main form's save, open and append commands end to end and checks the files they
 * write. Each test opens a small CSV through OpenEdited or Open, changes cells through the
 * reader's UEdits, then uses SaveAs to answer the Save dialog on one of its four tabs and reads
 * the output back from Folder. Settings.Default is checked after saves because the dialog keeps
 * its last choices there. Tests that reopen or append go through the OpenFile dialog the same way,
 * and every test closes its form at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BelneTia.Core;
using BelneTia.Properties;
using BelneTia.TDR;
using Xunit;
using static BelneTia.Tests.TestSupport;

namespace BelneTia.Tests
{
    public class FileTests
    {
        /// <summary>
        /// Three data rows under a header with CRLF line ends; OpenEdited turns them into two rows,
        /// Ann with the new City and Cy, because Bob's row is deleted.
        /// </summary>
        const string Data = "Name,City,Age\r\nAnn,Leeds,30\r\nBob,York,40\r\nCy,Hull,50\r\n";

        /// <summary>
        /// Opens text as a CSV file, then edits Ann's City to city and deletes Bob's row.
        /// </summary>
        static Main OpenEdited(string text = Data, string city = "Bath")
        {
            Main main = Open(text, "in.csv");
            // UEdits column indexes count grid columns, and the data starts at grid column 2, so 3
            // is City; row 0 is Ann.
            Reader(main).UEdits.MakeEdit(0, 3, city);
            // Deleting row 1 removes Bob, so Cy becomes row 1 for later edits, as the Di and Ely
            // edits in the save test show.
            Reader(main).UEdits.DeleteRow(1, true);
            // The edits go to the reader directly, so the form's private unsaved flag is raised by
            // hand so that the form treats the data as changed.
            Set(main, "_dirty", true);
            return main;
        }

        static void Set(object owner, string name, object value)
        {
            // Reflection on the runtime type's private instance fields; an unknown name makes
            // GetField return null and the SetValue call then throws.
            owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(owner, value);
        }

        /// <summary>
        /// Clicks item, answers the Save dialog on tab with file name "out" + ext and fill's choices.
        /// </summary>
        static string SaveAs(Main main, int tab, string ext, Action<Save> fill = null, string item = "tsmiSaveAs")
        {
            // The target lies in Folder, so each test reads its output back from there.
            string file = Path.Combine(Folder, "out" + ext);
            ClickWithDialog<Save>(main, item, delegate(Save dialog)
            {
                dialog.tabs.SelectedTabPageIndex = tab;
                // The tab index picks the matching file-name box: 0 CSV, 1 XML, 2 fixed width, 3
                // CBD; any other index throws IndexOutOfRangeException.
                new[] { dialog.txtCSVFilename, dialog.txtXMLFilename, dialog.txtFixedFilename, dialog.txtCBDFilename }[tab].Text = file;
                // fill runs after the tab and file name are set, so its choices override the
                // dialog's defaults, and it may press the dialog's own buttons.
                if (fill != null)
                    fill(dialog);
                // Returning OK accepts the dialog, so the file is written before the path is
                // returned.
                return DialogResult.OK;
            });
            return file;
        }

        [Fact]
        public void SaveAsCsvWritesEditedDataAndRemembersChoices()
        {
            Main main = OpenEdited();
            // Semicolon delimiter, forced qualifiers and line-break choice 2, which the expected
            // text shows as a bare LF.
            string file = SaveAs(main, 0, ".csv", d => { d.cmbDelimiter.Text = ";"; d.chkForceQualifier.Checked = true; d.cmbLinebreak.SelectedIndex = 2; });

            // Bob's row is gone, Ann's City reads Bath, and every cell including the header is
            // quoted.
            Assert.Equal("\"Name\";\"City\";\"Age\"\n\"Ann\";\"Bath\";\"30\"\n\"Cy\";\"Hull\";\"50\"\n", File.ReadAllText(file));
            // A successful save clears the unsaved flag and stores the choices as the next
            // defaults.
            Assert.False(Field<bool>(main, "_dirty"));
            Assert.True(Settings.Default.ForceQualifiersOnAllCells);
            Assert.Equal(2, Settings.Default.LastWriteCSVLineBreak);
            Assert.Equal(file, Settings.Default.LastWriteCSVFileName);
            main.Close();
        }

        [Fact]
        public void SaveIsSaveAsFirstThenRewritesTheSameTarget()
        {
            Main main = OpenEdited();
            // The first toolbar Save has no target yet, so it shows the Save dialog; with no fill
            // the defaults write commas, CRLF and no qualifiers.
            string file = SaveAs(main, 0, ".csv", null, "tsbSave");
            Assert.Equal("Name,City,Age\r\nAnn,Bath,30\r\nCy,Hull,50\r\n", File.ReadAllText(file));

            // Row 1 is Cy now that Bob is deleted, and grid column 2 is Name, so Cy becomes Di.
            Reader(main).UEdits.MakeEdit(1, 2, "Di");
            bool asked = false;
            // Once a target exists Save must rewrite it without the dialog; the Cancel answer
            // would only matter if the dialog appeared.
            ClickWithDialog<Save>(main, "tsmiSave", d => { asked = true; return DialogResult.Cancel; });
            Assert.False(asked);
            Assert.Equal("Name,City,Age\r\nAnn,Bath,30\r\nDi,Hull,50\r\n", File.ReadAllText(file));

            // Yes to "save changes?" on closing saves before the window goes.
            Reader(main).UEdits.MakeEdit(1, 3, "Ely");
            Set(main, "_dirty", true);
            // Every message box is answered Yes, including the save-changes prompt raised by
            // Close.
            Utils.AutoAnswer = (text, buttons) => DialogResult.Yes;
            main.Close();
            Assert.True(main.IsDisposed);
            Assert.Equal("Name,City,Age\r\nAnn,Bath,30\r\nDi,Ely,50\r\n", File.ReadAllText(file));
        }

        [Theory]
        [InlineData(0, true)]
        [InlineData(1, false)]
        public void XmlLayoutsFixNamesAndSuppressBlanks(int layout, bool suppress)
        {
            // The header names hold a space and a leading digit; Ann's City is blank and stays
            // blank because the city argument is empty.
            Main main = OpenEdited("First Name,City,2nd\r\nAnn,,x\r\nBob,York,y\r\nCy,Hull,z\r\n", "");
            // Cy's City becomes Bath, so after Bob's deletion the rows are Ann with a blank City
            // and Cy with Bath.
            Reader(main).UEdits.MakeEdit(1, 3, "Bath");
            // Layout 0 is read below as attributes and layout 1 as child elements; each row
            // element is named by the record id.
            string file = SaveAs(main, 1, ".xml", d => { d.cmbXMLFormat.SelectedIndex = layout; d.txtRecordID.Text = "row"; d.chkXMLSuppressBlankColumns.Checked = suppress; });

            XElement[] rows = XDocument.Load(file).Root.Elements("row").ToArray();
            // The explicit string conversions return null for a missing attribute or element,
            // which is how a suppressed blank shows up.
            Func<XElement, string, string> get = (e, n) => layout == 0 ? (string)e.Attribute(n) : (string)e.Element(n);
            Assert.Equal(2, rows.Length);
            // Invalid names are rewritten: the space becomes an underscore and a name starting
            // with a digit gets a leading underscore.
            Assert.Equal("Ann", get(rows[0], "First_Name"));
            // Suppression drops Ann's empty City entirely; without it the value is present and
            // empty.
            Assert.Equal(suppress ? null : "", get(rows[0], "City"));
            Assert.Equal("x", get(rows[0], "_2nd"));
            Assert.Equal("Bath", get(rows[1], "City"));
            Assert.Equal(layout, Settings.Default.XMLExportFormat);
            main.Close();
        }

        [Fact]
        public void InvalidRecordIdIsRefusedAndValidNamesSaveWithoutQuery()
        {
            Main main = OpenEdited();
            // This fill runs while the dialog is open, so validation and the GO button are driven
            // from inside it.
            string file = SaveAs(main, 1, ".xml", d =>
            {
                d.txtRecordID.Text = "my rec";
                // A record id with a space fails validation and reports its message through
                // Utils.LastMessage.
                Assert.False(d.ValidateChildren());
                Assert.StartsWith("Invalid record identifier", Utils.LastMessage);
                d.txtRecordID.Text = "rec";
                // Cleared so the final check proves no message, such as the invalid-names query,
                // appeared for the valid headers.
                Utils.LastMessage = "";
                Field<Button>(d, "bGO").PerformClick();
            });
            Assert.Equal("", Utils.LastMessage);
            // Two rec elements remain: Ann and Cy.
            Assert.Equal(2, XDocument.Load(file).Root.Elements("rec").Count());
            main.Close();
        }

        [Fact]
        public void InvalidXmlNamesAskBeforeSavingAndNoKeepsTheDialogOpen()
        {
            Main main = Open("Home City,Age\r\nLeeds,30\r\n", "in.csv");
            string file = Path.Combine(Folder, "out.xml");
            bool openAfterNo = false;
            // No runs first, so the file must still be missing after it; Yes then writes it.
            foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
            {
                Utils.LastMessage = "";
                ClickWithDialog<Save>(main, "tsmiSaveAs", delegate(Save d)
                {
                    d.tabs.SelectedTabPageIndex = 1;
                    d.txtXMLFilename.Text = file;
                    d.cmbXMLFormat.SelectedIndex = 0;
                    // The foreach variable is fresh on each pass, so this lambda answers with the
                    // current pass's choice.
                    Utils.AutoAnswer = (text, buttons) => answer;
                    Field<Button>(d, "bGO").PerformClick();
                    // After No the dialog must still be visible with no result, meaning the save
                    // was held back rather than the dialog closed.
                    openAfterNo = answer == DialogResult.No && d.Visible && d.DialogResult == DialogResult.None;
                    // Cancel after No ends the dialog without writing; OK after Yes accepts the
                    // save.
                    return answer == DialogResult.No ? DialogResult.Cancel : DialogResult.OK;
                });
                Assert.StartsWith("The column headers contain names that are invalid for XML", Utils.LastMessage);
                Assert.Equal(answer == DialogResult.No, openAfterNo);
                Assert.Equal(answer == DialogResult.Yes, File.Exists(file));
            }
            // Layout 0 writes the rewritten name as an attribute: the space in Home City becomes
            // an underscore.
            Assert.Contains("Home_City=\"Leeds\"", File.ReadAllText(file));
            main.Close();
        }

        [Fact]
        public void FixedWidthPadsEachColumnToItsLongestValue()
        {
            // Ann's City becomes Lancaster, nine characters, the longest City value.
            Main main = OpenEdited(Data, "Lancaster");
            string file = SaveAs(main, 2, ".txt");
            // No header line and no separator: each column is padded with spaces to its longest
            // value, so Cy gets one space (Ann has 3 letters) and Hull gets five (Lancaster has
            // 9).
            Assert.Equal("AnnLancaster30\r\nCy Hull     50\r\n", File.ReadAllText(file));
            main.Close();
        }

        [Theory]
        [InlineData(7, "3", "3,2,2")]
        [InlineData(2, "3", "1,1")]
        public void SplitWritesNearEqualFiles(int rows, string parts, string sizes)
        {
            // A one-column file: header N, then the numbers 1 to rows, each on its own line.
            Main main = Open("N\r\n" + string.Concat(Enumerable.Range(1, rows).Select(i => i + "\r\n")), "in.csv");
            // The split box holds a number of parts: 7 rows in 3 parts gives 3, 2, 2, and 2 rows
            // in 3 parts gives 1, 1 with no empty third file.
            SaveAs(main, 0, ".csv", d => { d.chkSplitSize.Checked = true; d.txtSplitSize.Text = parts; });

            string[] counts = sizes.Split(',');
            for (int i = 0; i < counts.Length; i++)
                Assert.Equal(int.Parse(counts[i]) + 1, File.ReadAllLines(Path.Combine(Folder, "out_" + (i + 1) + ".csv")).Length);
            // The file after the last expected one must not exist.
            Assert.False(File.Exists(Path.Combine(Folder, "out_" + (counts.Length + 1) + ".csv")));
            main.Close();
        }

        [Fact]
        public void CbdReopensWithTheSameValuesAndWarnings()
        {
            // Cy's row has one field too many, which raises a warning; Bob is deleted and Ann's
            // City becomes Bath.
            Main main = OpenEdited("Name,City\r\nAnn,Leeds\r\nBob,York\r\nCy,Hull,more\r\n");
            // Tab 3 writes the CBD file, which is then opened from the Open dialog's tab 2.
            string file = SaveAs(main, 3, ".cbd");
            ClickWithDialog<OpenFile>(main, "tsbOpen", d => { d.tabs.SelectedTabPageIndex = 2; d.txtCBDFilename.Text = file; return DialogResult.OK; });

            Assert.Equal(2, Grid(main).RowCount);
            Assert.Equal("Bath", Cell(main, 0, 1));
            // The extra field stays joined to the last column's value.
            Assert.Equal("Hull,more", Cell(main, 1, 1));
            // The warning survives the round trip and is found on row 1 after GotoRow, with the 3
            // fields that row had.
            Assert.Equal(1, Reader(main).WarningCount);
            Reader(main).GotoRow(1);
            Assert.Equal(TextDataWarningTypes.TooManyColumns, Reader(main).CurrRow.Warnings.Single().WarningType);
            Assert.Equal(3, Reader(main).CurrRow.Warnings[0].Columns);
            main.Close();
        }

        [Fact]
        public void AppendAddsTheSecondFilesRowsUnderTheCurrentOnes()
        {
            Main main = OpenEdited();
            // The second file adds a fourth column, Note.
            string second = WriteFile("b.csv", "Name,City,Age,Note\r\nEd,Wells,60,new\r\n");
            ClickWithDialog<OpenFile>(main, "tsmiAppend", d => { d.tabs.SelectedTabPageIndex = 0; d.txtFilename.Text = second; d.cmbDelimiter.Text = ","; return DialogResult.OK; });

            // Ann and Cy from the edited file, then Ed from the second.
            Assert.Equal(3, Grid(main).RowCount);
            // Note is data column 3, which is grid column 5.
            Assert.Equal("Note", Grid(main).Columns[5].HeaderText);
            Assert.Equal("Bath", Cell(main, 0, 1));
            Assert.Equal("Ed", Cell(main, 2, 0));
            Assert.Equal("new", Cell(main, 2, 3));
            // Appending leaves the data unsaved.
            Assert.True(Field<bool>(main, "_dirty"));
            main.Close();
        }

        [Fact]
        public void ViewItemsHandTheFilesToTheViewer()
        {
            Main main = OpenEdited();
            string log = Path.Combine(Folder, "viewer.log");
            // Walk up from the test binaries to the folder holding the viewer script; reaching the
            // root without it ends in an exception from Path.Combine on a null directory.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "viewer", "viewer.sh")))
                dir = Path.GetDirectoryName(dir);
            // The log path reaches the viewer script through the environment; the test expects one
            // log line per file handed over.
            Environment.SetEnvironmentVariable("BELNETIA_VIEWER_LOG", log);
            Settings.Default.CurrExternalViewer = 1;
            Settings.Default.CustomExternalViewer = Path.Combine(dir, "stubs", "viewer", "viewer.sh");

            Click(main, "tsmiViewSourceFile");
            // Saving first gives tsmiViewSavedFile a file to show.
            string saved = SaveAs(main, 0, ".csv");
            Click(main, "tsmiViewSavedFile");
            // The viewer runs out of process, so wait up to 200 × 50 ms = 10 s for both lines.
            for (int i = 0; i < 200 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++)
                System.Threading.Thread.Sleep(50);
            // OrderBy on a bool puts false first, so the source file sorts before the saved
            // out.csv whatever order the viewer wrote them in.
            Assert.Equal(new[] { Path.Combine(Folder, "in.csv"), saved }, File.ReadAllLines(log).OrderBy(l => l.EndsWith("out.csv")));
            main.Close();
        }

        [Theory]
        [InlineData("\"", "Name;City;Age\r\n\"a;b\";\"say \"\"hi\"\"\";\"two\nlines\"\r\nCy;Hull;50\r\n")]
        [InlineData("None", "Name;City;Age\r\na;b;say \"hi\";two\nlines\r\nCy;Hull;50\r\n")]
        public void CsvQualifiesOnlyWhereNeededAndDoublesQualifiers(string qualifier, string expected)
        {
            // City gets an embedded qualifier, then Name gets the delimiter and Age a line break,
            // all in Ann's row.
            Main main = OpenEdited(Data, "say \"hi\"");
            Reader(main).UEdits.MakeEdit(0, 2, "a;b");
            Reader(main).UEdits.MakeEdit(0, 4, "two\nlines");
            // Force is checked only with None, showing that no qualifier is written even when
            // forced.
            string file = SaveAs(main, 0, ".csv", d => { d.cmbDelimiter.Text = ";"; d.cmbQualifier.Text = qualifier; d.chkForceQualifier.Checked = qualifier == "None"; });
            // With a qualifier only Ann's three awkward cells are quoted and the quotes inside say
            // "hi" are doubled; with None every cell is written raw and the embedded LF stays
            // inside the row.
            Assert.Equal(expected, File.ReadAllText(file));
            main.Close();
        }

        [Theory]
        [InlineData(28591, new byte[] { 0xE9 })]
        public void CsvIsWrittenInTheChosenEncoding(int codePage, byte[] bytes)
        {
            Main main = OpenEdited(Data, "\u00e9");
            // Picks the encoding list item with the wanted code page; First throws when no item
            // has it.
            string file = SaveAs(main, 0, ".csv", d => d.cmbEncoding.SelectedItem = d.cmbEncoding.Items.Cast<CodePageRepository>().First(c => c.encoding.CodePage == codePage));
            byte[] written = File.ReadAllBytes(file);
            string hex = BitConverter.ToString(written);
            // BitConverter gives hyphenated hex and 2C is the comma, so the edited City must be
            // written as exactly the given bytes between its two delimiters.
            Assert.Contains("2C-" + BitConverter.ToString(bytes) + "-2C", hex);
            main.Close();
        }
    }
}
