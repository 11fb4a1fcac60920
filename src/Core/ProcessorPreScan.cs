/*
 * Reads at most the first 65536 characters of a file and splits them into up to 20 non-blank
 * lines. Each delimiter in Utils.ValidDelimiters is then scored by its lowest count outside double
 * quotes on any of those lines. The delimiter with the highest score goes into BestDelimiter, and
 * Run reports whether any delimiter appeared on every sampled line.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using BelneTia.TDR;

namespace BelneTia.Core
{
    /// <summary>
    /// Guesses a file's delimiter from its first lines: the valid delimiter found most often on
    /// every line, outside double-quoted text.
    /// </summary>
    public class ProcessorPreScan
    {
        private const int _sampleLines = 20;

        /// <summary>
        /// Stays a comma when no delimiter scores above zero, and it is never reset, so a later Run
        /// that finds nothing leaves the earlier result in place.
        /// </summary>
        public char BestDelimiter = ',';

        public bool Run(string fileName, int codePage, TextDataLineBreakTypes lineBreakType)
        {
            List<string> lines = new List<string>();
            try
            {
                // The final true lets a byte order mark override the given code page.
                using (StreamReader reader = new StreamReader(fileName, Encoding.GetEncoding(codePage), true))
                {
                    char[] buffer = new char[65536];
                    string text = new string(buffer, 0, reader.ReadBlock(buffer, 0, buffer.Length));
                    string separator = lineBreakType == TextDataLineBreakTypes.CRLF_Windows ? "\r\n" : lineBreakType == TextDataLineBreakTypes.CR_Mac ? "\r" : "\n";
                    foreach (string line in text.Split(new string[] { separator }, System.StringSplitOptions.RemoveEmptyEntries))
                    {
                        // Lines made only of CR or LF characters are not sampled, such as the lone
                        // CR left between two breaks when a CRLF file is split on LF.
                        if (line.Trim('\r', '\n').Length > 0)
                            lines.Add(line);
                        if (lines.Count == _sampleLines)
                            break;
                    }
                }
            }
            catch
            {
                // Any failure to open or read the file ends the scan with BestDelimiter unchanged.
                return false;
            }

            int bestScore = 0;
            foreach (char delimiter in Utils.ValidDelimiters)
            {
                // The score is the smallest count on any line, so a delimiter must appear on all.
                int score = int.MaxValue;
                foreach (string line in lines)
                    score = System.Math.Min(score, CountOutsideQuotes(line, delimiter));

                // Because of the strict "greater than", the delimiter listed earlier in
                // Utils.ValidDelimiters wins a tie. With no lines the score would stay
                // int.MaxValue, which is why the line count is checked.
                if (lines.Count > 0 && score > bestScore)
                {
                    bestScore = score;
                    BestDelimiter = delimiter;
                }
            }

            return bestScore > 0;
        }

        private static int CountOutsideQuotes(string line, char delimiter)
        {
            int count = 0;
            bool quoted = false;
            foreach (char c in line)
            {
                // A doubled quote inside quoted text toggles twice, so a,"x""y",b still counts two
                // commas.
                if (c == '"')
                    quoted = !quoted;
                else if (c == delimiter && !quoted)
                    count++;
            }
            return count;
        }
    }
}
