/*
 * Two menu commands that open an EmployeeExamContentView, passing 1 or 2 to its constructor, each
 * with its own caption.
 */
using QuadeTra.Base;
using QuadeTra.Core;

namespace QuadeTra.EmployeeManage
{
	public  class CmdExamContent1 : AbstractMenuCommand {
        public override void Run()
        {
			WorkbenchSingleton.Workbench.ShowView(new EmployeeExamContentView(1),"考核内容（信息员）");
		}
    }

    public class CmdExamContent2 : AbstractMenuCommand
    {
        public override void Run()
        {
            WorkbenchSingleton.Workbench.ShowView(new EmployeeExamContentView(2), "考核内容（协管员）");
        }
    }
}
