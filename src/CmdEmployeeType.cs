/*
 * Menu command opening a DataBaseView over the EmployeeType table keyed by EmployeeTypeID, reusing
 * its caption as the view title.
 */
using System.Windows.Forms;
using QuadeTra.Base;
using QuadeTra.Core;
using QuadeTra.CommonWeb;

namespace QuadeTra.EmployeeManage {
	public  class CmdEmployeeType : AbstractMenuCommand {
		public override void Run() {
            WorkbenchSingleton.Workbench.ShowView(new QuadeTra.SharedSelect.DataBaseView("EmployeeType", "EmployeeTypeID", "人员类型"), "人员类型");
		}
	}
}
