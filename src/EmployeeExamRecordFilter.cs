/*
 * Edits a dictionary of filter entries owned by the caller, keyed "Year" and "Fda". On Load the
 * form only starts a timer. The timer's first tick fills the combo and restores the checkboxes and
 * values from the entries already in the dictionary. OK validates, clears the dictionary and adds
 * one entry for each checked box, then sets DialogResult.OK. Cancel sets DialogResult.No and
 * leaves the dictionary as it was.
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
    /// 过滤条件
    /// </summary>
    public partial class EmployeeExamRecordFilter : QuadeTra.SharedWinForm.BaseForm
    {
        /// <summary>
        /// Holds the caller's own dictionary instance, so changes made in btnOK_Click are visible
        /// to the caller after the dialog closes.
        /// </summary>
        private Dictionary<string, ClsFilter> dicFilter;
       private  int employeeTypeID;
        public EmployeeExamRecordFilter(ref Dictionary<string, ClsFilter> dicFilter,int employeeTypeID)
        {
            this.dicFilter = dicFilter;
            this.employeeTypeID=employeeTypeID;
            InitializeComponent();
        }
        /// <summary>
        /// 初始化管理部门
        /// </summary>
        private void InitCbo()
        {
            DataSet ds;
            string mstrError;
            try
            {
                // Only rows with Flag = 1 are loaded, in Sequence order. A failed load is turned
                // into an exception so that the catch below shows its message.
                if (!(WebUtility.erpweb.LoadDBdata("Select * From Fda WHERE (Flag = 1) Order by Sequence", "Fda", out ds, out mstrError)))
                {
                    throw new Exception(mstrError);
                }
                // Binding to DefaultView makes every item a DataRowView. btnOK_Click and
                // timer1_Tick cast items to that type to read FdaID and Name.
                cboFda.DataSource = ds.Tables["Fda"].DefaultView;
                cboFda.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                // After a failed load the combo stays unbound and the dialog stays open.
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Validating before Clear means a rejected OK leaves the caller's entries unchanged.
            if (!CheckFilter())
            {
                return;
            }
            // Clearing first means an unchecked box removes its old entry. It also keeps Add from
            // meeting a key that already exists.
            dicFilter.Clear();
            ClsFilter objFilter;
            if (chkYear.Checked)
            {
                objFilter = new ClsFilter();
                // Text is the display string and Value1 is the decimal itself, e.g. "2012" and
                // 2012.
                objFilter.Text = numYear.Value.ToString();
                objFilter.Value1 = numYear.Value;
                dicFilter.Add("Year", objFilter);
            }
            if (chkFda.Checked)
            {
                objFilter = new ClsFilter();
                objFilter.Text = ((DataRowView)cboFda.SelectedItem)["Name"].ToString();
                // Value1 keeps the raw FdaID column value, while Text holds the department Name
                // for display.
                objFilter.Value1 = ((DataRowView)cboFda.SelectedItem)["FdaID"];
                dicFilter.Add("Fda", objFilter);
            }
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 检查过滤条件是否全部输入
        /// </summary>
        /// <returns></returns>
        private bool CheckFilter()
        {
            // Only the Fda choice can be missing. numYear always has a value.
            if (chkFda.Checked && cboFda.SelectedIndex == -1)
            {
                MessageBox.Show("请选择管理部门!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboFda.Focus();
                return false;
            }
            return true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Sets No rather than Cancel, so a caller that tests for OK treats both the same.
            this.DialogResult = DialogResult.No;
        }

        private void EmployeeExamRecordFilter_Load(object sender, EventArgs e)
        {
            // Filling the combo and restoring the entries happen on the first timer tick, after
            // Load has returned.
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes the tick body run once.
            timer1.Enabled = false;
            // Must come before the loop, because the "Fda" case searches cboFda.Items.
            InitCbo();
            foreach (KeyValuePair<string, ClsFilter> item in (Dictionary<string, ClsFilter>)dicFilter)
            {
                switch (item.Key)
                {
                    case "Year":
                        chkYear.Checked = true;
                        // The stored value must lie within numYear's range, 0 to 2200, for the
                        // assignment to succeed.
                        numYear.Value = Convert.ToInt32(item.Value.Value1);
                        break;
                    case "Fda":
                        chkFda.Checked = true ;
                        for (int i = 0; i < cboFda.Items.Count; i++)
                        {
                            // Compares as strings, so the stored FdaID matches the column value
                            // whatever its boxed type is. If nothing matches, the combo keeps its
                            // current selection.
                            if (((DataRowView)cboFda.Items[i])["FdaID"].ToString() == item.Value.Value1.ToString())
                            {
                                cboFda.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    default:
                        break;
                }

            }
        }
    }
}
