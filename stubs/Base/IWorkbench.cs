// Stand-in for the workbench host's workbench interface.
namespace QuadeTra.Base
{
    public interface IWorkbench
    {
        void ShowView(AbstractViewContent view, string title);
    }
}
