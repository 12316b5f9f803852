namespace QuadeTra.EmployeeManage
{
    partial class EmployeeExamRecord 
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolBarButtonSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbNew = new System.Windows.Forms.ToolStripButton();
            this.tbDelete = new System.Windows.Forms.ToolStripButton();
            this.tbExamBatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbExamDetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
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
            this.spDetails = new System.Windows.Forms.Splitter();
            this.panDetails = new System.Windows.Forms.Panel();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.toolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            this.toolBarButtonSeparator1,
            this.tbNew,
            this.tbExamBatch,
            this.toolStripSeparator1,
            this.tbExamDetail,
            this.toolStripSeparator4,
            this.tbDelete,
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
            this.tbPrint.Size = new System.Drawing.Size(33, 22);
            this.tbPrint.Text = "打印";
            this.tbPrint.ToolTipText = "导出数据";
            this.tbPrint.Click += new System.EventHandler(this.tbPrint_Click);
            // 
            // toolBarButtonSeparator1
            // 
            this.toolBarButtonSeparator1.Name = "toolBarButtonSeparator1";
            this.toolBarButtonSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbNew
            // 
            this.tbNew.Name = "tbNew";
            this.tbNew.Size = new System.Drawing.Size(69, 22);
            this.tbNew.Text = "新建考评卡";
            this.tbNew.ToolTipText = "新建考评卡";
            this.tbNew.Click += new System.EventHandler(this.tbNew_Click);
            // 
            // tbDelete
            // 
            this.tbDelete.Name = "tbDelete";
            this.tbDelete.Size = new System.Drawing.Size(33, 22);
            this.tbDelete.Text = "删除";
            this.tbDelete.ToolTipText = "删除";
            this.tbDelete.Click += new System.EventHandler(this.tbDelete_Click);
            // 
            // tbExamBatch
            // 
            this.tbExamBatch.Name = "tbExamBatch";
            this.tbExamBatch.Size = new System.Drawing.Size(57, 22);
            this.tbExamBatch.Text = "批量登记";
            this.tbExamBatch.ToolTipText = "批量登记";
            this.tbExamBatch.Click += new System.EventHandler(this.tbExamBatch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbExamDetail
            // 
            this.tbExamDetail.CheckOnClick = true;
            this.tbExamDetail.ImageTransparentColor = System.Drawing.Color.White;
            this.tbExamDetail.Name = "tbExamDetail";
            this.tbExamDetail.Size = new System.Drawing.Size(57, 22);
            this.tbExamDetail.Text = "考评明细";
            this.tbExamDetail.Click += new System.EventHandler(this.tbExamDetail_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tbFilter
            // 
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(33, 22);
            this.tbFilter.Text = "过滤";
            this.tbFilter.Click += new System.EventHandler(this.tbFilter_Click);
            // 
            // tbFind
            // 
            this.tbFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new System.Drawing.Size(33, 22);
            this.tbFind.Text = "查找";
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
            this.tbSort.Size = new System.Drawing.Size(33, 22);
            this.tbSort.Text = "排序";
            this.tbSort.ToolTipText = "排序";
            this.tbSort.Click += new System.EventHandler(this.tbSort_Click);
            // 
            // tbShowColumn
            // 
            this.tbShowColumn.Name = "tbShowColumn";
            this.tbShowColumn.Size = new System.Drawing.Size(45, 22);
            this.tbShowColumn.Text = "显示列";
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
            this.tbRefresh.Name = "tbRefresh";
            this.tbRefresh.Size = new System.Drawing.Size(33, 22);
            this.tbRefresh.Text = "刷新";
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
            this.dgGrid.Location = new System.Drawing.Point(0, 53);
            this.dgGrid.MultiSelect = false;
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
            this.dgGrid.Size = new System.Drawing.Size(727, 249);
            this.dgGrid.TabIndex = 17;
            this.dgGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgGrid_RowEnter);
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
            // spDetails
            // 
            this.spDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.spDetails.Location = new System.Drawing.Point(0, 302);
            this.spDetails.Name = "spDetails";
            this.spDetails.Size = new System.Drawing.Size(727, 10);
            this.spDetails.TabIndex = 20;
            this.spDetails.TabStop = false;
            // 
            // panDetails
            // 
            this.panDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panDetails.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panDetails.Location = new System.Drawing.Point(0, 312);
            this.panDetails.Name = "panDetails";
            this.panDetails.Size = new System.Drawing.Size(727, 226);
            this.panDetails.TabIndex = 21;
            this.panDetails.Visible = false;
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // EmployeeExamRecord
            // 
            this.Controls.Add(this.dgGrid);
            this.Controls.Add(this.spDetails);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.picProgress);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.panDetails);
            this.Name = "EmployeeExamRecord";
            this.Size = new System.Drawing.Size(727, 538);
            this.Load += new System.EventHandler(this.EmployeeExamRecord_Load);
            this.VisibleChanged += new System.EventHandler(this.EmployeeExamRecord_VisibleChanged);
            this.Leave += new System.EventHandler(this.EmployeeExamRecord_Leave);
            this.Enter += new System.EventHandler(this.EmployeeExamRecord_Enter);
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

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ToolStripButton tbPrint;
        private System.Windows.Forms.ToolStripSeparator toolBarButtonSeparator1;
        private System.Windows.Forms.ToolStripButton tbNew;
        private System.Windows.Forms.ToolStripButton tbDelete;
        private System.Windows.Forms.ToolStripButton tbExamBatch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbFilter;
        private System.Windows.Forms.ToolStripButton tbFind;
        private System.Windows.Forms.ToolStripSeparator toolBarButtonSeparator2;
        private System.Windows.Forms.ToolStripButton tbSort;
        private System.Windows.Forms.ToolStripButton tbShowColumn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbRefresh;
        public System.ComponentModel.BackgroundWorker bgLoadDb;
        public System.Windows.Forms.DataGridView dgGrid;
        private System.Windows.Forms.PictureBox picProgress;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMess;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton tbExamDetail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Splitter spDetails;
        private System.Windows.Forms.Panel panDetails;
        private System.Windows.Forms.Timer timer2;
    }
}
