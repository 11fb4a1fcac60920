/*
 * Shows a fixed dialog of labelled controls in which cmbMode starts on Text and Descending is
 * unchecked. The Sort and Cancel buttons close the dialog through their DialogResult values.
 */
using System.Windows.Forms;

namespace BelneTia.Action_Forms
{
    /// <summary>
    /// Asks for the column, the ProcessorSortMode (cmbMode index) and the direction of a sort; Main
    /// fills cmbColumn and reads the choices after ShowDialog.
    /// </summary>
    public class Sort : Form
    {
        public ComboBox cmbColumn;
        public ComboBox cmbMode;
        public CheckBox chkDescending;
        private Label lblColumn;
        private Label lblMode;
        private Button bOK;
        private Button bCancel;

        public Sort()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.cmbColumn = new ComboBox();
            this.cmbMode = new ComboBox();
            this.chkDescending = new CheckBox();
            this.lblColumn = new Label();
            this.lblMode = new Label();
            this.bOK = new Button();
            this.bCancel = new Button();
            this.SuspendLayout();
            // 
            // lblColumn
            // 
            this.lblColumn.AutoSize = true;
            this.lblColumn.Location = new System.Drawing.Point(12, 15);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Text = "Column:";
            // 
            // cmbColumn
            // 
            this.cmbColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbColumn.Location = new System.Drawing.Point(80, 12);
            this.cmbColumn.Name = "cmbColumn";
            this.cmbColumn.Size = new System.Drawing.Size(170, 21);
            this.cmbColumn.TabIndex = 0;
            // 
            // lblMode
            // 
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new System.Drawing.Point(12, 42);
            this.lblMode.Name = "lblMode";
            this.lblMode.Text = "Sort as:";
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMode.Items.AddRange(new object[] { "Text", "Numeric", "Date", "Length" });
            this.cmbMode.Location = new System.Drawing.Point(80, 39);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(170, 21);
            this.cmbMode.SelectedIndex = 0;
            this.cmbMode.TabIndex = 1;
            // 
            // chkDescending
            // 
            this.chkDescending.AutoSize = true;
            this.chkDescending.Location = new System.Drawing.Point(80, 68);
            this.chkDescending.Name = "chkDescending";
            this.chkDescending.Text = "Descending";
            this.chkDescending.TabIndex = 2;
            // 
            // bOK
            // 
            this.bOK.DialogResult = DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(94, 98);
            this.bOK.Name = "bOK";
            this.bOK.Text = "Sort";
            this.bOK.TabIndex = 3;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(175, 98);
            this.bCancel.Name = "bCancel";
            this.bCancel.Text = "Cancel";
            this.bCancel.TabIndex = 4;
            // 
            // Sort
            // 
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(264, 134);
            this.Controls.Add(this.lblColumn);
            this.Controls.Add(this.cmbColumn);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.chkDescending);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Sort";
            this.Text = "Sort";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
