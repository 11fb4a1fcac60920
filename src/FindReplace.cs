/*
 * A modal dialog that collects find and replace criteria. Each of the three action buttons records
 * its action in Mode and also closes the dialog with OK, so the caller tells Find Next, Count and
 * Replace All apart only by reading Mode once ShowDialog returns. Cancel and Escape close the
 * dialog with Cancel and leave Mode unchanged.
 */
using System;
using System.Windows.Forms;
using BelneTia.Core;

namespace BelneTia
{
	/// <summary>
	/// Find and replace criteria; Main reads the controls and Mode (the button pressed) after
	/// ShowDialog. cmbStyle's index is FastFinderStyle - 1, cmbDirection's is FastFinderDirection.
	/// </summary>
	public class FindReplace : Form
	{
		public TextBox txtFind;
		public TextBox txtReplace;
		public ComboBox cmbStyle;
		public ComboBox cmbDirection;
		public CheckBox chkMatchCase;
		public CheckBox chkCurrentColumn;
		/// <summary>
		/// Starts as SimpleFind, which is also what Enter gives, because bFindNext is the
		/// AcceptButton.
		/// </summary>
		public FastFinderMode Mode = FastFinderMode.SimpleFind;
		private Label lblFind;
		private Label lblReplace;
		private Label lblStyle;
		private Label lblDirection;
		private Button bFindNext;
		private Button bCount;
		private Button bReplaceAll;
		private Button bCancel;

		public FindReplace()
		{
			InitializeComponent();
		}

		/// <summary>
		/// A Click handler runs before ShowDialog returns, so Mode is already set when the caller
		/// reads it.
		/// </summary>
		private void bFindNext_Click(object sender, EventArgs e)
		{
			Mode = FastFinderMode.SimpleFind;
		}

		private void bCount_Click(object sender, EventArgs e)
		{
			Mode = FastFinderMode.Count;
		}

		private void bReplaceAll_Click(object sender, EventArgs e)
		{
			Mode = FastFinderMode.ReplaceAll;
		}

