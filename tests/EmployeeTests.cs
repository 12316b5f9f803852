/*
 * Runs the staff view through its forms against a database. Each test seeds rows with SQL, opens
 * the view with the CmdEmployee command inside Ui.Run, and asserts on both the stored rows and
 * what the forms and grid show. A dialog is handled by passing a callback to Ui.OnOpen before the
 * press that opens it; the callback fills the dialog and presses its OK button. The tests cover
 * adding, editing and deleting, required fields, an unknown unit code, filtering, and an empty
 * hire date.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuadeTra.EmployeeManage.Tests.Support;
using QuadeTra.SharedWinForm;
using Xunit;

namespace QuadeTra.EmployeeManage.Tests
{
    /// <summary>Staff information (人员信息).</summary>
    public class EmployeeTests
    {
        /// <summary>
        /// Searches depth first, a parent before its children, for the first node whose text begins
        /// with the code and a space. That matches the "Code Name" text SelectTreeForm gives its
        /// nodes, and the result is null when nothing matches. The space stops a prefix from
        /// matching: code D1 finds "D1 东区" but not "D12 东区".
        /// </summary>
        private static TreeNode Node(TreeNodeCollection nodes, string code)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNode found = node.Text.StartsWith(code + " ") ? node : Node(node.Nodes, code);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens the add child from tbNew, types the code and name, and then leaves the name box.
        /// The first test reads txtPyCode and txtWbCode right after this returns and expects them
        /// already filled from the name.
        /// </summary>
        private static EmployeeChild NewEmployee(Control view, string code, string name)
        {
            EmployeeChild child = Views.Child<EmployeeChild>(view, "tbNew");
            Ui.Type(Ui.Field<TextBox>(child, "txtCode"), code);
            TextBox nameBox = Ui.Field<TextBox>(child, "txtName");
            Ui.Type(nameBox, name);
            Ui.Leave(nameBox);
            return child;
        }

        [Fact]
        public void StaffAreAddedEditedAndDeletedFromTheMenu()
        {
            string code = Db.Unique("E"), fdaCode = Db.Unique("F"), districtCode = Db.Unique("D");
            // The unit's Name and FullPath differ, so the later check on txtFda shows which of the
            // two the form displays: it must be the FullPath.
            int fdaID = Db.Id("INSERT INTO Fda (ParentID, Code, Name, FullPath, Flag, Sequence) VALUES (1, @p0, '下属局', '市药监局/下属局', 1, 2) RETURNING FdaID", fdaCode);
            int districtID = Db.Id("INSERT INTO District (ParentID, Code, Name, FullPath, Flag) VALUES (1, @p0, '东区', '本市/东区', 1) RETURNING DistrictID", districtCode);
            // A second employee makes sure the grid holds more than the one added below, which the
            // btnUP check later relies on.
            Db.Employee(code + "0", "另一位", 1);
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdEmployee");
                DataGridView grid = Views.Loaded(view);
                EmployeeChild child = NewEmployee(view, code, "张三");
                Assert.Equal("ZS", Ui.Field<TextBox>(child, "txtPyCode").Text);
                Assert.Equal("XD", Ui.Field<TextBox>(child, "txtWbCode").Text);
                Ui.Field<ComboBox>(child, "cboSex").SelectedIndex = 0;
                TextBox fdaCodeBox = Ui.Field<TextBox>(child, "txtFdaCode");
                Ui.Type(fdaCodeBox, fdaCode);
                Ui.Enter(fdaCodeBox);
                Assert.Equal("市药监局/下属局", Ui.Field<TextBox>(child, "txtFda").Text);
                // Registered before btnDistrict is pressed. The callback selects the seeded
                // district's node by its code and confirms with btnOK.
                Ui.OnOpen<SelectTreeForm>(tree =>
                {
                    TreeView nodes = Ui.Field<TreeView>(tree, "tvTree");
                    nodes.SelectedNode = Node(nodes.Nodes, districtCode);
                    Views.Press(tree, "btnOK");
                });
                Views.Press(child, "btnDistrict");
                // These match what SelectTreeForm.Choose writes: FullPath goes to the name box
                // when the table has that column, and Code goes to the code box.
                Assert.Equal("本市/东区", Ui.Field<TextBox>(child, "txtDistrict").Text);
                Assert.Equal(districtCode, Ui.Field<TextBox>(child, "txtDistrictCode").Text);
                ComboBox types = Ui.Field<ComboBox>(child, "cboEmployeeType");
                // Chooses by EmployeeTypeID rather than by position, so the order of the type list
                // does not matter. Type 2 must come back as 协管员 in the grid's EmployeeType column.
                types.SelectedIndex = types.Items.Cast<DataRowView>().ToList().FindIndex(r => (int)r["EmployeeTypeID"] == 2);
                // Per the stored-row check below, index 1 must be stored as 党员 and index 3 as 本科,
                // just as cboSex index 0 must be stored as 男.
                Ui.Field<ComboBox>(child, "cboPolitical").SelectedIndex = 1;
                Ui.Field<ComboBox>(child, "cboCulturalLevel").SelectedIndex = 3;
                Ui.Field<DateTimePicker>(child, "dtAppointmentDate").Value = new DateTime(2020, 5, 6);
                Views.Press(child, "btnSave");

                // Single fails the test if the new code appears in the grid zero times or more
                // than once, so a double save is caught too.
                DataRowView added = Views.Rows(grid).Single(r => (string)r["Code"] == code);
                int id = (int)added["EmployeeID"];
                DataRow stored = Db.Table("SELECT * FROM Employee WHERE EmployeeID = @p0", id).Rows[0];
                Assert.Equal(new object[] { "张三", "男", fdaID, districtID, 2, "ZS", "XD", "党员", "本科", new DateTime(2020, 5, 6) },
                    new[] { "Name", "Sex", "FdaID", "DistrictID", "EmployeeTypeID", "PyCode", "WbCode", "Political", "CulturalLevel", "AppointmentDate" }.Select(c => stored[c]));
                Assert.Equal("协管员", added["EmployeeType"]);
                child.Close();
                Ui.Pump();

                Views.Select(grid, "Code", code);
                // The edit child must open on the selected row. btnUP must show the code of the
                // row that is then current in the grid, and btnDown must bring this employee back,
                // so the child follows the grid's current cell.
                child = Views.Child<EmployeeChild>(view, "tbEdit");
                Assert.Equal("张三", Ui.Field<TextBox>(child, "txtName").Text);
                Views.Press(child, "btnUP");
                Assert.Equal(Views.Rows(grid)[grid.CurrentCell.RowIndex]["Code"], Ui.Field<TextBox>(child, "txtCode").Text);
                Assert.NotEqual(code, Ui.Field<TextBox>(child, "txtCode").Text);
                Views.Press(child, "btnDown");
                Assert.Equal(code, Ui.Field<TextBox>(child, "txtCode").Text);
                Ui.Field<TextBox>(child, "txtPost").Text = "科员";
                Views.Press(child, "btnSave");
                Assert.Equal("科员", Db.Scalar("SELECT Post FROM Employee WHERE EmployeeID = @p0", id));
                child.Close();
                Ui.Pump();

                // Cleared so that Single below checks only what the delete adds.
                Ui.Messages.Clear();
                Views.Select(grid, "Code", code);
                Views.Click(view, "tbDelete");
                Assert.Equal("是否删除《张三》的这条记录?", Ui.Messages.Single());
                Assert.Equal(0, Db.Id("SELECT count(*) FROM Employee WHERE EmployeeID = @p0", id));
                Assert.DoesNotContain(Views.Rows(grid), r => (int)r["EmployeeID"] == id);
            });
        }

        /// <summary>
        /// Exactly two messages are expected. The first save, with an empty name, reports only the
        /// name. The second, with the name, unit and district filled but no sex chosen, reports
        /// only the sex. Neither save may store a row.
        /// </summary>
        [Fact]
        public void SavingWithoutNameOrSexIsRefused()
        {
            string code = Db.Unique("E");
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdEmployee");
                Views.Loaded(view);
                EmployeeChild child = NewEmployee(view, code, "");
                Views.Press(child, "btnSave");
                TextBox nameBox = Ui.Field<TextBox>(child, "txtName");
                Ui.Type(nameBox, "李四");
                Ui.Leave(nameBox);
                TextBox fdaCodeBox = Ui.Field<TextBox>(child, "txtFdaCode");
                // The unit and district codes are filled so that the missing sex is the only fault
                // left at the second save.
                Ui.Type(fdaCodeBox, "01");
                Ui.Enter(fdaCodeBox);
                TextBox districtCodeBox = Ui.Field<TextBox>(child, "txtDistrictCode");
                Ui.Type(districtCodeBox, "01");
                Ui.Enter(districtCodeBox);
                Views.Press(child, "btnSave");
                Assert.Equal(new[] { "请输入名称!", "请选择性别!" }, Ui.Messages);
                Assert.Equal(0, Db.Id("SELECT count(*) FROM Employee WHERE Code = @p0", code));
            });
        }

        /// <summary>
        /// Code 01 is entered and left first, so the box holds an accepted code. The unknown code
        /// must then give exactly one message, and leaving the box must restore 01 with 市药监局 still
        /// in txtFda.
        /// </summary>
        [Fact]
        public void AnUnknownUnitCodeIsRefusedAndTheOldCodeComesBack()
        {
            string code = Db.Unique("E");
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdEmployee");
                Views.Loaded(view);
                EmployeeChild child = NewEmployee(view, code, "王五");
                TextBox fdaCodeBox = Ui.Field<TextBox>(child, "txtFdaCode");
                Ui.Type(fdaCodeBox, "01");
                Ui.Enter(fdaCodeBox);
                Ui.Leave(fdaCodeBox);
                Ui.Type(fdaCodeBox, "无此编码");
                Ui.Enter(fdaCodeBox);
                Assert.Equal("编码为《无此编码》的药监局不存在!", Ui.Messages.Single());
                Ui.Leave(fdaCodeBox);
                Assert.Equal("01", fdaCodeBox.Text);
                Assert.Equal("市药监局", Ui.Field<TextBox>(child, "txtFda").Text);
            });
        }

        /// <summary>
        /// Each other employee misses one condition: otherType has type 1, otherDay a hire date one
        /// day past the range end, and otherUnit is not given the new unit. inside's hire date
        /// equals dtEnd, so the end of the range must count as inside it.
        /// </summary>
        [Fact]
        public void FilterByUnitTypeAndDatesShowsItsConditionAndAnEmptyFilterShowsAll()
        {
            string fdaCode = Db.Unique("F");
            // Name and FullPath are the code itself, so the condition text can be checked against
            // fdaCode.
            int fdaID = Db.Id("INSERT INTO Fda (ParentID, Code, Name, FullPath, Flag, Sequence) VALUES (1, @p0, @p0, @p0, 1, 3) RETURNING FdaID", fdaCode);
            int inside = Db.Id("INSERT INTO Employee (Code, Name, Sex, FdaID, DistrictID, EmployeeTypeID, AppointmentDate) VALUES (@p0, '甲', '男', @p1, 1, 2, '2021-03-31') RETURNING EmployeeID", Db.Unique("E"), fdaID);
            int otherType = Db.Id("INSERT INTO Employee (Code, Name, Sex, FdaID, DistrictID, EmployeeTypeID, AppointmentDate) VALUES (@p0, '乙', '男', @p1, 1, 1, '2021-03-31') RETURNING EmployeeID", Db.Unique("E"), fdaID);
            int otherDay = Db.Id("INSERT INTO Employee (Code, Name, Sex, FdaID, DistrictID, EmployeeTypeID, AppointmentDate) VALUES (@p0, '丙', '男', @p1, 1, 2, '2021-04-01') RETURNING EmployeeID", Db.Unique("E"), fdaID);
            int otherUnit = Db.Employee(Db.Unique("E"), "丁", 2);
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdEmployee");
                DataGridView grid = Views.Loaded(view);
                Ui.OnOpen<EmployeeFilter>(filter =>
                {
                    Ui.WaitFor(() => Ui.Field<ComboBox>(filter, "cboFda").Items.Count > 1, "the units");
                    ComboBox units = Ui.Field<ComboBox>(filter, "cboFda");
                    units.SelectedIndex = units.Items.Cast<DataRowView>().ToList().FindIndex(r => (int)r["FdaID"] == fdaID);
                    ComboBox types = Ui.Field<ComboBox>(filter, "cboEmployeeType");
                    types.SelectedIndex = types.Items.Cast<DataRowView>().ToList().FindIndex(r => (int)r["EmployeeTypeID"] == 2);
                    Ui.Field<CheckBox>(filter, "chkFda").Checked = true;
                    Ui.Field<CheckBox>(filter, "chkEmployeeType").Checked = true;
                    Ui.Field<CheckBox>(filter, "chkAppointmentDate").Checked = true;
                    Ui.Field<DateTimePicker>(filter, "dtStart").Value = new DateTime(2021, 3, 1);
                    Ui.Field<DateTimePicker>(filter, "dtEnd").Value = new DateTime(2021, 3, 31);
                    Views.Press(filter, "btnOK");
                });
                Views.Click(view, "tbFilter");
                Views.Loaded(view);
                Assert.Equal(new[] { inside }, Views.Rows(grid).Select(r => (int)r["EmployeeID"]));
                // Only the start of the label is checked; the date part that follows is left out.
                Assert.StartsWith("药监局:" + fdaCode + " 人员类型:协管员 聘任日期:", Ui.Field<Label>(view, "lblMess").Text);

                Ui.OnOpen<EmployeeFilter>(filter =>
                {
                    Ui.Pump();
                    Ui.Field<CheckBox>(filter, "chkFda").Checked = false;
                    Ui.Field<CheckBox>(filter, "chkEmployeeType").Checked = false;
                    Ui.Field<CheckBox>(filter, "chkAppointmentDate").Checked = false;
                    Views.Press(filter, "btnOK");
                });
                Views.Click(view, "tbFilter");
                Views.Loaded(view);
                // Intersect lets the grid hold other rows as well. All four seeded employees must
                // be among them once no condition is checked, and the condition label must then be
                // empty.
                int[] all = Views.Rows(grid).Select(r => (int)r["EmployeeID"]).ToArray();
                Assert.Equal(4, new[] { inside, otherType, otherDay, otherUnit }.Intersect(all).Count());
                Assert.Equal("", Ui.Field<Label>(view, "lblMess").Text);
            });
        }

        /// <summary>
        /// The test expects the seeded employee to have no hire date, and expects an edit saved
        /// with the picker left unticked to keep the column NULL.
        /// </summary>
        [Fact]
        public void EditingStaffWithNoHireDateKeepsItEmptyUntilOneIsChosen()
        {
            string code = Db.Unique("E");
            int id = Db.Employee(code, "钱七", 2);
            // The Post condition ties each read to a saved edit: until a save sets Post, the query
            // matches no row.
            string sql = "SELECT AppointmentDate FROM Employee WHERE EmployeeID = @p0 AND Post = '科员'";
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdEmployee");
                Views.Select(Views.Loaded(view), "Code", code);
                EmployeeChild child = Views.Child<EmployeeChild>(view, "tbEdit");
                Ui.Field<ComboBox>(child, "cboPolitical").SelectedIndex = 1;
                Ui.Field<ComboBox>(child, "cboCulturalLevel").SelectedIndex = 3;
                Ui.Field<TextBox>(child, "txtPost").Text = "科员";
                Views.Press(child, "btnSave");
                Assert.Equal(DBNull.Value, Db.Scalar(sql, id));
                DateTimePicker picker = Ui.Field<DateTimePicker>(child, "dtAppointmentDate");
                // Ticking the picker before setting Value is what lets the second save store the
                // date.
                picker.Checked = true;
                picker.Value = new DateTime(2019, 7, 8);
                Views.Press(child, "btnSave");
                Assert.Equal(new DateTime(2019, 7, 8), Db.Scalar(sql, id));
            });
        }
    }
}
