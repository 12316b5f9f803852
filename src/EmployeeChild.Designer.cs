namespace QuadeTra.EmployeeManage
{
    partial class EmployeeChild
    {
        private string lastName = "";
        private string lastFdaCode = "";
        private string lastDistrictCode = "";
        private System.Data.DataSet dsDistrict;

        public EmployeeChild(bool addMode, ref System.Windows.Forms.DataGridView dgGrid, ref string fdaName, string title)
            : base(addMode, ref dgGrid, title)
        {
            InitializeComponent();
            QuadeTra.CommonWeb.WebUtility.initWebService();
        }

        private System.Windows.Forms.ComboBox cboSex;
        private System.Windows.Forms.Label Label14;
        private System.Windows.Forms.Label Label7;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.CheckBox chkFlag;
        private System.Windows.Forms.TextBox txtPost;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.TextBox txtTelephone;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtPyCode;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtWbCode;
        private System.Windows.Forms.TextBox txtFdaCode;
        private System.Windows.Forms.Button btnFda;
        private System.Windows.Forms.TextBox txtFda;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUnit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAssociationArea;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCardID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCellPhone;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cboCulturalLevel;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cboPolitical;
        private System.Windows.Forms.DateTimePicker dtAppointmentDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cboEmployeeType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtDistrictCode;
        private System.Windows.Forms.TextBox txtDistrict;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnDistrict;
    }
}
