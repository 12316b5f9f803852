/*
 * A dialog that edits a caller-owned dictionary of filter conditions, one entry for a person and
 * one for a date range. The constructor keeps the caller's dictionary object and an employee type.
 * On load, a timer defers filling the combo with employees of that type and restoring the
 * checkboxes and values from existing entries. OK clears that same dictionary and refills it, so
 * the caller reads the new filter from the object it passed in.
 */
using System;
using System.Windows.Forms;
using System.Data;
using QuadeTra.SharedWinForm;
using QuadeTra.CommonWeb;
using System.Collections.Generic;

namespace QuadeTra.EmployeeManage
{
    /// <summary>
    /// 工作开展情况过滤条件
    /// </summary>
    public partial class WorkDevelopFilter : QuadeTra.SharedWinForm.BaseForm
    {
        /// <summary>
        /// The caller's own dictionary object, which btnOK_Click clears and refills in place.
        /// </summary>
        private Dictionary<string, ClsFilter> dicFilter;
        private int employeeTypeID;
        public WorkDevelopFilter(ref Dictionary<string, ClsFilter> dicFilter, int employeeTypeID)
        {
            this.dicFilter = dicFilter;
            this.employeeTypeID = employeeTypeID;
            InitializeComponent();
        }
        /// <summary>
        /// 初始化人员
        /// </summary>
        private void InitCbo()
        {
            DataSet ds;
            string mstrError;
            try
            {
                // LoadDBdata reports failure through its return value and error text. Throwing
                // here sends that failure to the same message box as any other error.
                if (!(WebUtility.erpweb.LoadDBdata("SELECT EmployeeID, Code, Name FROM Employee WHERE EmployeeTypeID=@p0 ORDER BY Code", "Employee", out ds, out mstrError, employeeTypeID)))
                {
                    throw new Exception(mstrError);
                }
                // Binding to the DefaultView makes every item a DataRowView, which btnOK_Click and
                // timer1_Tick read by column name.
                cboEmployee.DataSource = ds.Tables["Employee"].DefaultView;
                cboEmployee.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckFilter())
            {
                return;
            }
            // Clearing first means an unchecked condition drops any entry the dialog was opened
            // with.
            dicFilter.Clear();
            ClsFilter objFilter;
            if (chkEmployee.Checked)
            {
                objFilter = new ClsFilter();
                objFilter.Text = ((DataRowView)cboEmployee.SelectedItem)["Name"].ToString();
                objFilter.Value1 = ((DataRowView)cboEmployee.SelectedItem)["EmployeeID"];
                dicFilter.Add("Employee", objFilter);
            }
            if (chkDevelopDate.Checked)
            {
                objFilter = new ClsFilter();
                // Text joins the two yyyy-MM-dd strings with a hyphen, while the values keep only
                // the date part.
                objFilter.Text = dtStart.Value.ToString("yyyy-MM-dd") + "-" + dtEnd.Value.ToString("yyyy-MM-dd");
                objFilter.Value1 = dtStart.Value.Date;
                objFilter.Value2 = dtEnd.Value.Date;
                dicFilter.Add("DevelopDate", objFilter);
            }
            // On a modal form this closes it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 检查过滤条件是否全部输入
        /// </summary>
        /// <returns></returns>
        private bool CheckFilter()
        {
            // Only the person needs checking, since both date pickers always hold a value.
            if (chkEmployee.Checked && cboEmployee.SelectedIndex == -1)
            {
                MessageBox.Show("请选择人员!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboEmployee.Focus();
                return false;
            }
            return true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The caller gets No from ShowDialog, and the dictionary stays as it was.
            this.DialogResult = DialogResult.No;
        }

        private void WorkDevelopFilter_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the loading below runs only once.
            timer1.Enabled = false;
            InitCbo();
            foreach (KeyValuePair<string, ClsFilter> item in dicFilter)
            {
                switch (item.Key)
                {
                    case "Employee":
                        chkEmployee.Checked = true;
                        // Matching compares the EmployeeID values as strings. If no row matches,
                        // the box is checked with nothing selected, so OK then asks for a person.
                        for (int i = 0; i < cboEmployee.Items.Count; i++)
                        {
                            if (((DataRowView)cboEmployee.Items[i])["EmployeeID"].ToString() == item.Value.Value1.ToString())
                            {
                                cboEmployee.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    case "DevelopDate":
                        chkDevelopDate.Checked = true;
                        // These casts rely on btnOK_Click having stored DateTime values.
                        dtStart.Value = (DateTime)item.Value.Value1;
                        dtEnd.Value = (DateTime)item.Value.Value2;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
