/*
 * Seeds two work-progress entries for a type-2 employee, one with a unique explanation dated 1990
 * and one dated 2999. It then drives the type-2 list on the UI thread through find, the sort
 * dialog, the grid's own column sort and the show-columns dialog. Hiding one column and widening
 * another are checked on a second opening of the same command, so the layout has to be kept across
 * views, not only in the open grid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuadeTra.EmployeeManage.Tests.Support;
using QuadeTra.SharedWinForm;
using Xunit;

namespace QuadeTra.EmployeeManage.Tests
{
    /// <summary>The grid tools of a module list: find, sort, show columns, kept column layout.</summary>
    public class GridToolsTests
    {
        [Fact]
        public void FindSortShowColumnsAndKeptWidthsWorkOnAList()
        {
            string wanted = Db.Unique("查找");
            int employeeID = Db.Employee(Db.Unique("G"), "郑十", 2);
            Db.Scalar("INSERT INTO WorkDevelop (EmployeeID, EmployeeTypeID, DevelopDate, Explain) VALUES (@p0, 2, '1990-01-02', @p1)", employeeID, wanted);
            Db.Scalar("INSERT INTO WorkDevelop (EmployeeID, EmployeeTypeID, DevelopDate, Explain) VALUES (@p0, 2, '2999-01-02', 'x')", employeeID);
            Ui.Run(() =>
            {
                Control view = Ui.Command<Control>("CmdWorkDevelop2");
                DataGridView grid = Views.Loaded(view);
                // Puts the current cell on the first row so the search starts from a known place.
                grid.CurrentCell = grid.Rows[0].Cells[0];

                Ui.Field<ToolStripButton>(view, "tbFind").PerformClick();
                Ui.Field<TextBox>(Utility.findTool, "txtFind").Text = wanted;
                Ui.Field<Button>(Utility.findTool, "btnFindNext").PerformClick();
                Assert.Equal(wanted, ((DataRowView)grid.CurrentRow.DataBoundItem)["Explain"]);
                Utility.findTool.Hide();

                Ui.Field<ToolStripButton>(view, "tbSort").PerformClick();
                OrderByField sort = Ui.Open<OrderByField>();
                Ui.Field<ComboBox>(sort, "cboField").SelectedItem = "日期";
                Ui.Field<RadioButton>(sort, "rbDesc").Checked = true;
                Ui.Field<Button>(sort, "btnOK").PerformClick();
                Ui.Pump();
                // Reads the dates again on every call, so each assertion sees the row order the
                // grid has at that moment.
                Func<DateTime[]> dates = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (DateTime)((DataRowView)r.DataBoundItem)["DevelopDate"]).ToArray();
                // Descending order puts the 2999 entry at the top. Comparing with a sorted copy
                // then checks every row, not just the first.
                Assert.Equal(new DateTime(2999, 1, 2), dates().First());
                Assert.Equal(dates().OrderByDescending(d => d), dates());

                // the grid's own header sort finds the column's data property by its spelling
                grid.Sort(grid.Columns["DevelopDate"], ListSortDirection.Ascending);
                // Pumps so the re-sort reaches the bound rows before they are read. The 1990 entry
                // must then lead.
                Ui.Pump();
                Assert.Equal(new DateTime(1990, 1, 2), dates().First());
                Assert.Equal(dates().OrderBy(d => d), dates());

                Ui.Field<ToolStripButton>(view, "tbShowColumn").PerformClick();
                ShowColumn columns = Ui.Open<ShowColumn>();
                CheckedListBox list = Ui.Field<CheckedListBox>(columns, "lstColumns");
                list.SetItemChecked(list.Items.IndexOf("备注"), false);
                Ui.Field<Button>(columns, "btnOK").PerformClick();
                Ui.Pump();
                Assert.False(grid.Columns["Memo"].Visible);
                // The width is set directly on the column, and the pump gives the view time to
                // keep it before the command is opened again.
                grid.Columns["Explain"].Width = 321;
                Ui.Pump();

                // Command waits for a new view to be added, so these columns come from a fresh
                // view that has to read back the kept layout.
                DataGridView reopened = Views.Loaded(Ui.Command<Control>("CmdWorkDevelop2"));
                Assert.Equal(321, reopened.Columns["Explain"].Width);
                Assert.False(reopened.Columns["Memo"].Visible);
                Assert.True(reopened.Columns["Employee"].Visible);
            });
        }
    }
}
