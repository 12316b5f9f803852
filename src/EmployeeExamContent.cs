/*
 * Lists the exam content items for one employee type in a read-only grid with add, edit, delete,
 * find, sort and column tools. Load only enables timer1, whose first tick loads toolbar images,
 * builds the grid and starts a BackgroundWorker that queries the web service and binds the result
 * on completion. All sub-windows share childForm, so only one is open at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using QuadeTra.CommonWeb;
using QuadeTra.Core.WinForms;
using QuadeTra.SharedWinForm;

namespace QuadeTra.EmployeeManage {
	/// <summary>
	/// 考核内容：列出一种人员类型的考评内容，后台加载，一次只开一个编辑窗口。
	/// </summary>
	public class EmployeeExamContent : System.Windows.Forms.UserControl {

		/// <summary>
		/// Filled by the worker thread in DoWork and read on the UI thread only after it completes.
		/// </summary>
		private DataSet ds;
		/// <summary>
		/// The one open sub-window; a disposed form counts as none, so a new one may then be
		/// opened.
		/// </summary>
		private Form childForm;
		/// <summary>
		/// True until SetupGrid has built the columns, so width changes made during setup are not
		/// saved back.
		/// </summary>
		private bool initState;
		private int employeeTypeID;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip toolBar;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolStripButton tbNew;
		private System.Windows.Forms.ToolStripButton tbEdit;
		private System.Windows.Forms.ToolStripButton tbDelete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbFind;
		private System.Windows.Forms.ToolStripSeparator toolBarButtonSeparator2;
		private System.Windows.Forms.ToolStripButton tbSort;
		private System.Windows.Forms.ToolStripButton tbShowColumn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tbRefresh;
		private System.ComponentModel.BackgroundWorker bgLoadDb;
		private System.Windows.Forms.DataGridView dgGrid;
		private System.Windows.Forms.PictureBox picProgress;
		private System.Windows.Forms.Timer timer1;

		public EmployeeExamContent(int employeeTypeID) {
			initState = true;
			this.employeeTypeID = employeeTypeID;
			InitializeComponent();
			WebUtility.initWebService();
		}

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

			Utility.AppendGridTextBoxColumn(ref dgGrid, "项目分组", "ExamProjectGroupName", true, true, DataGridViewContentAlignment.MiddleLeft, "", 120);
			Utility.AppendGridTextBoxColumn(ref dgGrid, "编码", "Code", true, true, DataGridViewContentAlignment.MiddleCenter, "", 60);
			Utility.AppendGridTextBoxColumn(ref dgGrid, "考评内容", "Name", true, false, DataGridViewContentAlignment.MiddleLeft, "", 300);
			Utility.AppendGridTextBoxColumn(ref dgGrid, "扣分", "DeductionPoints", true, false, DataGridViewContentAlignment.MiddleRight, "", 60);
			Utility.AppendGridTextBoxColumn(ref dgGrid, "奖分", "BonusPoints", true, false, DataGridViewContentAlignment.MiddleRight, "", 60);
			Utility.AppendGridTextBoxColumn(ref dgGrid, "固定", "Fix", true, false, DataGridViewContentAlignment.MiddleCenter, "", 50);
			Utility.AppendGridTextBoxColumn(ref dgGrid, "设置", "Flag", true, false, DataGridViewContentAlignment.MiddleCenter, "", 50);
			Utility.AppendGridTextBoxColumn(ref dgGrid, "顺序号", "Sequence", true, false, DataGridViewContentAlignment.MiddleCenter, "", 60);

			// Runs while initState is still true, so any ColumnWidthChanged it raises is not saved
			// by dgGrid_ColumnWidthChanged.
			Utility.SetGridColumn(ref dgGrid, this.Name);
			initState = false;
		}

		private void bgLoadDb_DoWork(object sender, DoWorkEventArgs e) {
			String sSQL = "";
			sSQL += "SELECT EmployeeExamContent.*, EmployeeExamProject.Name AS ExamProjectGroupName ";
			sSQL += "FROM EmployeeExamContent INNER JOIN ";
			sSQL += "EmployeeExamProject ON EmployeeExamProject.EmployeeExamProjectID = EmployeeExamContent.EmployeeExamProjectID ";
			sSQL += "WHERE EmployeeExamContent.EmployeeTypeID = @p0 ";
			sSQL += "ORDER BY EmployeeExamContent.Sequence";

			String strMsg = "";
			// The employee type ID is passed as @p0. On the worker thread a failure is thrown, not
			// shown; BackgroundWorker hands it to RunWorkerCompleted as e.Error.
			if (!WebUtility.erpweb.LoadDBdata(sSQL, "EmployeeExamContent", out ds, out strMsg, employeeTypeID)) {
				throw new Exception(strMsg);
			}
		}

		private void bgLoadDb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			// Raised on the UI thread after DoWork ends, so the grid can be bound here; on error
			// any previous binding is kept.
			if (e.Error == null) {
				dgGrid.DataSource = ds.Tables["EmployeeExamContent"].DefaultView;
			}
			else {
				MessageBox.Show(e.Error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			picProgress.Visible = false;
		}

		private void LoadDb() {
			// A refresh while a load is running is ignored, not queued.
			if (!bgLoadDb.IsBusy) {
				picProgress.Visible = true;
				bgLoadDb.RunWorkerAsync();
			}
		}

		private void tbSort_Click(object sender, EventArgs e) {
			if (bgLoadDb.IsBusy) {
				return;
			}
			// Sort, column, refresh, new, edit and delete all do nothing while a child window is
			// still alive.
			if (childForm != null && !childForm.IsDisposed) {
				return;
			}
			childForm = new OrderByField(dgGrid);
			childForm.Show(this);
		}

		private void tbShowColumn_Click(object sender, EventArgs e) {
			if (childForm != null && !childForm.IsDisposed) {
				return;
			}
			childForm = new ShowColumn(dgGrid, this.Name);
			childForm.Show(this);
		}

		private void tbRefresh_Click(object sender, EventArgs e) {
			if (childForm != null && !childForm.IsDisposed) {
				return;
			}
			LoadDb();
		}

		private void tbFind_Click(object sender, EventArgs e) {
			Utility.findTool.DgGrid = dgGrid;
			Utility.findTool.Show();
		}

		private void tbNew_Click(object sender, EventArgs e) {
			// New only needs a bound grid, so it works on an empty list but not before a
			// successful load.
			if (dgGrid.DataSource == null) {
				return;
			}
			if (childForm != null && !childForm.IsDisposed) {
				return;
			}
			childForm = new EmployeeExamContentChild(true, ref dgGrid, "考核内容", employeeTypeID);
			childForm.Show(this);
		}

		private void tbEdit_Click(object sender, EventArgs e) {
			// Edit and delete need a row to act on; Rows.Count is 0 for an empty view.
			if (dgGrid.DataSource == null || dgGrid.Rows.Count == 0) {
				return;
			}
			if (childForm != null && !childForm.IsDisposed) {
				return;
			}
			childForm = new EmployeeExamContentChild(false, ref dgGrid, "考核内容", employeeTypeID);
			childForm.Show(this);
		}

		private void tbDelete_Click(object sender, EventArgs e) {
			if (dgGrid.DataSource == null || dgGrid.Rows.Count == 0) {
				return;
			}
			if (childForm != null && !childForm.IsDisposed) {
				return;
			}
			// The row index from CurrentCell picks the name shown here, the key sent to the
			// service and the row deleted locally.
			if (MessageBox.Show("是否删除《" + ((DataView)dgGrid.DataSource)[dgGrid.CurrentCell.RowIndex]["Name"].ToString() + "》的这条记录?",
				"", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {

				String strMsg = "";
				// The local row is removed only after the service reports success, and
				// AcceptChanges then drops it from the table instead of leaving it marked deleted.
				if (WebUtility.erpweb.DeleteOneKeyRecord(((DataView)dgGrid.DataSource)[dgGrid.CurrentCell.RowIndex]["EmployeeExamContentID"], "EmployeeExamContent", "EmployeeExamContentID", out strMsg)) {
					((DataView)dgGrid.DataSource).Delete(dgGrid.CurrentCell.RowIndex);
					((DataView)dgGrid.DataSource).Table.AcceptChanges();
				}
				else {
					MessageBox.Show(strMsg, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void dgGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
			if (!initState) {
				Utility.SaveGridColumn(ref dgGrid, this.Name);
			}
		}

		private void dgGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
			Utility.ShowGridRowNumber(dgGrid, e);
		}

		private void EmployeeExamContent_VisibleChanged(object sender, EventArgs e) {
			if (childForm != null) {
				// Hiding the control disposes an open child window, so the next toolbar action may
				// open a fresh one.
				if (!this.Visible && !childForm.IsDisposed) {
					childForm.Dispose();
				}
			}
		}

		private void EmployeeExamContent_Leave(object sender, EventArgs e) {
			// Leaving hides the child window and the shared find tool; Enter shows the child again
			// if it still exists.
			if (childForm != null && !childForm.IsDisposed) {
				childForm.Visible = false;
			}
			if (Utility.findTool.Visible) {
				Utility.findTool.Visible = false;
			}
		}

		private void EmployeeExamContent_Enter(object sender, EventArgs e) {
			if (childForm != null && !childForm.IsDisposed) {
				childForm.Visible = true;
			}
		}

		private void EmployeeExamContent_Load(object sender, EventArgs e) {
			// Only starts timer1; the real setup runs on its first tick, after Load has returned.
			timer1.Enabled = true;
		}

		private void SetToolBitMap() {
			toolBar.SuspendLayout();
			// Images are appended in order, so indexes 0 to 6 line up with the ImageIndex values
			// assigned below.
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Document")); //0
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.EditTable")); //1
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Delete")); //2
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Find")); //3
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Sort")); //4
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.Control_CheckedListBox")); //5
			imageList.Images.Add(WinFormsResourceService.GetBitmap("Forms.RefreshDocViewHS")); //6

			tbNew.ImageIndex = 0;
			tbEdit.ImageIndex = 1;
			tbDelete.ImageIndex = 2;
			tbFind.ImageIndex = 3;
			tbSort.ImageIndex = 4;
			tbShowColumn.ImageIndex = 5;
			tbRefresh.ImageIndex = 6;
			toolBar.ResumeLayout();
			toolBar.Refresh();
			picProgress.Image = WinFormsResourceService.GetBitmap("picProgress.Image");
		}

		private void timer1_Tick(object sender, EventArgs e) {
			// Disabled first so the tick's setup work runs once.
			timer1.Enabled = false;

			SetToolBitMap();
			// Columns must exist before LoadDb binds data, since AutoGenerateColumns is off and
			// columns map by data property name.
			SetupGrid();

			LoadDb();
		}

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tbNew = new System.Windows.Forms.ToolStripButton();
            this.tbEdit = new System.Windows.Forms.ToolStripButton();
            this.tbDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbFind = new System.Windows.Forms.ToolStripButton();
            this.toolBarButtonSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbSort = new System.Windows.Forms.ToolStripButton();
            this.tbShowColumn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbRefresh = new System.Windows.Forms.ToolStripButton();
            this.bgLoadDb = new System.ComponentModel.BackgroundWorker();
            this.dgGrid = new System.Windows.Forms.DataGridView();
            this.picProgress = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.ImageList = this.imageList;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbNew,
            this.tbEdit,
            this.tbDelete,
            this.toolStripSeparator1,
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgGrid.ColumnHeadersHeight = 26;
            this.dgGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGrid.Location = new System.Drawing.Point(0, 25);
            this.dgGrid.Name = "dgGrid";
            this.dgGrid.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgGrid.RowHeadersWidth = 30;
            this.dgGrid.RowTemplate.Height = 23;
            this.dgGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGrid.Size = new System.Drawing.Size(727, 513);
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
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // EmployeeExamContent
            // 
            this.Controls.Add(this.dgGrid);
            this.Controls.Add(this.picProgress);
            this.Controls.Add(this.toolBar);
            this.Name = "EmployeeExamContent";
            this.Size = new System.Drawing.Size(727, 538);
            this.Load += new System.EventHandler(this.EmployeeExamContent_Load);
            this.VisibleChanged += new System.EventHandler(this.EmployeeExamContent_VisibleChanged);
            this.Leave += new System.EventHandler(this.EmployeeExamContent_Leave);
            this.Enter += new System.EventHandler(this.EmployeeExamContent_Enter);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
