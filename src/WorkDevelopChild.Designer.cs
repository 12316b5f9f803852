namespace QuadeTra.EmployeeManage {
    partial class WorkDevelopChild {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.label17 = new System.Windows.Forms.Label();
            this.txtExplain = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.dtDevelopDate = new System.Windows.Forms.DateTimePicker();
            this.label23 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtEmployeeCode = new System.Windows.Forms.TextBox();
            this.btnEmployee = new System.Windows.Forms.Button();
            this.txtEmployee = new System.Windows.Forms.TextBox();
            this.Panel2.SuspendLayout();
            this.panEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(17, 208);
            this.btnExit.TabIndex = 3;
            // 
            // Panel2
            // 
            this.Panel2.Location = new System.Drawing.Point(390, 0);
            this.Panel2.Size = new System.Drawing.Size(112, 302);
            this.Panel2.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(17, 177);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(17, 139);
            this.btnDown.TabIndex = 1;
            // 
            // btnUP
            // 
            this.btnUP.Location = new System.Drawing.Point(17, 108);
            this.btnUP.TabIndex = 0;
            // 
            // panEdit
            // 
            this.panEdit.Controls.Add(this.txtEmployeeCode);
            this.panEdit.Controls.Add(this.btnEmployee);
            this.panEdit.Controls.Add(this.txtEmployee);
            this.panEdit.Controls.Add(this.label8);
            this.panEdit.Controls.Add(this.dtDevelopDate);
            this.panEdit.Controls.Add(this.label23);
            this.panEdit.Controls.Add(this.txtMemo);
            this.panEdit.Controls.Add(this.txtExplain);
            this.panEdit.Controls.Add(this.label4);
            this.panEdit.Controls.Add(this.label17);
            this.panEdit.Size = new System.Drawing.Size(391, 302);
            this.panEdit.TabIndex = 0;
            // 
            // picProgress
            // 
            this.picProgress.Location = new System.Drawing.Point(38, 11);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 77);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 24);
            this.label17.TabIndex = 2;
            this.label17.Text = "工作开展\r\n情况说明\r\n";
            // 
            // txtExplain
            // 
            this.txtExplain.Location = new System.Drawing.Point(67, 74);
            this.txtExplain.Multiline = true;
            this.txtExplain.Name = "txtExplain";
            this.txtExplain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExplain.Size = new System.Drawing.Size(309, 114);
            this.txtExplain.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 200);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "备    注";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(67, 197);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMemo.Size = new System.Drawing.Size(309, 82);
            this.txtMemo.TabIndex = 8;
            // 
            // dtDevelopDate
            // 
            this.dtDevelopDate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dtDevelopDate.Location = new System.Drawing.Point(67, 15);
            this.dtDevelopDate.Name = "dtDevelopDate";
            this.dtDevelopDate.ShowCheckBox = true;
            this.dtDevelopDate.Size = new System.Drawing.Size(132, 21);
            this.dtDevelopDate.TabIndex = 4;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 19);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 0;
            this.label23.Text = "日    期";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "人员姓名";
            // 
            // txtEmployeeCode
            // 
            this.txtEmployeeCode.BackColor = System.Drawing.Color.White;
            this.txtEmployeeCode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEmployeeCode.Location = new System.Drawing.Point(67, 45);
            this.txtEmployeeCode.Name = "txtEmployeeCode";
            this.txtEmployeeCode.Size = new System.Drawing.Size(71, 21);
            this.txtEmployeeCode.TabIndex = 5;
            this.txtEmployeeCode.Leave += new System.EventHandler(this.txtEmployeeCode_Leave);
            this.txtEmployeeCode.Enter += new System.EventHandler(this.txtEmployeeCode_Enter);
            // 
            // btnEmployee
            // 
            this.btnEmployee.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnEmployee.Location = new System.Drawing.Point(349, 45);
            this.btnEmployee.Name = "btnEmployee";
            this.btnEmployee.Size = new System.Drawing.Size(26, 20);
            this.btnEmployee.TabIndex = 9;
            this.btnEmployee.Text = ":::";
            this.btnEmployee.UseVisualStyleBackColor = true;
            this.btnEmployee.Click += new System.EventHandler(this.btnEmployee_Click);
            // 
            // txtEmployee
            // 
            this.txtEmployee.BackColor = System.Drawing.SystemColors.Control;
            this.txtEmployee.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEmployee.Location = new System.Drawing.Point(142, 45);
            this.txtEmployee.Name = "txtEmployee";
            this.txtEmployee.ReadOnly = true;
            this.txtEmployee.Size = new System.Drawing.Size(234, 21);
            this.txtEmployee.TabIndex = 6;
            // 
            // WorkDevelopChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(502, 302);
            this.Name = "WorkDevelopChild";
            this.Text = "";
            this.Panel2.ResumeLayout(false);
            this.panEdit.ResumeLayout(false);
            this.panEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtExplain;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.DateTimePicker dtDevelopDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnEmployee;
        private System.Windows.Forms.TextBox txtEmployeeCode;
        private System.Windows.Forms.TextBox txtEmployee;



    }
}