		private void InitializeComponent()
		{
			this.txtFind = new TextBox();
			this.txtReplace = new TextBox();
			this.cmbStyle = new ComboBox();
			this.cmbDirection = new ComboBox();
			this.chkMatchCase = new CheckBox();
			this.chkCurrentColumn = new CheckBox();
			this.lblFind = new Label();
			this.lblReplace = new Label();
			this.lblStyle = new Label();
			this.lblDirection = new Label();
			this.bFindNext = new Button();
			this.bCount = new Button();
			this.bReplaceAll = new Button();
			this.bCancel = new Button();
			this.SuspendLayout();
			// 
			// lblFind
			// 
			this.lblFind.AutoSize = true;
			this.lblFind.Location = new System.Drawing.Point(12, 15);
			this.lblFind.Name = "lblFind";
			this.lblFind.Text = "Find what:";
			// 
			// txtFind
			// 
			this.txtFind.Location = new System.Drawing.Point(95, 12);
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(230, 21);
			this.txtFind.TabIndex = 0;
			// 
			// lblReplace
			// 
			this.lblReplace.AutoSize = true;
			this.lblReplace.Location = new System.Drawing.Point(12, 42);
			this.lblReplace.Name = "lblReplace";
			this.lblReplace.Text = "Replace with:";
			// 
			// txtReplace
			// 
			this.txtReplace.Location = new System.Drawing.Point(95, 39);
			this.txtReplace.Name = "txtReplace";
			this.txtReplace.Size = new System.Drawing.Size(230, 21);
			this.txtReplace.TabIndex = 1;
			// 
			// lblStyle
			// 
			this.lblStyle.AutoSize = true;
			this.lblStyle.Location = new System.Drawing.Point(12, 69);
			this.lblStyle.Name = "lblStyle";
			this.lblStyle.Text = "Match:";
			// 
			// cmbStyle
			// 
			this.cmbStyle.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbStyle.Items.AddRange(new object[] { "Anything", "Whole cell", "Whole word", "RegEx" });
			this.cmbStyle.Location = new System.Drawing.Point(95, 66);
			this.cmbStyle.Name = "cmbStyle";
			this.cmbStyle.Size = new System.Drawing.Size(120, 21);
			this.cmbStyle.TabIndex = 2;
			// 
			// lblDirection
			// 
			this.lblDirection.AutoSize = true;
			this.lblDirection.Location = new System.Drawing.Point(12, 96);
			this.lblDirection.Name = "lblDirection";
			this.lblDirection.Text = "Direction:";
			// 
			// cmbDirection
			// 
			this.cmbDirection.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbDirection.Items.AddRange(new object[] { "Up", "Down", "Down from top", "Up from bottom" });
			this.cmbDirection.Location = new System.Drawing.Point(95, 93);
			this.cmbDirection.Name = "cmbDirection";
			this.cmbDirection.Size = new System.Drawing.Size(120, 21);
			this.cmbDirection.TabIndex = 3;
			// 
			// chkMatchCase
			// 
			this.chkMatchCase.AutoSize = true;
			this.chkMatchCase.Location = new System.Drawing.Point(95, 122);
			this.chkMatchCase.Name = "chkMatchCase";
			this.chkMatchCase.Text = "Match case";
			this.chkMatchCase.TabIndex = 4;
			// 
			// chkCurrentColumn
			// 
			this.chkCurrentColumn.AutoSize = true;
			this.chkCurrentColumn.Location = new System.Drawing.Point(95, 145);
			this.chkCurrentColumn.Name = "chkCurrentColumn";
			this.chkCurrentColumn.Text = "Current column only";
			this.chkCurrentColumn.TabIndex = 5;
			// 
			// bFindNext
			// 
			this.bFindNext.DialogResult = DialogResult.OK;
			this.bFindNext.Location = new System.Drawing.Point(340, 10);
			this.bFindNext.Name = "bFindNext";
			this.bFindNext.Size = new System.Drawing.Size(85, 23);
			this.bFindNext.Text = "Find Next";
			this.bFindNext.TabIndex = 6;
			this.bFindNext.Click += new EventHandler(this.bFindNext_Click);
			// 
			// bCount
			// 
			this.bCount.DialogResult = DialogResult.OK;
			this.bCount.Location = new System.Drawing.Point(340, 38);
			this.bCount.Name = "bCount";
			this.bCount.Size = new System.Drawing.Size(85, 23);
			this.bCount.Text = "Count";
			this.bCount.TabIndex = 7;
			this.bCount.Click += new EventHandler(this.bCount_Click);
			// 
			// bReplaceAll
			// 
			this.bReplaceAll.DialogResult = DialogResult.OK;
			this.bReplaceAll.Location = new System.Drawing.Point(340, 66);
			this.bReplaceAll.Name = "bReplaceAll";
			this.bReplaceAll.Size = new System.Drawing.Size(85, 23);
			this.bReplaceAll.Text = "Replace All";
			this.bReplaceAll.TabIndex = 8;
			this.bReplaceAll.Click += new EventHandler(this.bReplaceAll_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(340, 94);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(85, 23);
			this.bCancel.Text = "Cancel";
			this.bCancel.TabIndex = 9;
			// 
			// FindReplace
			// 
			this.AcceptButton = this.bFindNext;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(437, 172);
			this.Controls.Add(this.lblFind);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.lblReplace);
			this.Controls.Add(this.txtReplace);
			this.Controls.Add(this.lblStyle);
			this.Controls.Add(this.cmbStyle);
			this.Controls.Add(this.lblDirection);
			this.Controls.Add(this.cmbDirection);
			this.Controls.Add(this.chkMatchCase);
			this.Controls.Add(this.chkCurrentColumn);
			this.Controls.Add(this.bFindNext);
			this.Controls.Add(this.bCount);
			this.Controls.Add(this.bReplaceAll);
			this.Controls.Add(this.bCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "FindReplace";
			this.Text = "Find & Replace";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
