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
                Assert.Equal(12, Ui.Workbench.MainMenu.Items.Count == 0 ? 0 : Ui.Workbench.MenuItem("CmdEmployee").Owner.Items.Count);
                Assert.True(Ui.Workbench.MenuItem("CmdEmployee").Enabled);
                Assert.True(Ui.Workbench.MenuItem("CmdWorkDevelop2").Enabled);
                Assert.False(Ui.Workbench.MenuItem("CmdEmployeeExamType2").Enabled);
            });
        }
    }
}
