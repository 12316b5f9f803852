// Stand-in for the workbench host's view content: what a tab of the workbench shows.
using System;
using System.Windows.Forms;

namespace QuadeTra.Base
{
    public abstract class AbstractViewContent : IDisposable
    {
        public string TitleName { get; set; }

        /// <summary>The control the workbench puts into the view's tab.</summary>
        public abstract Control Control { get; }

        /// <summary>Called by the workbench when the view's tab is closed.</summary>
        public virtual void Dispose()
        {
        }
    }
}
