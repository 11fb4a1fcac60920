/*
 * A modal dialog that asks for a row number. Enter confirms with OK and Escape cancels.
 */
using System.Windows.Forms;

namespace BelneTia
{
	/// <summary>
	/// Asks for a row number to go to; Main reads txtRow after ShowDialog.
	/// </summary>
	public class GoTo : Form
	{
		public TextBox txtRow;
		private Label lblRow;
		private Button bOK;
		private Button bCancel;

		public GoTo()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtRow = new TextBox();
			this.lblRow = new Label();
			this.bOK = new Button();
			this.bCancel = new Button();
			this.SuspendLayout();
			// 
			// lblRow
			// 
			this.lblRow.AutoSize = true;
			this.lblRow.Location = new System.Drawing.Point(12, 16);
			this.lblRow.Name = "lblRow";
			this.lblRow.Text = "Row number:";
			// 
			// txtRow
			// 
			this.txtRow.Location = new System.Drawing.Point(100, 12);
			this.txtRow.Name = "txtRow";
			this.txtRow.Size = new System.Drawing.Size(100, 21);
			this.txtRow.TabIndex = 0;
			// 
			// bOK
			// 
			this.bOK.DialogResult = DialogResult.OK;
			this.bOK.Location = new System.Drawing.Point(44, 48);
			this.bOK.Name = "bOK";
			this.bOK.Text = "OK";
			this.bOK.TabIndex = 1;
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(125, 48);
			this.bCancel.Name = "bCancel";
			this.bCancel.Text = "Cancel";
			this.bCancel.TabIndex = 2;
			// 
			// GoTo
			// 
			this.AcceptButton = this.bOK;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(214, 84);
			this.Controls.Add(this.lblRow);
			this.Controls.Add(this.txtRow);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.bCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "GoTo";
			this.Text = "Go To";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
