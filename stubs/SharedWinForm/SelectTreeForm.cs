// Replacement of the shared WinForms library's tree picker: picks a node of a ParentID tree (units, districts).
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace QuadeTra.SharedWinForm
{
    public class SelectTreeForm : BaseForm
    {
        private TreeView tvTree;
        private Panel panel1;
        private Button btnOK;
        private Button btnCancel;

        private string keyField;
        private TextBox nameBox;
        private TextBox codeBox;

        public SelectTreeForm(string tableName, string keyField, string title, DataSet ds, ref TextBox nameBox, ref TextBox codeBox, int rootParentID)
        {
            InitializeComponent();
            this.Text = title;
            this.keyField = keyField;
            this.nameBox = nameBox;
            this.codeBox = codeBox;
            BuildTree(ds.Tables[tableName], rootParentID);
        }

        private void InitializeComponent()
        {
            this.tvTree = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvTree
            // 
            this.tvTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTree.HideSelection = false;
            this.tvTree.Location = new System.Drawing.Point(0, 0);
            this.tvTree.Name = "tvTree";
            this.tvTree.Size = new System.Drawing.Size(320, 360);
            this.tvTree.TabIndex = 0;
            this.tvTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTree_NodeMouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 360);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 40);
            this.panel1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(148, 9);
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
            this.btnCancel.Location = new System.Drawing.Point(233, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SelectTreeForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 400);
            this.Controls.Add(this.tvTree);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectTreeForm";
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void BuildTree(DataTable table, int rootParentID)
        {
            tvTree.BeginUpdate();
            tvTree.Nodes.Clear();
            if (table != null)
            {
                // Rows by parent, each list in the table's order.
                Dictionary<string, List<DataRow>> children = new Dictionary<string, List<DataRow>>();
                List<DataRow> top = new List<DataRow>();
                foreach (DataRow row in table.Rows)
                {
                    if (row["ParentID"] == DBNull.Value || row["ParentID"].ToString() == rootParentID.ToString())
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
                HashSet<string> added = new HashSet<string>();
                AddNodes(tvTree.Nodes, top, children, added);
            }
            tvTree.ExpandAll();
            if (tvTree.Nodes.Count > 0)
            {
                tvTree.SelectedNode = tvTree.Nodes[0];
            }
            tvTree.EndUpdate();
        }

        private void AddNodes(TreeNodeCollection nodes, List<DataRow> rows, Dictionary<string, List<DataRow>> children, HashSet<string> added)
        {
            foreach (DataRow row in rows)
            {
                string key = row[keyField].ToString();
                if (!added.Add(key))
                {
                    continue;
                }
                TreeNode node = new TreeNode(row["Code"].ToString() + " " + row["Name"].ToString());
                node.Tag = row;
                nodes.Add(node);
                List<DataRow> below;
                if (children.TryGetValue(key, out below))
                {
                    AddNodes(node.Nodes, below, children, added);
                }
            }
        }

        private bool Choose()
        {
            if (tvTree.SelectedNode == null)
            {
                MessageBox.Show("请选择一项!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            DataRow row = (DataRow)tvTree.SelectedNode.Tag;
            nameBox.Text = row.Table.Columns.Contains("FullPath") ? row["FullPath"].ToString() : row["Name"].ToString();
            nameBox.Tag = row[keyField].ToString();
            codeBox.Text = row["Code"].ToString();
            codeBox.Tag = row["Code"].ToString();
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

        private void tvTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            tvTree.SelectedNode = e.Node;
            if (Choose())
            {
                this.Close();
            }
        }
    }
}
