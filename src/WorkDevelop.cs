/*
 * A user control that lists WorkDevelop rows for one EmployeeTypeID in a read-only grid, with
 * toolbar actions to add, edit, delete, filter, find, sort and choose columns. Setup is deferred:
 * Load enables timer1, whose first tick loads the icons, builds the columns, sets the Fda
 * parameter and starts the first load. Every load goes through LoadDb, which runs the query on the
 * bgLoadDb worker and binds the result's DefaultView when it completes. Filtering rewrites the
 * condition and parameFda fields, then reloads. At most one auxiliary window (childForm) is open,
 * and it follows the control's focus and visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using QuadeTra.CommonWeb;
using QuadeTra.Core.WinForms;
using QuadeTra.SharedWinForm;

namespace QuadeTra.EmployeeManage {
	public class WorkDevelop : System.Windows.Forms.UserControl {

		/// <summary>
		/// SQL fragment appended after the fixed WHERE clause; it is either empty or starts with "
		/// And ".
		/// </summary>
		private string condition;
		/// <summary>
		/// Written by the worker thread in DoWork and read only in RunWorkerCompleted, after that
		/// thread has finished.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// The single open sort, column, new or edit window; handlers refuse to open another while
		/// this one is not disposed.
		/// </summary>
		private Form childForm;
		/// <summary>
		/// Stays true until SetupGrid finishes, so width changes made while the columns are built
		/// and restored are not saved back.
		/// </summary>
		private bool initState;
		private String FdaName = "";
        /// <summary>
        /// Argument spliced into the fGetFda call; the first timer tick replaces "Default" with
        /// LoginInfo.FdaID before the first load runs.
        /// </summary>
        private String parameFda = "Default";
        private Dictionary<String, ClsFilter> dicFilter = new Dictionary<String, ClsFilter>();
        /// <summary>
        /// Matched against WorkDevelop.EmployeeTypeID in the query and handed to the child and
        /// filter forms.
        /// </summary>
        private int employeeID;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripButton tbPrintSet;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripButton tbPrint;
        private System.Windows.Forms.ToolStripSeparator toolBarButtonSeparator1;
        private System.Windows.Forms.ToolStripButton tbNew;
        private System.Windows.Forms.ToolStripButton tbEdit;
        private System.Windows.Forms.ToolStripButton tbDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbFilter;
        private System.Windows.Forms.ToolStripButton tbFind;
        private System.Windows.Forms.ToolStripSeparator toolBarButtonSeparator2;
        private System.Windows.Forms.ToolStripButton tbSort;
        private System.Windows.Forms.ToolStripButton tbShowColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbRefresh;
        private System.ComponentModel.BackgroundWorker bgLoadDb;
        private System.Windows.Forms.DataGridView dgGrid;
        private System.Windows.Forms.PictureBox picProgress;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMess;
        private System.Windows.Forms.Timer timer1;

		
		/// <summary>
		/// Web service setup runs here, before Load starts the timer that triggers the first data
		/// load.
		/// </summary>
		public WorkDevelop(int employeeID) {
			initState = true;
            this.employeeID = employeeID;
			InitializeComponent();
			WebUtility.initWebService();
		}
		
		/// <summary>
		/// Column widths and visibility are restored by SetGridColumn under this control's Name,
		/// the same key ColumnWidthChanged saves under.
		/// </summary>
		private void SetupGrid() {
			dgGrid.RowHeadersWidth = 30;
			dgGrid.AllowUserToDeleteRows = false; 
			dgGrid.AllowUserToAddRows = false;
			dgGrid.AllowUserToOrderColumns = true;
			dgGrid.AllowUserToResizeColumns = true;
			dgGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgGrid.ColumnHeadersHeight = 28; 		
			dgGrid.AutoGenerateColumns = false;
			dgGrid.ReadOnly = true; 
			dgGrid.Columns.Clear();
			
			Utility.AppendGridTextBoxColumn(ref dgGrid,"姓名","Employee",true,true,DataGridViewContentAlignment.MiddleCenter,"",80);
            Utility.AppendGridTextBoxColumn(ref dgGrid, "日期", "DevelopDate", true, false, DataGridViewContentAlignment.MiddleCenter, "yyyy-MM-dd", 80);
			Utility.AppendGridTextBoxColumn(ref dgGrid,"工作开展情况说明","Explain",true,false,DataGridViewContentAlignment.MiddleLeft,"",220);
			Utility.AppendGridTextBoxColumn(ref dgGrid,"备注","Memo",true,false,DataGridViewContentAlignment.MiddleLeft,"",180);

			Utility.SetGridColumn(ref dgGrid,this.Name);
			initState = false;
		}

		/// <summary>
		/// Runs on the worker thread; it builds the query from the current condition and parameFda,
		/// so they must be set before LoadDb is called.
		/// </summary>
		private void bgLoadDb_DoWork(object sender,DoWorkEventArgs e) {
			String sSQL = "";
            sSQL += "SELECT WorkDevelop.*,Employee.Name AS Employee,Employee.Code AS EmployeeCode ";
            sSQL += "FROM WorkDevelop INNER JOIN ";
            sSQL += "Employee ON Employee.EmployeeID=WorkDevelop.EmployeeID ";
            // Only rows whose employee's FdaID comes back from fGetFda for parameFda are kept.
            sSQL += "INNER JOIN fGetFda(" + parameFda + ") fGetFda ON fGetFda.FdaID=Employee.FdaID ";
            sSQL += "INNER JOIN fGetDistrict(" + LoginInfo.DistrictID.ToString() + ") fGetDistrict ON fGetDistrict.DistrictID = Employee.DistrictID ";
            // The constant 1=1 lets condition always be appended as one or more " And ..."
            // clauses, or as nothing.
            sSQL += "Where 1=1 And WorkDevelop.EmployeeTypeID=" + this.employeeID;

			sSQL += condition +" Order by WorkDevelop.WorkDevelopID ";

			String strMsg="";
			// A failed load is thrown so the worker reports it through e.Error instead of binding
			// a stale or null DataSet.
			if (!WebUtility.erpweb.LoadDBdata(sSQL,"WorkDevelop",out ds, out strMsg)) {
				throw new Exception(strMsg);
			}
		}

		/// <summary>
		/// On success the grid is bound to the "WorkDevelop" table's DefaultView; on error the old
		/// binding stays. The progress picture is hidden either way.
		/// </summary>
		private void bgLoadDb_RunWorkerCompleted(object sender,RunWorkerCompletedEventArgs e) {
			if (e.Error == null) {
				dgGrid.DataSource = ds.Tables["WorkDevelop"].DefaultView;
			}
			else {
				MessageBox.Show(e.Error.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
			picProgress.Visible = false;
		}

		/// <summary>
		/// The IsBusy check drops a reload requested while one is running, since RunWorkerAsync
		/// throws if the worker is already busy.
		/// </summary>
		private void LoadDb() {
			if (!bgLoadDb.IsBusy) {
				picProgress.Visible = true;
				bgLoadDb.RunWorkerAsync();
			}
		}

		private void tbSort_Click(object sender, EventArgs e) {
			// Sorting is refused while a load is running.
			if (bgLoadDb.IsBusy) { 
				return; 
			}
			if(childForm != null && !childForm.IsDisposed) {
				return;
			}
			
			childForm = new OrderByField(dgGrid);
			childForm.Show(this);
		}

		private void tbShowColumn_Click(object sender, EventArgs e) {
			if(childForm != null && !childForm.IsDisposed) {
				return;
			}

			childForm = new ShowColumn(dgGrid,this.Name);
			childForm.Show(this);
		}

		private void tbRefresh_Click(object sender, EventArgs e) {
			if(childForm != null && !childForm.IsDisposed) {
				return;
			}
			LoadDb();
		}

		private void tbFind_Click(object sender, EventArgs e) {
			Utility.findTool.DgGrid = dgGrid;
			Utility.findTool.Show();
		}

		private void tbNew_Click(object sender, EventArgs e) {			
			// New needs data loaded at least once, because the child form receives the bound grid.
			if (dgGrid.DataSource == null) {
				return;
			}
			if(childForm != null && !childForm.IsDisposed) {
				return;
			}
            childForm = new WorkDevelopChild(true, ref dgGrid,employeeID,"工作开展情况");
			childForm.Show(this);
		}

		private void tbEdit_Click(object sender, EventArgs e) {	
			if (dgGrid.DataSource == null || dgGrid.Rows.Count == 0) {
				return;
			}
			if(childForm != null && !childForm.IsDisposed) {
				return;
			}
            childForm = new WorkDevelopChild(false, ref dgGrid, employeeID, "工作开展情况");
			childForm.Show(this);
		}

		private void tbDelete_Click(object sender, EventArgs e) {
			if (dgGrid.DataSource == null || dgGrid.Rows.Count == 0) {
				return;
			}
			if(childForm != null && !childForm.IsDisposed) {
				return;
			}
			
			// The grid row index is used to index the bound DataView to read the selected row's
			// date and key.
			if(MessageBox.Show("是否删除《" + ((DataView)dgGrid.DataSource)[dgGrid.CurrentCell.RowIndex]["DevelopDate"] + "》的这条记录?",
				"",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes) {

				String strMsg = "";
				// The local row is removed and its deletion accepted only after the server delete
				// succeeds, so the table keeps no pending delete state.
				if (WebUtility.erpweb.DeleteOneKeyRecord(((DataView)dgGrid.DataSource)[dgGrid.CurrentCell.RowIndex]["WorkDevelopID"], "WorkDevelop", "WorkDevelopID", out strMsg)) {
					((DataView)dgGrid.DataSource).Delete(dgGrid.CurrentCell.RowIndex);
					((DataView)dgGrid.DataSource).Table.AcceptChanges();
				}
				else {
					MessageBox.Show(strMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void tbFilter_Click(object sender, EventArgs e) {
            // The modal filter form gets dicFilter by ref; whatever it leaves in the dictionary
            // when it closes is turned into the new condition below.
            WorkDevelopFilter frmFilter = new WorkDevelopFilter(ref dicFilter, this.employeeID);
			DialogResult result = frmFilter.ShowDialog();
			frmFilter.Dispose();
			if (result == DialogResult.OK) {
				lblMess.Text = "";
				// An empty filter clears the condition and reloads every row for the login's
				// FdaID.
				if (dicFilter.Count == 0) {  
					condition ="";
					parameFda = LoginInfo.FdaID.ToString();
					LoadDb();
					return;
				}

                parameFda = LoginInfo.FdaID.ToString();
                condition = " And ";
				// Example: Employee with Value1 = 7 gives " And (WorkDevelop.EmployeeID = 7) And
				// ", and lblMess collects a readable summary of each clause.
				foreach (KeyValuePair<string, ClsFilter> de in dicFilter) {
					switch (de.Key) {
						case "Employee":
							lblMess.Text = lblMess.Text + "人员:" + de.Value.Text + " ";
							condition = condition +  "(WorkDevelop.EmployeeID = " + de.Value.Value1.ToString() + ") And ";
							break;
						case "DevelopDate":
							lblMess.Text = lblMess.Text + "日期:" + string.Format("{0:D}", (DateTime)de.Value.Value1) + "-" + string.Format("{0:D}", (DateTime)de.Value.Value2);
                            // The upper bound is Value2 plus one day minus 1 ms, so a midnight
                            // Value2 is formatted as 23:59:59 of that day and the whole end day is
                            // included.
                            condition = condition + "(WorkDevelop.DevelopDate between '" + string.Format("{0:MM/dd/yyyy HH:mm:ss}", (DateTime)de.Value.Value1) + "' And '" + string.Format("{0:MM/dd/yyyy HH:mm:ss}", ((DateTime)de.Value.Value2).AddDays(1).AddMilliseconds(-1)) + "') And ";
							break;
					}
				}
				// Removes the trailing "And " (4 characters); the example becomes " And
				// (WorkDevelop.EmployeeID = 7) ", and unknown keys alone leave just " ".
				condition = condition.Substring(0,condition.Length - 4);							
				LoadDb();
			} else {
				frmFilter.Close();
			}
		}

		private void dgGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
			// Skipped during setup so the widths restored by SetupGrid are not written back.
			if (!initState) {
				Utility.SaveGridColumn(ref dgGrid,this.Name);
			}
		}

		private void dgGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
			Utility.ShowGridRowNumber(dgGrid,e);
		}

		/// <summary>
		/// When the control is hidden, the open child window is disposed rather than left orphaned.
		/// </summary>
		private void Employee_VisibleChanged(object sender, EventArgs e) {
			if (childForm != null) {
				if (!this.Visible && !childForm.IsDisposed) {
					childForm.Dispose();
				} 
			}
		}

		/// <summary>
		/// Leaving hides the child window and the shared find tool; Enter shows the child again,
		/// but not the find tool.
		/// </summary>
		private void Employee_Leave(object sender, EventArgs e) {
			if (childForm != null && !childForm.IsDisposed) {
				childForm.Visible = false;
			}
			if (Utility.findTool.Visible) {
				Utility.findTool.Visible = false;
			}
		}

		private void Employee_Enter(object sender, EventArgs e) {
			if (childForm != null && !childForm.IsDisposed) {
				childForm.Visible = true;
            }
		}
 
		private void Employee_Load(object sender, EventArgs e) {
			// The real setup runs on the first timer tick, after Load has returned.
			timer1.Enabled = true;
		}

		/// <summary>
		/// Each ImageIndex below relies on the order of the Add calls; it runs once, and a second
		/// call would append ten more images.
		/// </summary>
		private void SetToolBitMap() {
			toolBar.SuspendLayout();
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Print"));   //0
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.PrintSetup")); //1
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Document")); //2
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.EditTable")); //3
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Delete")); //4	
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Find")); //5
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Filter2")); //6
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Sort")); //7
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Control_CheckedListBox")); //8
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.RefreshDocViewHS")); //9

			tbPrint.ImageIndex = 0;  
			tbPrintSet.ImageIndex = 1; 
			tbNew.ImageIndex = 2;  
			tbEdit.ImageIndex = 3;  
			tbDelete.ImageIndex = 4;  
			tbFind.ImageIndex = 5;    
			tbFilter.ImageIndex = 6;  
			tbSort.ImageIndex = 7;    
			tbShowColumn.ImageIndex = 8; 
			tbRefresh.ImageIndex = 9;  
			toolBar.ResumeLayout();  
			toolBar.Refresh();
            picProgress.Image = WinFormsResourceService.GetBitmap("picProgress.Image");
        }

		private void timer1_Tick(object sender, EventArgs e) {
			// Disabled first so the setup below runs only on the first tick.
			timer1.Enabled = false;

			SetToolBitMap();
			SetupGrid();

			condition ="";
			// Set here, before the first LoadDb, so the query never uses the field's initial
			// value.
			parameFda = LoginInfo.FdaID.ToString();

			LoadDb();
		}

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns imageList and timer1, which were created with it; the child controls
            // are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle tableStyleColumn3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle tableStyleColumn4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbPrintSet = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolBarButtonSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbNew = new System.Windows.Forms.ToolStripButton();
            this.tbEdit = new System.Windows.Forms.ToolStripButton();
            this.tbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbFilter = new System.Windows.Forms.ToolStripButton();
            this.tbFind = new System.Windows.Forms.ToolStripButton();
            this.toolBarButtonSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbSort = new System.Windows.Forms.ToolStripButton();
            this.tbShowColumn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbRefresh = new System.Windows.Forms.ToolStripButton();
            this.bgLoadDb = new System.ComponentModel.BackgroundWorker();
            this.dgGrid = new System.Windows.Forms.DataGridView();
            this.picProgress = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMess = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbPrintSet
            // 
            this.tbPrintSet.Name = "tbPrintSet";
            this.tbPrintSet.Size = new System.Drawing.Size(23, 22);
            this.tbPrintSet.ToolTipText = "打印设置";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBar
            // 
            this.toolBar.ImageList = this.imageList;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbPrint,
            this.tbPrintSet,
            this.toolBarButtonSeparator1,
            this.tbNew,
            this.tbEdit,
            this.tbDelete,
            this.toolStripSeparator1,
            this.tbFilter,
            this.toolStripSeparator3,
            this.tbFind,
            this.toolBarButtonSeparator2,
            this.tbSort,
            this.tbShowColumn,
            this.toolStripSeparator2,
            this.tbRefresh});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(727, 25);
            this.toolBar.TabIndex = 16;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // tbPrint
            // 
            this.tbPrint.Name = "tbPrint";
            this.tbPrint.Size = new System.Drawing.Size(23, 22);
            this.tbPrint.ToolTipText = "打印";
            // 
            // toolBarButtonSeparator1
            // 
            this.toolBarButtonSeparator1.Name = "toolBarButtonSeparator1";
            this.toolBarButtonSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbNew
            // 
            this.tbNew.Name = "tbNew";
            this.tbNew.Size = new System.Drawing.Size(23, 22);
            this.tbNew.ToolTipText = "新增记录";
            this.tbNew.Click += new System.EventHandler(this.tbNew_Click);
            // 
            // tbEdit
            // 
            this.tbEdit.Name = "tbEdit";
            this.tbEdit.Size = new System.Drawing.Size(23, 22);
            this.tbEdit.ToolTipText = "编辑";
            this.tbEdit.Click += new System.EventHandler(this.tbEdit_Click);
            // 
            // tbDelete
            // 
            this.tbDelete.Name = "tbDelete";
            this.tbDelete.Size = new System.Drawing.Size(23, 22);
            this.tbDelete.ToolTipText = "删除";
            this.tbDelete.Click += new System.EventHandler(this.tbDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbFilter
            // 
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(23, 22);
            this.tbFilter.ToolTipText = "过滤";
            this.tbFilter.Click += new System.EventHandler(this.tbFilter_Click);
            // 
            // tbFind
            // 
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new System.Drawing.Size(23, 22);
            this.tbFind.ToolTipText = "查找";
            this.tbFind.Click += new System.EventHandler(this.tbFind_Click);
            // 
            // toolBarButtonSeparator2
            // 
            this.toolBarButtonSeparator2.Name = "toolBarButtonSeparator2";
            this.toolBarButtonSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbSort
            // 
            this.tbSort.Name = "tbSort";
            this.tbSort.Size = new System.Drawing.Size(23, 22);
            this.tbSort.ToolTipText = "排序";
            this.tbSort.Click += new System.EventHandler(this.tbSort_Click);
            // 
            // tbShowColumn
            // 
            this.tbShowColumn.Name = "tbShowColumn";
            this.tbShowColumn.Size = new System.Drawing.Size(23, 22);
            this.tbShowColumn.ToolTipText = "显示列";
            this.tbShowColumn.Click += new System.EventHandler(this.tbShowColumn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbRefresh
            // 
            this.tbRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRefresh.Name = "tbRefresh";
            this.tbRefresh.Size = new System.Drawing.Size(23, 22);
            this.tbRefresh.ToolTipText = "刷新数据";
            this.tbRefresh.Click += new System.EventHandler(this.tbRefresh_Click);
            // 
            // bgLoadDb
            // 
            this.bgLoadDb.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgLoadDb_DoWork);
            this.bgLoadDb.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgLoadDb_RunWorkerCompleted);
            // 
            // dgGrid
            // 
            this.dgGrid.AllowUserToAddRows = false;
            this.dgGrid.AllowUserToDeleteRows = false;
            this.dgGrid.AllowUserToOrderColumns = true;
            this.dgGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            tableStyleColumn3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            tableStyleColumn3.BackColor = System.Drawing.Color.White;
            tableStyleColumn3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tableStyleColumn3.ForeColor = System.Drawing.SystemColors.WindowText;
            tableStyleColumn3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            tableStyleColumn3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            tableStyleColumn3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGrid.ColumnHeadersDefaultCellStyle = tableStyleColumn3;
            this.dgGrid.ColumnHeadersHeight = 26;
            this.dgGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGrid.Location = new System.Drawing.Point(0, 53);
            this.dgGrid.Name = "dgGrid";
            this.dgGrid.ReadOnly = true;
            tableStyleColumn4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            tableStyleColumn4.BackColor = System.Drawing.Color.White;
            tableStyleColumn4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            tableStyleColumn4.ForeColor = System.Drawing.SystemColors.WindowText;
            tableStyleColumn4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            tableStyleColumn4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            tableStyleColumn4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGrid.RowHeadersDefaultCellStyle = tableStyleColumn4;
            this.dgGrid.RowHeadersWidth = 30;
            this.dgGrid.RowTemplate.Height = 23;
            this.dgGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGrid.Size = new System.Drawing.Size(727, 485);
            this.dgGrid.TabIndex = 17;
            this.dgGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgGrid_RowPostPaint);
            this.dgGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgGrid_ColumnWidthChanged);
            // 
            // picProgress
            // 
            this.picProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picProgress.Location = new System.Drawing.Point(689, 0);
            this.picProgress.Name = "picProgress";
            this.picProgress.Size = new System.Drawing.Size(38, 23);
            this.picProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picProgress.TabIndex = 18;
            this.picProgress.TabStop = false;
            this.picProgress.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblMess);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(727, 28);
            this.panel1.TabIndex = 19;
            // 
            // lblMess
            // 
            this.lblMess.AutoSize = true;
            this.lblMess.Location = new System.Drawing.Point(14, 7);
            this.lblMess.Name = "lblMess";
            this.lblMess.Size = new System.Drawing.Size(53, 12);
            this.lblMess.TabIndex = 0;
            this.lblMess.Text = "查询条件";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // WorkDevelop
            // 
            this.Controls.Add(this.dgGrid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.picProgress);
            this.Controls.Add(this.toolBar);
            this.Name = "WorkDevelop";
            this.Size = new System.Drawing.Size(727, 538);
            this.Load += new System.EventHandler(this.Employee_Load);
            this.VisibleChanged += new System.EventHandler(this.Employee_VisibleChanged);
            this.Leave += new System.EventHandler(this.Employee_Leave);
            this.Enter += new System.EventHandler(this.Employee_Enter);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}	
}
