using System.Collections.Generic;
using System.IO;
using System.Text;
using BelneTia.TDR;

namespace BelneTia.Core
{
    public partial class Processor
    {
        /// <summary>
        /// Set to load SourceFile as the program's own CBD format.
        /// </summary>
        public bool CBD;

        /// <summary>
        /// Set for an append job: this load job's rows are added under Source's.
        /// </summary>
        public Processor AppendJob;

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

        /// <summary>
        /// Runs a save or append job; false for any other job.
        /// </summary>
        private bool RunFileJob()
        {
            if (SaveOptions != null)
                SaveData();
            else if (AppendJob != null)
                AppendRows();
            else
                return false;
            return true;
        }

        /// <summary>
        /// Rebuilds the row file from a CBD file written by WriteCBD, values and warnings unchanged.
        /// </summary>
        private void LoadCBD()
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(SourceFile), Encoding.UTF8))
            {
                if (reader.BaseStream.Length < 4 || reader.ReadInt32() != CBDMarker)
                    throw new InvalidDataException("Not a CBD file: " + SourceFile);

                List<string> names = new List<string>();
                for (int count = reader.ReadInt32(); count > 0; count--)
                    names.Add(reader.ReadString());
                CreateRowFile(names);

                int rows = reader.ReadInt32();
                for (int row = 0; row < rows; row++)
                {
                    if (!Progress("Loading", row, rows))
                        return;

                    List<string> values = new List<string>();
                    List<bool> qualified = new List<bool>();
                    List<TextDataRowWarning> warnings = new List<TextDataRowWarning>();
                    for (int col = 0; col < names.Count; col++)
                    {
                        qualified.Add(reader.ReadBoolean());
                        values.Add(reader.ReadString());
                    }
                    for (int count = reader.ReadInt32(); count > 0; count--)
                        warnings.Add(new TextDataRowWarning((TextDataWarningTypes)reader.ReadInt32(), reader.ReadInt32()));
                    WriteRow(values, qualified, warnings);
                }
            }
        }

        /// <summary>
        /// Loads AppendJob's file, then writes Source's rows followed by its rows, matching columns
        /// by position; columns only the appended file has are added after the current ones.
        /// </summary>
        private void AppendRows()
        {
            if (!AppendJob.Run(_worker))
            {
                Cancelled = AppendJob.Cancelled;
                LastErrorMessage = AppendJob.LastErrorMessage;
                return;
            }

            FastDataReaderWriter added = new FastDataReaderWriter();
            ProcessorRowPositionData positions = AppendJob.RowPositions;
            List<long> warningPositions = AppendJob.WarningPositions;
            try
            {
                if (!added.Open(AppendJob.RowFile, AppendJob.Columns.Count, ref positions, ref warningPositions, AppendJob.WarningCount))
                    throw new IOException(added.LastErrorMessage);

                List<string> names = SourceNames();
                for (int col = names.Count; col < AppendJob.Columns.Count; col++)
                    names.Add(AppendJob.Columns[col].ColumnName);
                RewriteRows("Appending", values => values, names);

                for (int row = 0; row < added.RowCount && !Cancelled; row++)
                {
                    if (!Progress("Appending", row, added.RowCount))
                        return;
                    added.GotoRow(row);
                    WriteRow(added.CurrRow.Columns.ConvertAll(delegate(TextDataCell c) { return c.CellValue; }), added.CurrRow.Columns.ConvertAll(delegate(TextDataCell c) { return c.Qualified; }), added.CurrRow.Warnings);
                }
            }
            finally
            {
                added.Close();
                try { File.Delete(AppendJob.RowFile); } catch { }
            }
        }
    }
}
