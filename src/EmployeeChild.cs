/*
 * Edits one Employee row from the inherited grid. LoadData copies the current row into the
 * controls, CheckData validates them, and SaveData writes them back into the DataView row, sends
 * only the pending change to WebUtility.erpweb as an insert or an update, then accepts or rejects
 * the local change. Fda and District can be chosen with SelectTreeForm dialogs or by typing a code
 * and pressing Enter, which runs a lookup; the name box's Tag holds the ID and the code box's Tag
 * holds the last confirmed code. InitCbo fills dsDistrict and the shared Utility.cboDataSet cache,
 * and the button handlers read from these.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using QuadeTra.SharedWinForm;
using QuadeTra.CommonWeb;

namespace QuadeTra.EmployeeManage
{
    public partial class EmployeeChild : ChildGridForm
    {
        /// <summary>
        /// Runs the base load, then reads the row at the grid's current row index, so it needs
        /// dataGridView.CurrentCell set and grid rows in the same order as dataView. The Tags set
        /// here are what CheckData and SaveData read later.
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();
            DataRowView view = dataView[dataGridView.CurrentCell.RowIndex];
            txtDistrict.Text = view["District"].ToString();
            // The ID goes in the Tag, not the text; CheckData rejects an empty or zero Tag, and
            // SaveData converts it with Convert.ToInt32.
            txtDistrict.Tag = view["DistrictID"].ToString();
            txtDistrictCode.Text = view["DistrictCode"].ToString();
            // The code box's Tag keeps the last confirmed code; txtDistrictCode_Leave restores
            // Text from it, so a code that was typed but not confirmed is dropped.
            txtDistrictCode.Tag = view["DistrictCode"].ToString();
            txtName.Text = view["Name"].ToString();
            txtCode.Text = view["Code"].ToString();
            cboSex.Text = view["Sex"].ToString();
            txtPost.Text = view["Post"].ToString();
            txtCardID.Text = view["CardID"].ToString();
            txtTelephone.Text = view["Telephone"].ToString();
            txtCellPhone.Text = view["Cellphone"].ToString();
            txtFda.Tag = view["FdaID"].ToString();
            txtFdaCode.Text = view["FdaCode"].ToString();
            txtFdaCode.Tag = view["FdaCode"].ToString();
            txtFda.Text = view["Fda"].ToString();
            // A DBNull date unchecks the picker, and SaveData writes DBNull back when it is
            // unchecked, so a missing date round-trips. Otherwise the column must hold a DateTime
            // for the cast below.
            if (view["AppointmentDate"] == System.DBNull.Value)
            {
                dtAppointmentDate.Checked = false;
            }
            else
            {
                dtAppointmentDate.Checked = true;
                dtAppointmentDate.Value = (DateTime)view["AppointmentDate"];
            }
            cboCulturalLevel.Text = view["CulturalLevel"].ToString();
            cboPolitical.Text = view["Political"].ToString();
            txtUnit.Text = view["Unit"].ToString();
            txtAssociationArea.Text = view["AssociationArea"].ToString();
            txtWbCode.Text = view["WbCode"].ToString();
            txtPyCode.Text = view["PyCode"].ToString();
            // Only "1" after trimming checks the box; any other value, including DBNull (ToString
            // gives ""), unchecks it. SaveData stores 1 or 0.
            chkFlag.Checked = view["Flag"].ToString().Trim() == "1" ? true : false;
            // Selects the combo item whose EmployeeTypeID string equals the row's. If no item
            // matches, for example a type excluded by InitCbo's Flag = 1 filter, SelectedIndex
            // keeps its previous value.
            for (int i = 0; i < cboEmployeeType.Items.Count; i++)
            {
                if (((DataRowView)cboEmployeeType.Items[i])["EmployeeTypeID"].ToString() == view["EmployeeTypeID"].ToString())
                {
                    cboEmployeeType.SelectedIndex = i;
                    break;
                }
            }
            hasSave = true;
        }

        /// <summary>
        /// Returns false with nothing changed when CheckData fails. Both branches then copy the
        /// table's pending changes into tempDs, strip the lookup text columns and send the copy to
        /// the server. On success the local change is accepted; on failure it is rejected and an
        /// exception is thrown, which the catch turns into a message box and a false result.
        /// </summary>
        protected override bool SaveData()
        {
            DataRowView view = null;
            string strError = "";
            if (!CheckData())
            {
                return false;
            }
            bool flag;
            try
            {
                if (addMode)
                {
                    view = dataView.AddNew();
                    view.BeginEdit();
                    // 0 is a placeholder; after a successful insert it is replaced by the
                    // EmployeeID that InsertSingleTableRecord leaves in tempDs.
                    view["EmployeeID"] = 0;
                    view["Name"] = txtName.Text.Trim();
                    view["Sex"] = cboSex.Text;
                    view["Code"] = txtCode.Text.Trim();
                    view["Post"] = txtPost.Text.Trim();
                    view["Unit"] = txtUnit.Text;
                    view["AssociationArea"] = txtAssociationArea.Text;
                    view["Telephone"] = txtTelephone.Text.Trim();
                    view["Cellphone"] = txtCellPhone.Text.Trim();
                    // The Tag object is stored as it is (a string from LoadData or SearchFda),
                    // whereas DistrictID is converted to int.
                    view["FdaID"] = txtFda.Tag;
                    view["Fda"] = txtFda.Text;
                    view["FdaCode"] = txtFdaCode.Text;
                    view["DistrictID"] = Convert.ToInt32(txtDistrict.Tag);
                    view["District"] = txtDistrict.Text;
                    view["DistrictCode"] = txtDistrictCode.Text; ;
                    // With nothing selected, SelectedItem is null and this line throws before
                    // EndEdit; the catch then cancels the edit and shows the message.
                    view["EmployeeTypeID"] = ((DataRowView)cboEmployeeType.SelectedItem)["EmployeeTypeID"];
                    view["EmployeeType"] = ((DataRowView)cboEmployeeType.SelectedItem)["Name"];
                    view["WbCode"] = txtWbCode.Text.Trim();
                    view["PyCode"] = txtPyCode.Text.Trim();
                    view["CardID"] = txtCardID.Text;
                    // Only the date part is kept, and an unchecked picker stores DBNull.
                    view["AppointmentDate"] = dtAppointmentDate.Checked ? (object)dtAppointmentDate.Value.Date : DBNull.Value;
                    view["CulturalLevel"] = cboCulturalLevel.Text;
                    view["Political"] = cboPolitical.Text;
                    view["Flag"] = (bool)chkFlag.Checked ? 1 : 0;
                    view.EndEdit();
                    tempDs = new DataSet();
                    // GetChanges returns only added or modified rows, so tempDs holds just this
                    // row when the table had no other pending edits. The copy keeps the table
                    // name, which the Tables["Employee"] lookups below depend on.
                    tempDs.Tables.Add(dataView.Table.GetChanges());
                    // These columns are removed from the copy only; the grid's table keeps them,
                    // and the server receives the ID columns instead.
                    tempDs.Tables["Employee"].Columns.Remove("Fda");
                    tempDs.Tables["Employee"].Columns.Remove("FdaCode");
                    tempDs.Tables["Employee"].Columns.Remove("District");
                    tempDs.Tables["Employee"].Columns.Remove("DistrictCode");
                    tempDs.Tables["Employee"].Columns.Remove("EmployeeType");
                    if (WebUtility.erpweb.InsertSingleTableRecord(ref tempDs, "Employee", "EmployeeID", out strError))
                    {
                        // The key is copied back before AcceptChanges, so the grid row shows the
                        // real ID and the next GetChanges does not resend this row.
                        view["EmployeeID"] = tempDs.Tables["Employee"].Rows[0]["EmployeeID"];
                        dataView.Table.AcceptChanges();
                        // Moves the selection to the last grid row, where the added row is
                        // expected to appear, and keeps the current column.
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        hasSave = true;
                    }
                    else
                    {
                        // RejectChanges drops the added row. The throw hands strError to the catch
                        // for display.
                        dataView.Table.RejectChanges();
                        throw new Exception(strError);
                    }
                }
                else
                {
                    // Edits the same row LoadData read: the one under the grid's current cell.
                    view = dataView[dataGridView.CurrentCell.RowIndex];
                    view.BeginEdit();
                    view["Name"] = txtName.Text.Trim();
                    view["Sex"] = cboSex.Text;
                    view["Code"] = txtCode.Text.Trim();
                    view["Post"] = txtPost.Text.Trim();
                    view["Unit"] = txtUnit.Text;
                    view["AssociationArea"] = txtAssociationArea.Text;
                    view["Telephone"] = txtTelephone.Text.Trim();
                    view["Cellphone"] = txtCellPhone.Text.Trim();
                    view["FdaID"] = txtFda.Tag;
                    view["Fda"] = txtFda.Text;
                    view["FdaCode"] = txtFdaCode.Text;
                    view["DistrictID"] = Convert.ToInt32(txtDistrict.Tag);
                    view["District"] = txtDistrict.Text;
                    view["DistrictCode"] = txtDistrictCode.Text; 
                    view["EmployeeTypeID"] = ((DataRowView)cboEmployeeType.SelectedItem)["EmployeeTypeID"];
                    view["EmployeeType"] = ((DataRowView)cboEmployeeType.SelectedItem)["Name"];
                    view["WbCode"] = txtWbCode.Text.Trim();
                    view["PyCode"] = txtPyCode.Text.Trim();
                    view["CardID"] = txtCardID.Text;
                    view["AppointmentDate"] = dtAppointmentDate.Checked ? (object)dtAppointmentDate.Value.Date : DBNull.Value;
                    view["CulturalLevel"] = cboCulturalLevel.Text;
                    view["Political"] = cboPolitical.Text;
                    view["Flag"] = (bool)chkFlag.Checked ? 1 : 0;
                    view.EndEdit();
                    tempDs = new DataSet();
                    tempDs.Tables.Add(dataView.Table.GetChanges());
                    tempDs.Tables["Employee"].Columns.Remove("Fda");
                    tempDs.Tables["Employee"].Columns.Remove("FdaCode");
                    tempDs.Tables["Employee"].Columns.Remove("District");
                    tempDs.Tables["Employee"].Columns.Remove("DistrictCode");
                    tempDs.Tables["Employee"].Columns.Remove("EmployeeType");
                    // Sends the modified row as a full-field update keyed on EmployeeID.
                    if (WebUtility.erpweb.UpdateOneKeyAllFieldTable(ref tempDs, "Employee", "EmployeeID", out strError))
                    {
                        dataView.Table.AcceptChanges();
                        hasSave = true;
                    }
                    else
                    {
                        dataView.Table.RejectChanges();
                        throw new Exception(strError);
                    }
                }
                flag = true;
            }
            catch (Exception exception)
            {
                // CancelEdit discards field assignments that were not yet ended when an exception
                // came before EndEdit.
                if (view != null)
                {
                    view.CancelEdit();
                }
                MessageBox.Show(exception.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Decides which control takes focus first: the employee code box.
        /// </summary>
        protected override void FindFirstControl()
        {
            txtCode.Focus();
        }

        /// <summary>
        /// (char)13 is Enter. On chkFlag it jumps to btnSave and bypasses the base handler. On a
        /// code box it runs a lookup only when the text is non-empty and differs from the value
        /// captured on focus entry; a failed lookup returns early, so the base handler never sees
        /// the key and focus stays in the box. Unchanged codes and successful lookups fall through
        /// to the base handler.
        /// </summary>
        protected override void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (((Control)sender).Name)
            {
                case "chkFlag":
                    if (e.KeyChar == ((char)13))
                    {
                        btnSave.Focus();
                    }
                    break;

                case "txtFdaCode":
                    if (((e.KeyChar == ((char)13)) && !string.IsNullOrEmpty(txtFdaCode.Text)) && ((lastFdaCode.Trim() != txtFdaCode.Text.Trim()) && !SearchFda()))
                    {
                        return;
                    }
                    break;

                case "txtDistrictCode":
                    if (((e.KeyChar == ((char)13)) && !string.IsNullOrEmpty(txtDistrictCode.Text)) && ((lastDistrictCode.Trim() != txtDistrictCode.Text.Trim()) && !SearchDistrict()))
                    {
                        return;
                    }
                    break;
            }
            // Keeps the base handler from also processing keys on chkFlag.
            if (((Control)sender).Name != "chkFlag")
            {
                base.Control_KeyPress(sender, e);
            }
        }

        /// <summary>
        /// Checks fields in order and stops at the first failure, showing a message and focusing
        /// the control to fix. Fda and District are validated through their Tags, which hold a
        /// confirmed ID, not the typed code.
        /// </summary>
        protected override bool CheckData()
        {
            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBox.Show("请输入名称!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Convert.ToString(null) gives "", so a missing Tag fails the first test; a Tag of "0"
            // fails the second.
            if (string.IsNullOrEmpty(Convert.ToString(txtFda.Tag)) || Convert.ToInt32(txtFda.Tag) == 0)
            {
                MessageBox.Show("请选择所属药监局!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btnFda.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(Convert.ToString(txtDistrict.Tag)) || Convert.ToInt32(txtDistrict.Tag) == 0)
            {
                MessageBox.Show("请选择所属行政区划!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btnDistrict.Focus();
                return false;
            }
            // These combos are DropDownList, so SelectedIndex -1 means no list item is chosen.
            if (cboSex.SelectedIndex == -1)
            {
                MessageBox.Show("请选择性别!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboSex.Focus();
                return false;
            }

            if (cboPolitical.SelectedIndex == -1)
            {
                MessageBox.Show("请选择政治面貌!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboPolitical.Focus();
                return false;
            }
            if (cboCulturalLevel.SelectedIndex == -1)
            {
                MessageBox.Show("请选择文化程度!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cboCulturalLevel.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// District rows are always reloaded into dsDistrict. EmployeeType and Fda are loaded only
        /// when missing from Utility.cboDataSet and are then added to it, so other forms can reuse
        /// them. Any failure throws into the catch, which skips every later load; a District
        /// failure, for example, leaves cboEmployeeType unbound.
        /// </summary>
        protected override void InitCbo()
        {
            base.InitCbo();
            string error = null;
            DataSet ds;
            try
            {
                if (!WebUtility.erpweb.LoadDBdata("Select * From District Order by code", "District", out dsDistrict, out error))
                {
                    throw new Exception(error);
                }
                if (!((Utility.cboDataSet.TryGetValue("EmployeeType", out ds))))
                {
                    if (!WebUtility.erpweb.LoadDBdata("Select * From EmployeeType WHERE (Flag = 1) Order by Sequence", "EmployeeType", out ds, out error))
                    {
                        throw new Exception(error);
                    }
                    Utility.cboDataSet.Add("EmployeeType", ds);
                }
                // The combo items are DataRowView objects from DefaultView, which LoadData and
                // SaveData cast to read EmployeeTypeID and Name.
                cboEmployeeType.DataSource = ds.Tables["EmployeeType"].DefaultView;
                cboEmployeeType.DisplayMember = "Name";
                // The Fda set is only cached here, not bound to a control; btnFda_Click reads it
                // from the cache.
                if (!((Utility.cboDataSet.TryGetValue("Fda", out ds))))
                {
                    if (!WebUtility.erpweb.LoadDBdata("Select * From Fda Order by code", "Fda", out ds, out error))
                    {
                        throw new Exception(error);
                    }
                    Utility.cboDataSet.Add("Fda", ds);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        private void txtName_Enter(object sender, EventArgs e)
        {
            // Records the trimmed name so txtName_Leave can tell whether it changed.
            lastName = txtName.Text.Trim();
        }

        /// <summary>
        /// PyCode and WbCode are regenerated only when the trimmed name changed, so hand edits in
        /// those boxes survive when focus passes through an unchanged name.
        /// </summary>
        private void txtName_Leave(object sender, EventArgs e)
        {
            if (lastName != txtName.Text.Trim())
            {
                txtPyCode.Text = WebUtility.erpweb.GetPyCode(txtName.Text.Trim());
                txtWbCode.Text = WebUtility.erpweb.GetWbCode(txtName.Text.Trim());
            }
        }

        /// <summary>
        /// Opens the tree selector with the cached Fda set, passing txtFda and txtFdaCode by ref.
        /// If the cache has no "Fda" entry, for example because InitCbo failed, the click does
        /// nothing.
        /// </summary>
        private void btnFda_Click(object sender, EventArgs e)
        {
            DataSet ds;
            if (Utility.cboDataSet.TryGetValue("Fda", out ds))
            {
                SelectTreeForm stf = new SelectTreeForm("Fda", "FdaID", "选择药监局", ds, ref txtFda, ref txtFdaCode, 0);
                stf.ShowDialog();
            }
        }

        private void txtFdaCode_Enter(object sender, EventArgs e)
        {
            // Lets Control_KeyPress skip the lookup when the code was not changed.
            lastFdaCode = txtFdaCode.Text.Trim();
        }

        /// <summary>
        /// Resets the text to the last confirmed code, or to "" when the Tag is null. Example: the
        /// Tag is "01", the user types "02" and tabs away without Enter, and the text returns to
        /// "01".
        /// </summary>
        private void txtFdaCode_Leave(object sender, EventArgs e)
        {
            txtFdaCode.Text = txtFdaCode.Tag == null ? "" : txtFdaCode.Tag.ToString();
        }

        /// <summary>
        /// Empty text counts as success with no query. On an exact code match, the first row sets
        /// the code Tag, the FdaID Tag and the FullPath text. No match shows a message, selects the
        /// text, refocuses the box and returns false; a failed query shows the error and returns
        /// false.
        /// </summary>
        private bool SearchFda()
        {
            if (string.IsNullOrEmpty(txtFdaCode.Text))
            {
                return true;
            }
            DataSet ds = null;
            string error = null;
            // Single quotes are doubled so the typed code stays inside the SQL string literal: O'1
            // becomes 'O''1'.
            if (WebUtility.erpweb.LoadDBdata("SELECT Code, FullPath, FdaID FROM Fda Where (Code = '" + txtFdaCode.Text.Trim().Replace("'", "''") + "')", "Fda", out ds, out error))
            {
                if (ds.Tables["Fda"].Rows.Count > 0)
                {
                    txtFdaCode.Tag = ds.Tables["Fda"].Rows[0]["Code"].ToString();
                    txtFda.Tag = ds.Tables["Fda"].Rows[0]["FdaID"].ToString();
                    txtFda.Text = ds.Tables["Fda"].Rows[0]["FullPath"].ToString();
                    return true;
                }
                MessageBox.Show("编码为《" + txtFdaCode.Text.Trim() + "》的药监局不存在!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtFdaCode.SelectAll();
                txtFdaCode.Focus();
                return false;
            }
            else
            {
                MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        private void btnDistrict_Click(object sender, EventArgs e)
        {
            // Uses dsDistrict from InitCbo, not the shared cache.
            SelectTreeForm stf = new SelectTreeForm("District", "DistrictID", "选择行政区划",dsDistrict,ref txtDistrict,ref txtDistrictCode, 0);
            stf.ShowDialog();
        }
        
        private void txtDistrictCode_Enter(object sender, EventArgs e)
        {
            // Same role as txtFdaCode_Enter, for the District code.
            lastDistrictCode = txtDistrictCode.Text.Trim();
        }

        private void txtDistrictCode_Leave(object sender, EventArgs e)
        {
            // Same reset rule as txtFdaCode_Leave, using the Tag that LoadData or SearchDistrict
            // set.
            txtDistrictCode.Text = txtDistrictCode.Tag == null ? "" : txtDistrictCode.Tag.ToString();
        }

        /// <summary>
        /// Same flow as SearchFda, against the District table, setting DistrictID and FullPath.
        /// </summary>
        private bool SearchDistrict()
        {
            if (string.IsNullOrEmpty(txtDistrictCode.Text))
            {
                return true;
            }
            DataSet ds = null;
            string error = null;
            if (WebUtility.erpweb.LoadDBdata("SELECT Code, FullPath, DistrictID FROM District WHERE (Code = '" + txtDistrictCode.Text.Trim().Replace("'", "''") + "')", "District", out ds, out error))
            {
                if (ds.Tables["District"].Rows.Count > 0)
                {
                    txtDistrictCode.Tag = ds.Tables["District"].Rows[0]["Code"].ToString();
                    txtDistrict.Tag = ds.Tables["District"].Rows[0]["DistrictID"].ToString();
                    txtDistrict.Text = ds.Tables["District"].Rows[0]["FullPath"].ToString();
                    return true;
                }
                MessageBox.Show("编码为《" + txtDistrictCode.Text.Trim() + "》的区域不存在!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtDistrictCode.SelectAll();
                txtDistrictCode.Focus();
                return false;
            }
            else
            {
                MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on explicit disposal; the base
            // form is disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the edit controls inside panEdit, repositions the inherited buttons, and wires
        /// Enter/Leave on txtName, txtFdaCode and txtDistrictCode plus Click on btnFda and
        /// btnDistrict. cboSex, cboCulturalLevel and cboPolitical use fixed lists in DropDownList
        /// style. txtFda and txtDistrict are read-only, so they change only through a lookup or a
        /// dialog. chkFlag starts checked, and ShowCheckBox on dtAppointmentDate is what allows a
        /// null date.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboSex = new System.Windows.Forms.ComboBox();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.chkFlag = new System.Windows.Forms.CheckBox();
            this.txtPost = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.txtTelephone = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtPyCode = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtWbCode = new System.Windows.Forms.TextBox();
            this.txtFdaCode = new System.Windows.Forms.TextBox();
            this.btnFda = new System.Windows.Forms.Button();
            this.txtFda = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAssociationArea = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCardID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCellPhone = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cboCulturalLevel = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cboPolitical = new System.Windows.Forms.ComboBox();
            this.dtAppointmentDate = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.cboEmployeeType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtDistrictCode = new System.Windows.Forms.TextBox();
            this.txtDistrict = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnDistrict = new System.Windows.Forms.Button();
            this.Panel2.SuspendLayout();
            this.panEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(17, 243);
            this.btnExit.TabIndex = 3;
            // 
            // Panel2
            // 
            this.Panel2.Location = new System.Drawing.Point(397, 0);
            this.Panel2.Size = new System.Drawing.Size(112, 352);
            this.Panel2.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(17, 212);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(17, 174);
            this.btnDown.TabIndex = 1;
            // 
            // btnUP
            // 
            this.btnUP.Location = new System.Drawing.Point(17, 143);
            this.btnUP.TabIndex = 0;
            // 
            // panEdit
            // 
            this.panEdit.Controls.Add(this.btnDistrict);
            this.panEdit.Controls.Add(this.txtDistrictCode);
            this.panEdit.Controls.Add(this.txtDistrict);
            this.panEdit.Controls.Add(this.label9);
            this.panEdit.Controls.Add(this.dtAppointmentDate);
            this.panEdit.Controls.Add(this.label23);
            this.panEdit.Controls.Add(this.label8);
            this.panEdit.Controls.Add(this.label18);
            this.panEdit.Controls.Add(this.cboEmployeeType);
            this.panEdit.Controls.Add(this.cboPolitical);
            this.panEdit.Controls.Add(this.label19);
            this.panEdit.Controls.Add(this.cboCulturalLevel);
            this.panEdit.Controls.Add(this.txtCardID);
            this.panEdit.Controls.Add(this.txtAssociationArea);
            this.panEdit.Controls.Add(this.txtUnit);
            this.panEdit.Controls.Add(this.txtFdaCode);
            this.panEdit.Controls.Add(this.btnFda);
            this.panEdit.Controls.Add(this.txtFda);
            this.panEdit.Controls.Add(this.label3);
            this.panEdit.Controls.Add(this.label25);
            this.panEdit.Controls.Add(this.txtPyCode);
            this.panEdit.Controls.Add(this.label5);
            this.panEdit.Controls.Add(this.label26);
            this.panEdit.Controls.Add(this.label4);
            this.panEdit.Controls.Add(this.txtWbCode);
            this.panEdit.Controls.Add(this.label17);
            this.panEdit.Controls.Add(this.txtCellPhone);
            this.panEdit.Controls.Add(this.label6);
            this.panEdit.Controls.Add(this.txtTelephone);
            this.panEdit.Controls.Add(this.label16);
            this.panEdit.Controls.Add(this.cboSex);
            this.panEdit.Controls.Add(this.Label14);
            this.panEdit.Controls.Add(this.Label7);
            this.panEdit.Controls.Add(this.Label1);
            this.panEdit.Controls.Add(this.chkFlag);
            this.panEdit.Controls.Add(this.txtPost);
            this.panEdit.Controls.Add(this.txtCode);
            this.panEdit.Controls.Add(this.txtName);
            this.panEdit.Controls.Add(this.Label2);
            this.panEdit.Size = new System.Drawing.Size(395, 349);
            this.panEdit.TabIndex = 0;
            // 
            // picProgress
            // 
            this.picProgress.Location = new System.Drawing.Point(38, 11);
            // 
            // cboSex
            // 
            this.cboSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSex.FormattingEnabled = true;
            this.cboSex.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboSex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.cboSex.Location = new System.Drawing.Point(67, 40);
            this.cboSex.Name = "cboSex";
            this.cboSex.Size = new System.Drawing.Size(126, 20);
            this.cboSex.TabIndex = 18;
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(10, 43);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(53, 12);
            this.Label14.TabIndex = 1;
            this.Label14.Text = "性    别";
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(197, 44);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(53, 12);
            this.Label7.TabIndex = 11;
            this.Label7.Text = "职    务";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(197, 17);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(53, 12);
            this.Label1.TabIndex = 10;
            this.Label1.Text = "姓    名";
            // 
            // chkFlag
            // 
            this.chkFlag.AutoSize = true;
            this.chkFlag.Checked = true;
            this.chkFlag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFlag.Location = new System.Drawing.Point(329, 326);
            this.chkFlag.Name = "chkFlag";
            this.chkFlag.Size = new System.Drawing.Size(48, 16);
            this.chkFlag.TabIndex = 33;
            this.chkFlag.Text = "设置";
            this.chkFlag.UseVisualStyleBackColor = true;
            // 
            // txtPost
            // 
            this.txtPost.BackColor = System.Drawing.Color.White;
            this.txtPost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtPost.Location = new System.Drawing.Point(252, 39);
            this.txtPost.Name = "txtPost";
            this.txtPost.Size = new System.Drawing.Size(126, 21);
            this.txtPost.TabIndex = 19;
            // 
            // txtCode
            // 
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCode.Location = new System.Drawing.Point(67, 13);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(126, 21);
            this.txtCode.TabIndex = 16;
            this.txtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtName.Location = new System.Drawing.Point(252, 13);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(126, 21);
            this.txtName.TabIndex = 17;
            this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(10, 17);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(53, 12);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "编    码";
            // 
            // txtTelephone
            // 
            this.txtTelephone.BackColor = System.Drawing.Color.White;
            this.txtTelephone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTelephone.Location = new System.Drawing.Point(66, 238);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Size = new System.Drawing.Size(126, 21);
            this.txtTelephone.TabIndex = 27;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 241);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 7;
            this.label16.Text = "联系电话";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 126);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 3;
            this.label17.Text = "工作单位";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(194, 303);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 15;
            this.label25.Text = "拼音编码";
            // 
            // txtPyCode
            // 
            this.txtPyCode.BackColor = System.Drawing.Color.White;
            this.txtPyCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPyCode.Location = new System.Drawing.Point(253, 299);
            this.txtPyCode.Name = "txtPyCode";
            this.txtPyCode.Size = new System.Drawing.Size(126, 21);
            this.txtPyCode.TabIndex = 32;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 303);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(53, 12);
            this.label26.TabIndex = 9;
            this.label26.Text = "五笔编码";
            // 
            // txtWbCode
            // 
            this.txtWbCode.BackColor = System.Drawing.Color.White;
            this.txtWbCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtWbCode.Location = new System.Drawing.Point(66, 299);
            this.txtWbCode.Name = "txtWbCode";
            this.txtWbCode.Size = new System.Drawing.Size(126, 21);
            this.txtWbCode.TabIndex = 31;
            // 
            // txtFdaCode
            // 
            this.txtFdaCode.BackColor = System.Drawing.Color.White;
            this.txtFdaCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFdaCode.Location = new System.Drawing.Point(67, 67);
            this.txtFdaCode.Name = "txtFdaCode";
            this.txtFdaCode.Size = new System.Drawing.Size(88, 21);
            this.txtFdaCode.TabIndex = 20;
            this.txtFdaCode.Leave += new System.EventHandler(this.txtFdaCode_Leave);
            this.txtFdaCode.Enter += new System.EventHandler(this.txtFdaCode_Enter);
            // 
            // btnFda
            // 
            this.btnFda.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFda.Location = new System.Drawing.Point(352, 67);
            this.btnFda.Name = "btnFda";
            this.btnFda.Size = new System.Drawing.Size(26, 21);
            this.btnFda.TabIndex = 34;
            this.btnFda.Text = ":::";
            this.btnFda.UseVisualStyleBackColor = true;
            this.btnFda.Click += new System.EventHandler(this.btnFda_Click);
            // 
            // txtFda
            // 
            this.txtFda.BackColor = System.Drawing.SystemColors.Control;
            this.txtFda.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFda.Location = new System.Drawing.Point(157, 67);
            this.txtFda.Name = "txtFda";
            this.txtFda.ReadOnly = true;
            this.txtFda.Size = new System.Drawing.Size(221, 21);
            this.txtFda.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "药 监 局";
            // 
            // txtUnit
            // 
            this.txtUnit.Location = new System.Drawing.Point(67, 123);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(312, 21);
            this.txtUnit.TabIndex = 22;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "协管区域";
            // 
            // txtAssociationArea
            // 
            this.txtAssociationArea.Location = new System.Drawing.Point(67, 153);
            this.txtAssociationArea.Name = "txtAssociationArea";
            this.txtAssociationArea.Size = new System.Drawing.Size(312, 21);
            this.txtAssociationArea.TabIndex = 23;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 185);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "身份证号";
            // 
            // txtCardID
            // 
            this.txtCardID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCardID.Location = new System.Drawing.Point(66, 182);
            this.txtCardID.Name = "txtCardID";
            this.txtCardID.Size = new System.Drawing.Size(313, 21);
            this.txtCardID.TabIndex = 24;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(194, 241);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "手    机";
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.BackColor = System.Drawing.Color.White;
            this.txtCellPhone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCellPhone.Location = new System.Drawing.Point(253, 238);
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Size = new System.Drawing.Size(126, 21);
            this.txtCellPhone.TabIndex = 28;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 213);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 6;
            this.label19.Text = "文化程度";
            // 
            // cboCulturalLevel
            // 
            this.cboCulturalLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCulturalLevel.FormattingEnabled = true;
            this.cboCulturalLevel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboCulturalLevel.Items.AddRange(new object[] {
            "初中",
            "高中",
            "大专",
            "本科",
            "硕士",
            "博士",
            "其它"});
            this.cboCulturalLevel.Location = new System.Drawing.Point(67, 209);
            this.cboCulturalLevel.Name = "cboCulturalLevel";
            this.cboCulturalLevel.Size = new System.Drawing.Size(126, 20);
            this.cboCulturalLevel.TabIndex = 25;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(196, 213);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 12;
            this.label18.Text = "政治面貌";
            // 
            // cboPolitical
            // 
            this.cboPolitical.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPolitical.FormattingEnabled = true;
            this.cboPolitical.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboPolitical.Items.AddRange(new object[] {
            "团员",
            "党员",
            "无党派"});
            this.cboPolitical.Location = new System.Drawing.Point(253, 210);
            this.cboPolitical.Name = "cboPolitical";
            this.cboPolitical.Size = new System.Drawing.Size(126, 20);
            this.cboPolitical.TabIndex = 26;
            // 
            // dtAppointmentDate
            // 
            this.dtAppointmentDate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dtAppointmentDate.Location = new System.Drawing.Point(66, 269);
            this.dtAppointmentDate.Name = "dtAppointmentDate";
            this.dtAppointmentDate.ShowCheckBox = true;
            this.dtAppointmentDate.Size = new System.Drawing.Size(126, 21);
            this.dtAppointmentDate.TabIndex = 29;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(11, 273);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 8;
            this.label23.Text = "聘用日期";
            // 
            // cboEmployeeType
            // 
            this.cboEmployeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmployeeType.FormattingEnabled = true;
            this.cboEmployeeType.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboEmployeeType.Location = new System.Drawing.Point(253, 269);
            this.cboEmployeeType.Name = "cboEmployeeType";
            this.cboEmployeeType.Size = new System.Drawing.Size(126, 20);
            this.cboEmployeeType.TabIndex = 30;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(196, 272);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "人员类型";
            // 
            // txtDistrictCode
            // 
            this.txtDistrictCode.BackColor = System.Drawing.Color.White;
            this.txtDistrictCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDistrictCode.Location = new System.Drawing.Point(67, 96);
            this.txtDistrictCode.Name = "txtDistrictCode";
            this.txtDistrictCode.Size = new System.Drawing.Size(88, 21);
            this.txtDistrictCode.TabIndex = 37;
            this.txtDistrictCode.Leave += new System.EventHandler(this.txtDistrictCode_Leave);
            this.txtDistrictCode.Enter += new System.EventHandler(this.txtDistrictCode_Enter);
            // 
            // txtDistrict
            // 
            this.txtDistrict.BackColor = System.Drawing.SystemColors.Control;
            this.txtDistrict.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDistrict.Location = new System.Drawing.Point(157, 96);
            this.txtDistrict.Name = "txtDistrict";
            this.txtDistrict.ReadOnly = true;
            this.txtDistrict.Size = new System.Drawing.Size(220, 21);
            this.txtDistrict.TabIndex = 38;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 36;
            this.label9.Text = "行政区划";
            // 
            // btnDistrict
            // 
            this.btnDistrict.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDistrict.Location = new System.Drawing.Point(351, 96);
            this.btnDistrict.Name = "btnDistrict";
            this.btnDistrict.Size = new System.Drawing.Size(26, 21);
            this.btnDistrict.TabIndex = 39;
            this.btnDistrict.Text = ":::";
            this.btnDistrict.UseVisualStyleBackColor = true;
            this.btnDistrict.Click += new System.EventHandler(this.btnDistrict_Click);
            // 
            // EmployeeChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(509, 352);
            this.Name = "EmployeeChild";
            this.Text = "编辑";
            this.Panel2.ResumeLayout(false);
            this.panEdit.ResumeLayout(false);
            this.panEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
