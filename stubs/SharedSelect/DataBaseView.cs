// Replacement of the shared pickers library's table editor view: lists a whole table and adds, edits and deletes its rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using QuadeTra.Base;
using QuadeTra.CommonWeb;

namespace QuadeTra.SharedSelect
{
    public class DataBaseView : AbstractViewContent
    {
        private UserControl userControl;
        private ToolStrip toolBar;
        private ToolStripButton tbNew;
        private ToolStripButton tbSave;
        private ToolStripButton tbDelete;
        private ToolStripButton tbRefresh;
        private DataGridView dgGrid;

        private string tableName;
        private string keyField;
        // Only rows where filterColumn = filterValue, when filterColumn is set (DataBaseExpandView).
        private string filterColumn;
        private object filterValue;
        private DataSet ds;
        // Stand-in keys of rows not saved yet.
        private int newKey;

        public DataBaseView(string tableName, string keyField, string title)
            : this(tableName, keyField, title, null, null)
        {
        }

        protected DataBaseView(string tableName, string keyField, string title, string filterColumn, object filterValue)
        {
            this.tableName = tableName;
            this.keyField = keyField;
            this.filterColumn = filterColumn;
            this.filterValue = filterValue;
            this.TitleName = title;
            InitializeComponent();
            WebUtility.initWebService();
            LoadDb();
        }

        public override Control Control
        {
            get { return userControl; }
        }

