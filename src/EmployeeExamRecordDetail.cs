/*
 * A user control that lists the detail rows of one employee exam record in a read-only grid, loads
 * them on a background worker, and opens child windows for adding, editing, sorting and choosing
 * columns. After a row is deleted on the server, a second worker sums the deduction and bonus
 * points still in the grid, saves the totals and a final score for the parent record, then hands
 * CurrentID to the owning EmployeeExamRecord view and reloads it. The handlers that open a child
 * window keep it in childForm and return early while one is still open. Startup runs from a timer
 * tick after Load, which builds the columns and then starts the first load.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using QuadeTra.CommonWeb;
using QuadeTra.SharedWinForm;

namespace QuadeTra.EmployeeManage
{
	public class EmployeeExamRecordDetail : System.Windows.Forms.UserControl
	{
		#region-----------------变量 -------------
		/// <summary>
		/// The one open child window (editor, sort or column chooser). It is checked for null and
		/// IsDisposed before a new one is made, and it is hidden on Leave and shown on Enter.
		/// </summary>
		private System.Windows.Forms.Form childForm;
		/// <summary>
		/// Key of the parent record. It filters the detail query and picks the record whose totals
		/// bwSave rewrites, so it must be set through EmployeeExamRecordID before loading.
		/// </summary>
		private Int32 employeeExamRecordID;
		/// <summary>
		/// True until SetupGrid finishes. While it is true, column width changes are not saved, so
		/// building the columns cannot overwrite the saved layout.
		/// </summary>
		private bool initState;
		/// <summary>
		/// Filled by bgLoadDb_DoWork on the worker thread and bound to the grid only in
		/// RunWorkerCompleted.
		/// </summary>
		private DataSet dsDetail;
		/// <summary>
		/// Passed back to the owning view after a save.
		/// </summary>
		private int currentID;
		private int employeeTypeID;
		/// <summary>
		/// Owning view. bwSave_RunWorkerCompleted reads its CurrentID and bgLoadDb, so it needs to
		/// be set before a row is deleted.
		/// </summary>
		private EmployeeExamRecord employeeExamRecord;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStrip toolBar;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolStripButton tbFind;
		private System.Windows.Forms.ToolStripButton tbSort;
		private System.Windows.Forms.ToolStripButton tbShowColumn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tbRefresh;
		private System.ComponentModel.BackgroundWorker bgLoadDb;
		private System.Windows.Forms.DataGridView dgGrid;
		private System.Windows.Forms.ToolStripButton tbNew;
		private System.Windows.Forms.ToolStripButton tbEdit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbDelete;
		private System.Windows.Forms.ToolStripButton tbPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tbBatch;
		/// <summary>
		/// Recomputes and saves the parent record's totals; in this file it is started only after a
		/// successful delete.
		/// </summary>
		public System.ComponentModel.BackgroundWorker bwSave;
		/// <summary>
		/// Shown while either worker runs and hidden in each worker's RunWorkerCompleted.
		/// </summary>
		public System.Windows.Forms.PictureBox picProgress;


		public EmployeeExamRecord EmployeeExamRecord
		{
			set{employeeExamRecord = value;}
		}
		#endregion


		/// <summary>
		/// 得分结果
		/// </summary>
		private Dictionary<int, string> dicResult = new Dictionary<int, string>();

		#region-----------------构造-------------
		/// <summary>
		/// initState is set first so no column widths are saved until SetupGrid has built the
		/// columns.
		/// </summary>
		public EmployeeExamRecordDetail(int employeeTypeID)
		{
			initState = true;
			this.employeeTypeID = employeeTypeID;
			InitializeComponent();
			this.Disposed+=new EventHandler(EmployeeExamRecordDetail_Disposed);
		}
		#endregion

		private void EmployeeExamRecordDetail_Disposed(object sender, EventArgs e)
		{
			// The child window goes with this panel while it is still alive.
			if (childForm!=null&&childForm.IsDisposed==false)
			{
				childForm.Dispose();
			}
		}

		#region---------装载控件--------------
		/// <summary>
		/// Builds the columns by hand with AutoGenerateColumns off, each bound to a field of the
		/// detail query. Utility.SetGridColumn then applies the layout saved under this.Name, and
		/// clearing initState afterwards lets later width changes be saved.
		/// </summary>
		private void SetupGrid()
		{
			dgGrid.RowHeadersWidth = 30;
			dgGrid.AllowUserToDeleteRows = false;
			dgGrid.AllowUserToAddRows = false;
			dgGrid.AllowUserToOrderColumns=true;
			dgGrid.AllowUserToResizeColumns=true;

			dgGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgGrid.ColumnHeadersHeight = 28;

			dgGrid.AutoGenerateColumns = false;
			dgGrid.ReadOnly=true;

			dgGrid.Columns.Clear();

			Utility.AppendGridTextBoxColumn(ref dgGrid,"考核日期","ExamDate",true,true,DataGridViewContentAlignment.MiddleCenter,"yyyy-MM-dd",100);
			Utility.AppendGridTextBoxColumn(ref dgGrid,"编码","Code",true,true,DataGridViewContentAlignment.MiddleCenter,"",60);
			Utility.AppendGridTextBoxColumn(ref dgGrid,"考核项目","ExamContent",true,false,DataGridViewContentAlignment.MiddleLeft,"",260);
			Utility.AppendGridTextBoxColumn(ref dgGrid,"扣分","DeductionPoints",true,false,DataGridViewContentAlignment.MiddleCenter,"",60);
			Utility.AppendGridTextBoxColumn(ref dgGrid,"奖分","BonusPoints",true,false,DataGridViewContentAlignment.MiddleCenter,"",60);
			Utility.AppendGridTextBoxColumn(ref dgGrid,"考核类型","ExamType",true,false,DataGridViewContentAlignment.MiddleCenter,"",100);
			Utility.AppendGridTextBoxColumn(ref dgGrid,"考核部门","ExamDepartment",true,false,DataGridViewContentAlignment.MiddleLeft,"",160);
			Utility.AppendGridTextBoxColumn(ref dgGrid,"考核人","ExamPerson",true,false,DataGridViewContentAlignment.MiddleCenter,"",100);
			Utility.AppendGridTextBoxColumn(ref dgGrid,"备注","Memo",false,false,DataGridViewContentAlignment.MiddleLeft,"",480);
			Utility.SetGridColumn(ref dgGrid,this.Name);
			initState=false;
		}
		#endregion

		#region--------- 从数据库导入数据 ---------
		/// <summary>
		/// Joining content and type adds the Code, ExamContent and ExamType fields the grid binds
		/// to. A failed load throws so that the message reaches RunWorkerCompleted as e.Error.
		/// </summary>
		private void bgLoadDb_DoWork(object sender, DoWorkEventArgs e)
		{
			string strSQL="Select EmployeeExamRecordDetails.*,EmployeeExamContent.Code AS Code,EmployeeExamContent.Name As ExamContent,";
			strSQL+="EmployeeExamType.Name AS ExamType From EmployeeExamRecordDetails ";
			strSQL+="INNER JOIN EmployeeExamContent ON EmployeeExamContent.EmployeeExamContentID=EmployeeExamRecordDetails.EmployeeExamContentID ";
			strSQL+="INNER JOIN EmployeeExamType ON EmployeeExamType.EmployeeExamTypeID=EmployeeExamRecordDetails.EmployeeExamTypeID ";
			strSQL+="Where EmployeeExamRecordID = "+employeeExamRecordID;
			string errDesc=null;
			if(WebUtility.erpweb.LoadDBdata(strSQL,"EmployeeExamRecordDetails",out dsDetail,out errDesc)==false)
			{
				throw(new Exception(errDesc));
			}
		}
		private void bgLoadDb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error==null)
			{
				// The DefaultView is bound; the delete handler casts DataSource back to DataView
				// and indexes it with CurrentCell.RowIndex.
				dgGrid.DataSource = dsDetail.Tables["EmployeeExamRecordDetails"].DefaultView;
			}
			else
			{
				MessageBox.Show(e.Error.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			picProgress.Visible=false;
		}
		/// <summary>
		/// Builds the columns if they are not built yet, then starts a load unless one is already
		/// running. A call made while busy is dropped, not queued.
		/// </summary>
		public void LoadDb()
		{
			if (initState)
			{
				this.SetupGrid();
			}
			if (bgLoadDb.IsBusy==false)
			{
				picProgress.Visible=true;
				bgLoadDb.RunWorkerAsync();
			}
		}
		#endregion
		#region------处理新建------
		private void tbNew_Click(object sender, System.EventArgs e)
		{
			// Needs a bound grid, because the child receives dgGrid by ref.
			if (dgGrid.DataSource==null)
			{
				return;
			}
			if (childForm!=null && childForm.IsDisposed==false)
			{
				return;
			}
			// The true flag opens the child for a new row; edit passes false. The child also gets
			// this control as EmployeeExamDetail.
			childForm = new EmployeeExamRecordDetailChild(true,ref dgGrid,"考核记录明细",employeeExamRecordID,employeeTypeID);
			((EmployeeExamRecordDetailChild)childForm).EmployeeExamDetail=this;
			childForm.Show(this);
		}
		#endregion

		#region ----处理编辑------
		private void tbEdit_Click_1(object sender, System.EventArgs e)
		{
			if (dgGrid.DataSource==null||dgGrid.Rows.Count==0)
			{
				return;
			}
			if (childForm!=null && childForm.IsDisposed==false)
			{
				return;
			} 	
			childForm = new EmployeeExamRecordDetailChild(false,ref dgGrid,"考核记录明细",employeeExamRecordID,employeeTypeID);
			((EmployeeExamRecordDetailChild)childForm).EmployeeExamDetail=this;
			childForm.Show(this);	
		}
		#endregion

		#region ----处理删除当前行------
		private void tbDelete_Click(object sender, System.EventArgs e)
		{
			if (dgGrid.DataSource==null||dgGrid.Rows.Count==0)
			{
				return;
			}
			if (childForm!=null && childForm.IsDisposed==false)
			{
				return;
			} 	
			// The prompt shows at most 6 characters of ExamContent: a 10-character name shows its
			// first 6, a 4-character name all 4, since Math.Min keeps Substring in range.
			string examContent=((DataView)dgGrid.DataSource)[dgGrid.CurrentCell.RowIndex]["ExamContent"].ToString();
			if(MessageBox.Show("是否删除《"+examContent.Substring(0,Math.Min(6,examContent.Length))+"...》的这条记录?","",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
			{
				string errDesc="";
				// Only when the server delete succeeds is the local row removed.
				if(WebUtility.erpweb.DeleteOneKeyRecord(((DataView)dgGrid.DataSource)[dgGrid.CurrentCell.RowIndex]["EmployeeExamRecordDetailsID"],"EmployeeExamRecordDetails","EmployeeExamRecordDetailsID",out errDesc))
				{
					((DataView)dgGrid.DataSource).Delete(dgGrid.CurrentCell.RowIndex);
					((DataView)dgGrid.DataSource).Table.AcceptChanges();

					if (bwSave.IsBusy==false)
					{
						picProgress.Visible=true;
						bwSave.RunWorkerAsync();
					}
				}
				else
				{
					MessageBox.Show(errDesc,"",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region----处理排序-----
		private void tbSort_Click(object sender, System.EventArgs e)
		{
			// Sorting is refused while a load is running.
			if (bgLoadDb.IsBusy==true)
			{
				return;
			}
			if (childForm!=null && childForm.IsDisposed==false)
			{
				return;
			}
			childForm = new QuadeTra.SharedWinForm.OrderByField(this.dgGrid);
			childForm.Show(this);
		}
		#endregion

		#region----处理显示栏-----
		private void tbShowColumn_Click(object sender, System.EventArgs e)
		{
			if (childForm!=null && childForm.IsDisposed==false)
			{
				return;
			}
			childForm = new QuadeTra.SharedWinForm.ShowColumn(this.dgGrid,this.Name);
			childForm.Show(this);
		}
		#endregion

		#region----处理查找------
		private void tbFind_Click(object sender, System.EventArgs e)
		{
			// The find tool is shared through Utility and pointed at this grid on each click. It
			// does not use childForm, so it opens even while a child is open.
			Utility.findTool.DgGrid=dgGrid;
			Utility.findTool.Show();
		}
		#endregion
		#region--------响应刷新-----
		private void tbRefresh_Click(object sender, System.EventArgs e)
		{
			if (childForm!=null && childForm.IsDisposed==false)
			{
				return;
			}
			LoadDb();
		}
		#endregion

		#region------ 显示行头编号 -----
		private void dgGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			Utility.ShowGridRowNumber(dgGrid,e);
		}
		#endregion

		#region------ 当改变列宽,保存 -----
		private void dgGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (initState==false)
			{
				// Saved under this.Name, the same key SetupGrid and ShowColumn use.
				Utility.SaveGridColumn(ref dgGrid,this.Name);
			}
		}
		#endregion
		#region--------加载这个窗口-----
		private void EmployeeExamRecordDetail_Load(object sender, System.EventArgs e)
		{
			// Load only arms the timer; grid setup and the first load happen in timer1_Tick.
			timer1.Enabled=true;
		}
		#endregion

		private void EmployeeExamRecordDetail_Enter(object sender, EventArgs e)
		{
			// Child window follows this panel: shown on Enter, hidden on Leave together with the
			// find tool.
			if (childForm!=null && childForm.IsDisposed==false)
			{
				childForm.Visible=true;
			} 	
		}

		private void EmployeeExamRecordDetail_Leave(object sender, EventArgs e)
		{
			if (childForm!=null && childForm.IsDisposed==false)
			{
				childForm.Visible=false;
			} 	
			if (Utility.findTool.Visible)
			{
				Utility.findTool.Visible=false;
			}
		}

		//计算得分
		private void bwSave_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				DataRowView drNew=null;
				string strSQL, errDesc=null;
				DataSet dataSource=null;
				DataView dvTest = new DataView();
				// Reads the parent record's totals row by its key.
				strSQL="Select EmployeeExamRecordID,DeductionPoints,BonusPoints,FinalPoints From EmployeeExamRecord where EmployeeExamRecordID="+employeeExamRecordID;
				if (WebUtility.erpweb.LoadDBdata(strSQL,"EmployeeExamRecord",out dataSource,out errDesc))
				{
					dvTest=dataSource.Tables["EmployeeExamRecord"].DefaultView;
				}
				else
				{
					throw(new Exception(errDesc));
				}
				// A new row with the same EmployeeExamRecordID is added rather than editing the
				// loaded one. GetChanges below then holds just that row, and the update call is
				// keyed on EmployeeExamRecordID.
				drNew=dvTest.AddNew();
				drNew.BeginEdit();
				drNew["EmployeeExamRecordID"]=employeeExamRecordID;
				double deductionPoints = 0,bonusPoints=0,finalPoints=0;
				// Totals are taken from the displayed grid rows, read on the grid's own thread. An
				// empty grid gives 0 for both totals and a final score of 100.
				dgGrid.Invoke((MethodInvoker)delegate
				{
					if (dgGrid.Rows.Count>0)
					{
						for (int i = 0; i < dgGrid.Rows.Count;i++ )
						{
							deductionPoints+=Convert.ToDouble(dgGrid.Rows[i].Cells["DeductionPoints"].Value);
							bonusPoints +=Convert.ToDouble(dgGrid.Rows[i].Cells["BonusPoints"].Value);
						}
					}
				});
				drNew["BonusPoints"]=bonusPoints;
				drNew["DeductionPoints"]=deductionPoints;
				// Example: deductions 3 and 2 with one bonus of 1 give 100 + 1 - 5 = 96.
				finalPoints=100+bonusPoints-deductionPoints;
				drNew["FinalPoints"]=finalPoints;
				drNew.EndEdit();

				DataSet dsSave = new DataSet();
				dsSave.Tables.Add(dvTest.Table.GetChanges());
				if (WebUtility.erpweb.UpdateOneKeyAllFieldTable(ref dsSave,"EmployeeExamRecord","EmployeeExamRecordID",out errDesc)==true)
				{
					dvTest.Table.AcceptChanges();
				}
				else
				{
					throw(new Exception(errDesc));
				}
			}
			catch(Exception exp)
			{
				// Errors are reported here and not rethrown.
				Core.MessageService.ShowMessage(exp.Message,"");
			}
		}

		private void bwSave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error==null)
			{
				// Tells the owning view which record to return to, then reloads its list unless
				// that load is already running.
				employeeExamRecord.CurrentID=currentID;
				if (employeeExamRecord.bgLoadDb.IsBusy==false)
				{
					employeeExamRecord.bgLoadDb.RunWorkerAsync();
				}
			}
			picProgress.Visible=false;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Disabled first so the tick runs only once.
			timer1.Enabled=false;
			this.SetupGrid();
			LoadDb();
		}

		#region 定义属性

		public Int32 EmployeeExamRecordID
		{
			get { return employeeExamRecordID; }
			set { employeeExamRecordID=value; }
		}

		public Int32 CurrentID
		{
			get { return currentID; }
			set { currentID=value; }
		}
		#endregion

		/// <summary>
		/// components holds timer1 and imageList; childForm is disposed by the Disposed handler.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// Creates the controls and wires every event handler in this class. SetupGrid later resets
		/// the header height to 28 and replaces the columns.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolBar = new System.Windows.Forms.ToolStrip();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.tbPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tbBatch = new System.Windows.Forms.ToolStripButton();
			this.tbNew = new System.Windows.Forms.ToolStripButton();
			this.tbEdit = new System.Windows.Forms.ToolStripButton();
			this.tbDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbFind = new System.Windows.Forms.ToolStripButton();
			this.tbSort = new System.Windows.Forms.ToolStripButton();
			this.tbShowColumn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tbRefresh = new System.Windows.Forms.ToolStripButton();
			this.bgLoadDb = new System.ComponentModel.BackgroundWorker();
			this.dgGrid = new System.Windows.Forms.DataGridView();
			this.picProgress = new System.Windows.Forms.PictureBox();
			this.bwSave = new System.ComponentModel.BackgroundWorker();
			this.toolBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// toolBar
			// 
			this.toolBar.ImageList = this.imageList;
			this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tbPrint,
				this.toolStripSeparator3,
				this.tbBatch,
				this.tbNew,
				this.tbEdit,
				this.tbDelete,
				this.toolStripSeparator1,
				this.tbFind,
				this.tbSort,
				this.tbShowColumn,
				this.toolStripSeparator2,
				this.tbRefresh});
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.Size = new System.Drawing.Size(841, 25);
			this.toolBar.TabIndex = 21;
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
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// tbBatch
			// 
			this.tbBatch.Name = "tbBatch";
			this.tbBatch.Size = new System.Drawing.Size(57, 22);
			this.tbBatch.Text = "批量添加";
			this.tbBatch.ToolTipText = "批量添加";
			this.tbBatch.Visible = false;
			// 
			// tbNew
			// 
			this.tbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbNew.Name = "tbNew";
			this.tbNew.Size = new System.Drawing.Size(33, 22);
			this.tbNew.Text = "新增";
			this.tbNew.ToolTipText = "新增";
			this.tbNew.Click += new System.EventHandler(this.tbNew_Click);
			// 
			// tbEdit
			// 
			this.tbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbEdit.Name = "tbEdit";
			this.tbEdit.Size = new System.Drawing.Size(33, 22);
			this.tbEdit.Text = "编辑";
			this.tbEdit.ToolTipText = "编辑";
			this.tbEdit.Click += new System.EventHandler(this.tbEdit_Click_1);
			// 
			// tbDelete
			// 
			this.tbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbDelete.Name = "tbDelete";
			this.tbDelete.Size = new System.Drawing.Size(33, 22);
			this.tbDelete.Text = "删除";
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
			this.tbFind.Size = new System.Drawing.Size(33, 22);
			this.tbFind.Text = "查找";
			this.tbFind.ToolTipText = "查找";
			this.tbFind.Click += new System.EventHandler(this.tbFind_Click);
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
			this.dgGrid.Size = new System.Drawing.Size(841, 531);
			this.dgGrid.TabIndex = 22;
			this.dgGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgGrid_RowPostPaint);
			this.dgGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgGrid_ColumnWidthChanged);
			// 
			// picProgress
			// 
			this.picProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picProgress.Location = new System.Drawing.Point(802, 1);
			this.picProgress.Name = "picProgress";
			this.picProgress.Size = new System.Drawing.Size(38, 23);
			this.picProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picProgress.TabIndex = 23;
			this.picProgress.TabStop = false;
			this.picProgress.Visible = false;
			// 
			// bwSave
			// 
			this.bwSave.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSave_DoWork);
			this.bwSave.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSave_RunWorkerCompleted);
			// 
			// EmployeeExamRecordDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.picProgress);
			this.Controls.Add(this.dgGrid);
			this.Controls.Add(this.toolBar);
			this.Name = "EmployeeExamRecordDetail";
			this.Size = new System.Drawing.Size(841, 556);
			this.Load += new System.EventHandler(this.EmployeeExamRecordDetail_Load);
			this.Leave += new System.EventHandler(this.EmployeeExamRecordDetail_Leave);
			this.Enter += new System.EventHandler(this.EmployeeExamRecordDetail_Enter);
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
