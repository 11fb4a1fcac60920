/*
 * Shows a dialog that turns a template file from the reports folder into a comma-separated
 * temporary text file of random records. On load it lists the template files and restores the
 * last-used settings. On Generate it parses the chosen template into columns. Each column is a
 * plain list of values, a numeric range, or a set of value lists keyed on another column's current
 * value. It then writes a header row and the requested number of data rows: a URN column first,
 * then the template columns, then any extra columns, blanking or degrading values according to the
 * two sliders. The path of a finished file is left in generatedFileName.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;

#endregion

namespace BelneTia
{
    public class RDG : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds designer components; Dispose frees it when it is present.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        public DevExpress.XtraEditors.TextEdit txtNoRecords;
        private System.Windows.Forms.Label label2;
        public DevExpress.XtraEditors.TrackBarControl tbPopulated;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bGenerate;
        private System.Windows.Forms.Label lblPercValue;
        public System.Windows.Forms.ComboBox cmbRecordType;
        private DevExpress.XtraEditors.ProgressBarControl ProgressBar;
        public DevExpress.XtraEditors.TextEdit txtExtraColumns;
        private System.Windows.Forms.Label label4;
        public DevExpress.XtraEditors.TrackBarControl tbDataQuality;
        private System.Windows.Forms.Label lblPercQuality;
        private System.Windows.Forms.Label label5;

        public RDG()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Generate is the AcceptButton and carries DialogResult OK, and
        /// Cancel is the CancelButton, so Enter and Esc reach them. Both number boxes take a
        /// numeric mask of at most 8 characters, and both sliders run from 1 to 100, starting at
        /// 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtNoRecords = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbRecordType = new System.Windows.Forms.ComboBox();
            this.tbPopulated = new DevExpress.XtraEditors.TrackBarControl();
            this.label3 = new System.Windows.Forms.Label();
            this.bCancel = new System.Windows.Forms.Button();
            this.bGenerate = new System.Windows.Forms.Button();
            this.lblPercValue = new System.Windows.Forms.Label();
            this.ProgressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.txtExtraColumns = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.tbDataQuality = new DevExpress.XtraEditors.TrackBarControl();
            this.lblPercQuality = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoRecords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPopulated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPopulated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtraColumns.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDataQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDataQuality.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "No. of records:";
            // 
            // txtNoRecords
            // 
            this.txtNoRecords.Location = new System.Drawing.Point(107, 12);
            this.txtNoRecords.Name = "txtNoRecords";
            this.txtNoRecords.Properties.EditFormat.FormatString = "d";
            this.txtNoRecords.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNoRecords.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtNoRecords.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtNoRecords.Properties.Mask.EditMask = "d";
            this.txtNoRecords.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtNoRecords.Properties.MaxLength = 8;
            this.txtNoRecords.Properties.NullText = "1";
            this.txtNoRecords.Size = new System.Drawing.Size(86, 20);
            this.txtNoRecords.TabIndex = 0;
            this.txtNoRecords.EditValueChanged += new System.EventHandler(this.txtNoRecords_EditValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Record type:";
            // 
            // cmbRecordType
            // 
            this.cmbRecordType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecordType.FormattingEnabled = true;
            this.cmbRecordType.Location = new System.Drawing.Point(107, 38);
            this.cmbRecordType.Name = "cmbRecordType";
            this.cmbRecordType.Size = new System.Drawing.Size(280, 21);
            this.cmbRecordType.TabIndex = 1;
            // 
            // tbPopulated
            // 
            this.tbPopulated.EditValue = 100;
            this.tbPopulated.Location = new System.Drawing.Point(107, 91);
            this.tbPopulated.Name = "tbPopulated";
            this.tbPopulated.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.tbPopulated.Properties.LargeChange = 1;
            this.tbPopulated.Properties.LookAndFeel.SkinName = "Black";
            this.tbPopulated.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbPopulated.Properties.Maximum = 100;
            this.tbPopulated.Properties.Minimum = 1;
            this.tbPopulated.Properties.TickFrequency = 10;
            this.tbPopulated.Size = new System.Drawing.Size(238, 45);
            this.tbPopulated.TabIndex = 3;
            this.tbPopulated.Value = 100;
            this.tbPopulated.EditValueChanged += new System.EventHandler(this.tbPopulated_EditValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Populated:";
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(314, 196);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(73, 22);
            this.bCancel.TabIndex = 103;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bGenerate
            // 
            this.bGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bGenerate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bGenerate.Location = new System.Drawing.Point(235, 196);
            this.bGenerate.Name = "bGenerate";
            this.bGenerate.Size = new System.Drawing.Size(73, 22);
            this.bGenerate.TabIndex = 102;
            this.bGenerate.Text = "Generate";
            this.bGenerate.UseVisualStyleBackColor = true;
            this.bGenerate.Click += new System.EventHandler(this.bGenerate_Click);
            // 
            // lblPercValue
            // 
            this.lblPercValue.AutoSize = true;
            this.lblPercValue.Location = new System.Drawing.Point(351, 95);
            this.lblPercValue.Name = "lblPercValue";
            this.lblPercValue.Size = new System.Drawing.Size(36, 13);
            this.lblPercValue.TabIndex = 104;
            this.lblPercValue.Text = "100%";
            this.lblPercValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ProgressBar.Location = new System.Drawing.Point(12, 196);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ProgressBar.Properties.ShowTitle = true;
            this.ProgressBar.Size = new System.Drawing.Size(80, 22);
            this.ProgressBar.TabIndex = 105;
            this.ProgressBar.Visible = false;
            // 
            // txtExtraColumns
            // 
            this.txtExtraColumns.EditValue = "0";
            this.txtExtraColumns.Location = new System.Drawing.Point(107, 65);
            this.txtExtraColumns.Name = "txtExtraColumns";
            this.txtExtraColumns.Properties.EditFormat.FormatString = "d";
            this.txtExtraColumns.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtExtraColumns.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtExtraColumns.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtExtraColumns.Properties.Mask.EditMask = "d";
            this.txtExtraColumns.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtExtraColumns.Properties.MaxLength = 8;
            this.txtExtraColumns.Properties.NullText = "1";
            this.txtExtraColumns.Size = new System.Drawing.Size(63, 20);
            this.txtExtraColumns.TabIndex = 2;
            this.txtExtraColumns.EditValueChanged += new System.EventHandler(this.txtExtraColumns_EditValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 106;
            this.label4.Text = "Extra columns:";
            // 
            // tbDataQuality
            // 
            this.tbDataQuality.EditValue = 100;
            this.tbDataQuality.Location = new System.Drawing.Point(107, 142);
            this.tbDataQuality.Name = "tbDataQuality";
            this.tbDataQuality.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.tbDataQuality.Properties.LargeChange = 1;
            this.tbDataQuality.Properties.LookAndFeel.SkinName = "Black";
            this.tbDataQuality.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbDataQuality.Properties.Maximum = 100;
            this.tbDataQuality.Properties.Minimum = 1;
            this.tbDataQuality.Properties.TickFrequency = 10;
            this.tbDataQuality.Size = new System.Drawing.Size(238, 45);
            this.tbDataQuality.TabIndex = 4;
            this.tbDataQuality.Value = 100;
            this.tbDataQuality.EditValueChanged += new System.EventHandler(this.tbDataQuality_EditValueChanged);
            // 
            // lblPercQuality
            // 
            this.lblPercQuality.AutoSize = true;
            this.lblPercQuality.Location = new System.Drawing.Point(351, 147);
            this.lblPercQuality.Name = "lblPercQuality";
            this.lblPercQuality.Size = new System.Drawing.Size(36, 13);
            this.lblPercQuality.TabIndex = 108;
            this.lblPercQuality.Text = "100%";
            this.lblPercQuality.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 147);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 109;
            this.label5.Text = "Data Quality:";
            // 
            // RDG
            // 
            this.AcceptButton = this.bGenerate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(399, 230);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblPercQuality);
            this.Controls.Add(this.tbDataQuality);
            this.Controls.Add(this.txtExtraColumns);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.lblPercValue);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bGenerate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbPopulated);
            this.Controls.Add(this.cmbRecordType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNoRecords);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RDG";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Random Data Generator";
            this.Load += new System.EventHandler(this.RDG_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtNoRecords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPopulated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPopulated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ProgressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtraColumns.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDataQuality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDataQuality)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

 
        #region events


        private void RDG_Load(object sender, System.EventArgs e)
        { 
            // The templates are ReportsPath\RDG\*.dat, listed by name in a fixed order so the
            // remembered index picks the same one.
            BelneTia.Properties.Settings settings = BelneTia.Properties.Settings.Default;
            // No separator is inserted after ReportsPath, matching the "RDG\\" path that
            // bGenerate_Click builds, so the setting is expected to end in one.
            string folder = settings.ReportsPath + "RDG";
            if (Directory.Exists(folder))
            {
                string[] files = Directory.GetFiles(folder, "*.dat");
                Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                foreach (string file in files)
                    cmbRecordType.Items.Add(Path.GetFileNameWithoutExtension(file));
            }
            // If the remembered index is past the end of the list, for instance after template
            // files were removed, nothing is selected and the combo text stays empty.
            if (settings.RDGRecordType < cmbRecordType.Items.Count)
                cmbRecordType.SelectedIndex = settings.RDGRecordType;

            // Assigning Text goes through the EditValueChanged handlers below, so restored counts
            // are clamped the same way typed ones are.
            txtNoRecords.Text = settings.RDGNumRecords.ToString();
            txtExtraColumns.Text = settings.RDGNumExtras.ToString();
            // When a restored slider value differs from the designer's 100, the slider's change
            // handler rewrites its percentage label.
            tbPopulated.Value = settings.RDGPopulatedPerc;
            tbDataQuality.Value = settings.RDGDataQualityPercentage;
        }

        private void tbPopulated_EditValueChanged(object sender, EventArgs e)
        {
            lblPercValue.Text = tbPopulated.Value.ToString() + "%";
        }


        /// <summary>
        /// One output column as parsed from a template section, together with the value it produced
        /// for the current row.
        /// </summary>
        internal class RDGColumn
        {
            public string ColumnName;
            /// <summary>
            /// Empty for a column that draws from Items; otherwise the name of the column whose
            /// current value picks a list from Lookups.
            /// </summary>
            public string ParentColumn = string.Empty;
            public List<string> Items = new List<string>();
            /// <summary>
            /// Maps a parent value to a List&lt;string&gt; of the values allowed when the parent
            /// holds it.
            /// </summary>
            public Hashtable Lookups = new Hashtable();
            /// <summary>
            /// Width for zero-padding numeric range values; a value of zero or less leaves the
            /// number as produced.
            /// </summary>
            public int PadNumber = -1;
            public bool IsNumericRange;
            public double LowerValue;
            public double UpperValue;
            public bool IsURN;
            /// <summary>
            /// The value produced for the current row. It is read back as the previous value so
            /// that list picks avoid repeating, and child columns later in the same row read it as
            /// their parent value.
            /// </summary>
            public string LastRandomValue = string.Empty;
        }


        /// <summary>
        /// Path of the last file written to completion; empty when generation has not run or has
        /// failed.
        /// </summary>
        public string generatedFileName = string.Empty;
        /// <summary>
        /// One generator shared by row generation and DegradeString.
        /// </summary>
        private Random myRand = new Random();

        /// <summary>
        /// Works in two phases: parse the chosen template into a column list, then write the rows.
        /// The button's OK dialog result is set whatever the outcome, so success shows only as a
        /// non-empty generatedFileName.
        /// </summary>
        private void bGenerate_Click(object sender, EventArgs e)
        { 

                 
            // Cleared first so that a failed run doesn't leave an earlier file's path behind.
            generatedFileName = string.Empty;

            string inFile = BelneTia.Properties.Settings.Default.ReportsPath + "RDG\\" + cmbRecordType.Text + ".dat";

            List<RDGColumn> columns = new List<RDGColumn>();
            Hashtable hashColumns = new Hashtable();

            //--------------
            StreamReader reader;
            try
            {
                // An open failure, such as a missing file when no template is selected, shows the
                // message and returns before any control is disabled.
                reader = new StreamReader(new FileStream(inFile, FileMode.Open, FileAccess.Read, FileShare.Read));
            }
            catch
            {
                Core.Utils.MyMessageBox("Unable to find file:\n\n" + inFile + "\n\nPlease check the reports folder is set correctly in the options menu.", this,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            RDGColumn col;
            string[] lookups;

            // The URN column goes first in the output but is not registered in hashColumns. Naming
            // URN as a parent therefore ends generation with the failure message, unless the
            // template declares its own URN column.
            RDGColumn urnCol = new RDGColumn();
            urnCol.ColumnName = "URN";
            urnCol.IsURN = true;
            columns.Add(urnCol);

            try
            {
                col = null;
                lookups = null;
                // Lines are read in order and classed by their first character. "[" opens a
                // column, "<" names lookup keys and "{" sets a numeric range. Any other non-blank
                // line is a value: it goes to every key of the latest "<" line or, before one
                // appears, to the column's plain list.
                while (!reader.EndOfStream)
                {
                    string thisLine = reader.ReadLine().Trim();
                    if (thisLine.Length > 0)
                    {
                        if (thisLine.StartsWith("["))
                        {
                            //starting a new column
                            lookups = null;
                            col = new RDGColumn();

                            // For example, "[Town:County]" gives ColumnName "Town" and
                            // ParentColumn "County".
                            col.ColumnName = thisLine.TrimStart('[').TrimEnd(']');

                            int parentStart = col.ColumnName.IndexOf(':');
                            if (parentStart > -1)
                            {
                                col.ParentColumn = col.ColumnName.Substring(parentStart + 1);
                                col.ColumnName = col.ColumnName.Substring(0, parentStart);
                            }

                            columns.Add(col);
                            // A repeated column name makes Hashtable.Add throw, which ends in the
                            // parse error message.
                            hashColumns.Add(col.ColumnName, col);
                        }
                        else if (thisLine.StartsWith("<"))
                        {
                            // These keys stay in force until the next "[" header, and a later "<"
                            // line replaces them. Keys already present keep the values gathered
                            // for them so far.
                            string lkupstr = thisLine.TrimStart('<').TrimEnd('>');
                            lookups = lkupstr.Split(',');
                            foreach (string lkup in lookups)
                            {
                                if (!col.Lookups.Contains(lkup))
                                {
                                    col.Lookups.Add(lkup, new List<string>());
                                }
                            }
                        }

                        else if (thisLine.StartsWith("{"))
                        {
                            //numeric range or pad syntax
                            thisLine = thisLine.TrimStart('{');
                            thisLine = thisLine.TrimEnd('}');

                            // The character right after "{" is skipped when the pad width is read.
                            // "{x5:1/100}" has its colon at 2, so PadNumber is 5 and the range is
                            // 1/100. "{1/100}" has no colon, so colonPos is -1 and the whole text
                            // is split. "{5:1/100}" has its colon at 1, so no width is set.
                            int colonPos = thisLine.IndexOf(':');
                            if (colonPos > 1)
                            {
                                col.PadNumber = int.Parse(thisLine.Substring(1, colonPos - 1));
                            }

                            string[] bounds = thisLine.Substring(colonPos + 1).Split('/');
                            col.IsNumericRange = true;
                            // Both bounds must parse as numbers and a "/" must be present;
                            // otherwise the exception ends in the parse error message.
                            col.LowerValue = double.Parse(bounds[0]);
                            col.UpperValue = double.Parse(bounds[1]);
                        }

                        else if (lookups != null)
                        {
                            //adding items to a lookup section
                            foreach (string lkp in lookups)
                            {
                                ((List<string>)col.Lookups[lkp]).Add(thisLine);
                            }
                        }
                        else
                        {
                            //adding item to a straight list
                            col.Items.Add(thisLine);
                        }
                    }
                }
                reader.Close();
            }
            catch
            {
                // Any exception during parsing lands here. That includes a value, "<" or "{" line
                // before the first "[" header, since col is still null then.
                reader.Close();
                Core.Utils.MyMessageBox("An error has occurred when trying to parse file:\n\n" + inFile, this,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //--------------------


            bGenerate.Enabled = false;
            // The loop below pumps messages with DoEvents, so these controls are disabled to keep
            // the settings and the button still while rows are written.
            bCancel.Enabled = false;
            txtNoRecords.Enabled = false;
            cmbRecordType.Enabled = false;
            tbPopulated.Enabled = false;
            txtExtraColumns.Enabled = false;

            ProgressBar.Position = 0;
            ProgressBar.Visible = true;

            // The output goes to a new temporary path, opened below for exclusive write.
            string outFile = Core.Utils.GenerateTempFile(true) + ".txt";

            StreamWriter writer = null;

            //preload extra column types
            var extracols = int.Parse(txtExtraColumns.Text);
            // Types are drawn once per run, so each extra column keeps the same type in every row.
            var extracoltypes = new int[extracols];
            for (var i = 0; i < extracols; i++ )
            {
                //0 is numeric, 2 is alpha, 1 is date
                extracoltypes[i] = myRand.Next(3);
            }

            try
            {
                writer = new StreamWriter(new FileStream(outFile, FileMode.Create, FileAccess.Write, FileShare.None));
                // Row 1 is the header, so N requested records need N+1 passes, and the data rows
                // get URNs 1 through N.
                int maxURN = int.Parse(txtNoRecords.Text) + 1;
                for (int urn = 1; urn <= maxURN; urn++)
                {
                    StringBuilder line = new StringBuilder();

                
                    foreach (RDGColumn c in columns)
                    {
                       
                        if (urn == 1)
                        {
                            //columns
                            line.Append(c.ColumnName);
                        }
                        else
                        {
                            //data
                            if (c.IsURN)
                            {
                                //URN is the row no.
                                c.LastRandomValue = (urn - 1).ToString();
                            }
                            else if (c.IsNumericRange)
                            {
                                //num range
                                c.LastRandomValue = myRand.Next((int)c.LowerValue, (int)c.UpperValue).ToString();
                                // Fifteen zeros are prefixed and the last PadNumber characters
                                // kept, so "42" with PadNumber 5 gives "00042". A width longer
                                // than the digits plus 15 throws and ends in the failure message.
                                if (c.PadNumber > 0)
                                {
                                    string pad = "000000000000000" + c.LastRandomValue;
                                    c.LastRandomValue = pad.Substring(pad.Length - c.PadNumber);
                                }
                            }
                            else if (c.ParentColumn.Length == 0)
                            {
                                string rand;

                                // With more than one item, picks repeat until one differs from
                                // LastRandomValue, so a column doesn't give the same value in two
                                // consecutive rows.
                                if (c.Items.Count == 1)
                                {
                                    rand = c.Items[0];
                                }
                                else
                                {
                                    do
                                    {
                                        rand = c.Items[myRand.Next(c.Items.Count)];
                                    } while (rand == c.LastRandomValue);
                                }
                                c.LastRandomValue = rand;
                            }
                            else
                            {
                                // The parent's value is whatever it holds at this moment. That is
                                // this row's value if the parent is listed earlier in the
                                // template, otherwise the previous row's. It is read after the
                                // parent's own blanking or degrading.
                                string pcl = ((RDGColumn)hashColumns[c.ParentColumn]).LastRandomValue;

                                if (pcl.Length > 0)
                                {
                                    // A parent value with no matching key, including a degraded
                                    // one, leaves this column empty.
                                    List<String> items = (List<string>)c.Lookups[pcl];

                                    if (items == null)
                                    {
                                        //the lookup doesn't have an entry for this parent
                                        c.LastRandomValue = string.Empty;
                                    }
                                    else
                                    {
                                        string rand;

                                        if (items.Count == 1)
                                        {
                                            rand = items[0];
                                        }
                                        else
                                        {
                                            do
                                            {
                                                rand = items[myRand.Next(items.Count)];
                                            } while (rand == c.LastRandomValue);
                                        }
                                        c.LastRandomValue = rand;
                                    }
                                }
                                else
                                {
                                    //the lookup column has nothing in it
                                    int rnd = myRand.Next(c.Lookups.Count) + 1;

                                    foreach (DictionaryEntry lkp in c.Lookups)
                                    {
                                        rnd--;
                                        if (rnd == 0)
                                        {
                                            //this is the one
                                            List<string> items = (List<string>)lkp.Value;
                                            string rand;

                                            if (items.Count == 1)
                                            {
                                                rand = items[0];
                                            }
                                            else
                                            {
                                                do
                                                {
                                                    rand = items[myRand.Next(items.Count)];
                                                } while (rand == c.LastRandomValue);
                                            }
                                            c.LastRandomValue = rand;
                                        }
                                    }
                                }
                            }

                            // Next(100) yields 0 to 99. At Populated 100 nothing is blanked; at
                            // 90, draws of 91 to 99 blank, about 9 in 100. Only values that
                            // survive are tested against the quality slider in the same way, with
                            // a fresh draw.
                            if (!c.IsURN)
                            {
                                //corrupt data - populated

                                if (myRand.Next(100) > tbPopulated.Value)
                                {
                                    //wipe out
                                    c.LastRandomValue = string.Empty;
                                }
                                else if (myRand.Next(100) > tbDataQuality.Value)
                                {
                                    //scramble
                                    c.LastRandomValue = DegradeString(c.LastRandomValue);
                                }
                            }
                            // URN values are never blanked or degraded, so each data row keeps its
                            // row number.
                            line.Append(c.LastRandomValue);
                        }

                        // Every field is followed by a comma, and the last one on the line is
                        // removed before writing.
                        line.Append(',');
                    }


                    if (extracols > 0)
                    {

                        for (var extcolno = 1; extcolno <= extracols; extcolno++)
                        {
                            if (urn == 1)
                            {
                                line.Append("ExtraCol" + extcolno);
                            }
                            else
                            {
                                // This is the opposite of the test above: an extra column is
                                // filled when the draw is at most the Populated value, and an
                                // unfilled one leaves an empty field.
                                if (myRand.Next(100) <= tbPopulated.Value)
                                {
                                    //doesnt skip this one
                                    switch (extracoltypes[extcolno-1])
                                    {
                                        // Numeric values run from 0 through 99999998.
                                        case 0:
                                            //numeric
                                            line.Append(myRand.Next(99999999));
                                            break;
                                        case 1:
                                            // Dates fall within 2000 days of the fixed start date
                                            // and are written in DateTime's default,
                                            // culture-dependent string form.
                                            line.Append(new DateTime(1923, 1, 1).AddDays(myRand.Next(2000)));
                                            break;
                                        case 2:
                                            // One capital letter from A to W, repeated 1 to 50
                                            // times.
                                            line.Append(new string((char)(65 + myRand.Next(23)), 1+myRand.Next(50)));
                                            break;
                                    }
                                }
                            }
                            line.Append(',');
                        }
                    }

                    //remove last comma
                    line.Remove(line.Length-1, 1);
                    writer.WriteLine(line.ToString());

                    // The percentage of passes done, rounded up. For 3 records maxURN is 4, so the
                    // bar reads 25, 50, 75, 100.
                    ProgressBar.Position = (int) Math.Ceiling((double)urn/maxURN*100);
                    // Lets the form repaint the progress bar while this handler holds the UI
                    // thread.
                    System.Windows.Forms.Application.DoEvents();
                }
                writer.Close();
                // Set only after the writer has closed without error.
                generatedFileName = outFile;
            }
            catch
            {
                // A failure after the file was created leaves the partial file on disk and
                // generatedFileName empty.
                if (writer != null) writer.Close();
                Core.Utils.MyMessageBox("Failed to create random data file.", this, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

			
        }

        /// <summary>
        /// Returns a damaged copy of a value made by one of three random edits; a string of fewer
        /// than two characters becomes empty.
        /// </summary>
        private string DegradeString(string inputValue)
        {
            int len = inputValue.Length;

            if (len > 1)
            {
                switch (myRand.Next(3))
                {
                    // Keeps the first 1 to len-1 characters: "ABCDE" with Next(4) returning 2
                    // gives "ABC".
                    case 0:
                        //truncate from end
                        return inputValue.Substring(0, (1 + myRand.Next(len - 1)));
                    // Keeps the last 0 to len-2 characters: "ABCDE" with Next(4) returning 3 gives
                    // "CDE", and returning 0 gives an empty string.
                    case 1:
                        //truncate from start
                        return inputValue.Substring(len - myRand.Next(len - 1));
                    // Swaps the pair at pos and pos+1, keeping the rest: "ABCDE" with pos 2 gives
                    // "ABDCE". pos is at most len-2, so pos+1 is always a valid index for the pair.
                    case 2:
                        //stuck together characters
                        int pos = myRand.Next(len - 1);
                        string outStr = string.Empty;
                        if (pos > 0)
                        {
                            outStr = inputValue.Substring(0, pos);
                        }

                        //add characters in reverse
                        outStr += inputValue[pos + 1];
                        outStr += inputValue[pos];

                        // Appends whatever follows the swapped pair, if anything does.
                        if (pos + 1 < len - 1)
                        {
                            outStr += inputValue.Substring(pos + 2);
                        }

                        return outStr;
                }
            }

            return string.Empty;

        }

        private void txtNoRecords_EditValueChanged(object sender, EventArgs e)
        {
            // Limits the count to 1 through 10,000,000. Setting Text raises this event again with
            // an in-range value, so it stops there. An emptied box shows 1, selected so that typing
            // replaces it.
            int val;
            if (!int.TryParse(txtNoRecords.Text, out val))
            {
                txtNoRecords.Text = "1";
                txtNoRecords.SelectAll();
                return;
            }
            if (val > 10000000)
            {
                txtNoRecords.Text = "10000000";
            }
            if (val < 1)
            {
                txtNoRecords.Text = "1";
            }
        }


        private void txtExtraColumns_EditValueChanged(object sender, EventArgs e)
        {
            // Caps extra columns at 1000. An emptied box shows 0, selected so that typing replaces
            // it.
            int val;
            if (!int.TryParse(txtExtraColumns.Text, out val))
            {
                txtExtraColumns.Text = "0";
                txtExtraColumns.SelectAll();
                return;
            }
            if (val > 1000)
            {
                txtExtraColumns.Text = "1000";
            }
        }

        #endregion

        /// <summary>
        /// Keeps the quality percentage label in step with its slider, as the Populated slider's
        /// handler does.
        /// </summary>
        private void tbDataQuality_EditValueChanged(object sender, EventArgs e)
        {
            lblPercQuality.Text = tbDataQuality.Value.ToString() + "%";
        }
    }
}
