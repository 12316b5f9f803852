// Stand-in for the workbench host's menu command base class (the host is not in this repository).
namespace QuadeTra.Core
{
    /// <summary>A menu command: the host creates it by class name from the .addin and calls Run on a click.</summary>
    public abstract class AbstractMenuCommand
    {
        public abstract void Run();
    }
}
