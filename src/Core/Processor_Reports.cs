/*
 * Builds two HTML reports. DataAnalysis feeds each source row's values to one ProcessorColumnStats
 * per column, which works out type, empties, lengths, extremes and distinct counts value by value,
 * and then turns each into a table row. TextMining tallies the words of one column and sorts them
 * by frequency. Both build their table rows through Cell, which HTML-encodes each value, and pass
 * them to WriteReport, which writes a full page to a new temporary file and records its path in
 * ReportFile.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using BelneTia.Properties;
using BelneTia.TDR;

namespace BelneTia.Core
{
    public partial class Processor
    {
        // Report jobs: the data column Text Mining reads, and the HTML file a report is written to
        public int ReportColumn;
        /// <summary>
        /// Keeps its old value when Progress stops a report early, since WriteReport is then never
        /// reached.
        /// </summary>
        public string ReportFile = string.Empty;

        /// <summary>
        /// Data Analysis: each column's type, empties, lengths, extremes and distinct values, as
        /// an HTML table.
        /// </summary>
        private void DataAnalysis()
        {
            Settings settings = Settings.Default;
            // Analysis parses numbers and dates in the culture chosen in the settings, not in the
            // current culture the actions use.
            CultureInfo culture = new CultureInfo(settings.CultureLCID);
            List<ProcessorColumnStats> stats = new List<ProcessorColumnStats>();
            foreach (ProcessorColumn column in SourceColumns)
                stats.Add(new ProcessorColumnStats(settings.AnalysisMaxDistinctCount, settings.AnalysisIdentifyUniques, settings.AnalysisLeadingZerosAsText, culture));

            int count = SourceRowCount;
            // Skipping the first row leaves out a header held as data, and the summary then counts
            // one row fewer.
            int first = settings.AnalysisSkipFirstRow ? 1 : 0;
            for (int row = first; row < count; row++)
            {
                if (!Progress("Analysing", row, count))
                    return;
                List<TextDataRowWarning> warnings;
                List<string> values = SourceRow(row, out warnings);
                // Every row is expected to hold one value per source column.
                for (int col = 0; col < stats.Count; col++)
                    stats[col].Add(values[col]);
            }

            StringBuilder html = new StringBuilder();
            html.Append("<tr><th>Column</th><th>Type</th><th>Empty</th><th>Shortest</th><th>Longest</th><th>Smallest</th><th>Largest</th><th>Distinct</th>");
            // The Unique heading and its cells are both controlled by the same setting, so the
            // columns line up.
            html.Append(settings.AnalysisIdentifyUniques ? "<th>Unique</th></tr>\n" : "</tr>\n");
            for (int col = 0; col < stats.Count; col++)
            {
                ProcessorColumnStats s = stats[col];
                html.Append("<tr>").Append(Cell(SourceColumns[col].ColumnName)).Append(Cell(s.Type.ToString())).Append(Cell(s.Empty.ToString()))
                    .Append(Cell(s.Shortest.ToString())).Append(Cell(s.Longest.ToString())).Append(Cell(s.Smallest)).Append(Cell(s.Largest))
                    .Append(Cell(s.DistinctText));
                if (settings.AnalysisIdentifyUniques)
                    html.Append(Cell(s.Unique ? "Yes" : "No"));
                html.Append("</tr>\n");
            }

            // Math.Max keeps the count at 0 when the file has no rows but the first row is
            // skipped.
            WriteReport("Data Analysis", Math.Max(0, count - first) + " rows analysed.", html.ToString());
        }

        /// <summary>
        /// Text Mining: the words of ReportColumn with how often each occurs, most frequent first.
        /// Words are runs of letters and digits, counted regardless of case.
        /// </summary>
        private void TextMining()
        {
            Dictionary<string, int> words = new Dictionary<string, int>();
            int count = SourceRowCount, total = 0;
            for (int row = 0; row < count; row++)
            {
                if (!Progress("Mining text", row, count))
                    return;
                List<TextDataRowWarning> warnings;
                // \w also matches underscores and letters of any script, so "snake_case" counts as
                // one word.
                foreach (Match match in Regex.Matches(SourceRow(row, out warnings)[ReportColumn], @"\w+"))
                {
                    // Lowered invariantly, so "The" and "the" count as one word in any culture.
                    string word = match.Value.ToLowerInvariant();
                    int seen;
                    // TryGetValue leaves seen at 0 for a word not yet counted.
                    words.TryGetValue(word, out seen);
                    words[word] = seen + 1;
                    total++;
                }
            }

            List<KeyValuePair<string, int>> sorted = new List<KeyValuePair<string, int>>(words);
            sorted.Sort(delegate(KeyValuePair<string, int> a, KeyValuePair<string, int> b)
            {
                // Higher counts come first, and ties go in ordinal order: the 3, a 3, cat 1 sorts
                // as a, the, cat.
                return a.Value != b.Value ? b.Value.CompareTo(a.Value) : string.CompareOrdinal(a.Key, b.Key);
            });

            StringBuilder html = new StringBuilder("<tr><th>Word</th><th>Count</th></tr>\n");
            foreach (KeyValuePair<string, int> word in sorted)
                html.Append("<tr>").Append(Cell(word.Key)).Append(Cell(word.Value.ToString())).Append("</tr>\n");

            // total counts every occurrence, while words.Count counts the different words.
            WriteReport("Text Mining: " + SourceColumns[ReportColumn].ColumnName, total + " words, " + words.Count + " different.", html.ToString());
        }

        private static string Cell(string text)
        {
            // Encoding makes markup such as <b> show as text, so a value cannot break the table.
            return "<td>" + WebUtility.HtmlEncode(text) + "</td>";
        }

        private void WriteReport(string title, string summary, string rows)
        {
            ReportFile = Utils.GenerateTempFile(true) + ".html";
            // Title and summary are encoded here. The rows go in as given because Cell has already
            // encoded their text.
            File.WriteAllText(ReportFile, "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(title) + "</title></head><body>\n<h1>"
                + WebUtility.HtmlEncode(title) + "</h1>\n<p>" + WebUtility.HtmlEncode(Path.GetFileName(SourceFile) + " " + summary) + "</p>\n<table border=\"1\">\n"
                + rows + "</table>\n</body></html>\n", Encoding.UTF8);
        }
    }

    /// <summary>
    /// The Data Analysis figures of one column, gathered value by value.
    /// </summary>
    internal class ProcessorColumnStats
    {
        /// <summary>
        /// Stays Unknown until the first non-empty value, and empty values never change it.
        /// </summary>
        public ProcessorColumnStatTypes Type = ProcessorColumnStatTypes.Unknown;
        public int Empty;
        /// <summary>
        /// Zero means no non-empty value has been counted yet, since every counted value has at
        /// least one character.
        /// </summary>
        public int Shortest;
        public int Longest;
        /// <summary>
        /// Becomes false as soon as a non-empty value repeats one already held in the set.
        /// </summary>
        public bool Unique = true;

        private readonly int _maxDistinct;
        private readonly bool _uniques;
        private readonly bool _leadingZerosAsText;
        private readonly CultureInfo _culture;
        private readonly HashSet<string> _distinct = new HashSet<string>();
        /// <summary>
        /// Each extreme is paired with the text it came from. A null text means the extreme is not
        /// set yet, so the first value always takes it.
        /// </summary>
        private decimal _minNumber, _maxNumber;
        private DateTime _minDate, _maxDate;
        private string _minNumberText, _maxNumberText, _minDateText, _maxDateText;

        public ProcessorColumnStats(int maxDistinct, bool uniques, bool leadingZerosAsText, CultureInfo culture)
        {
            _maxDistinct = maxDistinct;
            _uniques = uniques;
            _leadingZerosAsText = leadingZerosAsText;
            _culture = culture;
        }

        /// <summary>
        /// Counts a value. Lengths, distinct values and uniqueness are of the values that are not
        /// empty; the type is that of all of them: integers mixed with decimals make
        /// FloatingPoint, any other mix makes Text.
        /// </summary>
        public void Add(string value)
        {
            // Empty values count only towards Empty and go no further.
            if (value.Length == 0)
            {
                Empty++;
                return;
            }

            // One value past the limit says "more than"; further ones are kept only to tell
            // whether every value is unique.
            if (_distinct.Contains(value))
                Unique = false;
            else if (_distinct.Count <= _maxDistinct || _uniques)
                _distinct.Add(value);

            if (Shortest == 0 || value.Length < Shortest)
                Shortest = value.Length;
            Longest = Math.Max(Longest, value.Length);

            decimal number;
            DateTime date;
            // Only the out value that matches the returned type is meaningful.
            ProcessorColumnStatTypes type = ValueType(value, out number, out date);
            if (IsNumber(type))
            {
                // Numbers compare as decimals, but the text is kept as written, so "1.50" is shown
                // rather than 1.5.
                if (_minNumberText == null || number < _minNumber) { _minNumber = number; _minNumberText = value; }
                if (_maxNumberText == null || number > _maxNumber) { _maxNumber = number; _maxNumberText = value; }
            }
            else if (type == ProcessorColumnStatTypes.DateTime)
            {
                if (_minDateText == null || date < _minDate) { _minDate = date; _minDateText = value; }
                if (_maxDateText == null || date > _maxDate) { _maxDate = date; _maxDateText = value; }
            }

            // Integer followed by FloatingPoint gives FloatingPoint, and Integer followed by
            // DateTime gives Text. Once Text, the type stays Text, since Text is never a number.
            if (Type == ProcessorColumnStatTypes.Unknown)
                Type = type;
            else if (Type != type)
                Type = IsNumber(Type) && IsNumber(type) ? ProcessorColumnStatTypes.FloatingPoint : ProcessorColumnStatTypes.Text;
        }

        private ProcessorColumnStatTypes ValueType(string value, out decimal number, out DateTime date)
        {
            date = DateTime.MinValue;
            number = 0;
            // With this setting on, "007" is Text, while "0" and "0.5" are not, because only a
            // zero followed by another digit is caught.
            if (_leadingZerosAsText && value.Length > 1 && value[0] == '0' && char.IsDigit(value[1]))
                return ProcessorColumnStatTypes.Text;
            // Integer is tried first, so "12" is an Integer and only values needing a point or an
            // exponent, such as "1.5" or "1e3", become FloatingPoint. Both styles allow
            // surrounding spaces and a leading sign.
            if (decimal.TryParse(value, NumberStyles.Integer, _culture, out number))
                return ProcessorColumnStatTypes.Integer;
            if (decimal.TryParse(value, NumberStyles.Float, _culture, out number))
                return ProcessorColumnStatTypes.FloatingPoint;
            // Dates are tried only after both number forms have failed.
            if (DateTime.TryParse(value, _culture, DateTimeStyles.None, out date))
                return ProcessorColumnStatTypes.DateTime;
            return ProcessorColumnStatTypes.Text;
        }

        /// <summary>
        /// The smallest and largest values as written, for numbers and dates only.
        /// </summary>
        public string Smallest
        {
            // Follows the column's final type, so a Text column shows nothing even when some of
            // its values were numbers.
            get { return Type == ProcessorColumnStatTypes.DateTime ? _minDateText : IsNumber(Type) ? _minNumberText : string.Empty; }
        }

        public string Largest
        {
            get { return Type == ProcessorColumnStatTypes.DateTime ? _maxDateText : IsNumber(Type) ? _maxNumberText : string.Empty; }
        }

        private static bool IsNumber(ProcessorColumnStatTypes type)
        {
            return type == ProcessorColumnStatTypes.Integer || type == ProcessorColumnStatTypes.FloatingPoint;
        }

        public string DistinctText
        {
            // With a limit of 3 the set accepts values while it holds 3 or fewer, so it can reach
            // 4 and show "more than 3". When uniqueness is wanted it keeps growing past that.
            get { return _distinct.Count > _maxDistinct ? "more than " + _maxDistinct : _distinct.Count.ToString(); }
        }
    }
}
