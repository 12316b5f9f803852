/*
 * Edits a filter dictionary owned by the caller, keyed "Fda", "EmployeeType" and
 * "AppointmentDate", where each entry holds display text and one or two values. Load starts a
 * timer whose first tick fills both combos, then checks the boxes and selects the values already
 * in the dictionary. OK validates, rebuilds the dictionary from the checked boxes only, and sets
 * DialogResult to OK. Cancel sets No and leaves the dictionary untouched.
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
    /// 人员信息过滤条件
    /// </summary>
    public partial class EmployeeFilter : QuadeTra.SharedWinForm.BaseForm
    {
        /// <summary>
        /// This is the same Dictionary instance the caller passed, so the caller sees OK's changes
        /// directly.
        /// </summary>
        private Dictionary<string, ClsFilter> dicFilter;
        public EmployeeFilter(ref Dictionary<string, ClsFilter> dicFilter)
        {
            this.dicFilter = dicFilter;
            InitializeComponent();
        }
        /// <summary>
        /// 初始化药监局和人员类型
        /// </summary>
        private void InitCbo()
        {
            DataSet ds;
            string mstrError;
            try
            {
                // Loads only Fda rows with Flag = 1, ordered by Sequence. Each combo binds to a
                // DataView, so its items are DataRowView rows.
                if (!(WebUtility.erpweb.LoadDBdata("Select * From Fda WHERE (Flag = 1) Order by Sequence", "Fda", out ds, out mstrError)))
                {
                    throw new Exception(mstrError);
                }
                cboFda.DataSource = ds.Tables["Fda"].DefaultView;
                cboFda.DisplayMember = "Name";
                // Reusing ds does not unbind cboFda, which keeps the DataView of the first table.
                if (!(WebUtility.erpweb.LoadDBdata("Select * From EmployeeType WHERE (Flag = 1) Order by Sequence", "EmployeeType", out ds, out mstrError)))
                {
                    throw new Exception(mstrError);
                }
                cboEmployeeType.DataSource = ds.Tables["EmployeeType"].DefaultView;
                cboEmployeeType.DisplayMember = "Name";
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
            // Cleared only after CheckFilter passes, so a failed check keeps the earlier filters.
            // A box left unchecked drops its condition.
            dicFilter.Clear();
            ClsFilter objFilter;
            if (chkFda.Checked)
            {
                objFilter = new ClsFilter();
                objFilter.Text = ((DataRowView)cboFda.SelectedItem)["Name"].ToString();
                objFilter.Value1 = ((DataRowView)cboFda.SelectedItem)["FdaID"];
                dicFilter.Add("Fda", objFilter);
            }
            if (chkEmployeeType.Checked)
            {
                objFilter = new ClsFilter();
                objFilter.Text = ((DataRowView)cboEmployeeType.SelectedItem)["Name"].ToString();
                objFilter.Value1 = ((DataRowView)cboEmployeeType.SelectedItem)["EmployeeTypeID"];
                dicFilter.Add("EmployeeType", objFilter);
            }
            if (chkAppointmentDate.Checked)
            {
                objFilter = new ClsFilter();
                // Text shows the range as start and end in yyyy-MM-dd joined by a hyphen. The
                // values keep only the date part and drop the time of day.
                objFilter.Text = dtStart.Value.ToString("yyyy-MM-dd") + "-" + dtEnd.Value.ToString("yyyy-MM-dd");
                objFilter.Value1 = dtStart.Value.Date;
                objFilter.Value2 = dtEnd.Value.Date;
                dicFilter.Add("AppointmentDate", objFilter);
            }
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 检查过滤条件是否全部输入
        /// </summary>
        /// <returns></returns>
        private bool CheckFilter()
        {
            // A checked box with nothing selected blocks OK. This includes a combo whose query
            // failed and that has no items.
            if (chkFda.Checked && cboFda.SelectedIndex == -1)
            {
                MessageBox.Show("请选择药监局!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboFda.Focus();
                return false;
            }
            if (chkEmployeeType.Checked && cboEmployeeType.SelectedIndex == -1)
            {
                MessageBox.Show("请选择人员类型!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboEmployeeType.Focus();
                return false;
            }
            return true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        private void EmployeeFilter_Load(object sender, EventArgs e)
        {
            // The combos are filled on the first tick, after Load has returned, rather than inside
            // Load.
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled at once so filling and restoring run a single time.
            timer1.Enabled = false;
            InitCbo();
            foreach (KeyValuePair<string, ClsFilter> item in dicFilter)
            {
                switch (item.Key)
                {
                    case "Fda":
                        chkFda.Checked = true;
                        for (int i = 0; i < cboFda.Items.Count; i++)
                        {
                            // IDs are compared as strings because Value1 holds the column value as
                            // an object. If no row matches, the selection stays wherever binding
                            // left it.
                            if (((DataRowView)cboFda.Items[i])["FdaID"].ToString() == item.Value.Value1.ToString())
                            {
                                cboFda.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    case "EmployeeType":
                        chkEmployeeType.Checked = true;
                        for (int i = 0; i < cboEmployeeType.Items.Count; i++)
                        {
                            if (((DataRowView)cboEmployeeType.Items[i])["EmployeeTypeID"].ToString() == item.Value.Value1.ToString())
                            {
                                cboEmployeeType.SelectedIndex = i;
                                break;
                            }
                        }
                        break;
                    case "AppointmentDate":
                        chkAppointmentDate.Checked = true;
                        // These casts rely on Value1 and Value2 being DateTime, as btnOK_Click
                        // stores them.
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
