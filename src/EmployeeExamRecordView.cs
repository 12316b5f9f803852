/*
 * Wraps an EmployeeExamRecord control as a view. Type 1 gets the 信息员 title and any other type the
 * 协管员 one. Control returns the control, and Dispose releases it.
 */
using System.Windows.Forms;
using QuadeTra.SharedWinForm;
using QuadeTra.Base;

namespace QuadeTra.EmployeeManage {
    class EmployeeExamRecordView : AbstractViewContent {
        EmployeeExamRecord employeeExamRecord;
        public EmployeeExamRecordView(int employeeTypeID) {
            employeeExamRecord = new EmployeeExamRecord(employeeTypeID);
            if(employeeTypeID==1)
                TitleName = "考核记录(信息员)";
            else
                TitleName = "考核记录(协管员)";
        }

        public override Control Control {
            get { return this.employeeExamRecord; }
        }

        public override void Dispose() {
            employeeExamRecord.Dispose();
        }
    }
}
