namespace BelneTia.Action_Forms 
{
    partial class ModifyStructure 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Button bRun;
        private System.Windows.Forms.Button bAddColumn;
        private System.Windows.Forms.Button bRemoveColumn;
        public System.Windows.Forms.ListView lvFields;
        private System.Windows.Forms.Button bRenameColumn;
        private System.Windows.Forms.Button bMoveUp;
        private System.Windows.Forms.Button bMoveDown;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.ListView lvSnapshot;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button bInsertColumn;
        private System.Windows.Forms.Button bSortColumns;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bCancel = new System.Windows.Forms.Button();
            this.bRun = new System.Windows.Forms.Button();
            this.bAddColumn = new System.Windows.Forms.Button();
            this.bRemoveColumn = new System.Windows.Forms.Button();
            this.lvFields = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.bRenameColumn = new System.Windows.Forms.Button();
            this.bMoveUp = new System.Windows.Forms.Button();
            this.bMoveDown = new System.Windows.Forms.Button();
            this.lvSnapshot = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.bInsertColumn = new System.Windows.Forms.Button();
            this.bSortColumns = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(326, 280);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(73, 22);
            this.bCancel.TabIndex = 100;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bRun
            // 
            this.bRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bRun.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bRun.Location = new System.Drawing.Point(247, 280);
            this.bRun.Name = "bRun";
            this.bRun.Size = new System.Drawing.Size(73, 22);
            this.bRun.TabIndex = 99;
            this.bRun.Text = "Run";
            this.bRun.UseVisualStyleBackColor = true;
            this.bRun.Click += new System.EventHandler(this.bRun_Click);
            // 
            // bAddColumn
            // 
            this.bAddColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bAddColumn.Location = new System.Drawing.Point(296, 12);
            this.bAddColumn.Name = "bAddColumn";
            this.bAddColumn.Size = new System.Drawing.Size(103, 22);
            this.bAddColumn.TabIndex = 1;
            this.bAddColumn.Text = "Add Column";
            this.bAddColumn.UseVisualStyleBackColor = true;
            this.bAddColumn.Click += new System.EventHandler(this.bAddColumn_Click);
            // 
            // bRemoveColumn
            // 
            this.bRemoveColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bRemoveColumn.Location = new System.Drawing.Point(296, 68);
            this.bRemoveColumn.Name = "bRemoveColumn";
            this.bRemoveColumn.Size = new System.Drawing.Size(103, 22);
            this.bRemoveColumn.TabIndex = 3;
            this.bRemoveColumn.Text = "Remove Column";
            this.bRemoveColumn.UseVisualStyleBackColor = true;
            this.bRemoveColumn.Click += new System.EventHandler(this.bRemoveColumn_Click);
            // 
            // lvFields
            // 
            this.lvFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvFields.FullRowSelect = true;
            this.lvFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFields.HideSelection = false;
            this.lvFields.LabelEdit = true;
            this.lvFields.Location = new System.Drawing.Point(12, 12);
            this.lvFields.MultiSelect = false;
            this.lvFields.Name = "lvFields";
            this.lvFields.Size = new System.Drawing.Size(136, 262);
            this.lvFields.TabIndex = 0;
            this.lvFields.UseCompatibleStateImageBehavior = false;
            this.lvFields.View = System.Windows.Forms.View.Details;
            this.lvFields.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lbFields_AfterLabelEdit);
            this.lvFields.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lbFields_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Column Name";
            this.columnHeader1.Width = 105;
            // 
            // bRenameColumn
            // 
            this.bRenameColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bRenameColumn.Location = new System.Drawing.Point(296, 96);
            this.bRenameColumn.Name = "bRenameColumn";
            this.bRenameColumn.Size = new System.Drawing.Size(103, 22);
            this.bRenameColumn.TabIndex = 4;
            this.bRenameColumn.Text = "Rename Column";
            this.bRenameColumn.UseVisualStyleBackColor = true;
            this.bRenameColumn.Click += new System.EventHandler(this.bRenameColumn_Click);
            // 
            // bMoveUp
            // 
            this.bMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bMoveUp.Location = new System.Drawing.Point(296, 145);
            this.bMoveUp.Name = "bMoveUp";
            this.bMoveUp.Size = new System.Drawing.Size(103, 22);
            this.bMoveUp.TabIndex = 5;
            this.bMoveUp.Text = "Move Up";
            this.bMoveUp.UseVisualStyleBackColor = true;
            this.bMoveUp.Click += new System.EventHandler(this.bMoveUp_Click);
            // 
            // bMoveDown
            // 
            this.bMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bMoveDown.Location = new System.Drawing.Point(296, 173);
            this.bMoveDown.Name = "bMoveDown";
            this.bMoveDown.Size = new System.Drawing.Size(103, 22);
            this.bMoveDown.TabIndex = 6;
            this.bMoveDown.Text = "Move Down";
            this.bMoveDown.UseVisualStyleBackColor = true;
            this.bMoveDown.Click += new System.EventHandler(this.bMoveDown_Click);
            // 
            // lvSnapshot
            // 
            this.lvSnapshot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSnapshot.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvSnapshot.FullRowSelect = true;
            this.lvSnapshot.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSnapshot.HideSelection = false;
            this.lvSnapshot.LabelEdit = true;
            this.lvSnapshot.Location = new System.Drawing.Point(154, 12);
            this.lvSnapshot.MultiSelect = false;
            this.lvSnapshot.Name = "lvSnapshot";
            this.lvSnapshot.Size = new System.Drawing.Size(136, 262);
            this.lvSnapshot.TabIndex = 8;
            this.lvSnapshot.UseCompatibleStateImageBehavior = false;
            this.lvSnapshot.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Snapshot";
            this.columnHeader2.Width = 105;
            // 
            // bInsertColumn
            // 
            this.bInsertColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bInsertColumn.Location = new System.Drawing.Point(296, 40);
            this.bInsertColumn.Name = "bInsertColumn";
            this.bInsertColumn.Size = new System.Drawing.Size(103, 22);
            this.bInsertColumn.TabIndex = 2;
            this.bInsertColumn.Text = "Insert Column";
            this.bInsertColumn.UseVisualStyleBackColor = true;
            this.bInsertColumn.Click += new System.EventHandler(this.bInsertColumn_Click);
            // 
            // bSortColumns
            // 
            this.bSortColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bSortColumns.Location = new System.Drawing.Point(296, 219);
            this.bSortColumns.Name = "bSortColumns";
            this.bSortColumns.Size = new System.Drawing.Size(103, 22);
            this.bSortColumns.TabIndex = 101;
            this.bSortColumns.Text = "Sort Columns";
            this.bSortColumns.UseVisualStyleBackColor = true;
            this.bSortColumns.Click += new System.EventHandler(this.bSortColumns_Click);
            // 
            // ModifyStructure
            // 
            this.AcceptButton = this.bRun;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(411, 314);
            this.Controls.Add(this.bSortColumns);
            this.Controls.Add(this.bInsertColumn);
            this.Controls.Add(this.lvSnapshot);
            this.Controls.Add(this.bMoveDown);
            this.Controls.Add(this.bMoveUp);
            this.Controls.Add(this.bRenameColumn);
            this.Controls.Add(this.lvFields);
            this.Controls.Add(this.bRemoveColumn);
            this.Controls.Add(this.bAddColumn);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bRun);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(419, 341);
            this.Name = "ModifyStructure";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modify Structure";
            this.Load += new System.EventHandler(this.ModifyStructure_Load);
            this.ResumeLayout(false);

        }

        #endregion

        
    }
}
