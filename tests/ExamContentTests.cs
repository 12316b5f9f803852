/*
 * Tests the assessment-content screen for employee type 1 by driving its real WinForms controls
 * and checking both the grid and the EmployeeExamContent table. Each test seeds its own project
 * groups with Db.Unique names and opens the view inside Ui.Run. It fills the add and edit child
 * forms through Fill, saves with Views.Press, and reads the results back through Views.Rows and Db
 * queries. The second test covers the form's input rules: the validation messages gathered in
 * Ui.Messages, and which keystrokes the number boxes swallow.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuadeTra.EmployeeManage.Tests.Support;
using Xunit;

namespace QuadeTra.EmployeeManage.Tests
{
    /// <summary>Assessment content per employee type (考核内容).</summary>
    public class ExamContentTests
    {
        /// <summary>
        /// Selects the project group whose row carries projectID, then types the four text fields.
        /// A projectID that is not in the list makes FindIndex return -1, which leaves no group
        /// selected.
        /// </summary>
        private static void Fill(EmployeeExamContentChild child, int projectID, string code, string deduction, string bonus, string name)
        {
            ComboBox groups = Ui.Field<ComboBox>(child, "cboProjectGroup");
            groups.SelectedIndex = groups.Items.Cast<DataRowView>().ToList().FindIndex(r => (int)r["EmployeeExamProjectID"] == projectID);
            Ui.Field<TextBox>(child, "txtCode").Text = code;
            Ui.Field<TextBox>(child, "txtDeductionPoints").Text = deduction;
            Ui.Field<TextBox>(child, "txtBonusPoints").Text = bonus;
            Ui.Field<TextBox>(child, "txtName").Text = name;
        }

        [Fact]
        public void ContentsAreAddedEditedAndDeletedPerEmployeeType()
        {
            string groupA = Db.Unique("分组甲"), groupB = Db.Unique("分组乙"), first = Db.Unique("C"), second = Db.Unique("C");
            // Two groups, with sequences 1 and 2, let the test move a content from one group to
            // the other and see the grid's group name follow it.
            int projectA = Db.Id("INSERT INTO EmployeeExamProject (Name, EmployeeTypeID, Sequence) VALUES (@p0, 1, 1) RETURNING EmployeeExamProjectID", groupA);
            int projectB = Db.Id("INSERT INTO EmployeeExamProject (Name, EmployeeTypeID, Sequence) VALUES (@p0, 1, 2) RETURNING EmployeeExamProjectID", groupB);
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdExamContent1");
                DataGridView grid = Views.Loaded(view);
                EmployeeExamContentChild child = Views.Child<EmployeeExamContentChild>(view, "tbNew");
                // The first content is a deduction of 2.5 with an empty bonus box, fixed, flagged
                // and given sequence 7. The second is a bonus of 3 with an empty deduction.
                Fill(child, projectA, first, "2.5", "", "按时上报");
                Ui.Field<CheckBox>(child, "chkFix").Checked = true;
                Ui.Field<CheckBox>(child, "chkFlag").Checked = true;
                Ui.Field<TextBox>(child, "txtSequence").Text = "7";
                Views.Press(child, "btnSave");
                child.Close();
                child = Views.Child<EmployeeExamContentChild>(view, "tbNew");
                Fill(child, projectB, second, "", "3", "表现突出");
                Views.Press(child, "btnSave");
                child.Close();
                // Pumping lets the view finish reloading after the child forms close, before the
                // grid is read.
                Ui.Pump();

                DataRowView added = Views.Rows(grid).Single(r => (string)r["Code"] == first);
                Assert.Equal(groupA, added["ExamProjectGroupName"]);
                Assert.Equal(groupB, Views.Rows(grid).Single(r => (string)r["Code"] == second)["ExamProjectGroupName"]);
                int id = (int)added["EmployeeExamContentID"];
                DataRow stored = Db.Table("SELECT * FROM EmployeeExamContent WHERE EmployeeExamContentID = @p0", id).Rows[0];
                // The empty bonus box is stored as 0 and each checked box as 1. EmployeeTypeID is
                // 1 because the content was entered in the type 1 view.
                Assert.Equal(new object[] { 1, projectA, 2.5f, 0f, 1, 1, 7, "按时上报" },
                    new[] { "EmployeeTypeID", "EmployeeExamProjectID", "DeductionPoints", "BonusPoints", "Fix", "Flag", "Sequence", "Name" }.Select(c => stored[c]));
                // The type 2 view must show neither new content, which shows that the list is
                // scoped by employee type.
                Assert.DoesNotContain(Views.Rows(Views.Loaded(Ui.Command<Control>("CmdExamContent2"))), r => (string)r["Code"] == first || (string)r["Code"] == second);

                Views.Select(grid, "Code", first);
                child = Views.Child<EmployeeExamContentChild>(view, "tbEdit");
                // The edit form opens with the selected row's values already filled in.
                Assert.Equal("按时上报", Ui.Field<TextBox>(child, "txtName").Text);
                // The edit keeps the code and name but moves the content to group B and sets the
                // deduction to 4, so the grid's group name and the stored row must both change.
                Fill(child, projectB, first, "4", "", "按时上报");
                Views.Press(child, "btnSave");
                child.Close();
                Ui.Pump();
                Assert.Equal(groupB, Views.Rows(grid).Single(r => (string)r["Code"] == first)["ExamProjectGroupName"]);
                Assert.Equal(new object[] { projectB, 4f }, Db.Table("SELECT EmployeeExamProjectID, DeductionPoints FROM EmployeeExamContent WHERE EmployeeExamContentID = @p0", id).Rows[0].ItemArray);

                Views.Select(grid, "Code", second);
                // After the delete, the row must be gone from the table and from the grid, with no
                // reload step in between.
                Views.Click(view, "tbDelete");
                Assert.Equal(0, Db.Id("SELECT count(*) FROM EmployeeExamContent WHERE Code = @p0", second));
                Assert.DoesNotContain(Views.Rows(grid), r => (string)r["Code"] == second);
            });
        }

        [Fact]
        public void TheFormRefusesIncompleteContentAndKeysThatAreNoNumbers()
        {
            string code = Db.Unique("C");
            int project = Db.Id("INSERT INTO EmployeeExamProject (Name, EmployeeTypeID, Sequence) VALUES (@p0, 1, 1) RETURNING EmployeeExamProjectID", Db.Unique("分组"));
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdExamContent1");
                Views.Loaded(view);
                EmployeeExamContentChild child = Views.Child<EmployeeExamContentChild>(view, "tbNew");
                // Each save leaves out one required piece in turn: the code, then both point
                // values, then the content name. The three messages must arrive in that order and
                // nothing may be stored.
                Fill(child, project, "", "1", "", "内容");
                Views.Press(child, "btnSave");
                Fill(child, project, code, "", "", "内容");
                Views.Press(child, "btnSave");
                Fill(child, project, code, "", "1", "");
                Views.Press(child, "btnSave");
                Assert.Equal(new[] { "请输入编码!", "请输入考评项目的扣分或奖分！", "请填写考评内容!" }, Ui.Messages);
                Assert.Equal(0, Db.Id("SELECT count(*) FROM EmployeeExamContent WHERE Code = @p0", code));

                TextBox points = Ui.Field<TextBox>(child, "txtDeductionPoints");
                // With 1.5 already typed, a second '.' in the deduction box must be refused. The
                // bonus box still holds "1" from the last Fill, so its first '.' and a digit are
                // accepted. The sequence box takes no decimal point at all.
                points.Text = "1.5";
                foreach (var key in new[] { new { Box = "txtDeductionPoints", Key = 'a', Refused = true }, new { Box = "txtDeductionPoints", Key = '.', Refused = true },
                    new { Box = "txtBonusPoints", Key = '.', Refused = false }, new { Box = "txtBonusPoints", Key = '5', Refused = false }, new { Box = "txtSequence", Key = '.', Refused = true } })
                {
                    KeyPressEventArgs press = new KeyPressEventArgs(key.Key);
                    // OnKeyPress is invoked directly on the text box, and a refused key shows up
                    // as Handled set to true.
                    Ui.Call(Ui.Field<TextBox>(child, key.Box), "OnKeyPress", press);
                    Assert.True(key.Refused == press.Handled, key.Box + " " + key.Key);
                }
            });
        }
    }
}
