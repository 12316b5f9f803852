namespace QuadeTra.EmployeeManage
{
    partial class EmployeeExamRecordDetailChild
    {
        private int employeeTypeID;
        private int employeeExamRecordID;
        private EmployeeExamRecordDetail employeeExamDetail;
        private System.Data.DataSet dsExamContent;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtExamContent;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtBonusPoints;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDeductionPoints;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstViewExamContent;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.TextBox txtExamPerson;
        private System.Windows.Forms.TextBox txtDepartment;
        private System.Windows.Forms.ComboBox cboExamType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtExamDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
    }
}
