using System.Collections.Generic;

namespace BelneTia.Core
{
    public partial class Processor
    {
        /// <summary>
        /// Set to load SourceFile as the program's own CBD format.
        /// </summary>
        public bool CBD;

        /// <summary>
        /// Starts a data set of the named columns with one empty row.
        /// </summary>
        public void CreateNewData(List<string> columnNames)
        {
            HeaderRow = true;
            CreateRowFile(columnNames);
            WriteRow(new string[0], null, null);
            CloseRowFile();
        }

        private void LoadCBD()
        {
            // TODO(section B)
            throw new System.NotSupportedException("CBD");
        }
    }
}
