/*
 * Wraps a WorkDevelop control as view content and titles it by employeeTypeID: 1 gives one title
 * and any other value the other. Dispose disposes the wrapped control.
 */
using System.Windows.Forms;
using QuadeTra.SharedWinForm;
using QuadeTra.Base;

namespace QuadeTra.EmployeeManage {
    class WorkDevelopView : AbstractViewContent {
        WorkDevelop workDevelop;
        public WorkDevelopView(int employeeTypeID) {
            workDevelop = new WorkDevelop(employeeTypeID);
            if(employeeTypeID==1)
                TitleName = "工作开展情况(信息员)";
            else
                TitleName = "工作开展情况(协管员)";
        }

        public override Control Control {
            get { return this.workDevelop; }
        }

        public override void Dispose() {
            workDevelop.Dispose();
        }
    }
}
