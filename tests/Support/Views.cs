using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace QuadeTra.EmployeeManage.Tests.Support
{
    /// <summary>Drives the module's list views (toolbar, grid, background load) and their edit forms.</summary>
    public static class Views
    {
        /// <summary>The view's grid once its background load has finished.</summary>
        public static DataGridView Loaded(Control view)
        {
            DataGridView grid = Ui.Field<DataGridView>(view, "dgGrid");
            BackgroundWorker loader = Ui.Field<BackgroundWorker>(view, "bgLoadDb");
            Ui.Pump(100);
            Ui.WaitFor(() => grid.DataSource != null && !loader.IsBusy, "the list of " + view.Name);
            Ui.Pump(200);
            return grid;
        }

        public static DataRowView[] Rows(DataGridView grid)
        {
            return ((DataView)grid.DataSource).Cast<DataRowView>().ToArray();
        }

        /// <summary>Makes the row whose column has the value the grid's current row.</summary>
        public static DataRowView Select(DataGridView grid, string column, object value)
        {
            DataRowView row = Rows(grid).Single(r => r[column].Equals(value));
            grid.CurrentCell = grid.Rows[System.Array.IndexOf(Rows(grid), row)].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            return row;
        }

        public static void Click(Control view, string button)
        {
            Ui.Field<ToolStripButton>(view, button).PerformClick();
            Ui.Pump(100);
        }

        /// <summary>Clicks a toolbar button and returns the edit form it opened, loaded.</summary>
        public static T Child<T>(Control view, string button) where T : Form
        {
            Click(view, button);
            Ui.WaitFor(() => Ui.Open<T>() != null, "the form " + typeof(T).Name);
            Ui.Pump(300);
            return Ui.Open<T>();
        }

        public static void Press(Form form, string button)
        {
            Ui.Field<Button>(form, button).PerformClick();
            Ui.Pump(200);
        }
    }
}
