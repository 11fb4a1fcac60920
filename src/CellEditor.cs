/*
 * Return and Tab type into the box rather than acting on the dialog, so OK must be clicked; the
 * anchors let the box grow with the window.
 */
using System.Windows.Forms;

namespace BelneTia
{
	/// <summary>
	/// Edits the current cell's value in a multi-line box; Main reads txtValue after ShowDialog.
	/// </summary>
	public class CellEditor : Form
	{
		public TextBox txtValue;
		private Button bOK;
		private Button bCancel;

		public CellEditor()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtValue = new TextBox();
			this.bOK = new Button();
			this.bCancel = new Button();
			this.SuspendLayout();
			// 
			// txtValue
			// 
			this.txtValue.AcceptsReturn = true;
			this.txtValue.AcceptsTab = true;
			this.txtValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtValue.Location = new System.Drawing.Point(12, 12);
			this.txtValue.Multiline = true;
			this.txtValue.Name = "txtValue";
			this.txtValue.ScrollBars = ScrollBars.Both;
			this.txtValue.Size = new System.Drawing.Size(400, 200);
			this.txtValue.TabIndex = 0;
			this.txtValue.WordWrap = false;
			// 
			// bOK
			// 
			this.bOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.bOK.DialogResult = DialogResult.OK;
			this.bOK.Location = new System.Drawing.Point(256, 222);
			this.bOK.Name = "bOK";
			this.bOK.Text = "OK";
			this.bOK.TabIndex = 1;
			// 
			// bCancel
			// 
			this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(337, 222);
			this.bCancel.Name = "bCancel";
			this.bCancel.Text = "Cancel";
			this.bCancel.TabIndex = 2;
			// 
			// CellEditor
			// 
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(424, 257);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.bCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(250, 150);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "CellEditor";
			this.Text = "Cell Editor";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
