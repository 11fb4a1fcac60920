namespace BelneTia.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int WindowState {
            get {
                return ((int)(this["WindowState"]));
            }
            set {
                this["WindowState"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int WindowTop {
            get {
                return ((int)(this["WindowTop"]));
            }
            set {
                this["WindowTop"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int WindowWidth {
            get {
                return ((int)(this["WindowWidth"]));
            }
            set {
                this["WindowWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int WindowHeight {
            get {
                return ((int)(this["WindowHeight"]));
            }
            set {
                this["WindowHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int WindowLeft {
            get {
                return ((int)(this["WindowLeft"]));
            }
            set {
                this["WindowLeft"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastReadFileName {
            get {
                return ((string)(this["LastReadFileName"]));
            }
            set {
                this["LastReadFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(",")]
        public char ReadDelimiter {
            get {
                return ((char)(this["ReadDelimiter"]));
            }
            set {
                this["ReadDelimiter"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\"")]
        public char ReadQualifier {
            get {
                return ((char)(this["ReadQualifier"]));
            }
            set {
                this["ReadQualifier"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TempFolder {
            get {
                return ((string)(this["TempFolder"]));
            }
            set {
                this["TempFolder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReadHeaderRow {
            get {
                return ((bool)(this["ReadHeaderRow"]));
            }
            set {
                this["ReadHeaderRow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastWriteCSVFileName {
            get {
                return ((string)(this["LastWriteCSVFileName"]));
            }
            set {
                this["LastWriteCSVFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ApplicationVersion {
            get {
                return ((string)(this["ApplicationVersion"]));
            }
            set {
                this["ApplicationVersion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int RowCacheSize {
            get {
                return ((int)(this["RowCacheSize"]));
            }
            set {
                this["RowCacheSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int TextCodePage {
            get {
                return ((int)(this["TextCodePage"]));
            }
            set {
                this["TextCodePage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PreserveColLinebreaks {
            get {
                return ((bool)(this["PreserveColLinebreaks"]));
            }
            set {
                this["PreserveColLinebreaks"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RecentOpenList {
            get {
                return ((string)(this["RecentOpenList"]));
            }
            set {
                this["RecentOpenList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomExternalViewer {
            get {
                return ((string)(this["CustomExternalViewer"]));
            }
            set {
                this["CustomExternalViewer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CurrExternalViewer {
            get {
                return ((int)(this["CurrExternalViewer"]));
            }
            set {
                this["CurrExternalViewer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SplitterDistance {
            get {
                return ((int)(this["SplitterDistance"]));
            }
            set {
                this["SplitterDistance"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RemoveSurplusQualifiers {
            get {
                return ((bool)(this["RemoveSurplusQualifiers"]));
            }
            set {
                this["RemoveSurplusQualifiers"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int AnalysisMaxDistinctCount {
            get {
                return ((int)(this["AnalysisMaxDistinctCount"]));
            }
            set {
                this["AnalysisMaxDistinctCount"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AnalysisIdentifyUniques {
            get {
                return ((bool)(this["AnalysisIdentifyUniques"]));
            }
            set {
                this["AnalysisIdentifyUniques"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastWriteXMLFileName {
            get {
                return ((string)(this["LastWriteXMLFileName"]));
            }
            set {
                this["LastWriteXMLFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int XMLExportFormat {
            get {
                return ((int)(this["XMLExportFormat"]));
            }
            set {
                this["XMLExportFormat"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("record")]
        public string XMLRecordID {
            get {
                return ((string)(this["XMLRecordID"]));
            }
            set {
                this["XMLRecordID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool GotoFirstWarning {
            get {
                return ((bool)(this["GotoFirstWarning"]));
            }
            set {
                this["GotoFirstWarning"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReportsPath {
            get {
                return ((string)(this["ReportsPath"]));
            }
            set {
                this["ReportsPath"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool XMLSuppressBlankColumns {
            get {
                return ((bool)(this["XMLSuppressBlankColumns"]));
            }
            set {
                this["XMLSuppressBlankColumns"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastExportTab {
            get {
                return ((int)(this["LastExportTab"]));
            }
            set {
                this["LastExportTab"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AnalysisLeadingZerosAsText {
            get {
                return ((bool)(this["AnalysisLeadingZerosAsText"]));
            }
            set {
                this["AnalysisLeadingZerosAsText"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1977-01-01")]
        public global::System.DateTime LastAutoUpdate {
            get {
                return ((global::System.DateTime)(this["LastAutoUpdate"]));
            }
            set {
                this["LastAutoUpdate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FirstTimeNewVer {
            get {
                return ((string)(this["FirstTimeNewVer"]));
            }
            set {
                this["FirstTimeNewVer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Configuration.DefaultSettingValueAttribute("1977-01-01")]
        public global::System.DateTime FirstTimeDate {
            get {
                return ((global::System.DateTime)(this["FirstTimeDate"]));
            }
            set {
                this["FirstTimeDate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FindLastStyle {
            get {
                return ((int)(this["FindLastStyle"]));
            }
            set {
                this["FindLastStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int FindLastDirection {
            get {
                return ((int)(this["FindLastDirection"]));
            }
            set {
                this["FindLastDirection"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FindMatchCase {
            get {
                return ((bool)(this["FindMatchCase"]));
            }
            set {
                this["FindMatchCase"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowErrorListWarning {
            get {
                return ((bool)(this["ShowErrorListWarning"]));
            }
            set {
                this["ShowErrorListWarning"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IgnoreBlankRows {
            get {
                return ((bool)(this["IgnoreBlankRows"]));
            }
            set {
                this["IgnoreBlankRows"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FindCurrentColumn {
            get {
                return ((bool)(this["FindCurrentColumn"]));
            }
            set {
                this["FindCurrentColumn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LicenseKey {
            get {
                return ((string)(this["LicenseKey"]));
            }
            set {
                this["LicenseKey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowHowToEdit {
            get {
                return ((bool)(this["ShowHowToEdit"]));
            }
            set {
                this["ShowHowToEdit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckForUpdate {
            get {
                return ((bool)(this["CheckForUpdate"]));
            }
            set {
                this["CheckForUpdate"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool WarnShortRows {
            get {
                return ((bool)(this["WarnShortRows"]));
            }
            set {
                this["WarnShortRows"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoGuessCSVFormat {
            get {
                return ((bool)(this["AutoGuessCSVFormat"]));
            }
            set {
                this["AutoGuessCSVFormat"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ViewingBrowser {
            get {
                return ((int)(this["ViewingBrowser"]));
            }
            set {
                this["ViewingBrowser"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FixedLastReadFileName {
            get {
                return ((string)(this["FixedLastReadFileName"]));
            }
            set {
                this["FixedLastReadFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastOpenTab {
            get {
                return ((int)(this["LastOpenTab"]));
            }
            set {
                this["LastOpenTab"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FixedRecentOpenList {
            get {
                return ((string)(this["FixedRecentOpenList"]));
            }
            set {
                this["FixedRecentOpenList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastWriteFixedFileName {
            get {
                return ((string)(this["LastWriteFixedFileName"]));
            }
            set {
                this["LastWriteFixedFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TrimColumnWhiteSpace {
            get {
                return ((bool)(this["TrimColumnWhiteSpace"]));
            }
            set {
                this["TrimColumnWhiteSpace"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SubstituteBlankColumnNames {
            get {
                return ((bool)(this["SubstituteBlankColumnNames"]));
            }
            set {
                this["SubstituteBlankColumnNames"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowRowNumbers {
            get {
                return ((bool)(this["ShowRowNumbers"]));
            }
            set {
                this["ShowRowNumbers"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastFindCriteria {
            get {
                return ((string)(this["LastFindCriteria"]));
            }
            set {
                this["LastFindCriteria"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RDGNumRecords {
            get {
                return ((int)(this["RDGNumRecords"]));
            }
            set {
                this["RDGNumRecords"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RDGNumExtras {
            get {
                return ((int)(this["RDGNumExtras"]));
            }
            set {
                this["RDGNumExtras"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int RDGPopulatedPerc {
            get {
                return ((int)(this["RDGPopulatedPerc"]));
            }
            set {
                this["RDGPopulatedPerc"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RDGRecordType {
            get {
                return ((int)(this["RDGRecordType"]));
            }
            set {
                this["RDGRecordType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IgnoreCommentedRows {
            get {
                return ((bool)(this["IgnoreCommentedRows"]));
            }
            set {
                this["IgnoreCommentedRows"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastWriteCBDFileName {
            get {
                return ((string)(this["LastWriteCBDFileName"]));
            }
            set {
                this["LastWriteCBDFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CBDLastReadFileName {
            get {
                return ((string)(this["CBDLastReadFileName"]));
            }
            set {
                this["CBDLastReadFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CBDRecentOpenList {
            get {
                return ((string)(this["CBDRecentOpenList"]));
            }
            set {
                this["CBDRecentOpenList"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AnalysisSkipFirstRow {
            get {
                return ((bool)(this["AnalysisSkipFirstRow"]));
            }
            set {
                this["AnalysisSkipFirstRow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool WriteSplitAdditional {
            get {
                return ((bool)(this["WriteSplitAdditional"]));
            }
            set {
                this["WriteSplitAdditional"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastOpenLinebreak {
            get {
                return ((int)(this["LastOpenLinebreak"]));
            }
            set {
                this["LastOpenLinebreak"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int OpenRowLimit {
            get {
                return ((int)(this["OpenRowLimit"]));
            }
            set {
                this["OpenRowLimit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int OpenSkipRowCount {
            get {
                return ((int)(this["OpenSkipRowCount"]));
            }
            set {
                this["OpenSkipRowCount"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastWriteCSVLineBreak {
            get {
                return ((int)(this["LastWriteCSVLineBreak"]));
            }
            set {
                this["LastWriteCSVLineBreak"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LastWriteFixedWidthLineBreak {
            get {
                return ((int)(this["LastWriteFixedWidthLineBreak"]));
            }
            set {
                this["LastWriteFixedWidthLineBreak"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DetailsTabVisible {
            get {
                return ((bool)(this["DetailsTabVisible"]));
            }
            set {
                this["DetailsTabVisible"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConvertEscapedChars {
            get {
                return ((bool)(this["ConvertEscapedChars"]));
            }
            set {
                this["ConvertEscapedChars"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowDeleteRow {
            get {
                return ((bool)(this["ShowDeleteRow"]));
            }
            set {
                this["ShowDeleteRow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreNULLChars {
            get {
                return ((bool)(this["IgnoreNULLChars"]));
            }
            set {
                this["IgnoreNULLChars"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ForceUniqueColumnNames {
            get {
                return ((bool)(this["ForceUniqueColumnNames"]));
            }
            set {
                this["ForceUniqueColumnNames"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int RDGDataQualityPercentage {
            get {
                return ((int)(this["RDGDataQualityPercentage"]));
            }
            set {
                this["RDGDataQualityPercentage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int CultureLCID {
            get {
                return ((int)(this["CultureLCID"]));
            }
            set {
                this["CultureLCID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int APC {
            get {
                return ((int)(this["APC"]));
            }
            set {
                this["APC"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomDelimiters {
            get {
                return ((string)(this["CustomDelimiters"]));
            }
            set {
                this["CustomDelimiters"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ForceQualifiersOnAllCells {
            get {
                return ((bool)(this["ForceQualifiersOnAllCells"]));
            }
            set {
                this["ForceQualifiersOnAllCells"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://mirevio.com/opal/security/licensing.asmx")]
        public string CSV_Easy_com_mirevio_Licensing {
            get {
                return ((string)(this["CSV_Easy_com_mirevio_Licensing"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://mirevio.com/opal/update/update.xml")]
        public string UpdateURL {
            get {
                return ((string)(this["UpdateURL"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://mirevio.com/opal/update/developer/update.xml")]
        public string DeveloperUpdateURL {
            get {
                return ((string)(this["DeveloperUpdateURL"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TwoPassLoad {
            get {
                return ((bool)(this["TwoPassLoad"]));
            }
            set {
                this["TwoPassLoad"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DoubleQuotesToSingle {
            get {
                return ((bool)(this["DoubleQuotesToSingle"]));
            }
            set {
                this["DoubleQuotesToSingle"] = value;
            }
        }
    }
}
