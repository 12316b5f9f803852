/*
 * Wraps an EmployeeExamContent control as a view: employeeTypeID 1 gets the title 考核内容(信息员), any
 * other ID 考核内容(协管员), and disposing the view disposes the control.
 */
using System.Windows.Forms;
using QuadeTra.SharedWinForm;
using QuadeTra.Base;

namespace QuadeTra.EmployeeManage {
    class EmployeeExamContentView : AbstractViewContent {
        EmployeeExamContent employeeExamContent;
        public EmployeeExamContentView(int employeeTypeID) {
            employeeExamContent = new EmployeeExamContent(employeeTypeID);
            if(employeeTypeID==1)
                TitleName = "考核内容(信息员)";
            else
                TitleName = "考核内容(协管员)";
        }

        public override Control Control {
            get { return this.employeeExamContent; }
        }

        public override void Dispose() {
            employeeExamContent.Dispose();
        }
    }
}
