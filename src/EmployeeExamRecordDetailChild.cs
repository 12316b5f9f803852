/*
 * Edits one exam-record detail line in a child form: it fills its fields from the current grid
 * row, lets the user pick an exam content item from a live-search list, and writes the line back
 * to the bound DataView and to the server. Typing in the content box queries matching items, and
 * Enter or the arrow keys move focus into the hidden list; Enter there loads the chosen item's
 * code and points. SaveData validates through CheckData, sends the table's pending changes through
 * the web service, then starts the parent form's background save. The parent form must be supplied
 * through EmployeeExamDetail before any save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuadeTra.SharedWinForm;
using QuadeTra.CommonWeb;
namespace QuadeTra.EmployeeManage
{
    public partial class EmployeeExamRecordDetailChild : ChildGridForm
    {
        /// <summary>
        /// Frees the designer component container, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtExamContent = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtBonusPoints = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDeductionPoints = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lstViewExamContent = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.txtExamPerson = new System.Windows.Forms.TextBox();
            this.txtDepartment = new System.Windows.Forms.TextBox();
            this.cboExamType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dtExamDate = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Panel2.SuspendLayout();
            this.panEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(21, 279);
            // 
            // Panel2
            // 
            this.Panel2.Location = new System.Drawing.Point(478, 0);
            this.Panel2.Size = new System.Drawing.Size(112, 361);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(21, 248);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(21, 210);
            // 
            // btnUP
            // 
            this.btnUP.Location = new System.Drawing.Point(21, 179);
            // 
            // panEdit
            // 
            this.panEdit.Controls.Add(this.groupBox1);
            this.panEdit.Controls.Add(this.groupBox2);
            this.panEdit.Size = new System.Drawing.Size(479, 366);
            this.panEdit.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtExamContent);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txtBonusPoints);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtDeductionPoints);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(7, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(465, 75);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "考评项目";
            // 
            // txtExamContent
            // 
            this.txtExamContent.BackColor = System.Drawing.SystemColors.Window;
            this.txtExamContent.Location = new System.Drawing.Point(63, 15);
            this.txtExamContent.Name = "txtExamContent";
            this.txtExamContent.Size = new System.Drawing.Size(392, 21);
            this.txtExamContent.TabIndex = 7;
            this.txtExamContent.TextChanged += new System.EventHandler(this.txtExamContent_TextChanged);
            this.txtExamContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExamContent_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "考评项目";
            // 
            // txtBonusPoints
            // 
            this.txtBonusPoints.Location = new System.Drawing.Point(365, 42);
            this.txtBonusPoints.Name = "txtBonusPoints";
            this.txtBonusPoints.ReadOnly = true;
            this.txtBonusPoints.Size = new System.Drawing.Size(90, 21);
            this.txtBonusPoints.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(308, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "奖    分";
            // 
            // txtDeductionPoints
            // 
            this.txtDeductionPoints.Location = new System.Drawing.Point(214, 43);
            this.txtDeductionPoints.Name = "txtDeductionPoints";
            this.txtDeductionPoints.ReadOnly = true;
            this.txtDeductionPoints.Size = new System.Drawing.Size(90, 21);
            this.txtDeductionPoints.TabIndex = 4;
            this.txtDeductionPoints.Leave += new System.EventHandler(this.txtDeductionPoints_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(157, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "扣    分";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(63, 43);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(90, 21);
            this.txtCode.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "编    码";
            // 
            // lstViewExamContent
            // 
            this.lstViewExamContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lstViewExamContent.FormattingEnabled = true;
            this.lstViewExamContent.ItemHeight = 12;
            this.lstViewExamContent.Location = new System.Drawing.Point(63, 0);
            this.lstViewExamContent.Name = "lstViewExamContent";
            this.lstViewExamContent.Size = new System.Drawing.Size(392, 76);
            this.lstViewExamContent.TabIndex = 8;
            this.lstViewExamContent.Visible = false;
            this.lstViewExamContent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstViewExamContent_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstViewExamContent);
            this.groupBox2.Controls.Add(this.txtMemo);
            this.groupBox2.Controls.Add(this.txtExamPerson);
            this.groupBox2.Controls.Add(this.txtDepartment);
            this.groupBox2.Controls.Add(this.cboExamType);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.dtExamDate);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(7, 89);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(465, 267);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "考评信息";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(63, 74);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(392, 187);
            this.txtMemo.TabIndex = 2;
            // 
            // txtExamPerson
            // 
            this.txtExamPerson.Location = new System.Drawing.Point(293, 44);
            this.txtExamPerson.Name = "txtExamPerson";
            this.txtExamPerson.Size = new System.Drawing.Size(162, 21);
            this.txtExamPerson.TabIndex = 1;
            // 
            // txtDepartment
            // 
            this.txtDepartment.Location = new System.Drawing.Point(63, 44);
            this.txtDepartment.Name = "txtDepartment";
            this.txtDepartment.Size = new System.Drawing.Size(162, 21);
            this.txtDepartment.TabIndex = 0;
            // 
            // cboExamType
            // 
            this.cboExamType.FormattingEnabled = true;
            this.cboExamType.Location = new System.Drawing.Point(293, 18);
            this.cboExamType.Name = "cboExamType";
            this.cboExamType.Size = new System.Drawing.Size(162, 20);
            this.cboExamType.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(235, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "考评类型";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(235, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "考 评 人";
            // 
            // dtExamDate
            // 
            this.dtExamDate.Location = new System.Drawing.Point(63, 18);
            this.dtExamDate.Name = "dtExamDate";
            this.dtExamDate.Size = new System.Drawing.Size(162, 21);
            this.dtExamDate.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "考评备注";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "考评部门";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "考评日期";
            // 
            // EmployeeExamRecordDetailChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 361);
            this.Name = "EmployeeExamRecordDetailChild";
            this.Text = "";
            this.Panel2.ResumeLayout(false);
            this.panEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

    }

        /// <summary>
        /// Write-only link to the parent detail form; SaveData uses its bwSave worker and
        /// picProgress image, so it must be set before the first save.
        /// </summary>
        public EmployeeExamRecordDetail EmployeeExamDetail
        {
            set
            {
                employeeExamDetail = value;
            }
        }

        public EmployeeExamRecordDetailChild(bool addMode, ref DataGridView dataGridView, string title,int employeeExamRecordID,int employeeTypeID)
            : base(addMode, ref dataGridView, title)
        {
            // The employee type ID filters both the exam type combo and the content search
            // queries.
            this.employeeTypeID = employeeTypeID;
            InitializeComponent();
            // The web service must be initialised before any erpweb call made by InitCbo, LoadData
            // or the search handlers.
            WebUtility.initWebService();
            this.employeeExamRecordID = employeeExamRecordID;
        }
        /// <summary>
        /// 初始化下来列表
        /// </summary>
        protected override void InitCbo()
        {
            // Loads the exam types for this employee type in Sequence order. The combo's items are
            // DataRowViews, so SaveData and LoadData read EmployeeExamTypeID from them while the
            // user sees Name. If loading fails, only a message is shown and the combo stays empty,
            // so CheckData then blocks saving.
            base.InitCbo();
            DataSet tempDs = new DataSet();
            string error;
            try
            {
                if (!WebUtility.erpweb.LoadDBdata("SELECT * FROM EmployeeExamType Where EmployeeTypeID="+employeeTypeID+" Order by Sequence", "EmployeeExamType", out tempDs, out error))
                {
                    throw new Exception(error);
                }

                cboExamType.DataSource = tempDs.Tables["EmployeeExamType"].DefaultView;
                cboExamType.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,"",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();
            // Assumes grid row indexes line up with dataView indexes, so the grid's current row
            // picks the matching DataRowView.
            DataRowView dataRowView = dataView[dataGridView.CurrentCell.RowIndex];
            txtExamContent.Text = dataRowView["ExamContent"].ToString();
            // The content ID is kept in the Tag so SaveData can store it without another lookup.
            txtExamContent.Tag = dataRowView["EmployeeExamContentID"].ToString();
            txtCode.Text = dataRowView["Code"].ToString();
            txtDeductionPoints.Text = dataRowView["DeductionPoints"].ToString();
            txtBonusPoints.Text = dataRowView["BonusPoints"].ToString();

            dtExamDate.Value = (DateTime)dataRowView["ExamDate"];
            // Selects the combo item whose EmployeeExamTypeID matches the row. This needs the
            // combo to be filled already; if no item matches, the selection is left unchanged.
            for (int i = 0; i < cboExamType.Items.Count; i++)
            {
                if (((DataRowView)cboExamType.Items[i])["EmployeeExamTypeID"].ToString() == dataRowView["EmployeeExamTypeID"].ToString())
                {
                    cboExamType.SelectedIndex = i;
                    break;
                }
            }
            txtDepartment.Text = dataRowView["ExamDepartment"].ToString();
            txtExamPerson.Text = dataRowView["ExamPerson"].ToString();
            txtMemo.Text = dataRowView["Memo"].ToString();
            hasSave = true;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        protected override bool SaveData()
        {
            DataRowView dataRowView = null;
            DataView dataView = new DataView();
            string error = "";
            // Validation runs before any row is touched, so a rejected check leaves the DataView
            // unchanged.
            if (!CheckData())
            {
                return false;
            }
            try
            {
                if (addMode)
                {
                    #region 新增
                    // AddNew appends a row in edit state. If any conversion below throws, the
                    // catch calls CancelEdit and the row is discarded.
                    dataRowView = this.dataView.AddNew();
                    dataRowView.BeginEdit();
                    // Zero is a placeholder; the key generated on insert is copied back after the
                    // call succeeds.
                    dataRowView["EmployeeExamRecordDetailsID"] = 0;
                    dataRowView["EmployeeExamRecordID"] = employeeExamRecordID;
                    dataRowView["EmployeeExamContentID"] = Convert.ToInt32(txtExamContent.Tag);
                    dataRowView["ExamContent"] = txtExamContent.Text;
                    dataRowView["Code"] = txtCode.Text;
                    dataRowView["EmployeeExamTypeID"] = ((DataRowView)cboExamType.SelectedItem)["EmployeeExamTypeID"];
                    // An empty box saves 0.0. Text that is not a number throws a FormatException,
                    // which the catch turns into a message and a failed save.
                    dataRowView["DeductionPoints"] = string.IsNullOrEmpty(txtDeductionPoints.Text)?0.0f:Convert.ToSingle(txtDeductionPoints.Text);
                    dataRowView["BonusPoints"] = string.IsNullOrEmpty(txtBonusPoints.Text) ? 0.0f : Convert.ToSingle(txtBonusPoints.Text);
                    dataRowView["ExamDepartment"] = txtDepartment.Text;
                    dataRowView["ExamPerson"] = txtExamPerson.Text;
                    dataRowView["ExamDate"] = dtExamDate.Value.Date;
                    dataRowView["Memo"] = txtMemo.Text;

                    dataRowView.EndEdit();
                    tempDs = new DataSet();
                    // Every successful save calls AcceptChanges and every failure calls
                    // RejectChanges, so GetChanges normally holds just the row edited here.
                    tempDs.Tables.Add(this.dataView.Table.GetChanges());
                    // Code, ExamContent and ExamType are removed from the copy that is sent, so
                    // the server only receives the remaining columns.
                    tempDs.Tables["EmployeeExamRecordDetails"].Columns.Remove("Code");
                    tempDs.Tables["EmployeeExamRecordDetails"].Columns.Remove("ExamContent");
                    tempDs.Tables["EmployeeExamRecordDetails"].Columns.Remove("ExamType");
                    if (WebUtility.erpweb.InsertSingleTableRecord(ref tempDs, "EmployeeExamRecordDetails", "EmployeeExamRecordDetailsID", out error))
                    {
                        // The service returns the dataset by ref with the new key in its first
                        // row, which is written into the grid row before the changes are accepted.
                        dataRowView["EmployeeExamRecordDetailsID"] = tempDs.Tables["EmployeeExamRecordDetails"].Rows[0]["EmployeeExamRecordDetailsID"];
                        this.dataView.Table.AcceptChanges();
                        // Moves the grid to the last row, where the new row is expected to appear,
                        // and keeps the current column.
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count-1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        hasSave = true;
                    }
                    else
                    {
                        // Rolls back the local row before the error is reported, so the grid does
                        // not show an insert that never reached the server.
                        this.dataView.Table.RejectChanges();
                        throw new Exception(error);
                    }
                    #endregion
                    #region 修改
                }
                else
                {
                    // Edit mode changes the grid's current row in place. The content name and code
                    // columns are not rewritten here.
                    dataRowView = this.dataView[dataGridView.CurrentCell.RowIndex];
                    dataRowView.BeginEdit();
                    dataRowView["EmployeeExamRecordID"] = employeeExamRecordID;
                    dataRowView["EmployeeExamContentID"] = Convert.ToInt32(txtExamContent.Tag);
                    dataRowView["EmployeeExamTypeID"] = ((DataRowView)cboExamType.SelectedItem)["EmployeeExamTypeID"];
                    dataRowView["DeductionPoints"] = string.IsNullOrEmpty(txtDeductionPoints.Text) ? 0.0f : Convert.ToSingle(txtDeductionPoints.Text);
                    dataRowView["BonusPoints"] = string.IsNullOrEmpty(txtBonusPoints.Text) ? 0.0f : Convert.ToSingle(txtBonusPoints.Text);
                    dataRowView["ExamDepartment"] = txtDepartment.Text;
                    dataRowView["ExamPerson"] = txtExamPerson.Text;
                    dataRowView["ExamDate"] = dtExamDate.Value.Date;
                    dataRowView["Memo"] = txtMemo.Text;

                    dataRowView.EndEdit();

                    tempDs = new DataSet();
                    tempDs.Tables.Add(this.dataView.Table.GetChanges());
                    tempDs.Tables["EmployeeExamRecordDetails"].Columns.Remove("Code");
                    tempDs.Tables["EmployeeExamRecordDetails"].Columns.Remove("ExamContent");
                    tempDs.Tables["EmployeeExamRecordDetails"].Columns.Remove("ExamType");
                    if (WebUtility.erpweb.UpdateOneKeyAllFieldTable(ref tempDs, "EmployeeExamRecordDetails", "EmployeeExamRecordDetailsID", out error))
                    {
                        this.dataView.Table.AcceptChanges();
                        hasSave = true;
                    }
                    else
                    {
                        this.dataView.Table.RejectChanges();
                        throw new Exception(error);
                    }
                }
                #endregion
                // Starts the parent's background save only when it is idle. A save made while the
                // worker is still running does not start another run.
                if (!employeeExamDetail.bwSave.IsBusy)
                {
                    employeeExamDetail.picProgress.Visible = true;
                    employeeExamDetail.bwSave.RunWorkerAsync();
                }
            }
            catch (Exception exc)
            {
                // Undoes any field changes still pending on the row, whether the failure came from
                // a conversion or from the service.
                if (dataRowView != null) dataRowView.CancelEdit();
                MessageBox.Show(exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 初始化进来时的光标位置
        /// </summary>
        protected override void FindFirstControl()
        {
            txtExamContent.Focus();
        }
        /// <summary>
        /// 检查数据是否符合要求
        /// </summary>
        /// <returns></returns>
        protected override bool CheckData()
        {
            // Blocks saving when no content item has been recorded in the Tag.
            if (txtExamContent.Tag==null && Convert.ToInt32(txtExamContent.Tag) == 0)
            {
                MessageBox.Show("请选择考核内容!","",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                txtExamContent.Focus();
                return false;
            }
            // SelectedIndex is -1 when the combo is empty or has no selection, and SaveData needs
            // a selected item to read the type ID.
            if (cboExamType.SelectedIndex == -1)
            {
                MessageBox.Show("请选择考评类型", "");
                cboExamType.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the content fields from one EmployeeExamContent row looked up by ID. It reads
        /// Rows[0] directly, so the ID must exist. A Fix value of "1" locks both point boxes; any
        /// other value lets the user edit them.
        /// </summary>
        private void LoadExamContent(int examProjectID)
        {
            string error = "";
            string sqlStr = "";
            sqlStr += "Select * From EmployeeExamContent Where EmployeeExamContentID = " + examProjectID.ToString();
            DataSet dsTemp;
            if (!WebUtility.erpweb.LoadDBdata(sqlStr, "EmployeeExamContent", out dsTemp, out error))
            {
                throw new Exception(error);
            }
            txtExamContent.Text = dsTemp.Tables["EmployeeExamContent"].Rows[0]["Name"].ToString();
            txtExamContent.Tag = dsTemp.Tables["EmployeeExamContent"].Rows[0]["EmployeeExamContentID"].ToString();
            txtCode.Text = dsTemp.Tables["EmployeeExamContent"].Rows[0]["Code"].ToString();
            if (dsTemp.Tables["EmployeeExamContent"].Rows[0]["Fix"].ToString()=="1")
            {
                txtBonusPoints.ReadOnly = true;
                txtDeductionPoints.ReadOnly = true;
            }
            else
            {
                txtBonusPoints.ReadOnly = false;
                txtDeductionPoints.ReadOnly = false;
            }
            txtDeductionPoints.Text = dsTemp.Tables["EmployeeExamContent"].Rows[0]["DeductionPoints"].ToString();
            txtBonusPoints.Text = dsTemp.Tables["EmployeeExamContent"].Rows[0]["BonusPoints"].ToString();
            dtExamDate.Focus();
        }

        private void txtExamContent_TextChanged(object sender, EventArgs e)
        {
            string error = "";
            // Runs a query on every text change. Empty or blank input hides the list instead of
            // querying.
            string strValue = txtExamContent.Text.Trim().ToString();
            string strSqlSelect = "SELECT TOP 10 EmployeeExamContentID,EmployeeExamContent.Name,EmployeeExamContent.Code,";
            strSqlSelect += "EmployeeExamContent.DeductionPoints,EmployeeExamContent.BonusPoints FROM EmployeeExamContent ";
            strSqlSelect += "Where 1=1 And EmployeeTypeID=" + employeeTypeID ;
            if (!string.IsNullOrEmpty(strValue))
            {
                // Chooses the search column from the first character's byte width in the system's
                // default code page. For example, "A01" is one byte per character and searches
                // Code with quotes doubled. Under a double-byte code page, a CJK character counts
                // two bytes, so the text searches Name through the @p0 placeholder. For that case
                // strValue is passed as an extra argument to LoadDBdata.
                if (Encoding.Default.GetByteCount(strValue.Substring(0, 1)) == 1)
                {
                    strSqlSelect += " AND EmployeeExamContent.Code like '%" + strValue.Replace("'", "''") + "%' ";
                }
                else
                {
                    strSqlSelect += " AND EmployeeExamContent.Name like '%' + @p0 + '%' ";
                }

                if (!WebUtility.erpweb.LoadDBdata(strSqlSelect, "EmployeeExamContent", out dsExamContent, out error, strValue))
                {
                    MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                AddlstView();
            }
            else
            {
                lstViewExamContent.Visible = false;
            }
        }

        private void AddlstView()
        {
            // The list only appears in add mode; in edit mode typing still runs the query but
            // shows nothing.
            if (addMode)
            {
                lstViewExamContent.Visible = true;
                lstViewExamContent.DataSource = dsExamContent.Tables["EmployeeExamContent"].DefaultView;
                lstViewExamContent.DisplayMember = "Name";
                if (lstViewExamContent.Items.Count > 0)
                {
                    // Preselecting the first match lets Enter accept the top result at once.
                    lstViewExamContent.SelectedIndex = 0;
                }
            }
        }

        private void lstViewExamContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter loads the selected item. The loop calls LoadExamContent at most once, and not
            // at all when SelectedIndex is -1. The cast expects the ID column to hold an int.
            if (e.KeyChar == 13)
            {
                lstViewExamContent.Focus();
                for (int i = 0; i < lstViewExamContent.Items.Count; i++)
                {
                    if (lstViewExamContent.SelectedIndex == i)
                    {
                        LoadExamContent((int)((DataRowView)lstViewExamContent.Items[i])["EmployeeExamContentID"]);
                    }
                }
                lstViewExamContent.Visible = false;
                dtExamDate.Focus();
            }

        }
        private void txtExamContent_KeyDown(object sender, KeyEventArgs e)
        {

            // Down and Up hand focus to the suggestion list so the user can move through it; Right
            // is caught but does nothing.
            switch (e.KeyCode)
            {
                case Keys.Right:
                    break;
                case Keys.Down:
                    lstViewExamContent.Focus();
                    break;
                case Keys.Up:
                    lstViewExamContent.Focus();
                    break;
                
            }
        }

        protected override void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the content box moves focus into the suggestion list.
            switch (((Control)sender).Name)
            {
                case "txtExamContent":
                    if (e.KeyChar == 13)
                    {
                        lstViewExamContent.Focus();
                    }
                    break;
            }
            // The content box, the suggestion list and the multiline memo are kept out of the base
            // key handling, so their Enter keys are handled only here or by the control itself.
            if (((Control)sender).Name != "txtExamContent" && ((Control)sender).Name != "lstViewExamContent" && ((Control)sender).Name != "txtMemo")
            {
                base.Control_KeyPress(sender, e);
            }
        }

        private void txtDeductionPoints_Leave(object sender, EventArgs e)
        {
        }
    }
}
