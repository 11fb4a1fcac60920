/*
 * Builds a modal options dialog whose ticked list items and casing, white-space and line-break
 * choices stay readable through the public controls. Every check or option change calls
 * UpdateButtons, which enables Run only when an item is ticked and some option would change text.
 * Load sizes the single column to items already in lvFields, so they should be added before the
 * form is shown.
 */
using System;
using System.Windows.Forms;

namespace BelneTia.Action_Forms
{
    public class Tidy : Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox gbCasing;
        public RadioButton rbUpperCase;
        public RadioButton rbNoChange;
        public RadioButton rbTitleCase;
        public RadioButton rbLowerCase;
        private GroupBox gbWhiteSpace;
        public CheckBox cbTrimTrailing;
        public CheckBox cbTrimLeading;
        private Button bCancel;
        private Button bRun;
        private Button bSelectAll;
        private Button bSelectNone;
        public RadioButton rbSentenceCase;
        public ListView lvFields;
        private ColumnHeader columnHeader1;
        public CheckBox cbCompactInner;
        public CheckBox cbReplaceLinebreaks;
        private GroupBox bgLinebreaks;
        public TextBox txtReplaceLinebreaksValue;

        public Tidy()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbCasing = new GroupBox();
            this.rbSentenceCase = new RadioButton();
            this.rbTitleCase = new RadioButton();
            this.rbLowerCase = new RadioButton();
            this.rbUpperCase = new RadioButton();
            this.rbNoChange = new RadioButton();
            this.gbWhiteSpace = new GroupBox();
            this.cbCompactInner = new CheckBox();
            this.cbTrimTrailing = new CheckBox();
            this.cbTrimLeading = new CheckBox();
            this.bCancel = new Button();
            this.bRun = new Button();
            this.bSelectAll = new Button();
            this.bSelectNone = new Button();
            this.lvFields = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.cbReplaceLinebreaks = new CheckBox();
            this.bgLinebreaks = new GroupBox();
            this.txtReplaceLinebreaksValue = new TextBox();
            this.gbCasing.SuspendLayout();
            this.gbWhiteSpace.SuspendLayout();
            this.bgLinebreaks.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCasing
            // 
            this.gbCasing.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.gbCasing.Controls.Add(this.rbSentenceCase);
            this.gbCasing.Controls.Add(this.rbTitleCase);
            this.gbCasing.Controls.Add(this.rbLowerCase);
            this.gbCasing.Controls.Add(this.rbUpperCase);
            this.gbCasing.Controls.Add(this.rbNoChange);
            this.gbCasing.Location = new System.Drawing.Point(12, 201);
            this.gbCasing.Name = "gbCasing";
            this.gbCasing.Size = new System.Drawing.Size(111, 144);
            this.gbCasing.TabIndex = 4;
            this.gbCasing.TabStop = false;
            this.gbCasing.Text = "Casing";
            // 
            // rbSentenceCase
            // 
            this.rbSentenceCase.AutoSize = true;
            this.rbSentenceCase.Location = new System.Drawing.Point(6, 112);
            this.rbSentenceCase.Name = "rbSentenceCase";
            this.rbSentenceCase.Size = new System.Drawing.Size(97, 17);
            this.rbSentenceCase.TabIndex = 4;
            this.rbSentenceCase.Text = "Sentence Case";
            this.rbSentenceCase.UseVisualStyleBackColor = true;
            this.rbSentenceCase.CheckedChanged += new EventHandler(this.rbCasing_CheckedChanged);
            // 
            // rbTitleCase
            // 
            this.rbTitleCase.AutoSize = true;
            this.rbTitleCase.Location = new System.Drawing.Point(6, 89);
            this.rbTitleCase.Name = "rbTitleCase";
            this.rbTitleCase.Size = new System.Drawing.Size(72, 17);
            this.rbTitleCase.TabIndex = 3;
            this.rbTitleCase.Text = "Title Case";
            this.rbTitleCase.UseVisualStyleBackColor = true;
            this.rbTitleCase.CheckedChanged += new EventHandler(this.rbCasing_CheckedChanged);
            // 
            // rbLowerCase
            // 
            this.rbLowerCase.AutoSize = true;
            this.rbLowerCase.Location = new System.Drawing.Point(6, 66);
            this.rbLowerCase.Name = "rbLowerCase";
            this.rbLowerCase.Size = new System.Drawing.Size(81, 17);
            this.rbLowerCase.TabIndex = 2;
            this.rbLowerCase.Text = "Lower Case";
            this.rbLowerCase.UseVisualStyleBackColor = true;
            this.rbLowerCase.CheckedChanged += new EventHandler(this.rbCasing_CheckedChanged);
            // 
            // rbUpperCase
            // 
            this.rbUpperCase.AutoSize = true;
            this.rbUpperCase.Location = new System.Drawing.Point(6, 43);
            this.rbUpperCase.Name = "rbUpperCase";
            this.rbUpperCase.Size = new System.Drawing.Size(81, 17);
            this.rbUpperCase.TabIndex = 1;
            this.rbUpperCase.Text = "Upper Case";
            this.rbUpperCase.UseVisualStyleBackColor = true;
            this.rbUpperCase.CheckedChanged += new EventHandler(this.rbCasing_CheckedChanged);
            // 
            // rbNoChange
            // 
            this.rbNoChange.AutoSize = true;
            this.rbNoChange.Checked = true;
            this.rbNoChange.Location = new System.Drawing.Point(6, 20);
            this.rbNoChange.Name = "rbNoChange";
            this.rbNoChange.Size = new System.Drawing.Size(76, 17);
            this.rbNoChange.TabIndex = 0;
            this.rbNoChange.TabStop = true;
            this.rbNoChange.Text = "No change";
            this.rbNoChange.UseVisualStyleBackColor = true;
            this.rbNoChange.CheckedChanged += new EventHandler(this.rbCasing_CheckedChanged);
            // 
            // gbWhiteSpace
            // 
            this.gbWhiteSpace.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.gbWhiteSpace.Controls.Add(this.cbCompactInner);
            this.gbWhiteSpace.Controls.Add(this.cbTrimTrailing);
            this.gbWhiteSpace.Controls.Add(this.cbTrimLeading);
            this.gbWhiteSpace.Location = new System.Drawing.Point(129, 201);
            this.gbWhiteSpace.Name = "gbWhiteSpace";
            this.gbWhiteSpace.Size = new System.Drawing.Size(111, 144);
            this.gbWhiteSpace.TabIndex = 5;
            this.gbWhiteSpace.TabStop = false;
            this.gbWhiteSpace.Text = "White Space";
            // 
            // cbCompactInner
            // 
            this.cbCompactInner.AutoSize = true;
            this.cbCompactInner.Location = new System.Drawing.Point(6, 66);
            this.cbCompactInner.Name = "cbCompactInner";
            this.cbCompactInner.Size = new System.Drawing.Size(97, 17);
            this.cbCompactInner.TabIndex = 2;
            this.cbCompactInner.Text = "Compact Inner";
            this.cbCompactInner.UseVisualStyleBackColor = true;
            this.cbCompactInner.CheckedChanged += new EventHandler(this.cbCompactInner_CheckedChanged);
            // 
            // cbTrimTrailing
            // 
            this.cbTrimTrailing.AutoSize = true;
            this.cbTrimTrailing.Location = new System.Drawing.Point(6, 43);
            this.cbTrimTrailing.Name = "cbTrimTrailing";
            this.cbTrimTrailing.Size = new System.Drawing.Size(83, 17);
            this.cbTrimTrailing.TabIndex = 1;
            this.cbTrimTrailing.Text = "Trim Trailing";
            this.cbTrimTrailing.UseVisualStyleBackColor = true;
            this.cbTrimTrailing.CheckedChanged += new EventHandler(this.cbTrimTrailing_CheckedChanged);
            // 
            // cbTrimLeading
            // 
            this.cbTrimLeading.AutoSize = true;
            this.cbTrimLeading.Location = new System.Drawing.Point(6, 20);
            this.cbTrimLeading.Name = "cbTrimLeading";
            this.cbTrimLeading.Size = new System.Drawing.Size(86, 17);
            this.cbTrimLeading.TabIndex = 0;
            this.cbTrimLeading.Text = "Trim Leading";
            this.cbTrimLeading.UseVisualStyleBackColor = true;
            this.cbTrimLeading.CheckedChanged += new EventHandler(this.cbTrimLeading_CheckedChanged);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(368, 351);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(73, 22);
            this.bCancel.TabIndex = 100;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new EventHandler(this.bCancel_Click);
            // 
            // bRun
            // 
            this.bRun.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bRun.DialogResult = DialogResult.OK;
            this.bRun.Location = new System.Drawing.Point(289, 351);
            this.bRun.Name = "bRun";
            this.bRun.Size = new System.Drawing.Size(73, 22);
            this.bRun.TabIndex = 99;
            this.bRun.Text = "Run";
            this.bRun.UseVisualStyleBackColor = true;
            this.bRun.Click += new EventHandler(this.bRun_Click);
            // 
            // bSelectAll
            // 
            this.bSelectAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bSelectAll.Location = new System.Drawing.Point(368, 12);
            this.bSelectAll.Name = "bSelectAll";
            this.bSelectAll.Size = new System.Drawing.Size(73, 22);
            this.bSelectAll.TabIndex = 2;
            this.bSelectAll.Text = "Select All";
            this.bSelectAll.UseVisualStyleBackColor = true;
            this.bSelectAll.Click += new EventHandler(this.bSelectAll_Click);
            // 
            // bSelectNone
            // 
            this.bSelectNone.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bSelectNone.Location = new System.Drawing.Point(368, 40);
            this.bSelectNone.Name = "bSelectNone";
            this.bSelectNone.Size = new System.Drawing.Size(73, 22);
            this.bSelectNone.TabIndex = 3;
            this.bSelectNone.Text = "Select None";
            this.bSelectNone.UseVisualStyleBackColor = true;
            this.bSelectNone.Click += new EventHandler(this.bSelectNone_Click);
            // 
            // lvFields
            // 
            this.lvFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvFields.CheckBoxes = true;
            this.lvFields.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.lvFields.FullRowSelect = true;
            this.lvFields.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvFields.HideSelection = false;
            this.lvFields.Location = new System.Drawing.Point(12, 12);
            this.lvFields.MultiSelect = false;
            this.lvFields.Name = "lvFields";
            this.lvFields.Size = new System.Drawing.Size(350, 183);
            this.lvFields.TabIndex = 1;
            this.lvFields.UseCompatibleStateImageBehavior = false;
            this.lvFields.View = View.Details;
            this.lvFields.ItemChecked += new ItemCheckedEventHandler(this.lvFields_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Column Name";
            this.columnHeader1.Width = 105;
            // 
            // cbReplaceLinebreaks
            // 
            this.cbReplaceLinebreaks.AutoSize = true;
            this.cbReplaceLinebreaks.Location = new System.Drawing.Point(6, 20);
            this.cbReplaceLinebreaks.Name = "cbReplaceLinebreaks";
            this.cbReplaceLinebreaks.Size = new System.Drawing.Size(91, 17);
            this.cbReplaceLinebreaks.TabIndex = 8;
            this.cbReplaceLinebreaks.Text = "Replace with:";
            this.cbReplaceLinebreaks.UseVisualStyleBackColor = true;
            this.cbReplaceLinebreaks.CheckedChanged += new EventHandler(this.cbReplaceLinebreaks_CheckedChanged);
            // 
            // bgLinebreaks
            // 
            this.bgLinebreaks.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bgLinebreaks.Controls.Add(this.txtReplaceLinebreaksValue);
            this.bgLinebreaks.Controls.Add(this.cbReplaceLinebreaks);
            this.bgLinebreaks.Location = new System.Drawing.Point(246, 201);
            this.bgLinebreaks.Name = "bgLinebreaks";
            this.bgLinebreaks.Size = new System.Drawing.Size(116, 144);
            this.bgLinebreaks.TabIndex = 6;
            this.bgLinebreaks.TabStop = false;
            this.bgLinebreaks.Text = "Line Breaks";
            // 
            // txtReplaceLinebreaksValue
            // 
            this.txtReplaceLinebreaksValue.Location = new System.Drawing.Point(25, 43);
            this.txtReplaceLinebreaksValue.Name = "txtReplaceLinebreaksValue";
            this.txtReplaceLinebreaksValue.Size = new System.Drawing.Size(45, 21);
            this.txtReplaceLinebreaksValue.TabIndex = 9;
            // 
            // Tidy
            // 
            this.AcceptButton = this.bRun;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(453, 385);
            this.Controls.Add(this.bgLinebreaks);
            this.Controls.Add(this.lvFields);
            this.Controls.Add(this.bSelectNone);
            this.Controls.Add(this.bSelectAll);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bRun);
            this.Controls.Add(this.gbCasing);
            this.Controls.Add(this.gbWhiteSpace);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(461, 413);
            this.Name = "Tidy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tidy";
            this.Load += new EventHandler(this.Tidy_Load);
            this.gbCasing.ResumeLayout(false);
            this.gbCasing.PerformLayout();
            this.gbWhiteSpace.ResumeLayout(false);
            this.gbWhiteSpace.PerformLayout();
            this.bgLinebreaks.ResumeLayout(false);
            this.bgLinebreaks.PerformLayout();
            this.ResumeLayout(false);
        }

        private void Tidy_Load(object sender, EventArgs e)
        {
            // Needed on load because the designer leaves Run and the replacement text box enabled;
            // this aligns both with the starting state of No change and nothing ticked.
            UpdateButtons(0);

            SetGridColumnWidth(lvFields);
        }

        /// <summary>
        /// forcedCountUpdate is added to the checked count, and every call in this form passes 0.
        /// Example: two items ticked with only Trim Leading gives 2 &gt; 0 and a true option, so
        /// Run is enabled; untick every item and Run is disabled whatever the options.
        /// </summary>
        private void UpdateButtons(int forcedCountUpdate)
        {
            if ((lvFields.CheckedIndices.Count + forcedCountUpdate) > 0 && (rbNoChange.Checked == false || cbTrimLeading.Checked || cbTrimTrailing.Checked || cbCompactInner.Checked || cbReplaceLinebreaks.Checked))
                bRun.Enabled = true;
            else
                bRun.Enabled = false;

            if (cbReplaceLinebreaks.Checked)
                txtReplaceLinebreaksValue.Enabled = true;
            else
                txtReplaceLinebreaksValue.Enabled = false;
        }

        private void SetGridColumnWidth(ListView lv)
        {
            int maxWidth, w;

            // The extra W adds about one wide character of margin, and the header sets the
            // minimum, so an empty list still shows the whole header; at least one column must
            // exist.
            System.Drawing.Size textSize = TextRenderer.MeasureText(lv.Columns[0].Text + "W", lv.Font);

            maxWidth = textSize.Width;

            for (int itemIndex = 0; (itemIndex < lv.Items.Count); itemIndex++)
            {
                w = TextRenderer.MeasureText(lv.Items[itemIndex].Text + "W", lv.Font).Width;

                if (w > maxWidth)
                    maxWidth = w;
            }

            lv.Columns[0].Width = maxWidth;
        }

        private void bSelectAll_Click(object sender, EventArgs e)
        {
            lvFields.BeginUpdate();

            for (int itemIndex = 0; (itemIndex < lvFields.Items.Count); itemIndex++)
                lvFields.Items[itemIndex].Checked = true;

            lvFields.EndUpdate();

            // Each Checked change also raises ItemChecked; this last call settles Run's state
            // after the loop, even when the list is empty and no event fires.
            UpdateButtons(0);
        }

        private void bSelectNone_Click(object sender, EventArgs e)
        {
            lvFields.BeginUpdate();

            for (int itemIndex = 0; (itemIndex < lvFields.Items.Count); itemIndex++)
                lvFields.Items[itemIndex].Checked = false;

            lvFields.EndUpdate();

            UpdateButtons(0);
        }

        /// <summary>
        /// Shared by all five casing buttons; a switch raises CheckedChanged on both the old and
        /// the new button, so this runs twice with the same result.
        /// </summary>
        private void rbCasing_CheckedChanged(object sender, EventArgs e)
        {
            UpdateButtons(0);
        }

        private void cbTrimLeading_CheckedChanged(object sender, EventArgs e)
        {
            UpdateButtons(0);
        }

        private void cbTrimTrailing_CheckedChanged(object sender, EventArgs e)
        {
            UpdateButtons(0);
        }

        /// <summary>
        /// The form closes through the button's DialogResult of OK, not through this handler.
        /// </summary>
        private void bRun_Click(object sender, EventArgs e) { }

        private void bCancel_Click(object sender, EventArgs e) { }

        /// <summary>
        /// ItemChecked is raised after the state changes, so CheckedIndices already includes it and
        /// 0 is enough.
        /// </summary>
        private void lvFields_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            UpdateButtons(0);
        }

        private void cbCompactInner_CheckedChanged(object sender, EventArgs e)
        {
            UpdateButtons(0);
        }

        private void cbReplaceLinebreaks_CheckedChanged(object sender, EventArgs e)
        {
            UpdateButtons(0);
        }
    }
}
