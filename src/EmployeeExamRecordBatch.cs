/*
 * Records exam items for several employees at once as one batch and keeps each employee's yearly
 * point totals in step. A grid holds one row per person, a hidden ID column and one checkbox
 * column per exam item. New fills the grid from a chooser dialog, and Select rebuilds it from a
 * stored batch through LoadData. Save writes a batch row, adds each person's checked item points
 * to that person's yearly record and inserts one detail row per checked item; in edit mode
 * editData first takes back and deletes the old batch. Delete takes back one person's points, and
 * the Year, batchID and addMode fields carry state between these handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuadeTra.CommonWeb;
using QuadeTra.SharedWinForm;


namespace QuadeTra.EmployeeManage
{
    /// <summary>
    /// 人力资源考核批量登记
    /// </summary>
    public class EmployeeExamRecordBatch : BaseForm
    {
        /// <summary>
        /// 设置大表实例
        /// </summary>
        public EmployeeExamRecord EmployeeExamRecord
        {
            // Write-only: the form keeps the value only for the refresh that Save and Delete start
            // on the parent form.
            set
            {
                drugEntCreditRatingExam = value;
            }
        }
        //当前年度
        private int Year;
        //定义信用等级人员数据集
        private DataSet dsEmployee;
        //定义信用等级项目数据集
        private DataSet dsProject;
        //判断执行新建或编辑功能
        private Boolean addMode = true;
        //定义年度的where条件
        private String condition;
        /// <summary>
        /// Key of the batch on screen. Select and Save's missing-record branch set it, and editData
        /// and Delete read it.
        /// </summary>
        private int batchID;
        /// <summary>
        /// Employees of a loaded batch. New passes it to the chooser by ref, and LoadData's first
        /// query refills it; its view becomes the grid's DataSource.
        /// </summary>
        private DataSet dsE;
        /// <summary>
        /// Exam items of a loaded batch. New passes it to the chooser by ref, and LoadData refills
        /// it, one checkbox column per row.
        /// </summary>
        private DataSet dsP;
        //人员类型id
        private int employeeTypeID;
        /// <summary>
        /// Parent form set through the EmployeeExamRecord property. Save and Delete use it with no
        /// null check, so the caller sets it before either handler reaches the refresh.
        /// </summary>
        private EmployeeExamRecord drugEntCreditRatingExam;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DataGridView dgGrid;
        private Panel panel1;
        private Button btnExit;
        private Button btnGiveUp;
        private Button btnSave;
        private Button btnSelect;
        private Button btnDelete;
        private Button btnEdit;
        private Button btnNew;
        private GroupBox groupBox1;
        private ComboBox cboExamType;
        private DateTimePicker dtExamDate;
        private Label label2;
        private Label label1;
        private TextBox txtPerson;
        private Label label4;
        private TextBox txtDepartment;
        private Label label3;

        /// <summary>
        /// The employee type filters the exam types in InitCbo, both chooser dialogs and every
        /// yearly-record lookup in Save.
        /// </summary>
        public EmployeeExamRecordBatch(int employeeTypeID)
        {
            this.employeeTypeID = employeeTypeID;

            InitializeComponent();
        }
        /// <summary>
        /// 初始化考核类型cbo
        /// </summary>
        protected void InitCbo()
        {
            DataSet tmpDs;
            string strErr;
            try
            {

                // Lists only the exam types of this form's employee type, in Sequence order. On
                // failure the message is shown and the combo keeps no items, so CheckData later
                // blocks saving with SelectedIndex -1.
                if (!WebUtility.erpweb.LoadDBdata("SELECT * FROM EmployeeExamType Where EmployeeTypeID=" + employeeTypeID + " Order by Sequence", "EmployeeExamType", out tmpDs, out strErr))
                {
                    throw new Exception(strErr);
                }
                // Binding to the DefaultView makes each item a DataRowView, which Save and Select
                // cast to read EmployeeExamTypeID.
                cboExamType.DataSource = tmpDs.Tables["EmployeeExamType"].DefaultView;
                cboExamType.DisplayMember = "Name";
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 新建批量信用等级考评登记
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {

            //员工列层数据源使用
            BindingSource bsEmployee = new BindingSource();
            //项目列层数据源使用
            BindingSource bsProject = new BindingSource();
            // The chooser gets dsE, dsP and Year by reference, so whatever it leaves in them stays
            // in this form's fields.
            EmployeeExamRecordChoose EmployeeExamChooseForm = new EmployeeExamRecordChoose(ref dsE, ref dsP, ref Year, employeeTypeID);
            //弹出选择窗口级联显示被选中的EmployeeName和Project
            EmployeeExamChooseForm.ShowDialog();
            //如果用户关闭了选择窗口,就退出单据的创建
            if (EmployeeExamChooseForm.DialogResult == DialogResult.No)
            {
                // Only a No result cancels. Any other result goes on to build the grid from the
                // chooser's selections.
                EmployeeExamChooseForm.Dispose();
                return;
            }
            // Year comes from the chooser. CheckData later demands that the exam date falls in
            // this year.
            Year = (int)EmployeeExamChooseForm.dtYear.Value;
            //弹出窗口选择的项目集合列
            bsEmployee.DataSource = EmployeeExamChooseForm.bgEntSource;
            // Items of bsEmployee are read as DataField objects: Title is shown, and FieldName
            // carries the employee ID into hidden column 1.
            bsEmployee.ResetBindings(false);

            //弹出窗口选择的项目集合列
            bsProject.DataSource = EmployeeExamChooseForm.bgProSource;
            // Each project item's FieldName becomes a checkbox column's DataPropertyName, which
            // Save reads back as an EmployeeExamContentID.
            bsProject.ResetBindings(false);
            EmployeeExamChooseForm.Dispose();
            // DataBinding clears and rebuilds every column, so any grid left from an earlier
            // Select or New is replaced.
            DataBinding(bsEmployee, bsProject);

            //当单据中添加的第一列被绑定到数据表时,设置只要增加一个行在主表中,新建按钮就变灰.
            if (dgGrid != null)
            {
                // New is disabled once the grid has rows, so a second New needs Give Up first.
                if (dgGrid.Rows.Count != 0)
                {
                    btnNew.Enabled = false;
                }
            }

            //“保存”按钮可用
            btnSave.Enabled = true;
            //“放弃”按钮可用
            btnGiveUp.Enabled = true;
            //将单据中的数据保持可用状态,以备用户进行编辑和保存操作
            dgGrid.Enabled = true;
            // With addMode true, Save inserts a fresh batch without taking back any earlier one.
            addMode = true;
        }
        /// <summary>
        /// 将列绑定执行主从表一对多关系 将行绑定执行一对一关系
        /// </summary>
        private void DataBinding(BindingSource bsEmployee, BindingSource bsProject)
        {
            //设置行标题的宽度为30
            dgGrid.RowHeadersWidth = 30;
            //禁止用户删除行
            dgGrid.AllowUserToDeleteRows = false;
            //禁止用户增加行
            dgGrid.AllowUserToAddRows = false;
            //允许用户排序列
            dgGrid.AllowUserToOrderColumns = true;
            //允许用户设置列宽
            dgGrid.AllowUserToResizeColumns = true;
            //设置列头的高度禁止修改
            dgGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //设置列头的高度为28
            dgGrid.ColumnHeadersHeight = 28;
            //禁止自动生成列
            dgGrid.AutoGenerateColumns = false;
            //把可能的列清空
            dgGrid.Columns.Clear();
            // Column order is fixed. The name column at index 0 and the hidden ID column at index
            // 1 come first, because Save, Delete and LoadData read Cells[1] as the employee ID and
            // treat every column from index 2 on as a checkbox. When bsEmployee is null or empty,
            // neither column is added.
            if (bsEmployee != null)
            {
                if (bsEmployee.Count != 0)
                {
                    //绑定storeName的数据到单据的第一列
                    Utility.AppendGridTextBoxColumn(ref dgGrid, "考核人员", "Title", true, true, DataGridViewContentAlignment.MiddleLeft, "", 180);

                    //fieldName列用于存储storeid 对用户隐藏

                    DataGridViewTextBoxColumn txtIDColumn = new DataGridViewTextBoxColumn();
                    txtIDColumn.HeaderText = "FieldName";
                    txtIDColumn.Name = "FiedlName";
                    txtIDColumn.DataPropertyName = "FieldName";
                    txtIDColumn.ReadOnly = false;
                    txtIDColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    txtIDColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    txtIDColumn.Width = txtIDColumn.MinimumWidth;
                    // The column is hidden but kept in the grid, so Save can still read its cell
                    // value.
                    txtIDColumn.Visible = false;
                    dgGrid.Columns.Add(txtIDColumn);
                }
            }
            if (bsProject != null)
            {
                // Each item must be a DataField: its Title names the column and its FieldName
                // binds it. For example, three chosen items become columns 2, 3 and 4 after the
                // two employee columns.
                foreach (DataField mDataField in bsProject)
                {
                    //利用循环构建项目列集合
                    DataGridViewCheckBoxColumn txtContentColumn = new DataGridViewCheckBoxColumn();
                    txtContentColumn.HeaderText = mDataField.Title;
                    txtContentColumn.Name = mDataField.Title;
                    txtContentColumn.DataPropertyName = mDataField.FieldName;
                    txtContentColumn.ReadOnly = false;
                    txtContentColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    txtContentColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    txtContentColumn.Width = 140;
                    dgGrid.Columns.Add(txtContentColumn);
                }
            }
            //设置列的属性为只读
            Utility.SetGridColumn(ref dgGrid, this.Name);
            //把bsEmployee集合绑定到单据上
            dgGrid.DataSource = bsEmployee;

        }

        /// <summary>
        /// 保存批量信用等级考评信息
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string strErr;
            //用于存储需查询的员工的IDs
            string EmployeeIDs = "";
            DataSet ds;
            DataRowView drv;
            DataRowView drvBatch;
            DataView dv;
            string StrSql;
            //执行单据是否执行插入
            if (dgGrid.Columns.Count > 0 && dgGrid.Rows.Count > 0)
            {
                //数据格式验证
                if (!CheckData())
                {
                    return;
                }
                // In edit mode the old batch is taken back and deleted first. The code below
                // therefore always inserts a new batch row with a new key and never updates the
                // old one.
                if (!addMode)
                {
                    editData();

                }
                drvBatch = null;
                dv = new DataView();
                //执行主表中数据的添加
                StrSql = "Select * From EmployeeExamRecordBatch";
                // The table is loaded only to get a view with its columns; just the added row is
                // sent on.
                if (WebUtility.erpweb.LoadDBdata(StrSql, "EmployeeExamRecordBatch", out ds, out strErr))
                {
                    dv = ds.Tables["EmployeeExamRecordBatch"].DefaultView;
                }
                drvBatch = dv.AddNew();
                drvBatch.BeginEdit();
                // 0 is written first. The generated key is read back from dsChange after the
                // insert and reused by every detail row.
                drvBatch["EmployeeExamRecordBatchID"] = 0;
                drvBatch["FdaID"] = LoginInfo.FdaID;
                drvBatch["Year"] = Year;
                drvBatch["EmployeeExamTypeID"] = ((DataRowView)cboExamType.SelectedItem)["EmployeeExamTypeID"];
                drvBatch["ExamDepartment"] = txtDepartment.Text;
                drvBatch["ExamPerson"] = txtPerson.Text;
                drvBatch["ExamDate"] = dtExamDate.Value.Date;
                drvBatch["EmployeeTypeID"] = this.employeeTypeID;
                drvBatch.EndEdit();
                DataSet dsChange = new DataSet();
                // GetChanges holds only the added row, so the insert sends one record and not the
                // loaded table.
                dsChange.Tables.Add(dv.Table.GetChanges());
                if (WebUtility.erpweb.InsertSingleTableRecord(ref dsChange, "EmployeeExamRecordBatch", "EmployeeExamRecordBatchID", out strErr))
                {
                    // The key is copied into drvBatch before AcceptChanges, so the detail rows and
                    // the missing-record branch can read it.
                    drvBatch["EmployeeExamRecordBatchID"] = dsChange.Tables["EmployeeExamRecordBatch"].Rows[0]["EmployeeExamRecordBatchID"];
                    dv.Table.AcceptChanges();
                }
                else
                {
                    // Nothing of the new batch has been written yet. In edit mode, however,
                    // editData's take-back has already run.
                    dv.Table.RejectChanges();
                    MessageBox.Show(strErr, "");
                    return;
                }
                //遍历员工集合的每一行数据
                for (int i = 0; i < dgGrid.Rows.Count; i++)
                {
                    //总奖励积分
                    double bonusTotal = 0;
                    //总扣分
                    double deductionTotal = 0;
                    double Sum = 0;
                    //存储项目字段Name的字符串,格式:Name1,Name2,Name3,作为输入参数
                    string fieldName = "";
                    // Column 1 is the hidden ID column, so this value is the row's employee ID.
                    int EmployeeIntID = Convert.ToInt32(dgGrid.Rows[i].Cells[1].Value);
                    //遍历单据的项目列
                    for (int j = 2; j < dgGrid.Rows[i].Cells.Count; j++)
                    {
                        // Unchecked cells can hold null; checked cells hold a bool.
                        if (dgGrid.Rows[i].Cells[j].Value != null)
                        {
                            if ((bool)(dgGrid.Rows[i].Cells[j].Value))
                            {
                                // Collects the checked items' content IDs. For example, items 12
                                // and 15 checked give "12,15," here and "12,15" after the trim.
                                fieldName = fieldName + dgGrid.Columns[j].DataPropertyName + ",";
                                //判断是否选择了考评类
                                EmployeeIDs = EmployeeIDs + EmployeeIntID + ",";

                            }
                        }
                    }
                    // Trimming the last comma makes the list fit the IN clause below and the Split
                    // later on.
                    fieldName = fieldName.TrimEnd(',');
                    //每埋藏一位员工跟随一个项目集合执行一次查询
                    StrSql = "Select sum(BonusPoints) as BonusPointsTotal,sum(DeductionPoints) as DeductionPointsTotal ";
                    StrSql += "From EmployeeExamContent Where EmployeeExamContentID in (" + fieldName + ")";
                    // Sums the points of this person's checked items. The sums are kept only when
                    // the load reports success.
                    if (WebUtility.erpweb.LoadDBdata(StrSql, "EmployeeExamContent", out dsProject, out strErr))
                    {
                        bonusTotal = Convert.ToDouble(dsProject.Tables["EmployeeExamContent"].Rows[0]["BonusPointsTotal"].ToString());
                        deductionTotal = Convert.ToDouble(dsProject.Tables["EmployeeExamContent"].Rows[0]["DeductionPointsTotal"].ToString());
                    }
                    drv = null;
                    dv = new DataView();
                    //为信用等级人员表和信用等级项目表存储数据的临时表
                    StrSql = "Select EmployeeExamRecordID,DeductionPoints,BonusPoints,FinalPoints ";
                    // Looks up this person's yearly record for the form's employee type and Year.
                    // Only the first returned row is used below.
                    StrSql += " From EmployeeExamRecord Where EmployeeTypeID=" + employeeTypeID + " And Year=" + Year + " And EmployeeID=" + EmployeeIntID;
                    if (!WebUtility.erpweb.LoadDBdata(StrSql, "EmployeeExamRecord", out dsEmployee, out strErr))
                    {
                        throw new Exception(strErr);
                    }
                    dv = dsEmployee.Tables["EmployeeExamRecord"].DefaultView;
                    // A person with no checked item is skipped entirely: no record update and no
                    // detail rows.
                    if (fieldName != "" && fieldName.TrimEnd() != "")
                    {

                        // The person has no yearly record for this year. What persons handled
                        // earlier in the loop saved under the batch just inserted is taken back
                        // as an edit does, the batch row is deleted and saving stops.
                        if (dsEmployee.Tables["EmployeeExamRecord"].Rows.Count == 0)
                        {
                            String Name = dgGrid.Rows[i].Cells[0].Value.ToString();
                            MessageBox.Show(Name + " 未建立" + Year + "年度绩效考核卡！", "");
                            // editData works on batchID, so batchID is pointed at the batch
                            // inserted above before the call.
                            batchID = Convert.ToInt32(drvBatch["EmployeeExamRecordBatchID"]);
                            editData();
                            if (!WebUtility.erpweb.DeleteOneKeyRecord(drvBatch["EmployeeExamRecordBatchID"], "EmployeeExamRecordBatch", "EmployeeExamRecordBatchID", out strErr))
                            {
                                throw new Exception(strErr);
                            }
                            return;
                        }
                        //执行汇总表的新增
                        drv = dv.AddNew();
                        drv.BeginEdit();
                        // The added row carries the key of the existing yearly record. Only that
                        // row goes through GetChanges to UpdateOneKeyAllFieldTable, with
                        // EmployeeExamRecordID named as the key column.
                        drv["EmployeeExamRecordID"] = Convert.ToInt32(dsEmployee.Tables["EmployeeExamRecord"].Rows[0]["EmployeeExamRecordID"].ToString());
                        // New totals are the stored totals plus the sums of this person's checked
                        // items. The stored values go through Convert.ToDouble, so fractional
                        // points are kept.
                        drv["BonusPoints"] = bonusTotal + Convert.ToDouble(dsEmployee.Tables["EmployeeExamRecord"].Rows[0]["BonusPoints"].ToString());
                        drv["DeductionPoints"] = deductionTotal + Convert.ToDouble(dsEmployee.Tables["EmployeeExamRecord"].Rows[0]["DeductionPoints"].ToString());
                        // FinalPoints is 100 plus bonus minus deduction. For example, a stored
                        // bonus of 3 and deduction of 1, plus checked items worth bonus 2 and
                        // deduction 4, give bonus 5, deduction 5 and a final score of 100.
                        Sum = 100 + Convert.ToDouble(drv["BonusPoints"].ToString()) - Convert.ToDouble(drv["DeductionPoints"].ToString());
                        drv["FinalPoints"] = Sum;
                        drv.EndEdit();
                        DataSet ds1 = new DataSet();
                        ds1.Tables.Add(dv.Table.GetChanges());
                        if (WebUtility.erpweb.UpdateOneKeyAllFieldTable(ref ds1, "EmployeeExamRecord", "EmployeeExamRecordID", out strErr))
                        {
                            dv.Table.AcceptChanges();
                        }
                        else
                        {
                            // The exception leaves this handler. The batch row and the records
                            // already updated stay written.
                            throw new Exception(strErr);
                        }
                        //用于把逗号隔开的ID获取并作为一个个小集合在主表循环中执行插入
                        string[] arr = fieldName.Split(',');
                        foreach (string var in arr)
                        {
                            //获取项目数据
                            StrSql = "Select BonusPoints,DeductionPoints From EmployeeExamContent Where EmployeeExamContentID=" + var;
                            // bonusTotal and deductionTotal are reused here for one item's own
                            // points. The yearly totals above were already written from the summed
                            // values.
                            if (WebUtility.erpweb.LoadDBdata(StrSql, "EmployeeExamContent", out dsProject, out strErr))
                            {
                                bonusTotal = Convert.ToDouble(dsProject.Tables["EmployeeExamContent"].Rows[0]["BonusPoints"].ToString());
                                deductionTotal = Convert.ToDouble(dsProject.Tables["EmployeeExamContent"].Rows[0]["DeductionPoints"].ToString());
                            }

                            //执行信用等级项目的添加
                            StrSql = "Select * From EmployeeExamRecordDetails ";
                            // The table is loaded only to get a view with the details table's
                            // columns; GetChanges later sends just the added row.
                            if (WebUtility.erpweb.LoadDBdata(StrSql, "EmployeeExamRecordDetails", out ds, out strErr))
                            {
                                dv = ds.Tables["EmployeeExamRecordDetails"].DefaultView;
                            }
                            drv = dv.AddNew();
                            drv.BeginEdit();
                            // The generated detail key replaces the 0 after the insert.
                            drv["EmployeeExamRecordDetailsID"] = 0;
                            drv["EmployeeExamRecordID"] = Convert.ToInt32(dsEmployee.Tables["EmployeeExamRecord"].Rows[0]["EmployeeExamRecordID"].ToString());
                            drv["EmployeeExamContentID"] = var;
                            drv["EmployeeExamTypeID"] = ((DataRowView)cboExamType.SelectedItem)["EmployeeExamTypeID"];
                            drv["DeductionPoints"] = deductionTotal;
                            drv["BonusPoints"] = bonusTotal;
                            drv["ExamDepartment"] = txtDepartment.Text;
                            drv["ExamPerson"] = txtPerson.Text;
                            drv["ExamDate"] = dtExamDate.Value.Date;
                            // Links each detail row to the new batch. LoadData, editData and
                            // Delete all filter on this key.
                            drv["EmployeeExamRecordBatchID"] = Convert.ToInt32(drvBatch["EmployeeExamRecordBatchID"].ToString());
                            drv.EndEdit();
                            DataSet dsChanges = new DataSet();
                            dsChanges.Tables.Add(dv.Table.GetChanges());
                            if (WebUtility.erpweb.InsertSingleTableRecord(ref dsChanges, "EmployeeExamRecordDetails", "EmployeeExamRecordDetailsID", out strErr))
                            {
                                drv["EmployeeExamRecordDetailsID"] = dsChanges.Tables["EmployeeExamRecordDetails"].Rows[0]["EmployeeExamRecordDetailsID"];
                                dv.Table.AcceptChanges();
                            }
                            else
                            {
                                // Returning here stops all remaining items and persons. The rows
                                // written so far stay in place, and the form stays open.
                                dv.Table.RejectChanges();
                                MessageBox.Show(strErr, "");
                                return;
                            }
                        }
                    }
                }
                // If nothing at all was checked, the form stays open and only Edit is enabled
                // below.
                if (EmployeeIDs != "")
                {
                    // RunWorkerAsync throws when the worker is already running, so a refresh
                    // already in progress is left to finish.
                    if (!drugEntCreditRatingExam.bgLoadDb.IsBusy)
                    {
                        drugEntCreditRatingExam.bgLoadDb.RunWorkerAsync();
                    }
                    //关闭单据
                    this.Close();
                }

            }
            //“编辑”按钮可用
            btnEdit.Enabled = true;

        }


        /// <summary>
        /// 检查选项数据
        /// </summary>
        /// <returns></returns>
        private Boolean CheckData()
        {
            //验证考评部门
            if (txtDepartment.Text == "" || txtDepartment.Text.TrimEnd() == "")
            {
                MessageBox.Show("请输入考评部门!", "");

                txtDepartment.Focus();

                // Checks run in a fixed order: department, type, person, then date. The first
                // failure focuses its control and stops the save.
                return false;
            }
            //验证考评类型
            if (cboExamType.SelectedIndex == -1)
            {
                // SelectedIndex -1 also covers a combo left empty because InitCbo failed.
                MessageBox.Show("请选择考评类型", "");

                cboExamType.Focus();
                return false;
            }

            //验证考评人
            if (txtPerson.Text == "" || txtPerson.Text.TrimEnd() == "")
            {
                MessageBox.Show("请输入考评人", "");
                txtPerson.Focus();
                return false;
            }

            //验证考评日期
            if (dtExamDate.Value.Year != Year)
            {
                // The date must fall in Year, which New takes from the chooser and Select takes
                // from the batch's own exam date.
                MessageBox.Show("请登记本年度的考评记录", "");
                dtExamDate.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 选择批量登记的信用等级考评记录
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {


            // ChooseBatch is filtered by employee type. Its bdSource is taken before the dialog is
            // disposed.
            ChooseBatch batch = new ChooseBatch(employeeTypeID);
            batch.ShowDialog();
            BindingSource bd = new BindingSource();
            bd = batch.bdSource;
            batch.Dispose();
            bd.ResetBindings(false);
            // A null DataSource means no batch was picked, and the grid is left as it was.
            if (bd.DataSource == null)
            {
                return;
            }
            DataSet ds;
            string strErr;
            // Each item's FieldName holds a batch key. With several items, each one is loaded in
            // turn, and the last one decides the grid, the header controls and batchID.
            foreach (DataField df in bd)
            {
                //定义检索Batch的ID
                batchID = Convert.ToInt32(df.FieldName);
                // LoadData rebuilds the grid; the header controls are then filled from the batch
                // row.
                LoadData(batchID);
                //取主表的数据
                String sql = "Select * From EmployeeExamRecordBatch Where EmployeeExamRecordBatchID=" + batchID;
                if (WebUtility.erpweb.LoadDBdata(sql, "EmployeeExamRecordBatch", out ds, out strErr))
                {
                    if (ds.Tables["EmployeeExamRecordBatch"].Rows.Count > 0)
                    {
                        //实例化日期控件
                        dtExamDate.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["ExamDate"].ToString());
                        //实例化考评类型控件
                        for (int i = 0; i < cboExamType.Items.Count; i++)
                        {
                            // Types are matched by EmployeeExamTypeID compared as text. If none
                            // matches, the current selection stays.
                            if (((DataRowView)cboExamType.Items[i])["EmployeeExamTypeID"].ToString() == ds.Tables[0].Rows[0]["EmployeeExamTypeID"].ToString())
                            {
                                cboExamType.SelectedIndex = i;
                                break;
                            }
                        }

                        //实例化考评部门控件
                        txtDepartment.Text = ds.Tables[0].Rows[0]["ExamDepartment"].ToString();
                        //实例化考评人控件
                        txtPerson.Text = ds.Tables[0].Rows[0]["ExamPerson"].ToString();
                        // Year follows the loaded date, so CheckData accepts this batch unless the
                        // date is changed.
                        Year = dtExamDate.Value.Year;
                    }
                }
            }
            // Checkbox cells are locked until Edit unlocks them. Edit and Delete become available
            // only when rows were loaded.
            if (dgGrid.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnDelete.Enabled = true;
                for (int i = 0; i < dgGrid.Rows.Count; i++)
                {
                    for (int j = 2; j < dgGrid.Rows[0].Cells.Count; j++)
                    {
                        dgGrid.Rows[i].Cells[j].ReadOnly = true;
                    }
                }
            }
        }
        /// <summary>
        /// 数据载入
        /// </summary>
        private void LoadData(int batchID)
        {
            string strErr;

            //第一步查询获取Employee数据
            string StrSql = "Select DISTINCT E.EmployeeID,Employee.Name AS Employee,";
            StrSql += "D.ExamDate,D.ExamDepartment,D.ExamPerson,D.EmployeeExamTypeID From ";
            StrSql += "EmployeeExamRecordDetails AS D ";
            StrSql += "INNER JOIN EmployeeExamRecord AS E ";
            StrSql += "ON D.EmployeeExamRecordID=E.EmployeeExamRecordID ";
            StrSql += "INNER JOIN Employee ON Employee.EmployeeID=E.EmployeeID ";
            StrSql += "Where D.EmployeeExamRecordBatchID=" + batchID;
            if (!WebUtility.erpweb.LoadDBdata(StrSql, "EmployeeExamRecordDetails", out dsE, out strErr))
            {
                throw new Exception(strErr);
            }
            //设置行标题的宽度为30
            dgGrid.RowHeadersWidth = 30;
            //禁止用户删除行
            dgGrid.AllowUserToDeleteRows = false;
            //禁止用户增加行
            dgGrid.AllowUserToAddRows = false;
            //允许用户排序列
            dgGrid.AllowUserToOrderColumns = true;
            //允许用户设置列宽
            dgGrid.AllowUserToResizeColumns = true;
            //设置列头的高度禁止修改
            dgGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //设置列头的高度为28
            dgGrid.ColumnHeadersHeight = 28;
            //禁止自动生成列
            dgGrid.AutoGenerateColumns = false;
            //把可能的列清空
            dgGrid.Columns.Clear();
            if (dsE.Tables["EmployeeExamRecordDetails"].Rows.Count != 0)
            {

                //绑定Employee的数据到单据的第一列
                Utility.AppendGridTextBoxColumn(ref dgGrid, "考核人员", "Employee", true, true, DataGridViewContentAlignment.MiddleLeft, "", 180);

                //fieldName列用于存储EmployeeID 对用户隐藏
                DataGridViewTextBoxColumn txtIDColumn = new DataGridViewTextBoxColumn();
                txtIDColumn.HeaderText = "EmployeeID";
                txtIDColumn.Name = "EmployeeID";
                txtIDColumn.DataPropertyName = "EmployeeID";
                txtIDColumn.ReadOnly = false;
                txtIDColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                txtIDColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                txtIDColumn.Width = txtIDColumn.MinimumWidth;
                txtIDColumn.Visible = false;
                dgGrid.Columns.Add(txtIDColumn);

                // The view supplies the name and ID for columns 0 and 1; the checkbox columns are
                // filled by hand below.
                dgGrid.DataSource = dsE.Tables["EmployeeExamRecordDetails"].DefaultView;
            }

            //第二步查询获取信用等级项目数据
            String StrSql1 = "Select DISTINCT D.EmployeeExamContentID,P.Code+' '+P.Name AS ProjectName ";
            StrSql1 += "From EmployeeExamRecordDetails AS D ";
            StrSql1 += "INNER JOIN EmployeeExamRecord AS E ON D.EmployeeExamRecordID=E.EmployeeExamRecordID ";
            StrSql1 += "INNER JOIN EmployeeExamContent AS P ON D.EmployeeExamContentID=P.EmployeeExamContentID ";
            StrSql1 += "INNER JOIN Employee ON Employee.EmployeeID=E.EmployeeID ";
            StrSql1 += "Where D.EmployeeExamRecordBatchID=" + batchID;
            if (WebUtility.erpweb.LoadDBdata(StrSql1, "EmployeeExamRecordDetails", out dsP, out strErr))
            {

                for (int i = 0; i < dsP.Tables[0].Rows.Count; i++)
                {
                    DataGridViewCheckBoxColumn txtContentColumn = new DataGridViewCheckBoxColumn();
                    txtContentColumn.HeaderText = dsP.Tables[0].Rows[i]["ProjectName"].ToString();
                    txtContentColumn.Name = dsP.Tables[0].Rows[i]["ProjectName"].ToString();
                    // Save and Delete read this DataPropertyName back as the
                    // EmployeeExamContentID.
                    txtContentColumn.DataPropertyName = dsP.Tables[0].Rows[i]["EmployeeExamContentID"].ToString();
                    txtContentColumn.ReadOnly = false;
                    txtContentColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    txtContentColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    txtContentColumn.Width = 140;
                    dgGrid.Columns.Add(txtContentColumn);
                    //设置列的属性为只读
                    Utility.SetGridColumn(ref dgGrid, this.Name);
                }
            }


            //Declare a variable to store the query sentence needed
            string tempFieldName = "";
            DataSet dsa;

            //Traverse the rows collection of Employee one by one.
            for (int i = 0; i < dgGrid.Rows.Count; i++)
            {
                //Set a condition to start query
                condition = " And E.EmployeeID=" + Convert.ToInt32(dgGrid.Rows[i].Cells[1].Value);
                //Take the projects need to query to query one by one.
                for (int j = 2; j < dgGrid.Rows[0].Cells.Count; j++)
                {
                    // The conditions are appended to the first query's Where clause, so a row
                    // comes back only if this person has this item in the batch. For example, 5
                    // persons and 4 items make 20 queries.
                    String contentCondition = condition + " And D.EmployeeExamContentID =" + dgGrid.Columns[j].DataPropertyName;
                    tempFieldName = StrSql + contentCondition;

                    if (!WebUtility.erpweb.LoadDBdata(tempFieldName, "EmployeeExamRecordDetails", out dsa, out strErr))
                    {
                        throw new Exception(strErr);
                    }
                    if (dsa != null)
                    {
                        // A non-empty result checks the cell. Cells with no match stay null, which
                        // Save and Delete treat as unchecked.
                        if (dsa.Tables[0].Rows.Count != 0)
                        {
                            //设置相应的cell里的checkbox为true
                            dgGrid.Rows[i].Cells[j].Value = true;
                        }
                    }
                }
                // condition is cleared so the next person starts from the bare statement.
                condition = "";
                tempFieldName = StrSql;
            }
        }
        /// <summary>
        /// 首先复制原来的信用等级人员集合和项目集合的数据,然后删除主表之前创建的批量信用等级考评信息,
        /// 执行信用等级人员集合和项目集合的数据插入
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            //设置编辑模式
            addMode = false;
            //为编辑模式提供条件，必须要先查询出批量登记数据,才能让考核人员和项目可以被选择
            dgGrid.Enabled = true;
            //编辑按钮置灰，防止重复编辑
            btnEdit.Enabled = false;
            //新建按钮置灰
            btnNew.Enabled = false;
            //选择按钮置灰，防止为编辑状态下做选择批量信用等级考评信息操作
            btnSelect.Enabled = false;
            //保存按钮启用
            btnSave.Enabled = true;
            // Unlocks the checkbox cells that Select locked. Edit relies on batchID from the last
            // Select, because Save passes that batch to editData.
            if (dgGrid.Rows.Count > 0)
            {
                for (int i = 0; i < dgGrid.Rows.Count; i++)
                {
                    for (int j = 2; j < dgGrid.Rows[0].Cells.Count; j++)
                    {
                        dgGrid.Rows[i].Cells[j].ReadOnly = false;
                    }
                }
            }
        }
        /// <summary>
        /// 编辑数据
        /// </summary>
        private void editData()
        {
            string strErr;
            //将eeeexamrecord表中的扣分和奖分还原
            DataSet dsExam;
            DataView dvExam;
            double sum = 0.00;
            DataSet dsRecord;
            DataView dv = new DataView();
            DataRowView drv;
            //首先对原来登记的批量登记信用等级汇总数据加上临时变量保存
            string StrSql = "Select sum(BonusPoints) as BonusPointsTotal,sum(DeductionPoints) AS DeductionPointsTotal,";
            StrSql += "EmployeeExamRecordID From EmployeeExamRecordDetails ";
            StrSql += "Where EmployeeExamRecordBatchID=" + batchID + " Group By EmployeeExamRecordID";
            if (!WebUtility.erpweb.LoadDBdata(StrSql, "EmployeeExamRecordDetails", out dsExam, out strErr))
            {
                throw new Exception(strErr);
            }
            dvExam = dsExam.Tables["EmployeeExamRecordDetails"].DefaultView;
            //遍历每一行EMPLOYEERECORD表的EMPLOYEEID的数据
            foreach (DataRow var in dsExam.Tables["EmployeeExamRecordDetails"].Rows)
            {
                //首先根据一行数据包含的EMPLOYEERECORD表的EMPLOYEEID的数据查出要修改的表
                String StrSql1 = "Select EmployeeExamRecordID,DeductionPoints,BonusPoints,FinalPoints From EmployeeExamRecord Where EmployeeExamRecordID=" + var["EmployeeExamRecordID"];
                // Reads the record's current totals before the batch sums are subtracted.
                if (WebUtility.erpweb.LoadDBdata(StrSql1, "EmployeeExamRecord", out dsRecord, out strErr))
                {
                    dv = dsRecord.Tables["EmployeeExamRecord"].DefaultView;
                }

                // Records that are no longer found are skipped.
                if (dsRecord.Tables["EmployeeExamRecord"].Rows.Count > 0)
                {
                    //执行汇总表的新增
                    drv = dv.AddNew();
                    drv.BeginEdit();
                    // As in Save, the added row carries the existing key and goes through
                    // UpdateOneKeyAllFieldTable.
                    drv["EmployeeExamRecordID"] = var["EmployeeExamRecordID"];
                    drv["BonusPoints"] = Convert.ToDouble(dsRecord.Tables["EmployeeExamRecord"].Rows[0]["BonusPoints"].ToString()) - Convert.ToDouble(var["BonusPointsTotal"].ToString());
                    drv["DeductionPoints"] = Convert.ToDouble(dsRecord.Tables["EmployeeExamRecord"].Rows[0]["DeductionPoints"].ToString()) - Convert.ToDouble(var["DeductionPointsTotal"].ToString());
                    // FinalPoints is 100 plus the bonus minus the deduction, as in the save.
                    // For example, a stored bonus of 7 and deduction of 7, minus this batch's
                    // bonus 2 and deduction 4, gives bonus 5 and deduction 3, so the final score
                    // is 102.
                    sum = 100 + Convert.ToDouble(drv["BonusPoints"].ToString()) - Convert.ToDouble(drv["DeductionPoints"].ToString());
                    drv["FinalPoints"] = sum;
                    drv.EndEdit();
                    DataSet ds1 = new DataSet();
                    ds1.Tables.Add(dv.Table.GetChanges());
                    if (WebUtility.erpweb.UpdateOneKeyAllFieldTable(ref ds1, "EmployeeExamRecord", "EmployeeExamRecordID", out strErr))
                    {
                        dv.Table.AcceptChanges();
                    }
                    else
                    {
                        throw new Exception(strErr);
                    }

                }
            }

            //EmployeeExamRecordDetails表
            //首先执行查询把查出的信用等级项目集合删除
            string StrSql2 = "Select * From EmployeeExamRecordDetails Where EmployeeExamRecordBatchID=" + batchID;
            // Detail rows are deleted only after every total was reduced, one call per row key.
            if (WebUtility.erpweb.LoadDBdata(StrSql2, "EmployeeExamRecordDetails", out dsExam, out strErr))
            {
                if (dsExam != null)
                {
                    if (dsExam.Tables["EmployeeExamRecordDetails"].Rows.Count > 0)
                    {
                        dvExam = dsExam.Tables["EmployeeExamRecordDetails"].DefaultView;
                        foreach (DataRowView var in dvExam)
                        {
                            if (!WebUtility.erpweb.DeleteOneKeyRecord(var["EmployeeExamRecordDetailsID"], "EmployeeExamRecordDetails", "EmployeeExamRecordDetailsID", out strErr))
                            {
                                throw new Exception(strErr);
                            }
                        }

                    }

                }
            }
            else
            {
                // A failed load stops here, before the batch row is deleted.
                throw new Exception(strErr);
            }
            //把主表查出的内容删除
            if (!WebUtility.erpweb.DeleteOneKeyRecord(batchID, "EmployeeExamRecordBatch", "EmployeeExamRecordBatchID", out strErr))
            {
                throw new Exception(strErr);
            }


        }
        /// <summary>
        /// 执行删除批量登记信用等级记录
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string strErr;
            DataSet dsExam;
            double bonusTotal = 0;
            double deductionTotal = 0;
            double sum = 0;
            string tempFieldName = "";
            DataSet dsContent;
            DataSet dsRecord;
            DataView dv;
            DataRowView drv;
            DataView dvExam;
            string StrSql;
            //遍历得到tempFiledName
            for (int i = 2; i < dgGrid.Rows[dgGrid.CurrentCell.RowIndex].Cells.Count; i++)
            {
                if (dgGrid.Rows[dgGrid.CurrentCell.RowIndex].Cells[i].Value != null)
                {
                    if ((bool)(dgGrid.Rows[dgGrid.CurrentCell.RowIndex].Cells[i].Value))
                    {
                        tempFieldName = tempFieldName + dgGrid.Columns[i].DataPropertyName + ",";
                    }
                }
            }
            tempFieldName = tempFieldName.TrimEnd(',');
            StrSql = "Select sum(D.BonusPoints) as BonusPointsTotal,sum(D.DeductionPoints) as DeductionPointsTotal ";
            // The points taken back are the points stored in this person's detail rows of the
            // batch, as the edit takes them back. For example, rows with bonus 2 and 3 reduce the
            // stored bonus by 5.
            StrSql += "From EmployeeExamRecordDetails AS D INNER JOIN EmployeeExamRecord AS E ON E.EmployeeExamRecordID=D.EmployeeExamRecordID ";
            StrSql += "Where D.EmployeeExamRecordBatchID=@p0 And E.EmployeeID=@p1";
            // The batch key and the current row's hidden employee ID are bound as @p0 and @p1. The
            // current cell decides which person is removed.
            if (WebUtility.erpweb.LoadDBdata(StrSql, "EmployeeExamContent", out dsContent, out strErr, batchID, Convert.ToInt32(dgGrid.Rows[dgGrid.CurrentCell.RowIndex].Cells[1].Value)))
            {
                bonusTotal = Convert.ToDouble(dsContent.Tables["EmployeeExamContent"].Rows[0]["BonusPointsTotal"].ToString());
                deductionTotal = Convert.ToDouble(dsContent.Tables["EmployeeExamContent"].Rows[0]["DeductionPointsTotal"].ToString());
            }
            dv = new DataView();
            //还原EmployeeExamRecord汇总表的数据
            string StrSql2 = "Select Distinct d.EmployeeExamRecordID From EmployeeExamRecordDetails AS D ";
            StrSql2 += "INNER JOIN EmployeeExamRecord AS E ON E.EmployeeExamRecordID=D.EmployeeExamRecordID ";
            StrSql2 += "Where D.EmployeeExamRecordBatchID=" + batchID + " And E.EmployeeID=" + Convert.ToInt32(dgGrid.Rows[dgGrid.CurrentCell.RowIndex].Cells[1].Value);
            // Finds the yearly records that this person's batch rows belong to. The summed points
            // are subtracted from each record found.
            if (!WebUtility.erpweb.LoadDBdata(StrSql2, "EmployeeExamRecordDetails", out dsExam, out strErr))
            {
                throw new Exception(strErr);
            }
            //确保datatable的datarow不是空集
            if (dsExam.Tables["EmployeeExamRecordDetails"].Rows.Count > 0)
            {
                //遍历获取到的每个记录数的ID
                foreach (DataRow var in dsExam.Tables["EmployeeExamRecordDetails"].Rows)
                {
                    //首先根据一行数据包含的EMPLOYEERECORD表的EMPLOYEEID的数据查出要修改的表
                    String StrSql1 = "Select EmployeeExamRecordID,DeductionPoints,BonusPoints,FinalPoints From EmployeeExamRecord Where EmployeeExamRecordID=" + var["EmployeeExamRecordID"];


                    if (WebUtility.erpweb.LoadDBdata(StrSql1, "EmployeeExamRecord", out dsRecord, out strErr))
                    {
                        dv = dsRecord.Tables["EmployeeExamRecord"].DefaultView;
                    }

                    // Records that are no longer found are skipped.
                    if (dsRecord.Tables["EmployeeExamRecord"].Rows.Count > 0)
                    {
                        //执行汇总表的新增
                        drv = dv.AddNew();
                        drv.BeginEdit();
                        drv["EmployeeExamRecordID"] = var["EmployeeExamRecordID"];
                        // The subtraction uses the stored sums read above.
                        drv["BonusPoints"] = Convert.ToDouble(dsRecord.Tables["EmployeeExamRecord"].Rows[0]["BonusPoints"].ToString()) - bonusTotal;
                        drv["DeductionPoints"] = Convert.ToDouble(dsRecord.Tables["EmployeeExamRecord"].Rows[0]["DeductionPoints"].ToString()) - deductionTotal;
                        // Uses the same formula as Save. For example, a stored bonus of 5 and
                        // deduction of 5, minus this person's batch sums of 2 and 4, give bonus 3,
                        // deduction 1 and FinalPoints 102.
                        sum = 100 + Convert.ToDouble(drv["BonusPoints"].ToString()) - Convert.ToDouble(drv["DeductionPoints"].ToString());
                        drv["FinalPoints"] = sum;
                        drv.EndEdit();
                        DataSet ds2 = new DataSet();
                        ds2.Tables.Add(dv.Table.GetChanges());
                        if (WebUtility.erpweb.UpdateOneKeyAllFieldTable(ref ds2, "EmployeeExamRecord", "EmployeeExamRecordID", out strErr))
                        {
                            dv.Table.AcceptChanges();
                        }
                        else
                        {
                            throw new Exception(strErr);
                        }
                    }
                }
            }


            //EmployeeExamRecordDetails表的操作
            StrSql = "Select d.* From EmployeeExamRecordDetails AS D ";
            StrSql += "INNER JOIN EmployeeExamRecord AS E ON E.EmployeeExamRecordID=D.EmployeeExamRecordID ";
            // Only this person's detail rows in the batch are deleted. The batch row and other
            // persons' rows stay.
            StrSql += "Where D.EmployeeExamRecordBatchID=" + batchID + " And E.EmployeeID=" + Convert.ToInt32(dgGrid.Rows[dgGrid.CurrentCell.RowIndex].Cells[1].Value);
            //首先执行查询把查出的信用等级项目集合删除
            if (WebUtility.erpweb.LoadDBdata(StrSql, "EmployeeExamRecordDetails", out dsExam, out strErr))
            {
                if (dsExam != null)
                {
                    if (dsExam.Tables["EmployeeExamRecordDetails"].Rows.Count > 0)
                    {
                        dvExam = dsExam.Tables["EmployeeExamRecordDetails"].DefaultView;
                        foreach (DataRowView var in dvExam)
                        {
                            if (!WebUtility.erpweb.DeleteOneKeyRecord(var["EmployeeExamRecordDetailsID"], "EmployeeExamRecordDetails", "EmployeeExamRecordDetailsID", out strErr))
                            {
                                throw new Exception(strErr);
                            }
                        }
                    }
                }
            }

            // Reloading drops the person's row, because LoadData lists only persons who still have
            // detail rows in the batch.
            LoadData(batchID);
            // Refreshes the parent as Save does, skipping the call while the worker is busy.
            if (!drugEntCreditRatingExam.bgLoadDb.IsBusy)
            {
                drugEntCreditRatingExam.bgLoadDb.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 放弃批量信用等级考评信息
        /// </summary>

        private void btnGiveUp_Click(object sender, EventArgs e)
        {
            //使dg的datasource指向空置，清空输出结果
            DataBinding(null, null);
            //重置部分按钮
            btnNew.Enabled = true;
            // DataBinding with nulls clears every column and unbinds the grid. New and Select
            // become available again.
            btnSelect.Enabled = true;
            btnExit.Enabled = true;
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without saving; nothing unsaved in the grid is written.
            this.Close();
        }


        private void EmployeeExamRecordBatch_Load(object sender, EventArgs e)
        {
            // Exam types are loaded when the form loads, after the constructor has stored the
            // employee type.
            InitCbo();
        }

        private void dgGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the row number after each row paints.
            Utility.ShowGridRowNumber(dgGrid, e);
        }
        #region 

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base form
            // clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeExamRecordBatch));
            this.dgGrid = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnGiveUp = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPerson = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboExamType = new System.Windows.Forms.ComboBox();
            this.dtExamDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgGrid
            // 
            this.dgGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGrid.Location = new System.Drawing.Point(0, -1);
            this.dgGrid.Name = "dgGrid";
            this.dgGrid.RowTemplate.Height = 23;
            this.dgGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgGrid.Size = new System.Drawing.Size(749, 408);
            this.dgGrid.TabIndex = 0;
            this.dgGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgGrid_RowPostPaint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnGiveUp);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Location = new System.Drawing.Point(0, 413);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(749, 81);
            this.panel1.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(659, 53);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnGiveUp
            // 
            this.btnGiveUp.Enabled = false;
            this.btnGiveUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnGiveUp.Location = new System.Drawing.Point(578, 53);
            this.btnGiveUp.Name = "btnGiveUp";
            this.btnGiveUp.Size = new System.Drawing.Size(75, 23);
            this.btnGiveUp.TabIndex = 0;
            this.btnGiveUp.Text = "放弃";
            this.btnGiveUp.UseVisualStyleBackColor = true;
            this.btnGiveUp.Click += new System.EventHandler(this.btnGiveUp_Click);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Location = new System.Drawing.Point(497, 53);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelect.Location = new System.Drawing.Point(416, 53);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.Location = new System.Drawing.Point(335, 53);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEdit.Location = new System.Drawing.Point(254, 53);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "编辑";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnNew
            // 
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNew.Location = new System.Drawing.Point(173, 53);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "新建";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPerson);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtDepartment);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboExamType);
            this.groupBox1.Controls.Add(this.dtExamDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 413);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(743, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "考评信息";
            // 
            // txtPerson
            // 
            this.txtPerson.Location = new System.Drawing.Point(615, 17);
            this.txtPerson.Name = "txtPerson";
            this.txtPerson.Size = new System.Drawing.Size(115, 21);
            this.txtPerson.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(555, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "考 评 人";
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(433, 17);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(115, 21);
            this.txtDepartment.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(373, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "考评部门";
            // 
            // cboExamType
            // 
            this.cboExamType.FormattingEnabled = true;
            this.cboExamType.Location = new System.Drawing.Point(251, 17);
            this.cboExamType.Name = "cboExamType";
            this.cboExamType.Size = new System.Drawing.Size(115, 20);
            this.cboExamType.TabIndex = 5;
            // 
            // dtExamDate
            // 
            this.dtExamDate.Location = new System.Drawing.Point(69, 17);
            this.dtExamDate.Name = "dtExamDate";
            this.dtExamDate.Size = new System.Drawing.Size(115, 21);
            this.dtExamDate.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(191, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "考评类型";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "考评日期";
            // 
            // EmployeeExamRecordBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(749, 495);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EmployeeExamRecordBatch";
            this.Text = "批量信用等级考评登记";
            this.Load += new System.EventHandler(this.EmployeeExamRecordBatch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion


        #endregion




    }


}
