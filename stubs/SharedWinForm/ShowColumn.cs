// Replacement of the shared WinForms library's column chooser: shows or hides a grid's columns and saves the choice.
using System;
using System.Windows.Forms;

namespace QuadeTra.SharedWinForm
{
    public class ShowColumn : BaseForm
    {
        private CheckedListBox lstColumns;
        private Button btnOK;
        private Button btnCancel;

        private DataGridView grid;
        private string viewName;

        public ShowColumn(DataGridView grid, string viewName)
        {
            InitializeComponent();
            this.grid = grid;
            this.viewName = viewName;
            // One item per column, in the grid's column order.
            foreach (DataGridViewColumn column in grid.Columns)
            {
                lstColumns.Items.Add(column.HeaderText, column.Visible);
            }
        }

        private void InitializeComponent()
        {
            this.lstColumns = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstColumns
            // 
            this.lstColumns.CheckOnClick = true;
            this.lstColumns.FormattingEnabled = true;
            this.lstColumns.Location = new System.Drawing.Point(12, 12);
            this.lstColumns.Name = "lstColumns";
            this.lstColumns.Size = new System.Drawing.Size(200, 260);
            this.lstColumns.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(222, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(222, 43);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ShowColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(309, 284);
            this.Controls.Add(this.lstColumns);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowColumn";
            this.ShowInTaskbar = false;
            this.Text = "显示列";
            this.ResumeLayout(false);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lstColumns.Items.Count && i < grid.Columns.Count; i++)
            {
                grid.Columns[i].Visible = lstColumns.GetItemChecked(i);
            }
            Utility.SaveGridColumn(ref grid, viewName);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
