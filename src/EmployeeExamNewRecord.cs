/*
 * Lets the user pick one employee of a given type and a year, then inserts a new exam record for
 * that employee with starting scores. Load fills the employee combo from the service. OK builds
 * one row in an empty table of the record schema, inserts it, and tells the EmployeeExamRecord
 * list set through the property to reload before the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuadeTra.SharedWinForm;
using QuadeTra.CommonWeb;

namespace QuadeTra.EmployeeManage
{
    /// <summary>
    /// 新建考评卡
    /// </summary>
    public partial class EmployeeExamNewRecord : BaseForm
    {
        /// <summary>
        /// Employee type this form works with; it filters the employee combo and is stored on the
        /// new record.
        /// </summary>
        private int employeeTypeID;
        //人员绩效考核记录列表
        private EmployeeExamRecord employeeExamRecord;

        /// <summary>
        /// 设置考核记录列表,保存后刷新它
        /// </summary>
        public EmployeeExamRecord EmployeeExamRecord
        {
            set
            {
                // This must be set before OK is pressed, because a successful insert calls LoadDb
                // on this list.
                employeeExamRecord = value;
            }
        }

        public EmployeeExamNewRecord(int lastRecordID, int employeeTypeID)
        {
            this.employeeTypeID = employeeTypeID;
            InitializeComponent();
            // Prepares WebUtility.erpweb, which both InitCbo and btnOK_Click call.
            WebUtility.initWebService();
            numYear.Value = DateTime.Now.Year;
        }

        /// <summary>
        /// 初始化人员下拉列表
        /// </summary>
        private void InitCbo()
        {
            DataSet ds;
            string error;
            try
            {
                // Loads only employees of employeeTypeID, passed as the value for @p0, sorted by
                // Code. On failure the error text becomes the exception message and the combo
                // stays unbound.
                if (!WebUtility.erpweb.LoadDBdata("SELECT EmployeeID, Code, Name FROM Employee WHERE EmployeeTypeID=@p0 ORDER BY Code", "Employee", out ds, out error, employeeTypeID))
                {
                    throw new Exception(error);
                }
                cboEmployee.DataSource = ds.Tables["Employee"].DefaultView;
                cboEmployee.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void EmployeeExamNewRecord_Load(object sender, EventArgs e)
        {
            InitCbo();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cboEmployee.SelectedIndex == -1)
            {
                MessageBox.Show("请选择考核人员!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboEmployee.Focus();
                return;
            }
            DataSet ds;
            string error;
            // The 1=0 condition returns no rows, so this fetches only the table schema that the
            // new row is built from.
            if (!WebUtility.erpweb.LoadDBdata("SELECT * FROM EmployeeExamRecord WHERE 1=0", "EmployeeExamRecord", out ds, out error))
            {
                MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataRow row = ds.Tables["EmployeeExamRecord"].NewRow();
            // Zero is a placeholder; InsertSingleTableRecord is given EmployeeExamRecordID as the
            // key column name.
            row["EmployeeExamRecordID"] = 0;
            row["EmployeeID"] = ((DataRowView)cboEmployee.SelectedItem)["EmployeeID"];
            row["Year"] = Convert.ToInt32(numYear.Value);
            row["EmployeeTypeID"] = employeeTypeID;
            //新考评卡的基础分为100,得分为100
            row["BasePoints"] = 100;
            row["DeductionPoints"] = 0;
            row["BonusPoints"] = 0;
            row["FinalPoints"] = 100;
            ds.Tables["EmployeeExamRecord"].Rows.Add(row);
            if (!WebUtility.erpweb.InsertSingleTableRecord(ref ds, "EmployeeExamRecord", "EmployeeExamRecordID", out error))
            {
                MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Reached only after a successful insert; a failed insert shows the error and leaves
            // the form open with its choices.
            employeeExamRecord.LoadDb();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
