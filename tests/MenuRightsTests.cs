/*
 * Checks the menu of the workbench signed in at startup. The first top-level menu has twelve
 * entries, and two commands are enabled while one is disabled, following the signed-in user's
 * rights.
 */
using System.Windows.Forms;
using QuadeTra.EmployeeManage.Tests.Support;
using Xunit;

namespace QuadeTra.EmployeeManage.Tests
{
    public class MenuRightsTests
    {
        [Fact]
        public void MenuItemOpensOnlyWhenTheSignedInUserIsGrantedIt()
        {
            Ui.Run(() =>
            {
                Assert.Equal(12, ((ToolStripMenuItem)Ui.Workbench.MainMenu.Items[0]).DropDownItems.Count);
                Assert.True(Ui.Workbench.MenuItem("CmdEmployee").Enabled);
                Assert.True(Ui.Workbench.MenuItem("CmdWorkDevelop2").Enabled);
                Assert.False(Ui.Workbench.MenuItem("CmdEmployeeExamType2").Enabled);
            });
        }
    }
}
