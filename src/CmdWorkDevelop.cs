/*
 * Two menu commands that open a WorkDevelopView constructed with 1 or 2, the same values the other
 * paired commands pass for EmployeeTypeID.
 */
using QuadeTra.Base;
using QuadeTra.Core;

namespace QuadeTra.EmployeeManage
{
	public  class CmdWorkDevelop1 : AbstractMenuCommand {
        public override void Run()
        {
			WorkbenchSingleton.Workbench.ShowView(new WorkDevelopView(1),"工作开展情况（信息员）");
		}
	}

    public class CmdWorkDevelop2 : AbstractMenuCommand
    {
        public override void Run()
        {
            WorkbenchSingleton.Workbench.ShowView(new WorkDevelopView(2), "工作开展情况（协管员）");
        }
    }
}
