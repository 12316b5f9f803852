/*
 * Two menu commands, each opening a DataBaseExpandView over the EmployeeExamType table keyed by
 * EmployeeExamTypeID; they differ only in the EmployeeTypeID value passed (1 or 2) and the
 * caption.
 */
using QuadeTra.Base;
using QuadeTra.Core;
using QuadeTra.SharedSelect;

namespace QuadeTra.EmployeeManage
{
    public class CmdEmployeeExamType1 : AbstractMenuCommand 
    {
        public override void Run()
        {
            WorkbenchSingleton.Workbench.ShowView(new DataBaseExpandView("EmployeeExamType", "EmployeeExamTypeID", "考评类型(信息员)", "EmployeeTypeID", 1), "考评类型(信息员)");
		}
	}

    public class CmdEmployeeExamType2 : AbstractMenuCommand
    {
        public override void Run()
        {
            WorkbenchSingleton.Workbench.ShowView(new DataBaseExpandView("EmployeeExamType", "EmployeeExamTypeID", "考评类型(协管员)", "EmployeeTypeID", 2), "考评类型(协管员)");
        }
    }
}
