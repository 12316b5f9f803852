/*
 * Edits one WorkDevelop row of a grid shared with the base ChildGridForm. LoadData copies the row
 * at the grid's current cell into the controls. SaveData runs CheckData, writes the controls back
 * into the DataView, sends only the changed rows to the web service (insert or update), then
 * accepts or rejects the local changes. An employee is set either by typing a code and pressing
 * Enter, which triggers SearchEmployee, or through the SelectEmployee dialog. txtEmployeeCode.Tag
 * holds the last confirmed code and txtEmployee.Tag holds the EmployeeID.
 */
using System;
using System.Windows.Forms;
using System.Data;
using QuadeTra.SharedWinForm;
using QuadeTra.CommonWeb;
using QuadeTra.SharedSelect;

namespace QuadeTra.EmployeeManage
{
    public partial class WorkDevelopChild : ChildGridForm
    {
        private int employeeTypeID;
        /// <summary>
        /// Holds the code as it was on entering the box, so Enter runs a lookup only when the code
        /// has changed.
        /// </summary>
        private string lastEmployeeCode = "";

        public WorkDevelopChild(bool addMode, ref DataGridView dgGrid, int employeeTypeID, string title)
            : base(addMode, ref dgGrid, title)
        {
            this.employeeTypeID = employeeTypeID;
            InitializeComponent();
            // WebUtility.erpweb is used by InitCbo, SaveData and SearchEmployee.
            WebUtility.initWebService();
        }

