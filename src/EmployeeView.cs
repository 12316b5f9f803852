/*
 * Wraps one Employee control, created with the view, as view content titled 人员信息. Control returns
 * that control, and Dispose disposes it.
 */
using System.Windows.Forms;
using QuadeTra.SharedWinForm;
using QuadeTra.Base;

namespace QuadeTra.EmployeeManage {
    class EmployeeView : AbstractViewContent {
        Employee employee;
        public EmployeeView() {
            employee = new Employee();
            TitleName = "人员信息";
        }

        public override Control Control {
            get { return this.employee; }
        }

        public override void Dispose() {
            employee.Dispose();
        }
    }
}
