/*
 * Holds two small data types: a wrapper that shows a text encoding by its display name, and a
 * plain record of cell values, a row and column, an optional second position and a validity flag.
 */
using System.Text;
using System.Web;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelneTia.Core
{
    public class CodePageRepository
    {
        public EncodingInfo encoding;

        public CodePageRepository(EncodingInfo newEncoding)
        {
            encoding = newEncoding;
        }

        public override string ToString()
        {
            return encoding.DisplayName;
        }
    }

    public class UndoDetails
    {
        public List<string> Cells = new List<string>();
        public bool Valid = false;
        public int Row, Col;
        public string Value;
        public bool ShiftValue = false;
        public int ShiftRow, ShiftCol;
    }
}
