// Replacement of the shared pickers library's employee picker: a unit tree, then an employee of one type under that unit.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using QuadeTra.CommonWeb;

namespace QuadeTra.SharedSelect
{
    public class SelectEmployee : Form
    {
        private SplitContainer splitContainer1;
        private TreeView tvFda;
        private DataGridView dgGrid;
        private DataGridViewTextBoxColumn colCode;
        private DataGridViewTextBoxColumn colName;
        private Panel panel1;
        private Button btnOK;
        private Button btnCancel;

        private TextBox codeBox;
        private TextBox nameBox;
        private int employeeTypeID;

        public SelectEmployee(DataSet fdaDataSet, ref TextBox codeBox, ref TextBox nameBox, int employeeTypeID)
        {
            InitializeComponent();
            this.codeBox = codeBox;
            this.nameBox = nameBox;
            this.employeeTypeID = employeeTypeID;
            WebUtility.initWebService();
            BuildTree(fdaDataSet.Tables["Fda"]);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tvFda = new System.Windows.Forms.TreeView();
            this.dgGrid = new System.Windows.Forms.DataGridView();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tvFda);
            this.splitContainer1.Panel2.Controls.Add(this.dgGrid);
            this.splitContainer1.Size = new System.Drawing.Size(520, 360);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.TabIndex = 0;
            // 
            // tvFda
            // 
            this.tvFda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFda.HideSelection = false;
            this.tvFda.Location = new System.Drawing.Point(0, 0);
            this.tvFda.Name = "tvFda";
            this.tvFda.Size = new System.Drawing.Size(260, 360);
            this.tvFda.TabIndex = 0;
            this.tvFda.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFda_AfterSelect);
            // 
            // dgGrid
            // 
            this.dgGrid.AllowUserToAddRows = false;
            this.dgGrid.AllowUserToDeleteRows = false;
            this.dgGrid.AutoGenerateColumns = false;
            this.dgGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCode,
            this.colName});
            this.dgGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGrid.Location = new System.Drawing.Point(0, 0);
            this.dgGrid.MultiSelect = false;
            this.dgGrid.Name = "dgGrid";
            this.dgGrid.ReadOnly = true;
            this.dgGrid.RowHeadersWidth = 20;
            this.dgGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGrid.Size = new System.Drawing.Size(256, 360);
            this.dgGrid.TabIndex = 0;
            this.dgGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGrid_CellDoubleClick);
            // 
            // colCode
            // 
            this.colCode.DataPropertyName = "Code";
            this.colCode.HeaderText = "工号";
            this.colCode.Name = "Code";
            this.colCode.Width = 80;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "姓名";
            this.colName.Name = "Name";
            this.colName.Width = 120;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 360);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 40);
            this.panel1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(348, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(433, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SelectEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectEmployee";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择人员";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void BuildTree(DataTable table)
        {
            tvFda.BeginUpdate();
            tvFda.Nodes.Clear();
            if (table != null)
            {
                Dictionary<string, List<DataRow>> children = new Dictionary<string, List<DataRow>>();
                List<DataRow> top = new List<DataRow>();
                foreach (DataRow row in table.Rows)
                {
                    if (row["ParentID"] == DBNull.Value || row["ParentID"].ToString() == "0")
                    {
                        top.Add(row);
                        continue;
                    }
                    string parent = row["ParentID"].ToString();
                    if (!children.ContainsKey(parent))
                    {
                        children.Add(parent, new List<DataRow>());
                    }
                    children[parent].Add(row);
                }
                AddNodes(tvFda.Nodes, top, children, new HashSet<string>());
            }
            tvFda.ExpandAll();
            tvFda.EndUpdate();
            if (tvFda.Nodes.Count > 0)
            {
                // Shows the employees of the top unit, that is of every unit.
                tvFda.SelectedNode = tvFda.Nodes[0];
            }
        }

        private void AddNodes(TreeNodeCollection nodes, List<DataRow> rows, Dictionary<string, List<DataRow>> children, HashSet<string> added)
        {
            foreach (DataRow row in rows)
            {
                string key = row["FdaID"].ToString();
                if (!added.Add(key))
                {
                    continue;
                }
                TreeNode node = new TreeNode(row["Code"].ToString() + " " + row["Name"].ToString());
                node.Tag = Convert.ToInt32(row["FdaID"]);
                nodes.Add(node);
                List<DataRow> below;
                if (children.TryGetValue(key, out below))
                {
                    AddNodes(node.Nodes, below, children, added);
                }
            }
        }

        private void tvFda_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            DataSet ds;
            string error;
            string sql = "SELECT Employee.EmployeeID, Employee.Code, Employee.Name FROM Employee "
                + "INNER JOIN fGetFda(@p0) fGetFda ON fGetFda.FdaID = Employee.FdaID "
                + "WHERE Employee.EmployeeTypeID = @p1 ORDER BY Employee.Code";
            if (!WebUtility.erpweb.LoadDBdata(sql, "Employee", out ds, out error, (int)e.Node.Tag, employeeTypeID))
            {
                MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dgGrid.DataSource = ds.Tables["Employee"].DefaultView;
        }

        private bool Choose()
        {
            if (dgGrid.CurrentRow == null || !(dgGrid.CurrentRow.DataBoundItem is DataRowView))
            {
                MessageBox.Show("请选择人员!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            DataRowView drv = (DataRowView)dgGrid.CurrentRow.DataBoundItem;
            codeBox.Text = drv["Code"].ToString();
            codeBox.Tag = drv["Code"].ToString();
            nameBox.Text = drv["Name"].ToString();
            nameBox.Tag = drv["EmployeeID"].ToString();
            this.DialogResult = DialogResult.OK;
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Choose())
            {
                this.Close();
            }
        }

        private void dgGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && Choose())
            {
                this.Close();
            }
        }
    }
}
