// Stand-in for the workbench host's singleton access to the running workbench.
namespace QuadeTra.Base
{
    public static class WorkbenchSingleton
    {
        /// <summary>Set by the workbench when it starts.</summary>
        public static IWorkbench Workbench { get; set; }
    }
}
