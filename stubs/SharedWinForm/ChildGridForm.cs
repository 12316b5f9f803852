// Replacement of the shared WinForms library's edit form for a grid row.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace QuadeTra.SharedWinForm
{
    public class ChildGridForm : BaseForm
    {
        /// <summary>true: the fields are blank for a new row; false: they show the grid's current row.</summary>
        protected bool addMode;
        protected DataGridView dataGridView;
        /// <summary>The grid's DataSource.</summary>
        protected DataView dataView;
        /// <summary>true when nothing is left unsaved.</summary>
        protected bool hasSave = true;
        protected DataSet tempDs;
        protected IContainer components;
        protected Button btnUP;
        protected Button btnDown;
        protected Button btnSave;
        protected Button btnExit;
        protected Panel Panel2;
        protected Panel panEdit;
        protected PictureBox picProgress;

        private string title = "";
        // Set while the form itself fills the fields, so those changes are not taken for edits.
        private bool loading;

        public ChildGridForm()
        {
            InitializeComponent();
        }

        public ChildGridForm(bool addMode, ref DataGridView dataGridView, string title)
            : this()
        {
            this.addMode = addMode;
            this.dataGridView = dataGridView;
            this.dataView = (DataView)dataGridView.DataSource;
            this.title = title;
            this.Text = title;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.picProgress = new System.Windows.Forms.PictureBox();
            this.btnUP = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panEdit = new System.Windows.Forms.Panel();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.picProgress);
            this.Panel2.Controls.Add(this.btnUP);
            this.Panel2.Controls.Add(this.btnDown);
            this.Panel2.Controls.Add(this.btnSave);
            this.Panel2.Controls.Add(this.btnExit);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel2.Location = new System.Drawing.Point(388, 0);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(112, 300);
            this.Panel2.TabIndex = 1;
            // 
            // picProgress
            // 
            this.picProgress.Location = new System.Drawing.Point(38, 11);
            this.picProgress.Name = "picProgress";
            this.picProgress.Size = new System.Drawing.Size(38, 23);
            this.picProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picProgress.TabIndex = 4;
            this.picProgress.TabStop = false;
            this.picProgress.Visible = false;
            // 
            // btnUP
            // 
            this.btnUP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUP.Location = new System.Drawing.Point(17, 100);
            this.btnUP.Name = "btnUP";
            this.btnUP.Size = new System.Drawing.Size(75, 23);
            this.btnUP.TabIndex = 0;
            this.btnUP.Text = "上一条";
            this.btnUP.UseVisualStyleBackColor = true;
            this.btnUP.Click += new System.EventHandler(this.btnUP_Click);
            // 
            // btnDown
            // 
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDown.Location = new System.Drawing.Point(17, 131);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 23);
            this.btnDown.TabIndex = 1;
            this.btnDown.Text = "下一条";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Location = new System.Drawing.Point(17, 170);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(17, 201);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panEdit
            // 
            this.panEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panEdit.Location = new System.Drawing.Point(0, 0);
            this.panEdit.Name = "panEdit";
            this.panEdit.Size = new System.Drawing.Size(388, 300);
            this.panEdit.TabIndex = 0;
            // 
            // ChildGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.panEdit);
            this.Controls.Add(this.Panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChildGridForm";
            this.ShowInTaskbar = false;
            this.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode || dataGridView == null)
            {
                return;
            }
            this.Text = title;
            loading = true;
            try
            {
                InitCbo();
                if (!addMode)
                {
                    LoadData();
                }
            }
            finally
            {
                loading = false;
            }
            HookControls(panEdit);
            hasSave = true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focus only takes once the form is on screen.
            FindFirstControl();
        }

        /// <summary>Fills the combo boxes before anything is loaded.</summary>
        protected virtual void InitCbo()
        {
        }

        /// <summary>Shows the grid's current row; the base part shows the title.</summary>
        protected virtual void LoadData()
        {
            this.Text = title;
        }

        protected virtual bool SaveData()
        {
            return true;
        }

        protected virtual bool CheckData()
        {
            return true;
        }

        /// <summary>Puts the focus on the first field.</summary>
        protected virtual void FindFirstControl()
        {
        }

        /// <summary>Enter moves on to the next field.</summary>
        protected virtual void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void HookControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                control.KeyPress += new KeyPressEventHandler(this.Control_KeyPress);
                if (control is TextBoxBase || control is ComboBox)
                {
                    control.TextChanged += new EventHandler(this.Field_Changed);
                }
                if (control is CheckBox)
                {
                    ((CheckBox)control).CheckedChanged += new EventHandler(this.Field_Changed);
                }
                if (control is RadioButton)
                {
                    ((RadioButton)control).CheckedChanged += new EventHandler(this.Field_Changed);
                }
                if (control is ComboBox)
                {
                    ((ComboBox)control).SelectedIndexChanged += new EventHandler(this.Field_Changed);
                }
                if (control is DateTimePicker)
                {
                    ((DateTimePicker)control).ValueChanged += new EventHandler(this.Field_Changed);
                }
                if (control is NumericUpDown)
                {
                    ((NumericUpDown)control).ValueChanged += new EventHandler(this.Field_Changed);
                }
                HookControls(control);
            }
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            if (!loading)
            {
                hasSave = false;
            }
        }

        /// <summary>Asks what to do with unsaved edits; false keeps the form where it is.</summary>
        private bool ConfirmLeave()
        {
            if (hasSave)
            {
                return true;
            }
            switch (MessageBox.Show("数据已修改，是否保存？", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    if (!SaveData())
                    {
                        return false;
                    }
                    addMode = false;
                    hasSave = true;
                    return true;
                case DialogResult.No:
                    hasSave = true;
                    return true;
                default:
                    return false;
            }
        }

        private void MoveRow(int step)
        {
            if (dataGridView == null || dataGridView.CurrentCell == null)
            {
                return;
            }
            int row = dataGridView.CurrentCell.RowIndex + step;
            if (row < 0 || row >= dataGridView.Rows.Count)
            {
                return;
            }
            if (!ConfirmLeave())
            {
                return;
            }
            // A save of a new row may have moved the current row; start again from there.
            row = dataGridView.CurrentCell.RowIndex + step;
            if (row < 0 || row >= dataGridView.Rows.Count)
            {
                return;
            }
            dataGridView.CurrentCell = dataGridView.Rows[row].Cells[dataGridView.CurrentCell.ColumnIndex];
            addMode = false;
            loading = true;
            try
            {
                LoadData();
            }
            finally
            {
                loading = false;
            }
            hasSave = true;
            FindFirstControl();
        }

        private void btnUP_Click(object sender, EventArgs e)
        {
            MoveRow(-1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            MoveRow(1);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveData())
            {
                // The saved new row is edited from now on, so a second save updates it.
                addMode = false;
                hasSave = true;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                btnExit.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!e.Cancel && !ConfirmLeave())
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }
    }
}
