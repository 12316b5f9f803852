// Replacement of the shared WinForms library's dialog base form.
using System.Drawing;
using System.Windows.Forms;

namespace QuadeTra.SharedWinForm
{
    public class BaseForm : Form
    {
        public BaseForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "BaseForm";
            this.ResumeLayout(false);
        }
    }
}
