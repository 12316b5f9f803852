// Replacement of the shared WinForms library's grid helpers: columns, saved column layout, row numbers, find window, combo cache.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace QuadeTra.SharedWinForm
{
    public static class Utility
    {
        /// <summary>Data sets of the combo boxes, loaded once and shared by name.</summary>
        public static Dictionary<string, DataSet> cboDataSet = new Dictionary<string, DataSet>();

        private static FindTool findToolForm;

        /// <summary>The one find window of the process.</summary>
        public static FindTool findTool
        {
            get
            {
                if (findToolForm == null || findToolForm.IsDisposed)
                {
                    findToolForm = new FindTool();
                }
                return findToolForm;
            }
        }

        public static void AppendGridTextBoxColumn(ref DataGridView grid, string header, string dataPropertyName, bool visible, bool frozen, DataGridViewContentAlignment alignment, string format, int width)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = header;
            column.DataPropertyName = dataPropertyName;
            column.Name = dataPropertyName;
            column.Visible = visible;
            column.Frozen = frozen;
            column.DefaultCellStyle.Alignment = alignment;
            column.DefaultCellStyle.Format = format;
            column.Width = width;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            grid.Columns.Add(column);
        }

        /// <summary>Applies the column layout saved for the view, if any.</summary>
        public static void SetGridColumn(ref DataGridView grid, string viewName)
        {
            string path = LayoutPath(viewName);
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(path);
            }
            catch (XmlException)
            {
                return;
            }
            SortedList<int, DataGridViewColumn> order = new SortedList<int, DataGridViewColumn>();
            foreach (XmlElement element in doc.DocumentElement.GetElementsByTagName("Column"))
            {
                string name = element.GetAttribute("Name");
                if (!grid.Columns.Contains(name))
                {
                    continue;
                }
                DataGridViewColumn column = grid.Columns[name];
                int width;
                if (int.TryParse(element.GetAttribute("Width"), out width) && width > 0)
                {
                    column.Width = width;
                }
                bool visible;
                if (bool.TryParse(element.GetAttribute("Visible"), out visible))
                {
                    column.Visible = visible;
                }
                int displayIndex;
                if (int.TryParse(element.GetAttribute("DisplayIndex"), out displayIndex) && !order.ContainsKey(displayIndex))
                {
                    order.Add(displayIndex, column);
                }
            }
            // Moves each column to the end in the saved order, which leaves them in that order.
            List<DataGridViewColumn> current = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                current.Add(column);
            }
            current.Sort(delegate (DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            List<DataGridViewColumn> wanted = new List<DataGridViewColumn>(order.Values);
            foreach (DataGridViewColumn column in current)
            {
                if (!wanted.Contains(column))
                {
                    wanted.Add(column);
                }
            }
            bool same = true;
            for (int i = 0; i < current.Count; i++)
            {
                same = same && current[i] == wanted[i];
            }
            if (same)
            {
                return;
            }
            foreach (DataGridViewColumn column in wanted)
            {
                try
                {
                    // Mono takes an index past the end and puts the column last; .NET wants Count - 1.
                    column.DisplayIndex = grid.Columns.Count;
                }
                catch (ArgumentOutOfRangeException)
                {
                    try
                    {
                        column.DisplayIndex = grid.Columns.Count - 1;
                    }
                    catch (InvalidOperationException)
                    {
                        // A frozen column cannot move behind the others; it keeps its place.
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>Saves width, visibility and order of each column for the view.</summary>
        public static void SaveGridColumn(ref DataGridView grid, string viewName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("GridColumns");
            doc.AppendChild(root);
            foreach (DataGridViewColumn column in grid.Columns)
            {
                XmlElement element = doc.CreateElement("Column");
                element.SetAttribute("Name", column.Name);
                element.SetAttribute("Width", column.Width.ToString());
                element.SetAttribute("Visible", column.Visible.ToString());
                element.SetAttribute("DisplayIndex", column.DisplayIndex.ToString());
                root.AppendChild(element);
            }
            string path = LayoutPath(viewName);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            doc.Save(path);
        }

        /// <summary>Paints the row's 1-based number into its row header.</summary>
        public static void ShowGridRowNumber(DataGridView grid, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth - 4, e.RowBounds.Height);
            Font font = grid.RowHeadersDefaultCellStyle.Font ?? grid.Font;
            Color color = grid.RowHeadersDefaultCellStyle.ForeColor.IsEmpty ? SystemColors.ControlText : grid.RowHeadersDefaultCellStyle.ForeColor;
            using (SolidBrush brush = new SolidBrush(color))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Far;
                format.LineAlignment = StringAlignment.Center;
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), font, brush, bounds, format);
            }
        }

        private static string LayoutPath(string viewName)
        {
            string name = string.IsNullOrEmpty(viewName) ? "Default" : viewName;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QuadeTra"), "GridColumns"), name + ".xml");
        }
    }
}
