using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BelneTia.Core
{
    /// <summary>
    /// Shared helpers of the forms: message boxes, delimiter and qualifier texts, code pages, XML
    /// names, find and replace, temporary files and the licence checks.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// When set, answers every message box instead of showing it; tests set it.
        /// </summary>
        public static Func<string, MessageBoxButtons, DialogResult> AutoAnswer;
        public static string LastMessage = string.Empty;

        public static DialogResult MyMessageBox(string text, IWin32Window owner, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            LastMessage = text;
            if (AutoAnswer != null)
                return AutoAnswer(text, buttons);

            return MessageBox.Show(owner, text, Application.ProductName, buttons, icon);
        }

        public static char[] ValidDelimiters
        {
            get { return (",;\t| :" + BelneTia.Properties.Settings.Default.CustomDelimiters).ToCharArray(); }
        }

        public static char[] ValidQualifiers
        {
            get { return new char[] { '"', '\'', '\0' }; }
        }

        /// <summary>
        /// The text a delimiter or qualifier shows in the lists; '&amp;' is doubled for labels.
        /// </summary>
        public static string Char2Text(char c)
        {
            switch (c)
            {
                case '\t': return "Tab";
                case ' ': return "Space";
                case '\0': return "None";
                case '&': return "&&";
                default: return c.ToString();
            }
        }

        /// <summary>
        /// The reverse of Char2Text, for the text typed or chosen in a list.
        /// </summary>
        public static char Text2Char(string text)
        {
            switch (text)
            {
                case "Tab": return '\t';
                case "Space": return ' ';
                case "None":
                case "": return '\0';
                default: return text[0];
            }
        }

        public static List<CodePageRepository> GetCodepageList()
        {
            List<CodePageRepository> list = new List<CodePageRepository>();
            foreach (EncodingInfo info in Encoding.GetEncodings())
                list.Add(new CodePageRepository(info));

            list.Sort(delegate(CodePageRepository a, CodePageRepository b) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); });
            return list;
        }

        /// <summary>
        /// The code page chosen in a list filled from GetCodepageList, else the TextCodePage setting.
        /// </summary>
        public static int SelectedCodePage(ComboBox list)
        {
            return list.SelectedItem != null ? ((CodePageRepository)list.SelectedItem).encoding.CodePage : BelneTia.Properties.Settings.Default.TextCodePage;
        }

        /// <summary>
        /// Makes a valid XML element name: characters other than letters, digits, '_', '-' and '.'
        /// become '_', and a name that does not start with a letter or '_' gets a leading '_'.
        /// </summary>
        public static string XMLFormatNodeName(string name)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in name)
                sb.Append(char.IsLetterOrDigit(c) || c == '_' || c == '-' || c == '.' ? c : '_');

            if (sb.Length == 0 || !(char.IsLetter(sb[0]) || sb[0] == '_'))
                sb.Insert(0, '_');

            return sb.ToString();
        }

        public static bool ValidRegEx(string pattern, bool verbose)
        {
            try
            {
                new Regex(pattern ?? string.Empty);
                return true;
            }
            catch (ArgumentException ex)
            {
                if (verbose)
                    MyMessageBox("The Regular Expression is invalid:\n\n" + ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// A new file name without extension in TempFolder; readable names carry the date and time.
        /// </summary>
        public static string GenerateTempFile(bool readable = false)
        {
            string folder = BelneTia.Properties.Settings.Default.TempFolder;
            if (folder.Length == 0)
                folder = Path.GetTempPath();

            string name = readable ? "BelneTia_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") : Guid.NewGuid().ToString("N");
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Whether value matches criteria in the FastFinderStyle given. Without matchCase a plain
        /// criteria arrives upper-cased already.
        /// </summary>
        public static bool DoFind(int style, string criteria, string value, bool matchCase)
        {
            if (value == null)
                return false;

            if ((FastFinderStyle)style == FastFinderStyle.RegEx)
                return Regex.IsMatch(value, criteria, matchCase ? RegexOptions.None : RegexOptions.IgnoreCase);

            string compare = matchCase ? value : value.ToUpper();

            switch ((FastFinderStyle)style)
            {
                case FastFinderStyle.WholeCell:
                    return compare == criteria;
                case FastFinderStyle.WholeWord:
                    return Regex.IsMatch(compare, WholeWordPattern(criteria));
                default:
                    return compare.Contains(criteria);
            }
        }

        /// <summary>
        /// Value with every match of criteria replaced, by the same rules as DoFind.
        /// </summary>
        public static string DoReplace(int style, string criteria, string value, string replacement, bool matchCase)
        {
            RegexOptions options = matchCase ? RegexOptions.None : RegexOptions.IgnoreCase;

            switch ((FastFinderStyle)style)
            {
                case FastFinderStyle.WholeCell:
                    return replacement;
                case FastFinderStyle.WholeWord:
                    return Regex.Replace(value, WholeWordPattern(criteria), replacement.Replace("$", "$$"), options);
                case FastFinderStyle.RegEx:
                    return Regex.Replace(value, criteria, replacement, options);
                default:
                    return Regex.Replace(value, Regex.Escape(criteria), replacement.Replace("$", "$$"), options);
            }
        }

        private static string WholeWordPattern(string criteria)
        {
            return @"(?<![\w])" + Regex.Escape(criteria) + @"(?![\w])";
        }
    }
}
