using System.Collections.Generic;

namespace BelneTia.Core
{
    /// <summary>
    /// One column of the loaded data: its name and its longest value, which sets the grid and
    /// print widths.
    /// </summary>
    public class ProcessorColumn
    {
        public string ColumnName = string.Empty;
        public string LongestString = string.Empty;

        public ProcessorColumn(string columnName)
        {
            ColumnName = columnName;
            LongestString = columnName;
        }

        /// <summary>
        /// Keeps the longest value seen so far.
        /// </summary>
        public void Measure(string value)
        {
            if (value.Length > LongestString.Length)
                LongestString = value;
        }
    }

    /// <summary>
    /// Row positions in the row file, in pages of 1024 rows: the first row of a page starts at
    /// PageOffset, row n > 0 at PageOffset + RowOffsets[n - 1].
    /// </summary>
    public class ProcessorRowPositionData
    {
        public long RowCount;
        public List<ProcessorRowPositionPage> Pages = new List<ProcessorRowPositionPage>();

        /// <summary>
        /// Records the start of the next row, written at filePosition.
        /// </summary>
        public void AddRow(long filePosition)
        {
            if (RowCount % 1024 == 0)
            {
                ProcessorRowPositionPage page = new ProcessorRowPositionPage();
                page.PageOffset = filePosition;
                Pages.Add(page);
            }
            else
            {
                ProcessorRowPositionPage page = Pages[Pages.Count - 1];
                page.RowOffsets.Add((int)(filePosition - page.PageOffset));
            }

            RowCount++;
        }
    }

    public class ProcessorRowPositionPage
    {
        public long PageOffset;
        public List<int> RowOffsets = new List<int>();
    }
}

namespace BelneTia.TDR
{
    /// <summary>
    /// One cell of a row: its value and whether the source held it in qualifiers.
    /// </summary>
    public class TextDataCell
    {
        public bool Qualified;
        public string CellValue;

        public TextDataCell(bool qualified, string cellValue)
        {
            Qualified = qualified;
            CellValue = cellValue;
        }
    }

    /// <summary>
    /// A structural problem found in a row, and the column count it concerns.
    /// </summary>
    public class TextDataRowWarning
    {
        public TextDataWarningTypes WarningType;
        public int Columns;

        public TextDataRowWarning(TextDataWarningTypes warningType, int columns)
        {
            WarningType = warningType;
            Columns = columns;
        }
    }
}
