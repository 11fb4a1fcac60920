namespace BelneTia
{
    partial class Filter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Filter));
            this.rulesGrid = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Action = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Variable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bCancel = new System.Windows.Forms.Button();
            this.bFilter = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbMatchStyle = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bAddRule = new System.Windows.Forms.Button();
            this.bRemoveRule = new System.Windows.Forms.Button();
            this.chkRowLimit = new System.Windows.Forms.CheckBox();
            this.txtRowLimit = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStripSource = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.rulesGrid)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRowLimit.Properties)).BeginInit();
            this.toolStripSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // rulesGrid
            // 
            this.rulesGrid.AllowUserToAddRows = false;
            this.rulesGrid.AllowUserToDeleteRows = false;
            this.rulesGrid.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(234, 244, 255);
            alternatingRowStyle.ForeColor = System.Drawing.Color.Black;
            this.rulesGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.rulesGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.rulesGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.rulesGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.rulesGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rulesGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.rulesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.rulesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.Action,
            this.Variable});
            this.rulesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rulesGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.rulesGrid.GridColor = System.Drawing.Color.LightGray;
            this.rulesGrid.Location = new System.Drawing.Point(0, 0);
            this.rulesGrid.MultiSelect = false;
            this.rulesGrid.Name = "rulesGrid";
            this.rulesGrid.RowHeadersVisible = false;
            this.rulesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.rulesGrid.ShowEditingIcon = false;
            this.rulesGrid.Size = new System.Drawing.Size(468, 119);
            this.rulesGrid.TabIndex = 1;
            this.rulesGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.rulesGrid_CellEnter);
            this.rulesGrid.SelectionChanged += new System.EventHandler(this.rulesGrid_SelectionChanged);
            this.rulesGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.rulesGrid_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            columnCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = columnCellStyle;
            this.dataGridViewTextBoxColumn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dataGridViewTextBoxColumn1.HeaderText = "Column";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Action
            // 
            this.Action.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Action.HeaderText = "Condition";
            this.Action.Name = "Action";
            // 
            // Variable
            // 
            this.Variable.HeaderText = "Value";
            this.Variable.Name = "Variable";
            this.Variable.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rulesGrid);
            this.panel1.Location = new System.Drawing.Point(12, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(470, 121);
            this.panel1.TabIndex = 1;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(488, 182);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(73, 22);
            this.bCancel.TabIndex = 7;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bFilter
            // 
            this.bFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bFilter.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bFilter.Location = new System.Drawing.Point(409, 182);
            this.bFilter.Name = "bFilter";
            this.bFilter.Size = new System.Drawing.Size(73, 22);
            this.bFilter.TabIndex = 6;
            this.bFilter.Text = "Filter";
            this.bFilter.UseVisualStyleBackColor = true;
            this.bFilter.Click += new System.EventHandler(this.bFilter_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Match";
            // 
            // cmbMatchStyle
            // 
            this.cmbMatchStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMatchStyle.FormattingEnabled = true;
            this.cmbMatchStyle.Items.AddRange(new object[] {
            "all",
            "any",
            "none"});
            this.cmbMatchStyle.Location = new System.Drawing.Point(53, 28);
            this.cmbMatchStyle.Name = "cmbMatchStyle";
            this.cmbMatchStyle.Size = new System.Drawing.Size(58, 21);
            this.cmbMatchStyle.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(117, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "of the rules below";
            // 
            // bAddRule
            // 
            this.bAddRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bAddRule.Location = new System.Drawing.Point(488, 55);
            this.bAddRule.Name = "bAddRule";
            this.bAddRule.Size = new System.Drawing.Size(73, 22);
            this.bAddRule.TabIndex = 2;
            this.bAddRule.Text = "Add";
            this.bAddRule.UseVisualStyleBackColor = true;
            this.bAddRule.Click += new System.EventHandler(this.bAddRule_Click);
            // 
            // bRemoveRule
            // 
            this.bRemoveRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bRemoveRule.Location = new System.Drawing.Point(488, 83);
            this.bRemoveRule.Name = "bRemoveRule";
            this.bRemoveRule.Size = new System.Drawing.Size(73, 22);
            this.bRemoveRule.TabIndex = 3;
            this.bRemoveRule.Text = "Remove";
            this.bRemoveRule.UseVisualStyleBackColor = true;
            this.bRemoveRule.Click += new System.EventHandler(this.bRemoveRule_Click);
            // 
            // chkRowLimit
            // 
            this.chkRowLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkRowLimit.AutoSize = true;
            this.chkRowLimit.Location = new System.Drawing.Point(13, 186);
            this.chkRowLimit.Name = "chkRowLimit";
            this.chkRowLimit.Size = new System.Drawing.Size(101, 17);
            this.chkRowLimit.TabIndex = 4;
            this.chkRowLimit.Text = "Limit to the first";
            this.chkRowLimit.UseVisualStyleBackColor = true;
            this.chkRowLimit.CheckedChanged += new System.EventHandler(this.chkRowLimit_CheckedChanged);
            // 
            // txtRowLimit
            // 
            this.txtRowLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtRowLimit.Enabled = false;
            this.txtRowLimit.Location = new System.Drawing.Point(120, 184);
            this.txtRowLimit.Name = "txtRowLimit";
            this.txtRowLimit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtRowLimit.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtRowLimit.Properties.Mask.EditMask = "d";
            this.txtRowLimit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtRowLimit.Properties.MaxLength = 4;
            this.txtRowLimit.Properties.NullText = "1";
            this.txtRowLimit.Size = new System.Drawing.Size(72, 20);
            this.txtRowLimit.TabIndex = 5;
            this.txtRowLimit.EditValueChanged += new System.EventHandler(this.txtRowLimit_EditValueChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(198, 187);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "rows";
            // 
            // toolStripSource
            // 
            this.toolStripSource.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripSource.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSource.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.tsbSave});
            this.toolStripSource.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripSource.Location = new System.Drawing.Point(0, 0);
            this.toolStripSource.Name = "toolStripSource";
            this.toolStripSource.Size = new System.Drawing.Size(573, 25);
            this.toolStripSource.TabIndex = 30;
            this.toolStripSource.Text = "toolStrip1";
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = global::BelneTia.Properties.Resources.open;
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbOpen.Text = "Open Filter";
            this.tsbOpen.Click += new System.EventHandler(this.tsbOpen_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Enabled = false;
            this.tsbSave.Image = global::BelneTia.Properties.Resources.save;
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(23, 22);
            this.tsbSave.Text = "Save Filter";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Open";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Title = "Save";
            // 
            // Filter
            // 
            this.AcceptButton = this.bFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(573, 216);
            this.Controls.Add(this.toolStripSource);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRowLimit);
            this.Controls.Add(this.chkRowLimit);
            this.Controls.Add(this.bRemoveRule);
            this.Controls.Add(this.bAddRule);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbMatchStyle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bFilter);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(540, 217);
            this.Name = "Filter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter";
            this.Load += new System.EventHandler(this.Filter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rulesGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtRowLimit.Properties)).EndInit();
            this.toolStripSource.ResumeLayout(false);
            this.toolStripSource.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView rulesGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bAddRule;
        private System.Windows.Forms.Button bRemoveRule;
        public System.Windows.Forms.ComboBox cmbMatchStyle;
        public DevExpress.XtraEditors.TextEdit txtRowLimit;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckBox chkRowLimit;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn Action;
        private System.Windows.Forms.DataGridViewTextBoxColumn Variable;
        private System.Windows.Forms.ToolStrip toolStripSource;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripButton tsbSave;
        public System.Windows.Forms.OpenFileDialog openFileDialog;
        public System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
