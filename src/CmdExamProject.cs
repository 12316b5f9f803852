/*
 * Two menu commands opening a DataBaseExpandView over the EmployeeExamProject table keyed by
 * EmployeeExamProjectID, passing the EmployeeTypeID column with value 1 or 2 and a matching
 * caption and window title.
 */
using QuadeTra.Base;
using QuadeTra.Core;
using QuadeTra.SharedSelect;

namespace QuadeTra.EmployeeManage
{                
    public class CmdExamProject1 : AbstractMenuCommand 
    {        
        public override void Run()
        {
            WorkbenchSingleton.Workbench.ShowView(new DataBaseExpandView("EmployeeExamProject", "EmployeeExamProjectID", "考核项目(信息员)", "EmployeeTypeID", 1), "考核项目（信息员）");
        }
    }

    public class CmdExamProject2 : AbstractMenuCommand
    {
        public override void Run()
        {
            WorkbenchSingleton.Workbench.ShowView(new DataBaseExpandView("EmployeeExamProject", "EmployeeExamProjectID", "考核项目(协管员)", "EmployeeTypeID", 2), "考核项目（协管员）");
        }
    }
}
