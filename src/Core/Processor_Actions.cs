/*
 * Runs the Processor's action jobs over the source rows, picked by ActionType and driven by the
 * public input fields, which must be set before the run. Filter, Tidy, Modify Structure, Auto
 * Populate and Dedupe all go through RewriteRows. It starts a new row file and hands each source
 * row to a delegate, which returns the row to write or null to drop it. Sort instead reads every
 * row and its warnings into memory, orders them by a per-row key and then writes them. Progress is
 * asked at every row, and a false answer stops the job where it is.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using BelneTia.TDR;

namespace BelneTia.Core
{
    /// <summary>
    /// One Filter rule: a data column, its ProcessorRuleActions and the value it compares with.
    /// </summary>
    public class ProcessorFilterRule
    {
        /// <summary>
        /// Index of the data column the rule tests, which must lie within every row's values.
        /// </summary>
        public int Column;
        public ProcessorRuleActions Action;
        /// <summary>
        /// The empty and not-empty tests ignore it, and for ActionMatchesRegEx it holds the
        /// pattern.
        /// </summary>
        public string Value = string.Empty;
    }

    public partial class Processor
    {
        // Action inputs, set by Main from the action's dialog (data columns are 0-based)
        public List<ProcessorFilterRule> FilterRules = new List<ProcessorFilterRule>();
        public ProcessorFilterMasterRules FilterMatch = ProcessorFilterMasterRules.All;
        public List<int> TidyColumns = new List<int>();
        public List<ProcessorTidyTypes> TidyTypes = new List<ProcessorTidyTypes>();
        public string LinebreakReplacement = string.Empty;
        public int SortColumn;
        public ProcessorSortMode SortMode = ProcessorSortMode.Text;
        public bool SortDescending;
        /// <summary>
        /// Gives the output columns in order, and one source index may appear more than once.
        /// </summary>
        public List<int> StructureColumns = new List<int>(); // -1 for an added column
        public List<string> StructureNames = new List<string>();
        public int PopulateColumn;
        public ProcessorAutoPopulateTypes PopulateType = ProcessorAutoPopulateTypes.AutoNumber;
        /// <summary>
        /// AutoNumber writes this number to the first row it processes, then adds one per row.
        /// </summary>
        public long PopulateStart = 1;
        public string PopulateText = string.Empty;
        public List<int> PopulateColumns = new List<int>();
        public int PopulateSource;
        public string PopulateSeparator = string.Empty;
        /// <summary>
        /// Counts from 1, not 0.
        /// </summary>
        public int PopulateElement = 1;
        /// <summary>
        /// Padding width; values already this long or longer are left as they are.
        /// </summary>
        public int PopulateLength;
        public char PopulatePadChar = ' ';
        public ProcessorAutoPopulatePaddingDirections PopulateDirection = ProcessorAutoPopulatePaddingDirections.Left;
        public List<int> DedupeColumns = new List<int>();

        /// <summary>
        /// Runs the action jobs; false for a type this processor does not run.
        /// </summary>
        private bool RunAction()
        {
            // Data Analysis and Text Mining write an HTML report instead of a row file.
            switch (ActionType)
            {
                case ProcessorActionTypes.Filter:
                    RunFilter();
                    return true;
                case ProcessorActionTypes.Tidy:
                    RewriteRows("Tidying", TidyRow);
                    return true;
                case ProcessorActionTypes.Sort:
                    RunSort();
                    return true;
                case ProcessorActionTypes.ModifyStructure:
                    RunModifyStructure();
                    return true;
                case ProcessorActionTypes.AutoPopulate:
                    RunAutoPopulate();
                    return true;
                case ProcessorActionTypes.Dedupe:
                    RunDedupe();
                    return true;
                case ProcessorActionTypes.DataAnalysis:
                    DataAnalysis();
                    return true;
                case ProcessorActionTypes.TextMining:
                    TextMining();
                    return true;
                default:
                    return false;
            }
        }

        private List<string> SourceNames()
        {
            return SourceColumns.ConvertAll(c => c.ColumnName);
        }

        /// <summary>
        /// Writes every row of Source as rewrite returns it (null leaves it out), with its warnings,
        /// up to RowLimit rows when that is set.
        /// </summary>
        private void RewriteRows(string stage, Func<List<string>, List<string>> rewrite, List<string> names = null)
        {
            // The header defaults to the source names, and Modify Structure passes its own.
            CreateRowFile(names ?? SourceNames());
            int total = SourceRowCount;
            // A negative RowLimit means no limit. The limit is checked against rows written, not
            // rows read, so with Filter it counts the rows kept.
            for (int row = 0; row < total && (RowLimit < 0 || RowPositions.RowCount < RowLimit); row++)
            {
                if (!Progress(stage, row, total))
                    return;

                List<TextDataRowWarning> warnings;
                // The delegate may change the list in place and return it, as TidyRow does. The
                // warnings from reading the row are written with it.
                List<string> values = rewrite(SourceRow(row, out warnings));
                if (values != null)
                    WriteRow(values, null, warnings);
            }
        }

        private static bool ParseNumber(string value, out double number)
        {
            // NumberStyles.Any in the current culture accepts group separators, signs, currency
            // symbols and exponents as well as plain digits.
            return double.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out number);
        }

        #region Filter

        private void RunFilter()
        {
            // Each regex is built once, at the same index as its rule, rather than once per row.
            // An invalid pattern throws here, before any row is written.
            List<Regex> patterns = FilterRules.ConvertAll(r => r.Action == ProcessorRuleActions.ActionMatchesRegEx ? new Regex(r.Value, RegexOptions.IgnoreCase) : null);
            RewriteRows("Filtering", delegate(List<string> values)
            {
                int passed = 0;
                // Every rule is tested, even when the outcome is already decided.
                for (int i = 0; i < FilterRules.Count; i++)
                {
                    if (RulePasses(FilterRules[i], patterns[i], values[FilterRules[i].Column]))
                        passed++;
                }

                bool keep;
                // With three rules of which one passes, All drops the row, Any keeps it and the
                // last mode drops it. With no rules all three keep every row: All needs 0 of 0,
                // Any says so outright, and the last mode keeps rows where nothing passed.
                if (FilterMatch == ProcessorFilterMasterRules.All)
                    keep = passed == FilterRules.Count;
                else if (FilterMatch == ProcessorFilterMasterRules.Any)
                    keep = passed > 0 || FilterRules.Count == 0;
                else
                    keep = passed == 0;
                return keep ? values : null;
            });
        }

        /// <summary>
        /// Whether a value passes a rule. Text is compared without regard to case; "greater than"
        /// and "less than" compare numbers as numbers when both sides are numbers, else as text.
        /// </summary>
        private static bool RulePasses(ProcessorFilterRule rule, Regex pattern, string value)
        {
            StringComparison nocase = StringComparison.OrdinalIgnoreCase;
            switch (rule.Action)
            {
                case ProcessorRuleActions.ActionIs:
                    return string.Equals(value, rule.Value, nocase);
                case ProcessorRuleActions.ActionIsNot:
                    return !string.Equals(value, rule.Value, nocase);
                case ProcessorRuleActions.ActionContains:
                    // All text tests here are ordinal and ignore case. An empty rule value is
                    // found at index 0, so Contains with an empty value passes every value.
                    return value.IndexOf(rule.Value, nocase) > -1;
                case ProcessorRuleActions.ActionDoesNotContain:
                    return value.IndexOf(rule.Value, nocase) < 0;
                case ProcessorRuleActions.ActionStartsWith:
                    return value.StartsWith(rule.Value, nocase);
                case ProcessorRuleActions.ActionEndsWith:
                    return value.EndsWith(rule.Value, nocase);
                case ProcessorRuleActions.ActionGreaterThan:
                    return CompareValues(value, rule.Value) > 0;
                case ProcessorRuleActions.ActionLessThan:
                    return CompareValues(value, rule.Value) < 0;
                case ProcessorRuleActions.ActionMatchesRegEx:
                    // The pattern is the one RunFilter built at this rule's index.
                    return pattern.IsMatch(value);
                case ProcessorRuleActions.ActionIsEmpty:
                    return value.Length == 0;
                case ProcessorRuleActions.ActionIsNotEmpty:
                    return value.Length > 0;
                case ProcessorRuleActions.ActionDoesNotStartWith:
                    return !value.StartsWith(rule.Value, nocase);
                default:
                    // Any other action is treated as "does not end with".
                    return !value.EndsWith(rule.Value, nocase);
            }
        }

        private static int CompareValues(string value, string criteria)
        {
            double a, b;
            // Both sides must parse to be compared as numbers. "10" against "9" gives 10 > 9, but
            // "10" against "nine" falls back to a culture-aware text comparison that ignores case.
            if (ParseNumber(value, out a) && ParseNumber(criteria, out b))
                return a.CompareTo(b);
            return string.Compare(value, criteria, StringComparison.CurrentCultureIgnoreCase);
        }

        #endregion

        #region Tidy

        /// <summary>
        /// Line breaks replaced, inner spaces compacted, then trimmed, then the casing.
        /// </summary>
        private List<string> TidyRow(List<string> values)
        {
            TextInfo text = CultureInfo.CurrentCulture.TextInfo;
            foreach (int col in TidyColumns)
            {
                string value = values[col];
                // Line breaks are replaced first, so compaction and trimming see the replacement
                // text. CRLF goes before CR and LF so that a Windows break becomes one
                // replacement, not two.
                if (TidyTypes.Contains(ProcessorTidyTypes.ReplaceLinebreak))
                    value = value.Replace("\r\n", LinebreakReplacement).Replace("\r", LinebreakReplacement).Replace("\n", LinebreakReplacement);
                if (TidyTypes.Contains(ProcessorTidyTypes.CompactInner))
                    value = Regex.Replace(value, @"(?<=\S) {2,}(?=\S)", " ");
                if (TidyTypes.Contains(ProcessorTidyTypes.TrimLeading))
                    value = value.TrimStart();
                if (TidyTypes.Contains(ProcessorTidyTypes.TrimTrailing))
                    value = value.TrimEnd();

                // Only one casing is applied: upper beats lower, lower beats title, and title
                // beats sentence case.
                if (TidyTypes.Contains(ProcessorTidyTypes.UpperCase))
                    value = text.ToUpper(value);
                else if (TidyTypes.Contains(ProcessorTidyTypes.LowerCase))
                    value = text.ToLower(value);
                else if (TidyTypes.Contains(ProcessorTidyTypes.TitleCase))
                    value = text.ToTitleCase(text.ToLower(value));
                else if (TidyTypes.Contains(ProcessorTidyTypes.SentenceCase))
                    value = Regex.Replace(text.ToLower(value), @"(^\s*|[.!?]\s+)(\w)", m => m.Groups[1].Value + text.ToUpper(m.Groups[2].Value));
                values[col] = value;
            }
            return values;
        }

        #endregion

        #region Sort

        /// <summary>
        /// A stable sort of all rows in memory; values that are not numbers or dates sort before
        /// those that are.
        /// </summary>
        private void RunSort()
        {
            // Rows, warnings and keys are parallel lists, all indexed by source row.
            List<List<string>> rows = new List<List<string>>();
            List<List<TextDataRowWarning>> rowWarnings = new List<List<TextDataRowWarning>>();
            List<object> keys = new List<object>();
            int total = SourceRowCount;
            for (int row = 0; row < total; row++)
            {
                if (!Progress("Reading", row, total))
                    return;

                List<TextDataRowWarning> warnings;
                rows.Add(SourceRow(row, out warnings));
                rowWarnings.Add(warnings);
                // Each key is worked out once, here, and not again at every comparison.
                keys.Add(SortKey(rows[row][SortColumn]));
            }

            // Progress's answer is not checked here, and the ordering itself has no point at which
            // it can stop.
            Progress("Sorting", 0, total);
            Comparer<object> comparer = Comparer<object>.Create(CompareSortKeys);
            // LINQ's OrderBy and OrderByDescending are stable, so rows with equal keys keep their
            // source order in either direction.
            IEnumerable<int> order = SortDescending ? Enumerable.Range(0, total).OrderByDescending(i => keys[i], comparer) : Enumerable.Range(0, total).OrderBy(i => keys[i], comparer);

            CreateRowFile(SourceNames());
            int done = 0;
            // ToList finishes the ordering before the first row is written.
            foreach (int row in order.ToList())
            {
                if (!Progress("Writing", done++, total))
                    return;
                WriteRow(rows[row], null, rowWarnings[row]);
            }
        }

        /// <summary>
        /// Text keeps the string and Length uses the character count. In Numeric and Date modes, a
        /// value that does not parse gets a null key.
        /// </summary>
        private object SortKey(string value)
        {
            double number;
            DateTime date;
            switch (SortMode)
            {
                case ProcessorSortMode.Numeric:
                    return ParseNumber(value, out number) ? (object)number : null;
                case ProcessorSortMode.Date:
                    return DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) ? (object)date : null;
                case ProcessorSortMode.Length:
                    return value.Length;
                default:
                    return value;
            }
        }

        private static int CompareSortKeys(object a, object b)
        {
            // A null key sorts below any other and equals another null: comparing null with 5
            // gives 0 - 1 = -1.
            if (a == null || b == null)
                return (a == null ? 0 : 1) - (b == null ? 0 : 1);
            string text = a as string;
            // Within one run every key is of one kind or null. Text keys compare case-sensitively
            // in the current culture, while numbers, dates and lengths use their own CompareTo.
            return text != null ? string.Compare(text, (string)b, StringComparison.CurrentCulture) : ((IComparable)a).CompareTo(b);
        }

        #endregion

        #region Modify Structure, Auto Populate and Dedupe

        private void RunModifyStructure()
        {
            // Builds each output row from StructureColumns in order, so [2, 0, -1] turns a, b, c
            // into c, a and an empty value.
            RewriteRows("Modifying structure", values => StructureColumns.ConvertAll(col => col < 0 ? string.Empty : values[col]), StructureNames);
        }

        private void RunAutoPopulate()
        {
            // The counter sits outside the delegate so that it carries from row to row. Rows past
            // RowLimit are never handed over, so they use no numbers.
            long number = PopulateStart;
            RewriteRows("Populating", delegate(List<string> values)
            {
                string value = values[PopulateColumn];
                switch (PopulateType)
                {
                    case ProcessorAutoPopulateTypes.AutoNumber:
                        value = (number++).ToString();
                        break;
                    case ProcessorAutoPopulateTypes.GUID:
                        value = Guid.NewGuid().ToString();
                        break;
                    case ProcessorAutoPopulateTypes.TextValue:
                        value = PopulateText;
                        break;
                    case ProcessorAutoPopulateTypes.FromColumns:
                        // Values are joined in PopulateColumns order. The target column may be one
                        // of them, and it is read before it is replaced.
                        value = string.Join(PopulateSeparator, PopulateColumns.ConvertAll(col => values[col]).ToArray());
                        break;
                    case ProcessorAutoPopulateTypes.FromElement:
                        string[] parts = values[PopulateSource].Split(new string[] { PopulateSeparator }, StringSplitOptions.None);
                        // Splitting "a-b-c" on "-" gives "b" for element 2 and an empty value for
                        // element 4.
                        value = PopulateElement <= parts.Length ? parts[PopulateElement - 1] : string.Empty;
                        break;
                    default:
                        // Any other type pads the column's own value: "42" padded to length 5 with
                        // '0' on the left becomes "00042".
                        value = PopulateDirection == ProcessorAutoPopulatePaddingDirections.Left ? value.PadLeft(PopulateLength, PopulatePadChar) : value.PadRight(PopulateLength, PopulatePadChar);
                        break;
                }
                values[PopulateColumn] = value;
                return values;
            });
        }

        /// <summary>
        /// Keeps the first row of each key (the values of DedupeColumns) and reports how many went.
        /// </summary>
        private void RunDedupe()
        {
            // The set lasts for the whole run, so the first occurrence anywhere in the file is the
            // one kept.
            HashSet<string> keys = new HashSet<string>();
            int removed = 0;
            RewriteRows("Removing duplicates", delegate(List<string> values)
            {
                // Each part is prefixed with its length so that split points cannot collide:
                // "ab","c" gives "2:ab1:c" while "a","bc" gives "1:a2:bc". Keys match only when
                // exact, including case.
                if (keys.Add(string.Concat(DedupeColumns.ConvertAll(col => values[col].Length + ":" + values[col]).ToArray())))
                    return values;
                removed++;
                return null;
            });
            // The count covers only the rows the loop reached.
            ResultMessage = removed + (removed == 1 ? " duplicate row" : " duplicate rows") + " removed.";
        }

        #endregion
    }
}
