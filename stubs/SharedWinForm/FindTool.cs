// Replacement of the shared WinForms library's find window: finds text in a grid and moves to it.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuadeTra.SharedWinForm
{
    public class FindTool : BaseForm
    {
        private Label label1;
        private TextBox txtFind;
        private Button btnFindNext;

        /// <summary>The grid searched.</summary>
        public DataGridView DgGrid { get; set; }

        public FindTool()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.btnFindNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "查找内容";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(68, 11);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(180, 21);
            this.txtFind.TabIndex = 1;
            // 
            // btnFindNext
            // 
            this.btnFindNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFindNext.Location = new System.Drawing.Point(256, 10);
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.Size = new System.Drawing.Size(80, 23);
            this.btnFindNext.TabIndex = 2;
            this.btnFindNext.Text = "查找下一个";
            this.btnFindNext.UseVisualStyleBackColor = true;
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            // 
            // FindTool
            // 
            this.AcceptButton = this.btnFindNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(346, 44);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.btnFindNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查找";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            string text = txtFind.Text.Trim();
            if (DgGrid == null || text.Length == 0)
            {
                return;
            }
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in DgGrid.Columns)
            {
                if (column.Visible)
                {
                    columns.Add(column);
                }
            }
            columns.Sort(delegate (DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            int rowCount = DgGrid.Rows.Count;
            int start = DgGrid.CurrentCell == null ? 0 : DgGrid.CurrentCell.RowIndex + 1;
            // From the row after the current one round to the current one itself.
            for (int i = 0; i < rowCount; i++)
            {
                DataGridViewRow row = DgGrid.Rows[(start + i) % rowCount];
                if (!row.Visible)
                {
                    continue;
                }
                foreach (DataGridViewColumn column in columns)
                {
                    DataGridViewCell cell = row.Cells[column.Index];
                    object value = cell.FormattedValue;
                    if (value != null && value.ToString().IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        DgGrid.CurrentCell = cell;
                        return;
                    }
                }
            }
            MessageBox.Show("未找到《" + text + "》!", "查找", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Closed by the user it only hides, so the next Show() brings it back.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
