/*
 * Resizable dialog, no smaller than 300 by 300, whose grid stretches with the window while OK and
 * Cancel stay at the bottom right.
 */
using System.Windows.Forms;

namespace BelneTia
{
	/// <summary>
	/// The program's settings in a PropertyGrid; Main sets its SelectedObject and saves or reloads
	/// the settings after ShowDialog.
	/// </summary>
	public class Options : Form
	{
		public PropertyGrid propertyGrid;
		private Button bOK;
		private Button bCancel;

		public Options()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.propertyGrid = new PropertyGrid();
			this.bOK = new Button();
			this.bCancel = new Button();
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.propertyGrid.Location = new System.Drawing.Point(12, 12);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new System.Drawing.Size(420, 400);
			this.propertyGrid.TabIndex = 0;
			// 
			// bOK
			// 
			this.bOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.bOK.DialogResult = DialogResult.OK;
			this.bOK.Location = new System.Drawing.Point(276, 422);
			this.bOK.Name = "bOK";
			this.bOK.Text = "OK";
			this.bOK.TabIndex = 1;
			// 
			// bCancel
			// 
			this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(357, 422);
			this.bCancel.Name = "bCancel";
			this.bCancel.Text = "Cancel";
			this.bCancel.TabIndex = 2;
			// 
			// Options
			// 
			this.AcceptButton = this.bOK;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(444, 456);
			this.Controls.Add(this.propertyGrid);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.bCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 300);
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "Options";
			this.Text = "Options";
			this.ResumeLayout(false);
		}
	}
}
