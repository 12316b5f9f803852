/*
 * Lets the user pick one saved batch registration for an employee type and hand it back. Load
 * fills a read-only grid from the web service. OK or a double-click wraps the current row in a
 * single DataField inside bdSource and sets DialogResult to OK. Cancel closes without touching
 * bdSource, whose DataSource then stays null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuadeTra.SharedWinForm;
using QuadeTra.CommonWeb;

namespace QuadeTra.EmployeeManage
{
    /// <summary>
    /// 选择已保存的批量登记
    /// </summary>
    public partial class ChooseBatch : BaseForm
    {
        private int employeeTypeID;
        private DataSet ds;
        //选中的批量登记(FieldName=EmployeeExamRecordBatchID),未选择时DataSource为null
        public BindingSource bdSource = new BindingSource();

        public ChooseBatch(int employeeTypeID)
        {
            this.employeeTypeID = employeeTypeID;
            InitializeComponent();
            WebUtility.initWebService();
        }

        private void SetupGrid()
        {
            dgGrid.AutoGenerateColumns = false;
            dgGrid.Columns.Clear();
            Utility.AppendGridTextBoxColumn(ref dgGrid, "编号", "EmployeeExamRecordBatchID", true, true, DataGridViewContentAlignment.MiddleCenter, "", 60);
            Utility.AppendGridTextBoxColumn(ref dgGrid, "年度", "Year", true, false, DataGridViewContentAlignment.MiddleCenter, "", 60);
            Utility.AppendGridTextBoxColumn(ref dgGrid, "考评日期", "ExamDate", true, false, DataGridViewContentAlignment.MiddleCenter, "yyyy-MM-dd", 100);
            Utility.AppendGridTextBoxColumn(ref dgGrid, "考评类型", "ExamType", true, false, DataGridViewContentAlignment.MiddleCenter, "", 100);
            Utility.AppendGridTextBoxColumn(ref dgGrid, "考评部门", "ExamDepartment", true, false, DataGridViewContentAlignment.MiddleLeft, "", 160);
            Utility.AppendGridTextBoxColumn(ref dgGrid, "考评人", "ExamPerson", true, false, DataGridViewContentAlignment.MiddleCenter, "", 100);
        }

        private void ChooseBatch_Load(object sender, EventArgs e)
        {
            SetupGrid();
            string error;
            // The LEFT JOIN keeps batches whose exam type has no match, giving them a null
            // ExamType; rows come newest ID first.
            string sqlString = "SELECT EmployeeExamRecordBatch.*, EmployeeExamType.Name AS ExamType FROM EmployeeExamRecordBatch ";
            sqlString += "LEFT JOIN EmployeeExamType ON EmployeeExamType.EmployeeExamTypeID=EmployeeExamRecordBatch.EmployeeExamTypeID ";
            sqlString += "WHERE EmployeeExamRecordBatch.EmployeeTypeID=@p0 ORDER BY EmployeeExamRecordBatchID DESC";
            if (!WebUtility.erpweb.LoadDBdata(sqlString, "EmployeeExamRecordBatch", out ds, out error, employeeTypeID))
            {
                // On failure the grid stays unbound, so OK shows the selection prompt instead of
                // reading rows.
                MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            dgGrid.DataSource = ds.Tables["EmployeeExamRecordBatch"].DefaultView;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgGrid.DataSource == null || dgGrid.CurrentRow == null)
            {
                MessageBox.Show("请选择批量登记记录!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The grid is bound to the table's DefaultView, so the current row index addresses
            // that view.
            DataRowView row = ((DataView)dgGrid.DataSource)[dgGrid.CurrentRow.Index];
            DataField field = new DataField();
            field.FieldName = row["EmployeeExamRecordBatchID"].ToString();
            // For example Year 2012, ExamType A and ExamDate 2012-03-15 give "2012年 A 2012-03-15";
            // a null ExamType or ExamDate contributes an empty string for that part.
            field.Title = row["Year"].ToString() + "年 " + row["ExamType"].ToString() + " " + string.Format("{0:yyyy-MM-dd}", row["ExamDate"]);
            List<DataField> list = new List<DataField>();
            list.Add(field);
            bdSource.DataSource = list;
            // Setting DialogResult closes the form when it is shown modally; the caller then reads
            // bdSource.
            this.DialogResult = DialogResult.OK;
        }

        private void dgGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a column-header double-click, which must not count as a choice.
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
