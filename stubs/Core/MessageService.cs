// Stand-in for the workbench host's message service.
using System.Windows.Forms;

namespace QuadeTra.Core
{
    public static class MessageService
    {
        public static void ShowMessage(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