        protected override void LoadData()
        {
            // The row index of the grid's current cell is used directly as an index into dataView.
            base.LoadData();
            DataRowView drv = dataView[dataGridView.CurrentCell.RowIndex];
            txtExplain.Text = drv["Explain"].ToString();
            txtMemo.Text = drv["Memo"].ToString();
            // A DBNull date is shown as an unchecked picker. SaveData writes DBNull back for an
            // unchecked picker.
            if (drv["DevelopDate"] == System.DBNull.Value)
            {
                dtDevelopDate.Checked = false;
            }
            else
            {
                dtDevelopDate.Checked = true;
                dtDevelopDate.Value = (DateTime)drv["DevelopDate"];
            }
            txtEmployeeCode.Text = drv["EmployeeCode"].ToString();
            // Tag records the confirmed code. txtEmployeeCode_Leave restores Text from it.
            txtEmployeeCode.Tag = drv["EmployeeCode"].ToString();
            txtEmployee.Text = drv["Employee"].ToString();
            // EmployeeID is kept as a string in Tag, and SaveData writes it into the EmployeeID
            // column.
            txtEmployee.Tag = drv["EmployeeID"].ToString();
            hasSave = true;
        }
        protected override bool SaveData()
        {
            DataRowView drv = null;
            string mstrError = "";
            if (!CheckData())
            {
                return false;
            }
            try
            {
                if (addMode)
                {
                    drv = dataView.AddNew();
                    drv.BeginEdit();
                    // 0 is a placeholder key. It is replaced by the key returned from the insert.
                    drv["WorkDevelopID"] = 0;
                    drv["EmployeeID"] = txtEmployee.Tag;
                    drv["Employee"] = txtEmployee.Text;
                    drv["EmployeeCode"] = txtEmployeeCode.Text;
                    // Date drops the time of day. An unchecked picker stores DBNull.
                    drv["DevelopDate"] = dtDevelopDate.Checked ? (object)dtDevelopDate.Value.Date : DBNull.Value;
                    drv["Explain"] = txtExplain.Text;
                    drv["Memo"] = txtMemo.Text;
                    drv["EmployeeTypeID"] = employeeTypeID;
                    drv.EndEdit();

                    // GetChanges copies only the pending rows into a separate table. The Remove
                    // calls depend on that table being named "WorkDevelop". Employee and
                    // EmployeeCode are removed from the copy only, so the grid still shows them.
                    tempDs = new DataSet();
                    tempDs.Tables.Add(dataView.Table.GetChanges());
                    tempDs.Tables["WorkDevelop"].Columns.Remove("Employee");
                    tempDs.Tables["WorkDevelop"].Columns.Remove("EmployeeCode");
                    // tempDs is passed by ref. On success its first row carries the key the
                    // service assigned.
                    if (WebUtility.erpweb.InsertSingleTableRecord(ref tempDs, "WorkDevelop", "WorkDevelopID", out mstrError))
                    {
                        drv["WorkDevelopID"] = tempDs.Tables["WorkDevelop"].Rows[0]["WorkDevelopID"];
                        // Accepting after copying the key clears the row's pending state, so it is
                        // not sent again.
                        dataView.Table.AcceptChanges();
                        // Moves the current cell to the last grid row, which holds the row just
                        // added.
                        dataGridView.CurrentCell = dataGridView["Explain", dataGridView.Rows.Count - 1];
                        hasSave = true;
                    }
                    else
                    {
                        // Rolls back the added row before the error reaches the catch.
                        dataView.Table.RejectChanges();
                        throw new Exception(mstrError);
                    }
                }
                else
                {
                    // Edit mode changes the row under the grid's current cell in place.
                    drv = dataView[dataGridView.CurrentCell.RowIndex];
                    drv.BeginEdit();
                    drv["EmployeeID"] = txtEmployee.Tag;
                    drv["Employee"] = txtEmployee.Text;
                    drv["EmployeeCode"] = txtEmployeeCode.Text;
                    drv["DevelopDate"] = dtDevelopDate.Checked ? (object)dtDevelopDate.Value.Date : DBNull.Value;
                    drv["Explain"] = txtExplain.Text;
                    drv["Memo"] = txtMemo.Text;
                    drv.EndEdit();

                    tempDs = new DataSet();
                    tempDs.Tables.Add(dataView.Table.GetChanges());
                    tempDs.Tables["WorkDevelop"].Columns.Remove("Employee");
                    tempDs.Tables["WorkDevelop"].Columns.Remove("EmployeeCode");
                    // Updates the row identified by WorkDevelopID.
                    if (WebUtility.erpweb.UpdateOneKeyAllFieldTable(ref tempDs, "WorkDevelop", "WorkDevelopID", out mstrError))
                    {
                        dataView.Table.AcceptChanges();
                        hasSave = true;
                    }
                    else
                    {
                        dataView.Table.RejectChanges();
                        throw new Exception(mstrError);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // drv is still null if the failure happens before a row view is taken.
                if (drv != null)
                {
                    drv.CancelEdit();
                }
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        protected override void FindFirstControl()
        {
            this.txtEmployeeCode.Focus();
        }

        protected override void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (((Control)sender).Name)
            {
                case "txtEmployeeCode":
                    // 13 is the Enter key. Marking it handled keeps the character out of the text
                    // box.
                    if (e.KeyChar == 13)
                    {
                        e.Handled = true;
                        // A failed lookup returns before the base handler runs, so focus stays on
                        // the code box.
                        if (!string.IsNullOrEmpty(txtEmployeeCode.Text) && txtEmployeeCode.Text.Trim() != lastEmployeeCode)
                        {
                            if (!SearchEmployee())
                            {
                                return;
                            }  
                        }
                    }
                    break;

            }

            // Every control except one named "chkFlag" falls through to the base key handling.
            if (((Control)sender).Name != "chkFlag")
            {
                base.Control_KeyPress(sender, e);
            } 
        }

        protected override bool CheckData()
        {
            // txtEmployee is read-only, so its text comes only from a lookup or the selection
            // dialog.
            if (string.IsNullOrEmpty(txtEmployee.Text))
            {
                MessageBox.Show("请选择人员！");
                txtEmployeeCode.Focus();
                return false;
            }
            // Explain is required. Memo and the date may be left empty.
            if (string.IsNullOrEmpty(txtExplain.Text))
            {
                MessageBox.Show("请输入工作开展情况说明!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        protected override void InitCbo()
        {
            base.InitCbo();
            DataSet ds;
            string mstrError;
            try
            {
                
                // The Fda table is loaded once, in Code order, and cached in Utility.cboDataSet.
                // btnEmployee_Click later reads it from there.
                if (!Utility.cboDataSet.TryGetValue("Fda", out ds))
                {
                    if (!(WebUtility.erpweb.LoadDBdata("Select * From Fda WHERE (Flag = 1)  Order by Code", "Fda", out ds, out mstrError)))
                    {
                        throw new Exception(mstrError);
                    }
                    Utility.cboDataSet.Add("Fda", ds);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } 
        }
        ///<summary>
        /// 按人员工号查询
        /// </summary>
        private bool SearchEmployee()
        {
            // An empty code counts as success without a query.
            if (string.IsNullOrEmpty(txtEmployeeCode.Text))
            {
                return true;
            }
            ERPWeb erpweb = WebUtility.erpweb;
            DataSet ds;
            string mstrError;
            // Single quotes in the code are doubled, and the match is limited to this form's
            // employeeTypeID. When several rows match, the first one is used.
            if (erpweb.LoadDBdata("SELECT Code, Name, EmployeeID FROM Employee WHERE (Code = '" + txtEmployeeCode.Text.Trim().Replace("'", "''") + "') And EmployeeTypeID=" + employeeTypeID, "Employee", out ds, out mstrError))
            {
                if (ds.Tables["Employee"].Rows.Count > 0)
                {
                    // Tag takes the code as stored. The next Leave therefore shows the stored code
                    // in the box.
                    txtEmployeeCode.Tag = ds.Tables["Employee"].Rows[0]["Code"].ToString();
                    txtEmployee.Tag = ds.Tables["Employee"].Rows[0]["EmployeeID"].ToString();
                    txtEmployee.Text = ds.Tables["Employee"].Rows[0]["Name"].ToString();
                    return true;
                }
                else
                {
                    // On no match the text is selected and focused, so the user can retype it at
                    // once.
                    MessageBox.Show("工号为《" + txtEmployeeCode.Text.Trim() + "》的人员不存在!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtEmployeeCode.SelectAll();
                    txtEmployeeCode.Focus();
                    return false;
                }
            }
            else
            {
                // A failed query shows the service's error and counts as a failed lookup.
                MessageBox.Show(mstrError, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }


        private void txtEmployeeCode_Enter(object sender, EventArgs e)
        {
            lastEmployeeCode = txtEmployeeCode.Text.Trim();
        }

        private void txtEmployeeCode_Leave(object sender, EventArgs e)
        {
            // Text always reverts to the confirmed code. If Tag is "A01" and the user types "B02"
            // and tabs away without Enter, the box shows "A01" again. A null Tag gives an empty
            // box.
            txtEmployeeCode.Text = (string)(txtEmployeeCode.Tag == null 
                ? "" : txtEmployeeCode.Tag.ToString());
        }

        private void btnEmployee_Click(object sender, EventArgs e)
        {
            DataSet ds;
            // The dialog opens only after InitCbo has cached the "Fda" table. Until then the click
            // does nothing. Both text boxes are passed by ref for the dialog to fill.
            if (Utility.cboDataSet.TryGetValue("Fda", out ds))
            {
                SelectEmployee filterForm = new SelectEmployee(ds, ref this.txtEmployeeCode, ref this.txtEmployee,employeeTypeID);
                filterForm.ShowDialog();
            }
        }




    }
}
