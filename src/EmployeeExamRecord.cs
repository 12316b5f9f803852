/*
 * Lists employee performance exam records of one employee type in a grid and opens the forms that
 * add, filter, sort and show their details. Load only starts timer1; its first tick builds the
 * columns and calls LoadDb, which runs bgLoadDb to build the SQL from fdaID, the login district,
 * employeeTypeID and condition, fetch it through WebUtility.erpweb and bind the result. The
 * new-record, sort and show-column forms share the childForm slot, so only one of them is open at
 * a time; Leave hides it, Enter shows it again, and hiding the control disposes it. The detail
 * panel is opened with tbExamDetail, and row changes reload it through timer2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

using QuadeTra.Base;
using QuadeTra.Core;
using QuadeTra.Core.WinForms;

using QuadeTra.SharedWinForm;
using QuadeTra.CommonWeb;
using QuadeTra.SharedSelect;
namespace QuadeTra.EmployeeManage
{
	/// <summary>
	/// 人员绩效考核记录
	/// </summary>
	public partial class EmployeeExamRecord : System.Windows.Forms.UserControl
	{

        #region 声明变量
		/// <summary>
		/// Passed by ref to the filter dialog, which edits it in place; the entries are kept
		/// between dialogs, and only the keys "Year" and "Fda" are read.
		/// </summary>
		private Dictionary<string, ClsFilter> dicFilter = new Dictionary<string, ClsFilter>();
		/// <summary>
		/// SQL fragment added after the joins in bgLoadDb_DoWork; it is either empty or begins with
		/// " AND ".
		/// </summary>
		private string condition;
        private string sqlCondition;

		private int enterpriseID;
		//过滤的管理部门，默认为登录的管理部门
		private int fdaID = LoginInfo.FdaID;
		
		//加载的数据集
		private DataSet ds ;
		/// <summary>
		/// Slot for the one open pop-up; new, sort, show-column, refresh and delete do nothing
		/// while it holds a form that is not disposed.
		/// </summary>
		private Form childForm;//当前窗体

		/// <summary>
		/// Stays true until SetupGrid has finished, so width changes made while columns are built
		/// are not saved.
		/// </summary>
		private bool initState = true;//初始化状态是否正在执行
		//只读属性
		private bool isReadOnly = false;

        /// <summary>
        /// Row index selected again after each reload, but only once the detail control exists and
        /// the index is below the new row count.
        /// </summary>
        private int currentID = 0;

        /// <summary>
        /// 1 loads type-1 records and any other value loads type 2; it is passed on to every child
        /// form.
        /// </summary>
        private int employeeTypeID;
        #endregion

		public EmployeeExamRecord(int employeeTypeID)
		{
            // Stored before InitializeComponent, and WebUtility is set up in the constructor so
            // that it is ready before the first load.
            this.employeeTypeID = employeeTypeID;
            // 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();

			//设置电脑web服务访问
			WebUtility.initWebService();
		}

		/// <summary>
		/// Called once, from timer1_Tick, and it clears any existing columns.
		/// </summary>
		private void SetupGrid()
		{
			// 
			// dgGrid
			// 
			dgGrid.RowHeadersWidth = 30;
			dgGrid.AllowUserToDeleteRows=false;//不允许用户删除记录
			dgGrid.AllowUserToAddRows=false;//不允许用户增加记录
			dgGrid.AllowUserToOrderColumns=true;//允许用户自已调整表格中的列顺序
			dgGrid.AllowUserToResizeColumns=true;//允许用户自已调整表格中的列宽
		
			dgGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// Overrides the header height of 26 set in the designer.
			dgGrid.ColumnHeadersHeight = 28;
			
			//在用户是编辑列时导致grid自动生成列
			dgGrid.AutoGenerateColumns = false;

			dgGrid.ReadOnly = true;
			dgGrid.Columns.Clear();

            // "Employee" and "Fda" are aliases from the SELECT in bgLoadDb_DoWork, so a rename
            // must be made in both places.
            Utility.AppendGridTextBoxColumn(ref dgGrid, "姓名", "Employee", true, true, DataGridViewContentAlignment.MiddleLeft, "", 120);
            Utility.AppendGridTextBoxColumn(ref dgGrid, "基础分", "BasePoints", true, false, DataGridViewContentAlignment.MiddleCenter, "", 60);
            Utility.AppendGridTextBoxColumn(ref dgGrid, "扣分", "DeductionPoints", true, false, DataGridViewContentAlignment.MiddleCenter, "", 60);
            Utility.AppendGridTextBoxColumn(ref dgGrid, "奖分", "BonusPoints", true, false, DataGridViewContentAlignment.MiddleCenter, "", 60);
            Utility.AppendGridTextBoxColumn(ref dgGrid, "得分", "FinalPoints", true, false, DataGridViewContentAlignment.MiddleCenter, "", 60);
            Utility.AppendGridTextBoxColumn(ref dgGrid, "药监局", "Fda", true, false, DataGridViewContentAlignment.MiddleCenter, "", 80);

			// The saved layout is applied while initState is still true, so the width changes it
			// causes are not written back.
			Utility.SetGridColumn(ref dgGrid,this.Name);
			initState=false;
		}

		//读取数据库中的数据项并填充表格
		public void LoadDb()
		{
			// A call made during a running load is dropped, not queued, so a condition set
			// meanwhile waits for the next load.
			if (!bgLoadDb.IsBusy)
			{
				//转动进度条
                picProgress.Visible = true;
				//读数据库
                bgLoadDb.RunWorkerAsync();
			}
		}

		private void EmployeeExamRecord_VisibleChanged(object sender, System.EventArgs e)
		{
			// Hiding disposes the pop-up for good, while Leave only hides it.
			if (childForm != null && this.Visible == false && childForm.IsDisposed == false)
				childForm.Dispose();

		}

		private void EmployeeExamRecord_Leave(object sender, System.EventArgs e)
		{
			if (childForm != null && childForm.IsDisposed == false )
				childForm.Visible = false;
			if (Utility.findTool.Visible == true)
				Utility.findTool.Visible = false;
		
		}

		private void EmployeeExamRecord_Enter(object sender, System.EventArgs e)
		{
			if (childForm != null && childForm.IsDisposed == false)
				childForm.Visible = true;
		
		}

		#region 构造函数的事件处理程序
        public void EmployeeExamRecord_Load(object sender, System.EventArgs e)
		{
            
            // The grid setup and first query run on timer1's first tick, after Load has returned.
            timer1.Enabled = true;
		}
        public void bgLoadDb_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread and reads only fields and LoginInfo, never controls.
            DataSet ds = new DataSet();
            string sqlString = "Select EmployeeExamRecord.*,Employee.Name AS Employee,fGetFda.FdaID AS FdaID,";
			sqlString = sqlString + "fGetFda.Name As Fda From EmployeeExamRecord ";
			sqlString = sqlString + "INNER JOIN Employee ON Employee.EmployeeID=EmployeeExamRecord.EmployeeID ";
			// Both IDs are integers placed in the table-valued function calls, so the joins keep
			// only employees of that department and district.
			sqlString = sqlString + "INNER JOIN fGetFda(" + fdaID.ToString() + ") fGetFda ON Employee.FdaID = fGetFda.FdaID ";
			sqlString = sqlString + "INNER JOIN fGetDistrict(" + LoginInfo.DistrictID.ToString() + ") fGetDistrict ON fGetDistrict.DistrictID = Employee.DistrictID ";
            // The type test is added to the ON clause of the last join, and condition extends the
            // same clause; e.g. type 2 gives "...= Employee.DistrictID  And
            // EmployeeExamRecord.EmployeeTypeID=2 " and then condition.
            if (employeeTypeID == 1)
            {
                sqlString = sqlString + " And EmployeeExamRecord.EmployeeTypeID=1 ";
            }
            else
            {
                sqlString = sqlString + " And EmployeeExamRecord.EmployeeTypeID=2 ";
            }
			// Descending order puts the highest ID in row 0, which tbNew reads.
			sqlString = sqlString + condition+" order by EmployeeExamRecordID desc";
			string s;
			if (WebUtility.erpweb.LoadDBdata(sqlString, "EmployeeExamRecord", out ds, out s) == false)
            {
                // The exception reaches RunWorkerCompleted as e.Error and is shown there as a
                // message.
                throw (new Exception(s));
            }
            e.Result = ds;
        }

        public void bgLoadDb_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                // ds and the grid are replaced only on success, and on error the earlier data
                // stays.
                ds = (DataSet)e.Result;
                dgGrid.DataSource = ds.Tables["EmployeeExamRecord"].DefaultView;
                if (employeeExamRecordDetail != null && currentID < dgGrid.Rows.Count)
                {
                    dgGrid.Rows[currentID].Selected = true;
                    dgGrid.CurrentCell = dgGrid.Rows[currentID].Cells[0];
                }
            }
            else
                MessageService.ShowMessage(e.Error.Message, "");

            // The progress picture is hidden whether the load succeeded or failed.
            picProgress.Visible = false;
        }


        #endregion

        #region 工具栏的事件处理程序
        private void tbPrint_Click(object sender, System.EventArgs e)
		{

		}
		
		private void tbPrintSet_Click(object sender, System.EventArgs e)
		{

		}

		private void tbNew_Click(object sender, System.EventArgs e)
        {
            // ds is read below, so a load must have finished first.
            if (dgGrid.DataSource == null)
                return;
            if (childForm != null && !childForm.IsDisposed)
                return;
            // The form gets the top row's ID, the highest because of the descending order, or 0
            // when there are no rows.
            int id = 0;
            if (ds.Tables[0].Rows.Count == 0)
                id = 0;
            else
                id = Convert.ToInt32(ds.Tables[0].Rows[0]["EmployeeExamRecordID"].ToString());
            childForm = new EmployeeExamNewRecord(id, this.employeeTypeID);
            ((EmployeeExamNewRecord)childForm).EmployeeExamRecord = this;
            childForm.Show(this);
		}

        EmployeeExamRecordDetail employeeExamRecordDetail;
        private void tbExamDetail_Click(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked before Click fires, so Checked here is the new state.
            if (tbExamDetail.Checked == true)
            {
                if (dgGrid.DataSource == null || dgGrid.Rows.Count == 0)
                    return;
                // The detail control is created once, on first use, and reused after that.
                if (employeeExamRecordDetail == null)
                {
                    this.SuspendLayout();
                    employeeExamRecordDetail = new EmployeeExamRecordDetail(this.employeeTypeID);
                    employeeExamRecordDetail.Dock = DockStyle.Fill;
                    panDetails.Controls.Add(employeeExamRecordDetail);
                    this.ResumeLayout(false);
                    employeeExamRecordDetail.EmployeeExamRecord = this;
                }
                ShowDetails();
            }
            else
            {
                // Unchecking only hides the panels and keeps the control.
                spDetails.Visible = false;
                panDetails.Visible = false;
            }
        }

        private void tbExamBatch_Click(object sender, EventArgs e)
        {
            // The batch form is not stored in childForm, so several can be open and Leave does not
            // hide them.
            EmployeeExamRecordBatch employeeExamRecordBatch = new EmployeeExamRecordBatch(this.employeeTypeID);
            employeeExamRecordBatch.EmployeeExamRecord = this;
            employeeExamRecordBatch.Show();
        }

		private void tbFilter_Click(object sender, System.EventArgs e)
        {
			// The dialog is disposed before the result is read, and only dicFilter carries its
			// output.
			EmployeeExamRecordFilter f = new EmployeeExamRecordFilter(ref dicFilter,this.employeeTypeID);
			DialogResult result = f.ShowDialog();
			f.Dispose();
			if(result == DialogResult.OK)
			{
				//将过滤器的过滤条件应用于查询，
				//并将各过滤选项的文本取出，生成查询期的描述
				lblMess.Text = "";
				// Reset each time so that an Fda entry removed from dicFilter no longer applies.
				fdaID = LoginInfo.FdaID;
				//如果没有过滤条件则显示所有记录
                if (dicFilter.Count == 0)
                {
                    condition = "";
					LoadDb();
					return;
				}

				// Each Year entry adds "(...) AND " and an Fda entry changes only fdaID. If only
				// Fda is set, condition stays " AND " and is cleared; otherwise the last four
				// characters "AND " are cut, so " AND (EmployeeExamRecord.Year=N) AND " becomes "
				// AND (EmployeeExamRecord.Year=N) ".
				condition = " AND ";
				foreach (KeyValuePair<string,ClsFilter> item in dicFilter)
				{
					
					switch (item.Key)
					{

						case "Year":
							int year;
							// If the value does not parse, year stays 0 and the clause becomes
							// Year=0.
							int.TryParse(Convert.ToString(item.Value.Value1), out year);
							lblMess.Text += "年度:" + item.Value.Value1 + " ";
							condition += "(EmployeeExamRecord.Year=" + year + ") AND ";
							break;
						case "Fda":
							lblMess.Text += "管理部门:" + item.Value.Text + " ";
							// int.Parse throws if Value1 is not numeric.
							fdaID = int.Parse(item.Value.Value1.ToString());
							break;
					}

				}

				//如果查询条件以" AND "结尾则去掉它
				if (condition == " AND ")
					condition = "";
				else
					condition = condition.Substring(0, condition.Length - 4);

				LoadDb();

			}
			else
				f.Close();//放弃查询
		}

		private void tbFind_Click(object sender, System.EventArgs e)
		{
			// The shared find tool is pointed at this grid each time, and Leave hides it.
			Utility.findTool.DgGrid = dgGrid;
			Utility.findTool.Show();
		}

		private void tbSort_Click(object sender, System.EventArgs e)
        {
            // Sorting is refused while a load may replace the DataSource.
            if (bgLoadDb.IsBusy)
                return;
            if (childForm != null && !childForm.IsDisposed)
                return;

            childForm = new OrderByField(this.dgGrid);
			childForm.Show(this);
		}

		private void tbShowColumn_Click(object sender, System.EventArgs e)
        {
            if (childForm != null && !childForm.IsDisposed)
                return;
            childForm = new ShowColumn(dgGrid,this.Name);
			childForm.Show(this );
		}

		private void tbRefresh_Click(object sender, System.EventArgs e)
        {
            if (childForm != null && !childForm.IsDisposed)
                return;
            LoadDb();
		}

		private void Collector_VisibleChanged(object sender, System.EventArgs e)
		{
			if (childForm != null && childForm.IsDisposed == false)
				childForm.Dispose();
		}

		//获得界面的焦点
		private void Collector_Enter(object sender, System.EventArgs e)
		{
			if (childForm != null   && childForm.IsDisposed == false)
				childForm.Visible = true;

		}

		//失去界面的焦点
		private void Collector_Leave(object sender, System.EventArgs e)
		{
			if (childForm != null && childForm.IsDisposed == false)
				childForm.Visible = false;
			if (Utility.findTool.Visible == true)
				Utility.findTool.Visible = false;
		}

		#endregion

		#region DataGridView的事件处理程序
		//增加DataGridView的行号
		private void dgGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			Utility.ShowGridRowNumber(dgGrid,e);
		}

		private void dgGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			//因为初始化每一列的时候发生列的改变，导致保存,写回文件零散而且速度慢，因此固定一个初始化参数
			if(initState==false)//初始化过程
				Utility.SaveGridColumn(ref dgGrid,this.Name);
		}
		#endregion


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first, so the setup runs only once.
            timer1.Enabled = false;
            SetupGrid();
            lblMess.Text = "人员绩效考核记录";
            LoadDb();
        }

        private void ShowDetails()
        {
            if (dgGrid.DataSource == null || dgGrid.Rows.Count == 0)
            {
                panDetails.Visible = false;
                spDetails.Visible = false;
                return;
            }
            // The grid is bound to the DataView itself, so the current row index addresses the
            // same row in the view.
            DataRowView row = (DataRowView)((DataView)dgGrid.DataSource)[dgGrid.CurrentRow.Index];
            // Details are reloaded only while the button is checked, but the panels are shown
            // either way.
            if (tbExamDetail.Checked == true)
            {
                employeeExamRecordDetail.EmployeeExamRecordID = (int)row["EmployeeExamRecordID"];
                employeeExamRecordDetail.CurrentID = dgGrid.CurrentRow.Index;
                employeeExamRecordDetail.LoadDb();
                employeeExamRecordDetail.Visible = true;
            }
            spDetails.Visible = true;
            panDetails.Visible = true;
        }

        public void dgGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The detail reload runs on timer2's tick instead of inside RowEnter.
            timer2.Enabled = true;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // Does nothing while the detail panel is hidden.
            if (!panDetails.Visible) return;
            ShowDetails();
        }

        /// <summary>
        /// Read in bgLoadDb_RunWorkerCompleted to select the row again after a reload.
        /// </summary>
        public int CurrentID { get => currentID; set => currentID = value; }

        private void tbDelete_Click(object sender, EventArgs e)
        {
            if (dgGrid.DataSource == null || dgGrid.Rows.Count == 0)
            {
                return;
            }
            else if (childForm != null && !childForm.IsDisposed)
            {
                return;
            }
            // The confirmation names the record by its EmployeeExamRecordID.
            if (MessageBox.Show("是否删除《" + ((DataView)dgGrid.DataSource)[dgGrid.CurrentCell.RowIndex]["EmployeeExamRecordID"] + "》的这条记录?", "", MessageBoxButtons.YesNo
                , MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string errorInfo = "";
                // After a remote delete by key, the row is removed from the view and AcceptChanges
                // drops the pending deletion; any failure shows a fixed message about existing
                // detail records.
                if (WebUtility.erpweb.DeleteOneKeyRecord(((DataView)dgGrid.DataSource)[dgGrid.CurrentCell.RowIndex]["EmployeeExamRecordID"], "EmployeeExamRecord", "EmployeeExamRecordID", out errorInfo))
                {
                    ((DataView)dgGrid.DataSource).Delete(dgGrid.CurrentCell.RowIndex);
                    ((DataView)dgGrid.DataSource).Table.AcceptChanges();
                }
                else
                    MessageBox.Show("该条考核记录已建立明细，请先删除相关考核详细记录！", "");
            }
        }
    }
}
