// Stand-in for the workbench host's image resources: every name gives a blank placeholder image.
using System.Drawing;

namespace QuadeTra.Core.WinForms
{
    public static class WinFormsResourceService
    {
        public static Bitmap GetBitmap(string name)
        {
            return new Bitmap(16, 16);
        }
    }
}
