/*
 * Edits one exam-content row of a grid inside a dialog, with fields for group, code, bonus and
 * deduction points, sequence, two 1/0 flags and the content text. InitCbo fills the group combo
 * with the EmployeeExamProject rows of this form's employee type. LoadData copies the grid's
 * current dataView row into the fields and finds its group in that combo, so the combo must be
 * filled first. SaveData runs CheckData, writes the fields into the shared dataView row and sends
 * only the changed rows through WebUtility.erpweb. It then accepts the changes locally, or rejects
 * them and shows the error. Control_KeyPress limits what can be typed into the numeric boxes.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuadeTra.SharedWinForm;
using QuadeTra.CommonWeb;
using QuadeTra.Core;

namespace QuadeTra.EmployeeManage
{
	public class EmployeeExamContentChild : ChildGridForm
	{

        private void InitializeComponent()
        {
            this.chkFlag = new System.Windows.Forms.CheckBox();
            this.txtSequence = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtBonusPoints = new System.Windows.Forms.TextBox();
            this.chkFix = new System.Windows.Forms.CheckBox();
            this.txtDeductionPoints = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboProjectGroup = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.Panel2.SuspendLayout();
            this.panEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(21, 153);
            this.btnExit.TabIndex = 1;
            // 
            // Panel2
            // 
            this.Panel2.Location = new System.Drawing.Point(380, 0);
            this.Panel2.Size = new System.Drawing.Size(112, 301);
            this.Panel2.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(21, 122);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(21, 84);
            // 
            // btnUP
            // 
            this.btnUP.Location = new System.Drawing.Point(21, 53);
            this.btnUP.TabIndex = 2;
            // 
            // panEdit
            // 
            this.panEdit.Controls.Add(this.groupBox2);
            this.panEdit.Controls.Add(this.groupBox1);
            this.panEdit.Location = new System.Drawing.Point(5, 3);
            this.panEdit.Size = new System.Drawing.Size(369, 296);
            this.panEdit.TabIndex = 0;
            // 
            // chkFlag
            // 
            this.chkFlag.AutoSize = true;
            this.chkFlag.Location = new System.Drawing.Point(126, 98);
            this.chkFlag.Name = "chkFlag";
            this.chkFlag.Size = new System.Drawing.Size(48, 16);
            this.chkFlag.TabIndex = 11;
            this.chkFlag.Text = "设置";
            this.chkFlag.UseVisualStyleBackColor = true;
            // 
            // txtSequence
            // 
            this.txtSequence.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtSequence.Location = new System.Drawing.Point(240, 68);
            this.txtSequence.Name = "txtSequence";
            this.txtSequence.Size = new System.Drawing.Size(110, 21);
            this.txtSequence.TabIndex = 9;
            this.txtSequence.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(182, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "顺 序 号";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtBonusPoints);
            this.groupBox1.Controls.Add(this.chkFix);
            this.groupBox1.Controls.Add(this.chkFlag);
            this.groupBox1.Controls.Add(this.txtSequence);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtDeductionPoints);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboProjectGroup);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(10, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(356, 120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "一般信息";
            // 
            // txtBonusPoints
            // 
            this.txtBonusPoints.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtBonusPoints.Location = new System.Drawing.Point(64, 67);
            this.txtBonusPoints.Name = "txtBonusPoints";
            this.txtBonusPoints.Size = new System.Drawing.Size(110, 21);
            this.txtBonusPoints.TabIndex = 8;
            this.txtBonusPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkFix
            // 
            this.chkFix.AutoSize = true;
            this.chkFix.Location = new System.Drawing.Point(64, 98);
            this.chkFix.Name = "chkFix";
            this.chkFix.Size = new System.Drawing.Size(48, 16);
            this.chkFix.TabIndex = 10;
            this.chkFix.Text = "固定";
            this.chkFix.UseVisualStyleBackColor = true;
            // 
            // txtDeductionPoints
            // 
            this.txtDeductionPoints.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDeductionPoints.Location = new System.Drawing.Point(240, 41);
            this.txtDeductionPoints.Name = "txtDeductionPoints";
            this.txtDeductionPoints.Size = new System.Drawing.Size(110, 21);
            this.txtDeductionPoints.TabIndex = 7;
            this.txtDeductionPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "奖    分";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(182, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "扣    分";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(64, 40);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(110, 21);
            this.txtCode.TabIndex = 6;
            this.txtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "编    码";
            // 
            // cboProjectGroup
            // 
            this.cboProjectGroup.FormattingEnabled = true;
            this.cboProjectGroup.Location = new System.Drawing.Point(64, 14);
            this.cboProjectGroup.Name = "cboProjectGroup";
            this.cboProjectGroup.Size = new System.Drawing.Size(286, 20);
            this.cboProjectGroup.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "项目分组\r\n";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtName);
            this.groupBox2.Location = new System.Drawing.Point(10, 128);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(356, 165);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "考评内容";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(6, 17);
            this.txtName.Multiline = true;
            this.txtName.Name = "txtName";
            this.txtName.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtName.Size = new System.Drawing.Size(350, 148);
            this.txtName.TabIndex = 0;
            // 
            // EmployeeExamContentChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 301);
            this.Name = "EmployeeExamContentChild";
            this.Text = "编辑《》";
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
		/// employeeTypeID is stored before InitializeComponent; it filters the group query in
		/// InitCbo and is written into every row added by SaveData.
		/// </summary>
		public EmployeeExamContentChild(bool addMode,ref DataGridView dataGridView,string title,int employeeTypeID):base(addMode,ref dataGridView,title)
		{
            this.employeeTypeID = employeeTypeID;
            //
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			WebUtility.initWebService();
		}		

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region SharedWinInterface
        private System.Windows.Forms.CheckBox chkFlag;
        private System.Windows.Forms.TextBox txtSequence;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtBonusPoints;
        private System.Windows.Forms.CheckBox chkFix;
        private System.Windows.Forms.TextBox txtDeductionPoints;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ComboBox cboProjectGroup;
        /// <summary>
        /// Employee type this dialog works under; read by InitCbo's query and stamped onto new
        /// rows.
        /// </summary>
        private int employeeTypeID;
        protected override void InitCbo()
        {
            base.InitCbo();
            DataSet ds = null;
            string strErr = null;
            try
            {

                // Groups come back ordered by Sequence, so the combo lists them in that order.
                // Each combo item is a DataRowView, which is why LoadData and SaveData cast items
                // to read EmployeeExamProjectID.
                if (!WebUtility.erpweb.LoadDBdata("SELECT * FROM EmployeeExamProject Where EmployeeTypeID=" + employeeTypeID + " Order by Sequence", "EmployeeExamProject", out ds, out strErr))
                {
                    throw new Exception(strErr);
                }
                cboProjectGroup.DataSource = ds.Tables["EmployeeExamProject"].DefaultView;
                cboProjectGroup.DisplayMember = "Name";
            }
            catch (Exception ex)
            {
                // A load failure is shown and swallowed, leaving the group list empty; saving is
                // then refused until a group is chosen.
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        protected override void LoadData()
        {
            base.LoadData();
            // The grid's current row index is used directly as an index into dataView, so the two
            // must list rows in the same order.
            DataRowView drv = dataView[dataGridView.CurrentCell.RowIndex];
            txtName.Text = drv["Name"].ToString();
            txtCode.Text = drv["Code"].ToString();
            // Matches groups by comparing EmployeeExamProjectID as strings. If no group matches,
            // for example when the combo failed to load, the selection is left as it was.
            for (int i = 0; i < cboProjectGroup.Items.Count; i++)
            {
                if (((DataRowView)cboProjectGroup.Items[i])["EmployeeExamProjectID"].ToString() == drv["EmployeeExamProjectID"].ToString())
                {
                    cboProjectGroup.SelectedIndex = i;
                    break;
                }
            }
            txtDeductionPoints.Text = drv["DeductionPoints"].ToString();
            txtBonusPoints.Text = drv["BonusPoints"].ToString();
            txtSequence.Text = drv["Sequence"].ToString();
            // Fix and Flag hold 1 or 0. After trimming, only "1" checks the box, so " 1 " gives
            // checked and "0" or an empty value gives unchecked.
            chkFix.Checked=drv["Fix"].ToString().Trim()=="1"?true:false;
            chkFlag.Checked = drv["Flag"].ToString().Trim() == "1" ? true : false;
            hasSave = true;
        }
        protected override bool SaveData()
        {
            DataRowView drv = null;
            string strErr = "";
            // After CheckData a group is selected, so the SelectedItem casts below have a row to
            // read.
            if (!CheckData())
            {
                return false;
            }
            try
            {
                if (addMode)
                {
                    drv = dataView.AddNew();
                    drv.BeginEdit();
                    drv["EmployeeExamContentID"] = 0;
                    drv["Name"] = txtName.Text.Trim();
                    drv["Code"] = txtCode.Text.Trim();
                    drv["ExamProjectGroupName"] = ((DataRowView)cboProjectGroup.SelectedItem)["Name"];
                    drv["EmployeeExamProjectID"] = ((DataRowView)cboProjectGroup.SelectedItem)["EmployeeExamProjectID"];
                    // An empty box is saved as 0. Text such as "." gets past Control_KeyPress, but
                    // Convert.ToSingle throws on it; the catch block then reports the error and
                    // returns false.
                    drv["DeductionPoints"] = string.IsNullOrEmpty(txtDeductionPoints.Text) ? 0 : Convert.ToSingle(txtDeductionPoints.Text);
                    drv["BonusPoints"] = string.IsNullOrEmpty(txtBonusPoints.Text) ? 0 : Convert.ToSingle(txtBonusPoints.Text);
                    drv["Fix"]=chkFix.Checked?1:0;
                    drv["Flag"] = chkFlag.Checked ? 1 : 0;
                    drv["Sequence"] = string.IsNullOrEmpty(txtSequence.Text) ? 0 : Convert.ToInt32(txtSequence.Text);
                    drv["EmployeeTypeID"] = employeeTypeID;
                    drv.EndEdit();
                    // GetChanges copies only the pending rows, here the one just added, into a new
                    // table with the same name. The column is removed from that copy only, so the
                    // grid's table keeps ExamProjectGroupName for display. The copy's table name
                    // must be "EmployeeExamContent" for the lookups below to work.
                    tempDs = new DataSet();
                    tempDs.Tables.Add(dataView.Table.GetChanges());
                    tempDs.Tables["EmployeeExamContent"].Columns.Remove("ExamProjectGroupName");
                    if (WebUtility.erpweb.InsertSingleTableRecord(ref tempDs, "EmployeeExamContent", "EmployeeExamContentID", out strErr))
                    {
                        drv["EmployeeExamContentID"] = tempDs.Tables["EmployeeExamContent"].Rows[0]["EmployeeExamContentID"];
                        dataView.Table.AcceptChanges();
                        // Moves the grid cursor to the last row, where the new record is expected
                        // to appear, and keeps the current column.
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        hasSave = true;
                    }
                    else
                    {
                        // RejectChanges discards every pending change in the table, including the
                        // row just added, before the error goes to the catch block.
                        dataView.Table.RejectChanges();
                        throw new Exception(strErr);
                    }
                }
                else
                {
                    // Editing keeps the row's existing EmployeeExamContentID and EmployeeTypeID;
                    // only the edited fields change.
                    drv = dataView[dataGridView.CurrentCell.RowIndex];
                    drv.BeginEdit();
                    drv["Name"] = txtName.Text.Trim();
                    drv["Code"] = txtCode.Text.Trim();
                    drv["ExamProjectGroupName"] = ((DataRowView)cboProjectGroup.SelectedItem)["Name"];
                    drv["EmployeeExamProjectID"] = ((DataRowView)cboProjectGroup.SelectedItem)["EmployeeExamProjectID"];
                    drv["DeductionPoints"] = string.IsNullOrEmpty(txtDeductionPoints.Text) ? 0 : Convert.ToSingle(txtDeductionPoints.Text);
                    drv["BonusPoints"] = string.IsNullOrEmpty(txtBonusPoints.Text) ? 0 : Convert.ToSingle(txtBonusPoints.Text);
                    drv["Sequence"] = string.IsNullOrEmpty(txtSequence.Text) ? 0 : Convert.ToInt32(txtSequence.Text);
                    drv["Fix"] = chkFix.Checked ? 1 : 0;
                    drv["Flag"] = chkFlag.Checked ? 1 : 0;
                    drv.EndEdit();
                    tempDs = new DataSet();
                    tempDs.Tables.Add(dataView.Table.GetChanges());
                    tempDs.Tables["EmployeeExamContent"].Columns.Remove("ExamProjectGroupName");
                    // The update is keyed on EmployeeExamContentID, which this row keeps from its
                    // earlier load or insert.
                    if (WebUtility.erpweb.UpdateOneKeyAllFieldTable(ref tempDs, "EmployeeExamContent", "EmployeeExamContentID", out strErr))
                    {
                        dataView.Table.AcceptChanges();
                        hasSave = true;
                    }
                    else
                    {
                        dataView.Table.RejectChanges();
                        throw new Exception(strErr);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // A conversion error thrown between BeginEdit and EndEdit leaves drv set.
                // CancelEdit then reverts the field values already written to it.
                if (drv != null)
                {
                    drv.CancelEdit();
                }
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }
        protected override void FindFirstControl()
        {
            cboProjectGroup.Focus();
        }
        /// <summary>
        /// The base handler runs first. For the points boxes, digits and backspace (8) pass, and a
        /// dot passes only while the text has no dot yet. Setting Handled drops any other key, so
        /// "12.5" can be typed but "12.5." cannot. The sequence box takes digits and backspace
        /// only.
        /// </summary>
        protected override void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            base.Control_KeyPress(sender, e);
            switch (((Control)sender).Name)
            {
                case "txtDeductionPoints":
                case "txtBonusPoints":
                    if (char.IsNumber(e.KeyChar) || e.KeyChar == 8)
                    {
                        //不做任何操作  
                    }
                    else if (e.KeyChar == '.')
                    {
                        if (((Control)sender).Text.IndexOf(".", 0) >= 0)
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                    break;
                case "txtSequence":
                    if (char.IsNumber(e.KeyChar) || e.KeyChar == 8)
                    {
                        //不做任何操作  
                    }
                    else
                    {
                        e.Handled = true;
                    }
                    break;
                // Pressing Enter on chkFlag checks it and moves focus to the content box, the last
                // field on the form.
                case "chkFlag":
                    if (e.KeyChar == '\r')
                    {
                        chkFlag.Checked = true;
                        txtName.Focus();
                    }
                    break;
            }
        }
        /// <summary>
        /// Checks run in a fixed order and focus the first failing field. Either points box alone
        /// is enough. IsNullOrEmpty does not treat spaces as empty, so a code or content of only
        /// spaces passes here and SaveData stores it trimmed to an empty string.
        /// </summary>
        protected override bool CheckData()
        {
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                MessageService.ShowMessage("请输入编码!", "");
                txtCode.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtBonusPoints.Text) && string.IsNullOrEmpty(txtDeductionPoints.Text))
            {
                MessageService.ShowMessage("请输入考评项目的扣分或奖分！", "");
                txtDeductionPoints.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageService.ShowMessage("请填写考评内容!", "");
                txtName.Focus();
                return false;
            }
            if (cboProjectGroup.SelectedItem == null)
            {
                MessageService.ShowMessage("请选择项目分组!", "");
                cboProjectGroup.Focus();
                return false;
            }
			
			return true;
        }
        #endregion
    }
}
