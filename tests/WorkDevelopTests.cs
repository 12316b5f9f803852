/*
 * Exercises the work-progress module of one employee type through its list view, edit form and
 * filter dialog. Employees and entries are seeded straight into the database, and both the grid
 * and the stored rows are checked. The edit form looks up an employee by code when Enter is
 * pressed, refuses to save without an employee or an explanation, and stores the module's type
 * with each entry. The filter dialog opens modally, so it is driven by a handler registered before
 * the toolbar click that opens it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuadeTra.EmployeeManage.Tests.Support;
using QuadeTra.SharedWinForm;
using Xunit;

namespace QuadeTra.EmployeeManage.Tests
{
    /// <summary>Work progress per employee type (工作开展情况).</summary>
    public class WorkDevelopTests
    {
        [Fact]
        public void EntriesAreAddedEditedAndDeletedFromTheMenu()
        {
            string code = Db.Unique("W"), otherCode = Db.Unique("W");
            int employeeID = Db.Employee(code, "王五", 1);
            // The type-2 employee exists only to show a lookup miss from the type-1 module.
            Db.Employee(otherCode, "赵六", 2);
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdWorkDevelop1");
                DataGridView grid = Views.Loaded(view);

                WorkDevelopChild child = Views.Child<WorkDevelopChild>(view, "tbNew");
                TextBox codeBox = Ui.Field<TextBox>(child, "txtEmployeeCode");
                Ui.Type(codeBox, otherCode);
                Ui.Enter(codeBox);
                // The code exists, but under type 2, so the type-1 form reports it as unknown. It
                // is the only message so far.
                Assert.Equal("工号为《" + otherCode + "》的人员不存在!", Ui.Messages.Single());
                Ui.Type(codeBox, code);
                Ui.Enter(codeBox);
                Assert.Equal("王五", Ui.Field<TextBox>(child, "txtEmployee").Text);
                Ui.Field<DateTimePicker>(child, "dtDevelopDate").Value = new DateTime(2024, 3, 5);
                Ui.Field<TextBox>(child, "txtExplain").Text = "宣传";
                Ui.Field<Button>(child, "btnSave").PerformClick();
                Ui.Pump();
                // Single also checks that exactly one entry now exists for the new employee, who
                // had none before.
                DataRowView added = Views.Rows(grid).Single(r => (int)r["EmployeeID"] == employeeID);
                int id = (int)added["WorkDevelopID"];
                Assert.True(id > 0);
                // The stored type is that of the module the form was opened from, here 1.
                Assert.Equal(1, Db.Id("SELECT EmployeeTypeID FROM WorkDevelop WHERE WorkDevelopID = @p0 AND Explain = '宣传'", id));
                child.Close();
                Ui.Pump();

                // The grid row index equals the entry's position in the bound view, which makes
                // the added entry current for editing.
                grid.CurrentCell = grid.Rows[Array.IndexOf(Views.Rows(grid), added)].Cells[0];
                child = Views.Child<WorkDevelopChild>(view, "tbEdit");
                codeBox = Ui.Field<TextBox>(child, "txtEmployeeCode");
                // Leaving the code box of a loaded entry must keep the loaded code.
                Ui.Leave(codeBox);
                Assert.Equal(code, codeBox.Text);
                Ui.Field<TextBox>(child, "txtExplain").Text = "检查";
                Ui.Field<Button>(child, "btnSave").PerformClick();
                Ui.Pump();
                Assert.Equal("检查", Db.Scalar("SELECT Explain FROM WorkDevelop WHERE WorkDevelopID = @p0", id));
                child.Close();
                Ui.Pump();

                // Clearing first means the single message checked below is the delete
                // confirmation, which Ui's driver accepts.
                Ui.Messages.Clear();
                Ui.Field<ToolStripButton>(view, "tbDelete").PerformClick();
                Ui.Pump();
                Assert.StartsWith("是否删除", Ui.Messages.Single());
                Assert.Equal(0, Db.Id("SELECT count(*) FROM WorkDevelop WHERE WorkDevelopID = @p0", id));
                // The entry is gone from the bound rows as well as from the table.
                Assert.DoesNotContain(Views.Rows(grid), r => (int)r["WorkDevelopID"] == id);
            });
        }

        [Fact]
        public void SavingWithoutEmployeeOrDescriptionIsRefused()
        {
            string code = Db.Unique("W");
            Db.Employee(code, "孙七", 1);
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdWorkDevelop1");
                Views.Loaded(view);
                WorkDevelopChild child = Views.Child<WorkDevelopChild>(view, "tbNew");
                Ui.Field<TextBox>(child, "txtExplain").Text = "宣传";
                // This first save has an explanation but no employee and gives the first refusal.
                // The second save, after the employee is found, has no explanation and gives the
                // second refusal, in that order.
                Ui.Field<Button>(child, "btnSave").PerformClick();
                TextBox codeBox = Ui.Field<TextBox>(child, "txtEmployeeCode");
                Ui.Type(codeBox, code);
                Ui.Enter(codeBox);
                Ui.Field<TextBox>(child, "txtExplain").Text = "";
                Ui.Field<Button>(child, "btnSave").PerformClick();
                Ui.Pump();
                Assert.Equal(new[] { "请选择人员！", "请输入工作开展情况说明!" }, Ui.Messages);
                // Neither refusal may have written a row for the employee.
                Assert.Equal(0, Db.Id("SELECT count(*) FROM WorkDevelop w JOIN Employee e ON e.EmployeeID = w.EmployeeID WHERE e.Code = @p0", code));
            });
        }

        [Fact]
        public void FilterByEmployeeAndDatesIncludesTheLastDayAndKeepsToTheType()
        {
            string code = Db.Unique("W");
            int employeeID = Db.Employee(code, "周八", 1);
            int other = Db.Employee(Db.Unique("W"), "吴九", 1);
            // May 1 and May 31 bound the range and June 1 lies just past it. The other employee's
            // May 10 entry tests the employee filter.
            foreach (DateTime day in new[] { new DateTime(2023, 5, 1), new DateTime(2023, 5, 31), new DateTime(2023, 6, 1) })
            {
                Db.Scalar("INSERT INTO WorkDevelop (EmployeeID, EmployeeTypeID, DevelopDate, Explain) VALUES (@p0, 1, @p1, 'x')", employeeID, day);
            }
            Db.Scalar("INSERT INTO WorkDevelop (EmployeeID, EmployeeTypeID, DevelopDate, Explain) VALUES (@p0, 1, @p1, 'x')", other, new DateTime(2023, 5, 10));
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdWorkDevelop1");
                DataGridView grid = Views.Loaded(view);
                // The filter opens modally, so its handler is registered first and run by a timer
                // while the click below waits.
                Ui.OnOpen<WorkDevelopFilter>(filter =>
                {
                    Ui.WaitFor(() => Ui.Field<ComboBox>(filter, "cboEmployee").Items.Count > 0, "the employees");
                    Ui.Field<CheckBox>(filter, "chkEmployee").Checked = true;
                    ComboBox employees = Ui.Field<ComboBox>(filter, "cboEmployee");
                    // FindIndex gives -1 if the employee is missing from the combo items, which
                    // would leave nothing selected.
                    employees.SelectedIndex = employees.Items.Cast<DataRowView>().ToList().FindIndex(r => (int)r["EmployeeID"] == employeeID);
                    Ui.Field<CheckBox>(filter, "chkDevelopDate").Checked = true;
                    Ui.Field<DateTimePicker>(filter, "dtStart").Value = new DateTime(2023, 5, 1);
                    Ui.Field<DateTimePicker>(filter, "dtEnd").Value = new DateTime(2023, 5, 31);
                    Ui.Field<Button>(filter, "btnOK").PerformClick();
                });
                Ui.Field<ToolStripButton>(view, "tbFilter").PerformClick();
                Views.Loaded(view);
                // Exactly May 1 and May 31, in that order. The end day counts, the next day does
                // not, and the other employee is filtered out.
                Assert.Equal(new[] { new DateTime(2023, 5, 1), new DateTime(2023, 5, 31) }, Views.Rows(grid).Select(r => (DateTime)r["DevelopDate"]));
                // The label above the grid starts with the chosen employee, ahead of the date
                // part.
                Assert.StartsWith("人员:周八 日期:", Ui.Field<Label>(view, "lblMess").Text);

                Ui.OnOpen<WorkDevelopFilter>(filter =>
                {
                    Ui.Pump();
                    Ui.Field<CheckBox>(filter, "chkEmployee").Checked = false;
                    Ui.Field<CheckBox>(filter, "chkDevelopDate").Checked = false;
                    Ui.Field<Button>(filter, "btnOK").PerformClick();
                });
                Ui.Field<ToolStripButton>(view, "tbFilter").PerformClick();
                Views.Loaded(view);
                // With both boxes cleared, the list returns to all of the type's entries, the
                // other employee's included.
                Assert.Equal(3, Views.Rows(grid).Count(r => (int)r["EmployeeID"] == employeeID));
                Assert.Contains(Views.Rows(grid), r => (int)r["EmployeeID"] == other);

                DataGridView type2 = Views.Loaded(Ui.Command<Control>("CmdWorkDevelop2"));
                // The type-2 list leaves out this type-1 employee's entries.
                Assert.DoesNotContain(Views.Rows(type2), r => (int)r["EmployeeID"] == employeeID);
            });
        }

        [Fact]
        public void EditingAnEntryWithNoDateKeepsItEmptyUntilOneIsChosen()
        {
            // The entry is inserted without DevelopDate, so it starts as NULL.
            int id = Db.Id("INSERT INTO WorkDevelop (EmployeeID, EmployeeTypeID, Explain) VALUES (@p0, 1, '宣传') RETURNING WorkDevelopID", Db.Employee(Db.Unique("W"), "郑十", 1));
            // Matches only once an edit has stored the new explanation. A DBNull result therefore
            // means the save ran and left the date empty, while a missing row would give null
            // instead.
            string sql = "SELECT DevelopDate FROM WorkDevelop WHERE WorkDevelopID = @p0 AND Explain = '检查'";
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdWorkDevelop1");
                Views.Select(Views.Loaded(view), "WorkDevelopID", id);
                WorkDevelopChild child = Views.Child<WorkDevelopChild>(view, "tbEdit");
                Ui.Field<TextBox>(child, "txtExplain").Text = "检查";
                Views.Press(child, "btnSave");
                Assert.Equal(DBNull.Value, Db.Scalar(sql, id));
                DateTimePicker picker = Ui.Field<DateTimePicker>(child, "dtDevelopDate");
                // The picker's box is checked before the value is set, and the second save must
                // then store that date.
                picker.Checked = true;
                picker.Value = new DateTime(2024, 4, 9);
                Views.Press(child, "btnSave");
                Assert.Equal(new DateTime(2024, 4, 9), Db.Scalar(sql, id));
            });
        }
    }
}
