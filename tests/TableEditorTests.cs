/*
 * Drives the table editors the menu opens, each with one grid and one toolbar. Toolbar items are
 * clicked and cells are written after being found by their data property. The results are then
 * checked in the database and in a freshly opened editor. One test adds, renames and deletes
 * employee types. The other shows that a project saved in the type-1 editor gets EmployeeTypeID 1
 * and stays out of the lists of other editors.
 */
using System.Linq;
using System.Windows.Forms;
using QuadeTra.EmployeeManage.Tests.Support;
using Xunit;

namespace QuadeTra.EmployeeManage.Tests
{
    /// <summary>The table editors the menu opens: employee types, and assessment types and projects per employee type.</summary>
    public class TableEditorTests
    {
        private static DataGridView Grid(Control view)
        {
            // Single throws if the view has no grid or more than one.
            return view.Controls.OfType<DataGridView>().Single();
        }

        private static void Click(Control view, string button)
        {
            // The toolbar item is found by its Name through the items collection's string indexer.
            view.Controls.OfType<ToolStrip>().Single().Items[button].PerformClick();
            Ui.Pump(100);
        }

        private static void Type(DataGridView grid, string column, object value)
        {
            // The column is matched by data property ignoring case, so Name also finds a
            // lower-case name column. The cell is made current before its value is set, as a
            // user's edit would be.
            DataGridViewCell cell = grid.CurrentRow.Cells.Cast<DataGridViewCell>().Single(c => string.Equals(c.OwningColumn.DataPropertyName, column, System.StringComparison.OrdinalIgnoreCase));
            grid.CurrentCell = cell;
            cell.Value = value;
        }

        private static string[] Names(DataGridView grid)
        {
            // Reads the name cell of every grid row in display order, so the index into the result
            // equals the row index.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>()
                .Single(c => c.OwningColumn.DataPropertyName.ToLower() == "name").Value.ToString()).ToArray();
        }

        [Fact]
        public void EmployeeTypesAreAddedEditedAndDeleted()
        {
            string first = Db.Unique("类型甲"), second = Db.Unique("类型乙"), edited = Db.Unique("类型丙");
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdEmployeeType");
                DataGridView grid = Grid(view);
                Click(view, "tbNew");
                Type(grid, "Name", first);
                Type(grid, "Flag", 1);
                // The second new row gets only a name. It is deleted later, so its flag is never
                // asserted.
                Click(view, "tbNew");
                Type(grid, "Name", second);
                Click(view, "tbSave");
                Assert.Equal(1, Db.Id("SELECT count(*) FROM EmployeeType WHERE Name = @p0 AND Flag = 1", first));

                // The row is matched through its index into Names, and then one of its cells is
                // made current to select it.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Names(grid)[r.Index] == first).Cells[1];
                Type(grid, "Name", edited);
                Click(view, "tbSave");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => Names(grid)[r.Index] == second).Cells[1];
                Click(view, "tbDelete");
                // The confirmation is the only message recorded, so neither save raised one. Ui's
                // driver accepts it with Yes.
                Assert.Equal(new[] { "是否删除这条记录?" }, Ui.Messages);

                Control reopened = Ui.Command<Control>("CmdEmployeeType");
                string[] names = Names(Grid(reopened));
                Assert.Contains(edited, names);
                // The renamed row keeps no trace of its old name.
                Assert.DoesNotContain(first, names);
                Assert.DoesNotContain(second, names);
                // A type that existed beforehand is still listed, so the delete removed only the
                // selected row.
                Assert.Contains("信息员", names);
            });
        }

        [Fact]
        public void TheProjectEditorOfEachTypeListsAndCreatesOnlyItsOwnRows()
        {
            string name = Db.Unique("项目");
            Ui.Run(() =>
            {
                Control type1 = Ui.Command<Control>("CmdExamProject1");
                DataGridView grid = Grid(type1);
                Click(type1, "tbNew");
                Type(grid, "Name", name);
                Click(type1, "tbSave");
                Assert.Equal(1, Db.Id("SELECT EmployeeTypeID FROM EmployeeExamProject WHERE Name = @p0", name));
                // The type column is hidden in the grid yet the value is still stored, as the
                // query above shows.
                Assert.DoesNotContain(grid.Columns.Cast<DataGridViewColumn>(), c => c.Visible && c.DataPropertyName.ToLower() == "employeetypeid");

                // An assessment type with the same name under type 2 must appear neither in the
                // project lists nor in the type-1 assessment-type list. The type-1 project list
                // still shows the saved project.
                Db.Id("INSERT INTO EmployeeExamType (Name, EmployeeTypeID, Sequence) VALUES (@p0, 2, 1) RETURNING EmployeeExamTypeID", name);
                Assert.Contains(name, Names(Grid(Ui.Command<Control>("CmdExamProject1"))));
                Assert.DoesNotContain(name, Names(Grid(Ui.Command<Control>("CmdExamProject2"))));
                Assert.DoesNotContain(name, Names(Grid(Ui.Command<Control>("CmdEmployeeExamType1"))));
            });
        }
    }
}
