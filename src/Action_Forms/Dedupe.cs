/*
 * Shows one checked list of columns under a label. The Run and Cancel buttons close the dialog
 * through their DialogResult values, and the form holds no other logic.
 */
using System.Windows.Forms;

namespace BelneTia.Action_Forms
{
    /// <summary>
    /// Asks for the key columns of a deduplication; Main fills clbColumns (all checked) and reads
    /// its checked indices after ShowDialog.
    /// </summary>
    public class Dedupe : Form
    {
        public CheckedListBox clbColumns;
        private Label lblColumns;
        private Button bOK;
        private Button bCancel;

        public Dedupe()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.clbColumns = new CheckedListBox();
            this.lblColumns = new Label();
            this.bOK = new Button();
            this.bCancel = new Button();
            this.SuspendLayout();
            // 
            // lblColumns
            // 
            this.lblColumns.AutoSize = true;
            this.lblColumns.Location = new System.Drawing.Point(12, 10);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Text = "Rows are duplicates when these columns match:";
            // 
            // clbColumns
            // 
            this.clbColumns.CheckOnClick = true;
            this.clbColumns.IntegralHeight = false;
            this.clbColumns.Location = new System.Drawing.Point(12, 30);
            this.clbColumns.Name = "clbColumns";
            this.clbColumns.Size = new System.Drawing.Size(260, 180);
            this.clbColumns.TabIndex = 0;
            // 
            // bOK
            // 
            this.bOK.DialogResult = DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(116, 220);
            this.bOK.Name = "bOK";
            this.bOK.Text = "Run";
            this.bOK.TabIndex = 1;
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(197, 220);
            this.bCancel.Name = "bCancel";
            this.bCancel.Text = "Cancel";
            this.bCancel.TabIndex = 2;
            // 
            // Dedupe
            // 
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(284, 256);
            this.Controls.Add(this.lblColumns);
            this.Controls.Add(this.clbColumns);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Dedupe";
            this.Text = "Deduplication";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
