// Stand-in for the workbench host's main window: the menu from EmployeeManage.addin and a tab per open view.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QuadeTra.Base;
using QuadeTra.Core;

namespace QuadeTra.Workbench
{
    public class MainForm : Form, IWorkbench
    {
        private readonly List<AbstractViewContent> views = new List<AbstractViewContent>();
        private readonly Dictionary<ToolStripMenuItem, AddInItem> menuItems = new Dictionary<ToolStripMenuItem, AddInItem>();
        private AddIn addIn;
        private MenuStrip mainMenu;
        private TabControl tabs;
        private ContextMenuStrip tabMenu;
        private ToolStripMenuItem tabMenuClose;

        public MainForm()
        {
            InitializeComponent();
            WorkbenchSingleton.Workbench = this;
            addIn = AddIn.Load(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "EmployeeManage.addin"));
            BuildMenu();
        }

        private void InitializeComponent()
        {
            this.mainMenu = new MenuStrip();
            this.tabs = new TabControl();
            this.tabMenu = new ContextMenuStrip();
            this.tabMenuClose = new ToolStripMenuItem();
            this.SuspendLayout();
            //
            // tabMenuClose
            //
            this.tabMenuClose.Name = "tabMenuClose";
            this.tabMenuClose.Text = "关闭";
            this.tabMenuClose.Click += new EventHandler(this.tabMenuClose_Click);
            //
            // tabMenu
            //
            this.tabMenu.Items.Add(this.tabMenuClose);
            this.tabMenu.Name = "tabMenu";
            //
            // tabs
            //
            this.tabs.ContextMenuStrip = this.tabMenu;
            this.tabs.Dock = DockStyle.Fill;
            this.tabs.Name = "tabs";
            this.tabs.MouseDown += new MouseEventHandler(this.tabs_MouseDown);
            //
            // mainMenu
            //
            this.mainMenu.Dock = DockStyle.Top;
            this.mainMenu.Name = "mainMenu";
            //
            // MainForm
            //
            this.ClientSize = new Size(1024, 700);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.mainMenu);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "人员考核 (stand-in workbench)";
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>The open views, in the order of their tabs.</summary>
        public IList<AbstractViewContent> Views
        {
            get { return views.AsReadOnly(); }
        }

        public TabControl Tabs
        {
            get { return tabs; }
        }

        public MenuStrip MainMenu
        {
            get { return mainMenu; }
        }

        /// <summary>The menu item of the codon with that id, or null.</summary>
        public ToolStripMenuItem MenuItem(string id)
        {
            foreach (KeyValuePair<ToolStripMenuItem, AddInItem> entry in menuItems)
            {
                if (entry.Key.Name == id)
                    return entry.Key;
            }
            return null;
        }

        /// <summary>A top menu per path of the add-in, an item per MenuItem codon.</summary>
        private void BuildMenu()
        {
            foreach (AddInPath path in addIn.Paths)
            {
                ToolStripMenuItem top = new ToolStripMenuItem(path.Label);
                top.Name = path.Name;
                foreach (AddInItem item in path.Items)
                {
                    if (item.Codon.Name != "MenuItem")
                        continue;
                    ToolStripMenuItem menuItem = new ToolStripMenuItem();
                    menuItem.Name = item.Codon.Properties["id"];
                    menuItem.Text = item.Codon.Properties.ContainsKey("label") ? item.Codon.Properties["label"] : menuItem.Name;
                    menuItem.Enabled = addIn.IsValid(item);
                    menuItem.Click += new EventHandler(this.menuItem_Click);
                    menuItems.Add(menuItem, item);
                    top.DropDownItems.Add(menuItem);
                }
                top.DropDownOpening += new EventHandler(this.topMenu_DropDownOpening);
                mainMenu.Items.Add(top);
            }
        }

        private void topMenu_DropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripItem child in ((ToolStripMenuItem)sender).DropDownItems)
            {
                ToolStripMenuItem menuItem = child as ToolStripMenuItem;
                if (menuItem != null && menuItems.ContainsKey(menuItem))
                    menuItem.Enabled = addIn.IsValid(menuItems[menuItem]);
            }
        }

        private void menuItem_Click(object sender, EventArgs e)
        {
            AddInItem item = menuItems[(ToolStripMenuItem)sender];
            if (!addIn.IsValid(item))
                return;
            AbstractMenuCommand command = (AbstractMenuCommand)Activator.CreateInstance(addIn.FindType(item.Codon.Properties["class"]));
            command.Run();
        }

        public void ShowView(AbstractViewContent view, string title)
        {
            TabPage page = new TabPage(title);
            page.Tag = view;
            view.Control.Dock = DockStyle.Fill;
            page.Controls.Add(view.Control);
            views.Add(view);
            tabs.TabPages.Add(page);
            tabs.SelectedTab = page;
        }

        /// <summary>Removes the view's tab and disposes the view.</summary>
        public void CloseView(AbstractViewContent view)
        {
            foreach (TabPage page in tabs.TabPages)
            {
                if (page.Tag == view)
                {
                    // Mono's TabControl removes the page before it moves its selected index: select a
                    // neighbour first (which also shows it), so the focus leaving the page finds a valid tab.
                    if (tabs.SelectedTab == page && tabs.TabCount > 1)
                        tabs.SelectedIndex = tabs.SelectedIndex > 0 ? tabs.SelectedIndex - 1 : 1;
                    else
                        tabs.Focus();
                    // Hidden, as the workbench hides a closing view: the view closes its open edit windows.
                    view.Control.Visible = false;
                    tabs.TabPages.Remove(page);
                    views.Remove(view);
                    view.Dispose();
                    page.Dispose();
                    return;
                }
            }
        }

        private void tabs_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click selects the tab under the mouse, so its context menu closes that tab.
            if (e.Button != MouseButtons.Right)
                return;
            for (int i = 0; i < tabs.TabCount; i++)
            {
                if (tabs.GetTabRect(i).Contains(e.Location))
                {
                    tabs.SelectedIndex = i;
                    return;
                }
            }
        }

        private void tabMenuClose_Click(object sender, EventArgs e)
        {
            if (tabs.SelectedTab != null)
                CloseView((AbstractViewContent)tabs.SelectedTab.Tag);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (AbstractViewContent view in new List<AbstractViewContent>(views))
                CloseView(view);
            if (WorkbenchSingleton.Workbench == this)
                WorkbenchSingleton.Workbench = null;
        }
    }
}
