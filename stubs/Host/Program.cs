// Stand-in for the workbench host's entry point: sign-in stand-in, then the stand-in workbench.
using System;
using System.Windows.Forms;

namespace QuadeTra.Workbench
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            SignIn.Run();
            Application.Run(new MainForm());
        }
    }
}
