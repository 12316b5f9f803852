namespace QuadeTra.EmployeeManage
{
    partial class EmployeeFilter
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkFda = new System.Windows.Forms.CheckBox();
            this.cboFda = new System.Windows.Forms.ComboBox();
            this.chkEmployeeType = new System.Windows.Forms.CheckBox();
            this.cboEmployeeType = new System.Windows.Forms.ComboBox();
            this.chkAppointmentDate = new System.Windows.Forms.CheckBox();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // chkFda
            // 
            this.chkFda.AutoSize = true;
            this.chkFda.Location = new System.Drawing.Point(9, 13);
            this.chkFda.Name = "chkFda";
            this.chkFda.Size = new System.Drawing.Size(72, 16);
            this.chkFda.TabIndex = 0;
            this.chkFda.Text = "药 监 局";
            this.chkFda.UseVisualStyleBackColor = true;
            // 
            // cboFda
            // 
            this.cboFda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFda.FormattingEnabled = true;
            this.cboFda.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboFda.Location = new System.Drawing.Point(85, 11);
            this.cboFda.Name = "cboFda";
            this.cboFda.Size = new System.Drawing.Size(221, 20);
            this.cboFda.TabIndex = 1;
            // 
            // chkEmployeeType
            // 
            this.chkEmployeeType.AutoSize = true;
            this.chkEmployeeType.Location = new System.Drawing.Point(9, 45);
            this.chkEmployeeType.Name = "chkEmployeeType";
            this.chkEmployeeType.Size = new System.Drawing.Size(72, 16);
            this.chkEmployeeType.TabIndex = 2;
            this.chkEmployeeType.Text = "人员类型";
            this.chkEmployeeType.UseVisualStyleBackColor = true;
            // 
            // cboEmployeeType
            // 
            this.cboEmployeeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmployeeType.FormattingEnabled = true;
            this.cboEmployeeType.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboEmployeeType.Location = new System.Drawing.Point(85, 43);
            this.cboEmployeeType.Name = "cboEmployeeType";
            this.cboEmployeeType.Size = new System.Drawing.Size(221, 20);
            this.cboEmployeeType.TabIndex = 3;
            // 
            // chkAppointmentDate
            // 
            this.chkAppointmentDate.AutoSize = true;
            this.chkAppointmentDate.Location = new System.Drawing.Point(9, 77);
            this.chkAppointmentDate.Name = "chkAppointmentDate";
            this.chkAppointmentDate.Size = new System.Drawing.Size(72, 16);
            this.chkAppointmentDate.TabIndex = 4;
            this.chkAppointmentDate.Text = "聘任日期";
            this.chkAppointmentDate.UseVisualStyleBackColor = true;
            // 
            // dtStart
            // 
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStart.Location = new System.Drawing.Point(85, 75);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(100, 21);
            this.dtStart.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(189, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "至";
            // 
            // dtEnd
            // 
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEnd.Location = new System.Drawing.Point(206, 75);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(100, 21);
            this.dtEnd.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(54, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确认 ";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(188, 110);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // EmployeeFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 146);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dtEnd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtStart);
            this.Controls.Add(this.chkAppointmentDate);
            this.Controls.Add(this.cboEmployeeType);
            this.Controls.Add(this.chkEmployeeType);
            this.Controls.Add(this.cboFda);
            this.Controls.Add(this.chkFda);
            this.Name = "EmployeeFilter";
            this.Text = "过滤条件";
            this.Load += new System.EventHandler(this.EmployeeFilter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkFda;
        private System.Windows.Forms.ComboBox cboFda;
        private System.Windows.Forms.CheckBox chkEmployeeType;
        private System.Windows.Forms.ComboBox cboEmployeeType;
        private System.Windows.Forms.CheckBox chkAppointmentDate;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timer1;
    }
}
