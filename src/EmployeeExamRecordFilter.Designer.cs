namespace QuadeTra.EmployeeManage
{
    partial class EmployeeExamRecordFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeExamRecordFilter));
            this.cboFda = new System.Windows.Forms.ComboBox();
            this.chkFda = new System.Windows.Forms.CheckBox();
            this.chkYear = new System.Windows.Forms.CheckBox();
            this.numYear = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numYear)).BeginInit();
            this.SuspendLayout();
            // 
            // cboFda
            // 
            this.cboFda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFda.FormattingEnabled = true;
            this.cboFda.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cboFda.Location = new System.Drawing.Point(85, 43);
            this.cboFda.Name = "cboFda";
            this.cboFda.Size = new System.Drawing.Size(221, 20);
            this.cboFda.TabIndex = 4;
            // 
            // chkFda
            // 
            this.chkFda.AutoSize = true;
            this.chkFda.Location = new System.Drawing.Point(9, 45);
            this.chkFda.Name = "chkFda";
            this.chkFda.Size = new System.Drawing.Size(72, 16);
            this.chkFda.TabIndex = 1;
            this.chkFda.Text = "管理部门";
            this.chkFda.UseVisualStyleBackColor = true;
            // 
            // chkYear
            // 
            this.chkYear.AutoSize = true;
            this.chkYear.Location = new System.Drawing.Point(9, 13);
            this.chkYear.Name = "chkYear";
            this.chkYear.Size = new System.Drawing.Size(72, 16);
            this.chkYear.TabIndex = 0;
            this.chkYear.Text = "年    度";
            this.chkYear.UseVisualStyleBackColor = true;
            // 
            // numYear
            // 
            this.numYear.Location = new System.Drawing.Point(85, 11);
            this.numYear.Maximum = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            this.numYear.Name = "numYear";
            this.numYear.Size = new System.Drawing.Size(221, 21);
            this.numYear.TabIndex = 3;
            this.numYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numYear.Value = new decimal(new int[] {
            2012,
            0,
            0,
            0});
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Location = new System.Drawing.Point(54, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确认 ";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(188, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // EmployeeExamRecordFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 114);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numYear);
            this.Controls.Add(this.cboFda);
            this.Controls.Add(this.chkYear);
            this.Controls.Add(this.chkFda);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EmployeeExamRecordFilter";
            this.Text = "过滤条件";
            this.Load += new System.EventHandler(this.EmployeeExamRecordFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.ComboBox cboFda;
        private System.Windows.Forms.CheckBox chkFda;
        private System.Windows.Forms.CheckBox chkYear;
        private System.Windows.Forms.NumericUpDown numYear;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timer1;
    }
}
