using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using BelneTia.TDR;

namespace BelneTia.Core
{
    /// <summary>
    /// The choices of a Save As, kept so Save can write again with them.
    /// </summary>
    public class ProcessorSaveOptions
    {
        public string FileName = string.Empty;
        public ProcessorSaveTypes SaveType = ProcessorSaveTypes.CSV;
        public bool CBD;
        public char Delimiter = ',';
        public char Qualifier = '"';
        public bool HeaderRow = true;
        public bool ForceQualifiers;
        public TextDataFormattedLineBreakTypes LineBreak = TextDataFormattedLineBreakTypes.CRLF_Windows;
        public int CodePage = Encoding.UTF8.CodePage;
        public string RecordID = "record";
        public bool SuppressBlankColumns;
        public int SplitCount = 1;
    }

    public partial class Processor
    {
        /// <summary>
        /// Set for a save job: the current data is written with these choices, not into a row file.
        /// </summary>
        public ProcessorSaveOptions SaveOptions;
        public List<string> SavedFiles = new List<string>();

        private const int CBDMarker = 0x43424431; // "CBD1"

        /// <summary>
        /// Writes Source as SaveOptions say, in SplitCount files of near-equal row counts
        /// (name_1, name_2, ... when split).
        /// </summary>
        private void SaveData()
        {
            ProcessorSaveOptions options = SaveOptions;
            if (options.CBD)
            {
                WriteCBD(options.FileName);
                return;
            }

            int rows = SourceRowCount;
            int parts = Math.Max(1, Math.Min(options.SplitCount, rows));
            int[] widths = options.SaveType == ProcessorSaveTypes.FixedWidth ? MeasureWidths() : null;
            if (Cancelled)
                return;

            for (int part = 0, first = 0; part < parts; part++)
            {
                string file = options.FileName;
                if (parts > 1)
                    file = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "_" + (part + 1) + Path.GetExtension(file));
                int end = first + rows / parts + (part < rows % parts ? 1 : 0);

                if (options.SaveType == ProcessorSaveTypes.XMLHorizontal || options.SaveType == ProcessorSaveTypes.XMLVertical)
                    WriteXML(file, first, end);
                else
                    WriteText(file, first, end, widths);
                if (Cancelled)
                    return;

                SavedFiles.Add(file);
                first = end;
            }
        }

        /// <summary>
        /// CSV, or fixed width when widths are given; the header row only in CSV.
        /// </summary>
        private void WriteText(string file, int first, int end, int[] widths)
        {
            using (StreamWriter writer = new StreamWriter(file, false, Encoding.GetEncoding(SaveOptions.CodePage)))
            {
                switch (SaveOptions.LineBreak)
                {
                    case TextDataFormattedLineBreakTypes.CR_Mac: writer.NewLine = "\r"; break;
                    case TextDataFormattedLineBreakTypes.LF_Unix: writer.NewLine = "\n"; break;
                    default: writer.NewLine = "\r\n"; break;
                }

                if (widths == null && SaveOptions.HeaderRow)
                    writer.WriteLine(CSVLine(SourceNames()));

                for (int row = first; row < end; row++)
                {
                    if (!Progress("Saving", row, SourceRowCount))
                        return;

                    List<TextDataRowWarning> warnings;
                    List<string> values = SourceRow(row, out warnings);
                    if (widths == null)
                        writer.WriteLine(CSVLine(values));
                    else
                    {
                        for (int col = 0; col < values.Count; col++)
                            writer.Write(values[col].PadRight(widths[col]));
                        writer.WriteLine();
                    }
                }
            }
        }

        /// <summary>
        /// A value goes in qualifiers when it holds the delimiter, the qualifier or a line break,
        /// or always when forced; a qualifier inside it is doubled.
        /// </summary>
        private string CSVLine(List<string> values)
        {
            char q = SaveOptions.Qualifier;
            char[] special = new char[] { SaveOptions.Delimiter, q, '\r', '\n' };
            StringBuilder line = new StringBuilder();
            for (int col = 0; col < values.Count; col++)
            {
                if (col > 0)
                    line.Append(SaveOptions.Delimiter);

                string value = values[col];
                if (q != '\0' && (SaveOptions.ForceQualifiers || value.IndexOfAny(special) > -1))
                    line.Append(q).Append(value.Replace(q.ToString(), new string(q, 2))).Append(q);
                else
                    line.Append(value);
            }
            return line.ToString();
        }

        /// <summary>
        /// The longest value of each column over all rows, edits included.
        /// </summary>
        private int[] MeasureWidths()
        {
            int[] widths = new int[SourceColumns.Count];
            for (int row = 0; row < SourceRowCount; row++)
            {
                if (!Progress("Measuring columns", row, SourceRowCount))
                    break;

                List<TextDataRowWarning> warnings;
                List<string> values = SourceRow(row, out warnings);
                for (int col = 0; col < values.Count; col++)
                    widths[col] = Math.Max(widths[col], values[col].Length);
            }
            return widths;
        }

        /// <summary>
        /// One element per row named by the record ID under a "data" root; columns as attributes
        /// (XMLHorizontal) or child elements (XMLVertical), blank ones left out when asked.
        /// </summary>
        private void WriteXML(string file, int first, int end)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = Encoding.GetEncoding(SaveOptions.CodePage);
            string record = Utils.XMLFormatNodeName(SaveOptions.RecordID);
            List<string> names = SourceNames().ConvertAll(Utils.XMLFormatNodeName);

            using (XmlWriter writer = XmlWriter.Create(file, settings))
            {
                writer.WriteStartElement("data");
                for (int row = first; row < end; row++)
                {
                    if (!Progress("Saving", row, SourceRowCount))
                        return;

                    List<TextDataRowWarning> warnings;
                    List<string> values = SourceRow(row, out warnings);
                    writer.WriteStartElement(record);
                    for (int col = 0; col < values.Count; col++)
                    {
                        if (SaveOptions.SuppressBlankColumns && values[col].Length == 0)
                            continue;
                        if (SaveOptions.SaveType == ProcessorSaveTypes.XMLHorizontal)
                            writer.WriteAttributeString(names[col], values[col]);
                        else
                            writer.WriteElementString(names[col], values[col]);
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// CBD: a marker, the column count and names, the row count, then each row as in the row
        /// file (per column a qualified flag and the value, the warning count and its pairs).
        /// </summary>
        private void WriteCBD(string file)
        {
            using (BinaryWriter writer = new BinaryWriter(new FileStream(file, FileMode.Create, FileAccess.Write), Encoding.UTF8))
            {
                writer.Write(CBDMarker);
                writer.Write(SourceColumns.Count);
                foreach (ProcessorColumn column in SourceColumns)
                    writer.Write(column.ColumnName);

                int rows = SourceRowCount;
                writer.Write(rows);
                for (int row = 0; row < rows; row++)
                {
                    if (!Progress("Saving", row, rows))
                        return;

                    List<TextDataRowWarning> warnings;
                    List<string> values = SourceRow(row, out warnings);
                    for (int col = 0; col < values.Count; col++)
                    {
                        writer.Write(col < Source.CurrRow.Columns.Count && Source.CurrRow.Columns[col].Qualified);
                        writer.Write(values[col]);
                    }
                    writer.Write(warnings.Count);
                    foreach (TextDataRowWarning warning in warnings)
                    {
                        writer.Write((int)warning.WarningType);
                        writer.Write(warning.Columns);
                    }
                }
            }
            SavedFiles.Add(file);
        }
    }
}
