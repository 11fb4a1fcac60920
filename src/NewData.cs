/*
 * Fixed-size dialog whose OK and Cancel buttons, also bound to Enter and Escape, close it with
 * their DialogResult.
 */
using System.Windows.Forms;

namespace BelneTia
{
	/// <summary>
	/// Asks for the number of columns of a new data set; Main reads numColumns after ShowDialog.
	/// </summary>
	public class NewData : Form
	{
		/// <summary>
		/// Limited to 1 through 1000, starting at 5.
		/// </summary>
		public NumericUpDown numColumns;
		private Label lblColumns;
		private Button bOK;
		private Button bCancel;

		public NewData()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.numColumns = new NumericUpDown();
			this.lblColumns = new Label();
			this.bOK = new Button();
			this.bCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.numColumns)).BeginInit();
			this.SuspendLayout();
			// 
			// lblColumns
			// 
			this.lblColumns.AutoSize = true;
			this.lblColumns.Location = new System.Drawing.Point(12, 16);
			this.lblColumns.Name = "lblColumns";
			this.lblColumns.Text = "Number of columns:";
			// 
			// numColumns
			// 
			this.numColumns.Location = new System.Drawing.Point(130, 12);
			this.numColumns.Minimum = 1;
			this.numColumns.Maximum = 1000;
			this.numColumns.Value = 5;
			this.numColumns.Name = "numColumns";
			this.numColumns.Size = new System.Drawing.Size(70, 21);
			this.numColumns.TabIndex = 0;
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
			// NewData
			// 
			this.AcceptButton = this.bOK;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(214, 84);
			this.Controls.Add(this.lblColumns);
			this.Controls.Add(this.numColumns);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.bCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "NewData";
			this.Text = "New";
			((System.ComponentModel.ISupportInitialize)(this.numColumns)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
