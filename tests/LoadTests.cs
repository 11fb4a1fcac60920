using System.Windows.Forms;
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
            string file = WriteFile("a.csv", "Name,City,Age\r\n\"Smith, John\",Leeds,40\r\nAnn,York\r\nBob,Hull,30,extra\r\n");
            Main main = StartMain();
            OpenCsv(main, file);

            DataGridView grid = Grid(main);
            Assert.Equal(3, grid.RowCount);
            Assert.Equal(5, grid.ColumnCount);
            Assert.Equal("City", grid.Columns[3].HeaderText);
            Assert.Equal("Smith, John", Cell(main, 0, 0));
            Assert.Equal("", Cell(main, 1, 2));
            Assert.Equal("30,extra", Cell(main, 2, 2));
            Assert.Equal("2", Field<ToolStripStatusLabel>(main, "tslWarningCount").Text);
            main.Close();
        }
    }
}
