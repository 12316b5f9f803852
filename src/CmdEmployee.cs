/*
 * Menu command whose Run opens a new EmployeeView in the workbench.
 */
using QuadeTra.Base;
using QuadeTra.Core;

namespace QuadeTra.EmployeeManage {
	public class CmdEmployee : AbstractMenuCommand {
		public override void Run() {
			WorkbenchSingleton.Workbench.ShowView(new EmployeeView(),"人员信息");
		}
	}
}
