// Replacement of the shared WinForms library's sort dialog: sorts a grid's DataView by one column.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace QuadeTra.SharedWinForm
{
    public class OrderByField : BaseForm
    {
        private Label label1;
        private ComboBox cboField;
        private RadioButton rbAsc;
        private RadioButton rbDesc;
        private Button btnOK;
        private Button btnCancel;

        private DataGridView grid;
        // The bound columns offered, in the order of the combo's items.
        private List<DataGridViewColumn> columns = new List<DataGridViewColumn>();

        public OrderByField(DataGridView grid)
        {
            InitializeComponent();
            this.grid = grid;
            List<DataGridViewColumn> all = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Visible && !string.IsNullOrEmpty(column.DataPropertyName))
                {
                    all.Add(column);
                }
            }
            all.Sort(delegate (DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            foreach (DataGridViewColumn column in all)
            {
                columns.Add(column);
                cboField.Items.Add(column.HeaderText);
            }
            if (cboField.Items.Count > 0)
            {
                cboField.SelectedIndex = 0;
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cboField = new System.Windows.Forms.ComboBox();
            this.rbAsc = new System.Windows.Forms.RadioButton();
            this.rbDesc = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "排序字段";
            // 
            // cboField
            // 
            this.cboField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboField.FormattingEnabled = true;
            this.cboField.Location = new System.Drawing.Point(71, 13);
            this.cboField.Name = "cboField";
            this.cboField.Size = new System.Drawing.Size(160, 20);
            this.cboField.TabIndex = 1;
            // 
            // rbAsc
            // 
            this.rbAsc.AutoSize = true;
            this.rbAsc.Checked = true;
            this.rbAsc.Location = new System.Drawing.Point(71, 44);
            this.rbAsc.Name = "rbAsc";
            this.rbAsc.Size = new System.Drawing.Size(47, 16);
            this.rbAsc.TabIndex = 2;
            this.rbAsc.TabStop = true;
            this.rbAsc.Text = "升序";
            this.rbAsc.UseVisualStyleBackColor = true;
            // 
            // rbDesc
            // 
            this.rbDesc.AutoSize = true;
            this.rbDesc.Location = new System.Drawing.Point(140, 44);
            this.rbDesc.Name = "rbDesc";
            this.rbDesc.Size = new System.Drawing.Size(47, 16);
            this.rbDesc.TabIndex = 3;
            this.rbDesc.Text = "降序";
            this.rbDesc.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(71, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(156, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OrderByField
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(246, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboField);
            this.Controls.Add(this.rbAsc);
            this.Controls.Add(this.rbDesc);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderByField";
            this.ShowInTaskbar = false;
            this.Text = "排序";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataView view = grid.DataSource as DataView;
            if (view != null && cboField.SelectedIndex >= 0)
            {
                view.Sort = columns[cboField.SelectedIndex].DataPropertyName + (rbDesc.Checked ? " DESC" : " ASC");
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
