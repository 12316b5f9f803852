/*
 * Two menu commands that open an EmployeeExamRecordView constructed with 1 or 2, each shown under
 * its own title in the workbench.
 */
using QuadeTra.Base;
using QuadeTra.Core;

namespace QuadeTra.EmployeeManage
{
    public class CmdExamRecord1 : AbstractMenuCommand
    {
        public override void Run()
        {
            WorkbenchSingleton.Workbench.ShowView(new EmployeeExamRecordView(1), "考核记录（信息员）");
        }
    }

    public class CmdExamRecord2 : AbstractMenuCommand
    {
        public override void Run()
        {
            WorkbenchSingleton.Workbench.ShowView(new EmployeeExamRecordView(2), "考核记录（协管员）");
        }
    }
}