        private void InitializeComponent()
        {
            this.userControl = new System.Windows.Forms.UserControl();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tbNew = new System.Windows.Forms.ToolStripButton();
            this.tbSave = new System.Windows.Forms.ToolStripButton();
            this.tbDelete = new System.Windows.Forms.ToolStripButton();
            this.tbRefresh = new System.Windows.Forms.ToolStripButton();
            this.dgGrid = new System.Windows.Forms.DataGridView();
            this.toolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).BeginInit();
            this.userControl.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbNew,
            this.tbSave,
            this.tbDelete,
            this.tbRefresh});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(600, 25);
            this.toolBar.TabIndex = 0;
            // 
            // tbNew
            // 
            this.tbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbNew.Name = "tbNew";
            this.tbNew.Text = "新增";
            this.tbNew.Click += new System.EventHandler(this.tbNew_Click);
            // 
            // tbSave
            // 
            this.tbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbSave.Name = "tbSave";
            this.tbSave.Text = "保存";
            this.tbSave.Click += new System.EventHandler(this.tbSave_Click);
            // 
            // tbDelete
            // 
            this.tbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbDelete.Name = "tbDelete";
            this.tbDelete.Text = "删除";
            this.tbDelete.Click += new System.EventHandler(this.tbDelete_Click);
            // 
            // tbRefresh
            // 
            this.tbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbRefresh.Name = "tbRefresh";
            this.tbRefresh.Text = "刷新";
            this.tbRefresh.Click += new System.EventHandler(this.tbRefresh_Click);
            // 
            // dgGrid
            // 
            this.dgGrid.AllowUserToAddRows = false;
            this.dgGrid.AllowUserToDeleteRows = false;
            this.dgGrid.AutoGenerateColumns = true;
            this.dgGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGrid.Location = new System.Drawing.Point(0, 25);
            this.dgGrid.Name = "dgGrid";
            this.dgGrid.Size = new System.Drawing.Size(600, 375);
            this.dgGrid.TabIndex = 1;
            this.dgGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgGrid_DataBindingComplete);
            this.dgGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgGrid_DataError);
            // 
            // userControl
            // 
            this.userControl.Controls.Add(this.dgGrid);
            this.userControl.Controls.Add(this.toolBar);
            this.userControl.Name = "DataBaseView";
            this.userControl.Size = new System.Drawing.Size(600, 400);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).EndInit();
            this.userControl.ResumeLayout(false);
            this.userControl.PerformLayout();
        }

        private DataTable Table
        {
            get { return ds == null ? null : ds.Tables[tableName]; }
        }

        private void LoadDb()
        {
            DataSet loaded;
            string error;
            bool ok;
            // Table, key and filter column names come from the module's own code; the value is a parameter.
            if (filterColumn == null)
            {
                ok = WebUtility.erpweb.LoadDBdata("SELECT * FROM " + tableName + " ORDER BY " + keyField, tableName, out loaded, out error);
            }
            else
            {
                ok = WebUtility.erpweb.LoadDBdata("SELECT * FROM " + tableName + " WHERE " + filterColumn + " = @p0 ORDER BY " + keyField, tableName, out loaded, out error, filterValue);
            }
            if (!ok)
            {
                MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ds = loaded;
            newKey = 0;
            dgGrid.DataSource = ds.Tables[tableName].DefaultView;
        }

        private void dgGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in dgGrid.Columns)
            {
                column.HeaderText = string.IsNullOrEmpty(column.DataPropertyName) ? column.HeaderText : column.DataPropertyName;
                if (string.Equals(column.DataPropertyName, keyField, StringComparison.OrdinalIgnoreCase))
                {
                    column.ReadOnly = true;
                }
                if (filterColumn != null && string.Equals(column.DataPropertyName, filterColumn, StringComparison.OrdinalIgnoreCase))
                {
                    column.Visible = false;
                }
            }
        }

        private void dgGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            MessageBox.Show(e.Exception.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Ends the grid's pending edit, so the typed value reaches the row.</summary>
        private void EndGridEdit()
        {
            dgGrid.EndEdit();
            if (dgGrid.DataSource != null && dgGrid.BindingContext != null)
            {
                dgGrid.BindingContext[dgGrid.DataSource].EndCurrentEdit();
            }
        }

        private void tbNew_Click(object sender, EventArgs e)
        {
            DataTable table = Table;
            if (table == null)
            {
                return;
            }
            EndGridEdit();
            DataRow row = table.NewRow();
            DataColumn key = table.Columns[keyField];
            if (key != null && !key.AutoIncrement)
            {
                // A stand-in until the database gives the key.
                newKey--;
                row[key] = newKey;
            }
            if (filterColumn != null)
            {
                row[filterColumn] = filterValue;
            }
            table.Rows.Add(row);
            int index = dgGrid.Rows.Count - 1;
            for (int i = 0; i < dgGrid.Rows.Count; i++)
            {
                DataRowView drv = dgGrid.Rows[i].DataBoundItem as DataRowView;
                if (drv != null && drv.Row == row)
                {
                    index = i;
                    break;
                }
            }
            foreach (DataGridViewColumn column in dgGrid.Columns)
            {
                if (column.Visible && !column.ReadOnly && index >= 0)
                {
                    dgGrid.CurrentCell = dgGrid.Rows[index].Cells[column.Index];
                    break;
                }
            }
            dgGrid.Focus();
        }

        private void tbSave_Click(object sender, EventArgs e)
        {
            DataTable table = Table;
            if (table == null)
            {
                return;
            }
            EndGridEdit();
            string error;
            List<DataRow> addedRows = new List<DataRow>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    addedRows.Add(row);
                }
            }
            if (addedRows.Count > 0)
            {
                DataSet insertDs = new DataSet();
                insertDs.Tables.Add(table.GetChanges(DataRowState.Added));
                if (!WebUtility.erpweb.InsertSingleTableRecord(ref insertDs, tableName, keyField, out error))
                {
                    MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DataColumn key = table.Columns[keyField];
                bool readOnly = key.ReadOnly;
                key.ReadOnly = false;
                for (int i = 0; i < addedRows.Count; i++)
                {
                    addedRows[i][key] = insertDs.Tables[tableName].Rows[i][keyField];
                    addedRows[i].AcceptChanges();
                }
                key.ReadOnly = readOnly;
            }
            DataTable modified = table.GetChanges(DataRowState.Modified);
            if (modified != null)
            {
                DataSet updateDs = new DataSet();
                updateDs.Tables.Add(modified);
                if (!WebUtility.erpweb.UpdateOneKeyAllFieldTable(ref updateDs, tableName, keyField, out error))
                {
                    MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            table.AcceptChanges();
        }

        private void tbDelete_Click(object sender, EventArgs e)
        {
            if (Table == null || dgGrid.CurrentRow == null)
            {
                return;
            }
            EndGridEdit();
            DataRowView drv = dgGrid.CurrentRow.DataBoundItem as DataRowView;
            if (drv == null)
            {
                return;
            }
            if (MessageBox.Show("是否删除这条记录?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            DataRow row = drv.Row;
            if (row.RowState != DataRowState.Added)
            {
                string error;
                if (!WebUtility.erpweb.DeleteOneKeyRecord(row[keyField], tableName, keyField, out error))
                {
                    MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            row.Delete();
            if (row.RowState != DataRowState.Detached)
            {
                row.AcceptChanges();
            }
        }

        private void tbRefresh_Click(object sender, EventArgs e)
        {
            LoadDb();
        }

        public override void Dispose()
        {
            userControl.Dispose();
            base.Dispose();
        }
    }
}
