/*
 * Builds a dialog for batch entry. The constructor loads the employees and exam contents of one
 * employee type, hands the loaded DataSets back through dsE and dsP, and fills two checked lists
 * with DataField items. Each item shows its Title and holds the row ID as text in FieldName. OK
 * copies the checked items into bgEntSource and bgProSource and sets DialogResult to OK; any other
 * way out leaves DialogResult as No, so the caller reads the two lists only after OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using QuadeTra.SharedWinForm;
using QuadeTra.CommonWeb;

namespace QuadeTra.EmployeeManage
{
    /// <summary>
    /// 批量登记:选择考核人员和考核内容
    /// </summary>
    public partial class EmployeeExamRecordChoose : BaseForm
    {
        //选中的考核人员(Title=姓名,FieldName=EmployeeID)
        public List<DataField> bgEntSource = new List<DataField>();
        //选中的考核内容(Title=编码 名称,FieldName=EmployeeExamContentID)
        public List<DataField> bgProSource = new List<DataField>();

        public EmployeeExamRecordChoose(ref DataSet dsE, ref DataSet dsP, ref int year, int employeeTypeID)
        {
            InitializeComponent();
            WebUtility.initWebService();
            dtYear.Value = DateTime.Now.Year;
            string error;
            try
            {
                //该类型的人员
                if (!WebUtility.erpweb.LoadDBdata("SELECT EmployeeID, Code, Name FROM Employee WHERE EmployeeTypeID=@p0 ORDER BY Code", "Employee", out dsE, out error, employeeTypeID))
                {
                    // Throwing here skips the content query as well. The catch shows the message,
                    // and the dialog still opens with whatever was already filled.
                    throw new Exception(error);
                }
                foreach (DataRow row in dsE.Tables["Employee"].Rows)
                {
                    DataField field = new DataField();
                    field.Title = row["Name"].ToString();
                    field.FieldName = row["EmployeeID"].ToString();
                    lstEmployee.Items.Add(field);
                }
                //该类型的考核内容
                if (!WebUtility.erpweb.LoadDBdata("SELECT EmployeeExamContentID, Code, Name FROM EmployeeExamContent WHERE EmployeeTypeID=@p0 ORDER BY Sequence", "EmployeeExamContent", out dsP, out error, employeeTypeID))
                {
                    throw new Exception(error);
                }
                foreach (DataRow row in dsP.Tables["EmployeeExamContent"].Rows)
                {
                    DataField field = new DataField();
                    // The shown text joins Code and Name with one space, so Code A1 and Name X
                    // show as "A1 X".
                    field.Title = row["Code"].ToString() + " " + row["Name"].ToString();
                    field.FieldName = row["EmployeeExamContentID"].ToString();
                    lstContent.Items.Add(field);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both lists need at least one checked item; otherwise the dialog stays open with
            // focus on the empty list.
            if (lstEmployee.CheckedItems.Count == 0)
            {
                MessageBox.Show("请选择考核人员!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lstEmployee.Focus();
                return;
            }
            if (lstContent.CheckedItems.Count == 0)
            {
                MessageBox.Show("请选择考核内容!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                lstContent.Focus();
                return;
            }
            // Cleared first so each list holds only the current selection.
            bgEntSource.Clear();
            foreach (DataField field in lstEmployee.CheckedItems)
            {
                bgEntSource.Add(field);
            }
            bgProSource.Clear();
            foreach (DataField field in lstContent.CheckedItems)
            {
                bgProSource.Add(field);
            }
            // Setting DialogResult closes a form shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        //关闭窗口即放弃选择
        private void EmployeeExamRecordChoose_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing from the title bar would leave DialogResult as Cancel. Mapping everything
            // but OK to No gives the caller only two outcomes.
            if (this.DialogResult != DialogResult.OK)
            {
                this.DialogResult = DialogResult.No;
            }
        }
    }
}
