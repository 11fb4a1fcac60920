/*
 * Collects a target column, a populate type and that type's settings in a fixed dialog, one
 * labelled row per input. Rows are laid out by AddRow and run down the form in tab order.
 * cmbType's handler switches which inputs can be used. The choice is read back as a
 * ProcessorAutoPopulateTypes value cast from the list index.
 */
using System;
using System.Windows.Forms;
using BelneTia.Core;

namespace BelneTia.Action_Forms
{
    /// <summary>
    /// Asks for the target column, the ProcessorAutoPopulateTypes (cmbType index) and its inputs;
    /// Main fills the column lists and reads the choices after ShowDialog. Only the inputs of the
    /// chosen type are enabled.
    /// </summary>
    public class AutoPopulate : Form
    {
        public ComboBox cmbColumn;
        public ComboBox cmbType;
        /// <summary>
        /// Takes whole numbers from minus to plus one trillion and starts at 1.
        /// </summary>
        public NumericUpDown numStart;
        public TextBox txtText;
        public CheckedListBox clbColumns;
        public ComboBox cmbSource;
        public TextBox txtSeparator;
        public NumericUpDown numElement;
        public NumericUpDown numLength;
        /// <summary>
        /// Holds at most one character and defaults to "0".
        /// </summary>
        public TextBox txtPadChar;
        public ComboBox cmbDirection;
        private Button bOK;
        private Button bCancel;

        public AutoPopulate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// cmbType's index is set last, after its handler is attached and every input exists. That
        /// assignment fires the handler once, so the form opens with only the Auto number inputs
        /// enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbColumn = new ComboBox();
            this.cmbType = new ComboBox();
            this.numStart = new NumericUpDown();
            this.txtText = new TextBox();
            this.clbColumns = new CheckedListBox();
            this.cmbSource = new ComboBox();
            this.txtSeparator = new TextBox();
            this.numElement = new NumericUpDown();
            this.numLength = new NumericUpDown();
            this.txtPadChar = new TextBox();
            this.cmbDirection = new ComboBox();
            this.bOK = new Button();
            this.bCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numElement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbColumn
            // 
            this.cmbColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbColumn.Name = "cmbColumn";
            AddRow("Target column:", this.cmbColumn, 12);
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] { "Auto number", "GUID", "Text value", "From columns", "From element", "Padding" });
            this.cmbType.Name = "cmbType";
            this.cmbType.SelectedIndexChanged += new EventHandler(this.cmbType_SelectedIndexChanged);
            AddRow("Populate with:", this.cmbType, 39);
            // 
            // numStart
            // 
            this.numStart.Maximum = 1000000000000M;
            this.numStart.Minimum = -1000000000000M;
            this.numStart.Value = 1;
            this.numStart.Name = "numStart";
            AddRow("Start number:", this.numStart, 66);
            // 
            // txtText
            // 
            this.txtText.Name = "txtText";
            AddRow("Text:", this.txtText, 93);
            // 
            // clbColumns
            // 
            this.clbColumns.CheckOnClick = true;
            this.clbColumns.IntegralHeight = false;
            this.clbColumns.Name = "clbColumns";
            AddRow("Columns:", this.clbColumns, 120);
            this.clbColumns.Height = 80;
            // 
            // cmbSource
            // 
            this.cmbSource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSource.Name = "cmbSource";
            AddRow("Split column:", this.cmbSource, 208);
            // 
            // txtSeparator
            // 
            this.txtSeparator.Name = "txtSeparator";
            AddRow("Separator:", this.txtSeparator, 235);
            // 
            // numElement
            // 
            this.numElement.Minimum = 1;
            this.numElement.Maximum = 10000;
            this.numElement.Name = "numElement";
            AddRow("Element number:", this.numElement, 262);
            // 
            // numLength
            // 
            this.numLength.Minimum = 1;
            this.numLength.Maximum = 10000;
            this.numLength.Value = 10;
            this.numLength.Name = "numLength";
            AddRow("Pad to length:", this.numLength, 289);
            // 
            // txtPadChar
            // 
            this.txtPadChar.MaxLength = 1;
            this.txtPadChar.Text = "0";
            this.txtPadChar.Name = "txtPadChar";
            AddRow("Pad character:", this.txtPadChar, 316);
            // 
            // cmbDirection
            // 
            this.cmbDirection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDirection.Items.AddRange(new object[] { "Left", "Right" });
            this.cmbDirection.SelectedIndex = 0;
            this.cmbDirection.Name = "cmbDirection";
            AddRow("Pad on the:", this.cmbDirection, 343);
            // 
            // bOK
            // 
            this.bOK.DialogResult = DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(144, 378);
            this.bOK.Name = "bOK";
            this.bOK.Text = "Run";
            this.bOK.TabIndex = 11;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(225, 378);
            this.bCancel.Name = "bCancel";
            this.bCancel.Text = "Cancel";
            this.bCancel.TabIndex = 12;
            // 
            // AutoPopulate
            // 
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(314, 414);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "AutoPopulate";
            this.Text = "Auto Populate";
            ((System.ComponentModel.ISupportInitialize)(this.numStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numElement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.cmbType.SelectedIndex = 0;
        }

        /// <summary>
        /// Places an input with its label on the line at top.
        /// </summary>
        private void AddRow(string text, Control input, int top)
        {
            // The label sits 3 pixels lower than its input so their text lines up. Every input
            // gets the same 180 by 21 size, and the caller may override it afterwards, as
            // clbColumns does with its height of 80.
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(12, top + 3);
            label.Text = text;
            input.Location = new System.Drawing.Point(120, top);
            input.Size = new System.Drawing.Size(180, 21);
            // Each earlier row added two controls, a label and an input, so halving the count
            // numbers the inputs 0, 1, 2 and so on. The eleven rows take tab indices 0 to 10,
            // which is why the buttons use 11 and 12. Adding any other control before the rows
            // would shift this numbering.
            input.TabIndex = this.Controls.Count / 2;
            this.Controls.Add(label);
            this.Controls.Add(input);
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is cast straight to the enum, so cmbType's items must stay in the order of
            // the enum's numeric values.
            ProcessorAutoPopulateTypes type = (ProcessorAutoPopulateTypes)cmbType.SelectedIndex;
            numStart.Enabled = type == ProcessorAutoPopulateTypes.AutoNumber;
            txtText.Enabled = type == ProcessorAutoPopulateTypes.TextValue;
            clbColumns.Enabled = type == ProcessorAutoPopulateTypes.FromColumns;
            cmbSource.Enabled = numElement.Enabled = type == ProcessorAutoPopulateTypes.FromElement;
            // The separator is shared: it joins the checked columns for From columns and splits
            // the source column for From element.
            txtSeparator.Enabled = type == ProcessorAutoPopulateTypes.FromColumns || type == ProcessorAutoPopulateTypes.FromElement;
            numLength.Enabled = txtPadChar.Enabled = cmbDirection.Enabled = type == ProcessorAutoPopulateTypes.Padding;
        }
    }
}
