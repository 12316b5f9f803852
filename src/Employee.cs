/*
 * Shows employee records in a read-only grid and opens child windows to add, edit, sort, choose
 * columns and filter them. Setup waits for the first timer tick after Load: toolbar images, then
 * grid columns, then the first query. The filter handler turns dicFilter into the condition and
 * parameFda fields. bgLoadDb_DoWork reads those fields on a worker thread and fills ds, which the
 * completion handler binds to the grid. The handlers that assign childForm return early while an
 * undisposed one exists, so at most one such window is open; Enter, Leave and VisibleChanged show,
 * hide or dispose it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using QuadeTra.SharedWinForm;
using QuadeTra.CommonWeb;
using QuadeTra.Core.WinForms;

namespace QuadeTra.EmployeeManage {    
  public partial class Employee : UserControl {
      /// <summary>
      /// Passed by reference to every EmployeeChild; it starts empty and nothing in this control
      /// assigns it.
      /// </summary>
      string FdaName = "";
      /// <summary>
      /// SQL text appended straight after "Where 1=1", so it is either empty or starts with " And
      /// ", e.g. " And (Employee.EmployeeTypeID = 3) ".
      /// </summary>
      string condition;
      /// <summary>
      /// Placed inside the fGetFda(...) call of the query; holds "Default" until the first timer
      /// tick replaces it with LoginInfo.FdaID.
      /// </summary>
      string parameFda = "Default";
      /// <summary>
      /// Filled by bgLoadDb_DoWork on the worker thread; only read in the completion handler, after
      /// the worker has finished.
      /// </summary>
      DataSet ds;
      /// <summary>
      /// The one non-modal child window; a disposed form counts as none, so the next button click
      /// may open a new one.
      /// </summary>
      System.Windows.Forms.Form childForm;
      /// <summary>
      /// True until SetupGrid finishes, so width changes raised while columns are built are not
      /// saved as the user's layout.
      /// </summary>
      bool initState;
      /// <summary>
      /// Handed by reference to EmployeeFilter and kept between openings; the filter handler acts
      /// on the keys "Fda", "EmployeeType" and "AppointmentDate" and ignores any others.
      /// </summary>
      Dictionary<string, ClsFilter> dicFilter = new Dictionary<string, ClsFilter>();
      public Employee() {
          // Set before InitializeComponent wires dgGrid_ColumnWidthChanged, so no width event can
          // reach SaveGridColumn during construction.
          initState = true;
          InitializeComponent();
          QuadeTra.CommonWeb.WebUtility.initWebService();
      }

      #region 初始化基础操作

      /// <summary>
      /// AutoGenerateColumns is off, so only the 17 columns appended below appear, however many
      /// fields the query returns. Clearing first lets a second call rebuild the columns without
      /// duplicates.
      /// </summary>
      private void SetupGrid()
      {
          dgGrid.RowHeadersWidth = 30;
          dgGrid.AllowUserToDeleteRows = false;
          dgGrid.AllowUserToAddRows = false;
          dgGrid.AllowUserToOrderColumns = true;
          dgGrid.AllowUserToResizeColumns = true;
          dgGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
          // Overrides the 26 set in the designer.
          dgGrid.ColumnHeadersHeight = 28;
          dgGrid.AutoGenerateColumns = false;
          dgGrid.ReadOnly = true;
          dgGrid.Columns.Clear();

          Utility.AppendGridTextBoxColumn(ref dgGrid, "工号", "Code", true, true, DataGridViewContentAlignment.MiddleCenter, "", 60);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "姓名", "Name", true, true, DataGridViewContentAlignment.MiddleCenter, "", 80);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "药监局", "Fda", true, false, DataGridViewContentAlignment.MiddleLeft, "", 135);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "行政区划", "District", true, false, DataGridViewContentAlignment.MiddleLeft, "", 135);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "性别", "Sex", true, false, DataGridViewContentAlignment.MiddleCenter, "",60);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "工作单位", "Unit", true, false, DataGridViewContentAlignment.MiddleLeft, "",135);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "人员类型", "EmployeeType", true, false, DataGridViewContentAlignment.MiddleCenter, "", 80);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "职务", "Post", true, false, DataGridViewContentAlignment.MiddleCenter, "", 120);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "协管区域", "AssociationArea", true, false, DataGridViewContentAlignment.MiddleLeft, "",135);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "身份证号码", "CardID", true, false, DataGridViewContentAlignment.MiddleLeft, "", 135);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "文化程度", "CulturalLevel", true, false, DataGridViewContentAlignment.MiddleLeft, "", 120);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "政治面貌", "Political", true, false, DataGridViewContentAlignment.MiddleLeft, "", 80);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "聘任日期", "AppointmentDate", true, false, DataGridViewContentAlignment.MiddleCenter, "yyyy-MM-dd", 80);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "联系电话", "Telephone", true, false, DataGridViewContentAlignment.MiddleLeft, "",120);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "手机", "Cellphone", true, false, DataGridViewContentAlignment.MiddleLeft, "",120);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "五笔编码", "WbCode", true, false, DataGridViewContentAlignment.MiddleLeft, "", 80);
          Utility.AppendGridTextBoxColumn(ref dgGrid, "拼音编码", "PyCode", true, false, DataGridViewContentAlignment.MiddleLeft, "",80);
          // this.Name is the same key dgGrid_ColumnWidthChanged passes to SaveGridColumn, so the
          // saved and the restored layout match.
          Utility.SetGridColumn(ref dgGrid, this.Name);
          // Cleared last, so width changes made by SetGridColumn itself are not saved back.
          initState = false;
      }

      /// <summary>
      /// The designer leaves imageList empty. Each ImageIndex below is the position in the order
      /// the images are added, so reordering an Add call means renumbering the buttons.
      /// </summary>
      private void SetToolBitMap() {
          this.toolBar.SuspendLayout();
          this.imageList.Images.Add((System.Drawing.Image)WinFormsResourceService.GetBitmap("Forms.Print"));
          this.imageList.Images.Add((System.Drawing.Image)WinFormsResourceService.GetBitmap("Forms.PrintSetup"));
          this.imageList.Images.Add((System.Drawing.Image)WinFormsResourceService.GetBitmap("Forms.Document"));
          this.imageList.Images.Add((System.Drawing.Image)WinFormsResourceService.GetBitmap("Forms.EditTable"));
          this.imageList.Images.Add((System.Drawing.Image)WinFormsResourceService.GetBitmap("Forms.Delete"));
          this.imageList.Images.Add((System.Drawing.Image)WinFormsResourceService.GetBitmap("Forms.Find"));
          this.imageList.Images.Add((System.Drawing.Image)WinFormsResourceService.GetBitmap("Forms.Filter2"));
          this.imageList.Images.Add((System.Drawing.Image)WinFormsResourceService.GetBitmap("Forms.Sort"));
          this.imageList.Images.Add((System.Drawing.Image)WinFormsResourceService.GetBitmap("Forms.Control_CheckedListBox"));
          this.imageList.Images.Add((System.Drawing.Image)WinFormsResourceService.GetBitmap("Forms.RefreshDocViewHS"));

          this.tbPrint.ImageIndex = 0;
          this.tbPrintSet.ImageIndex = 1;
          this.tbNew.ImageIndex = 2;
          this.tbEdit.ImageIndex = 3;
          this.tbDelete.ImageIndex = 4;
          this.tbFind.ImageIndex = 5;
          this.tbFilter.ImageIndex = 6;
          this.tbSort.ImageIndex = 7;
          this.tbShowColumn.ImageIndex = 8;
          this.tbRefresh.ImageIndex = 9;            
          this.toolBar.ResumeLayout();
          this.toolBar.Refresh();
          picProgress.Image = (System.Drawing.Image)WinFormsResourceService.GetBitmap("picProgress.Image");
      }


      /// <summary>
      /// Runs on the worker thread and must not touch controls. The query always ends in "Order by
      /// Employee.Code" after the appended condition.
      /// </summary>
      private void bgLoadDb_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
          string sqlselect = "";

          sqlselect +="SELECT Employee.*,fGetFda.FullPath AS Fda, fGetFda.Code AS FdaCode,fGetDistrict.FullPath AS District,fGetDistrict.Code As DistrictCode,EmployeeType.Name AS EmployeeType ";
          sqlselect += "FROM Employee INNER JOIN ";  
          sqlselect += "EmployeeType ON EmployeeType.EmployeeTypeID=Employee.EmployeeTypeID ";
          sqlselect += "INNER JOIN fGetFda("+ parameFda + ") fGetFda ON fGetFda.FdaID=Employee.FdaID ";
          sqlselect += "INNER JOIN fGetDistrict(" + LoginInfo.DistrictID + ") fGetDistrict ON fGetDistrict.DistrictID = Employee.DistrictID ";
          sqlselect += "Where 1=1 ";
          sqlselect += condition + " Order by Employee.Code ";

          string strMess = null;
          // Throwing here makes the worker report the message through e.Error in
          // bgLoadDb_RunWorkerCompleted.
          if (!WebUtility.erpweb.LoadDBdata(sqlselect, "Employee", out ds, out strMess)) throw new Exception(strMess);
      }
      /// <summary>
      /// Runs on the UI thread. It binds DefaultView, so DataSource is a DataView, which
      /// tbDelete_Click casts to. The spinner is hidden on success and on error.
      /// </summary>
      private void bgLoadDb_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
          if (e.Error == null) {
              this.dgGrid.DataSource = this.ds.Tables["Employee"].DefaultView;
          }
          else {
              MessageBox.Show(e.Error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          this.picProgress.Visible = false;
      }
      /// <summary>
      /// RunWorkerAsync throws if the worker is busy, so a refresh requested during a load is
      /// dropped. picProgress stays visible until the completion handler hides it.
      /// </summary>
      private void LoadDb() {
          if (!this.bgLoadDb.IsBusy) {
              this.picProgress.Visible = true;
              this.bgLoadDb.RunWorkerAsync();
          }
      }

      #endregion 

      #region 事件
      /// <summary>
      /// OrderByField receives the grid itself, so it is not opened while a load may replace the
      /// grid's data.
      /// </summary>
      private void tbSort_Click(object sender, EventArgs e) {
          if (this.bgLoadDb.IsBusy) 
              return;
          if ((this.childForm != null) && !this.childForm.IsDisposed) 
              return;
          this.childForm = new QuadeTra.SharedWinForm.OrderByField(this.dgGrid);
          this.childForm.Show(this);
      }
      private void tbShowColumn_Click(object sender, EventArgs e)
      {
            if ((childForm != null) && !childForm.IsDisposed) return;
            childForm = new QuadeTra.SharedWinForm.ShowColumn(dgGrid, this.Name);
            childForm.Show(this);
      }

      private void tbRefresh_Click(object sender, EventArgs e) {
          if ((this.childForm != null) && !this.childForm.IsDisposed) return;
          this.LoadDb();
      }

      /// <summary>
      /// The shared findTool is not tracked by childForm, so it can be open alongside a child
      /// window. Employee_Leave hides it.
      /// </summary>
      private void tbFind_Click(object sender, EventArgs e) {
          QuadeTra.SharedWinForm.Utility.findTool.DgGrid = this.dgGrid;
            QuadeTra.SharedWinForm.Utility.findTool.Show();
      }

       /// <summary>
       /// New needs data already bound; the first argument true distinguishes it from Edit, which
       /// passes false.
       /// </summary>
       private void tbNew_Click(object sender, EventArgs e) {
          if (dgGrid.DataSource == null) return;
          if ((childForm != null) && !childForm.IsDisposed) return;
          childForm = new EmployeeChild(true, ref dgGrid, ref FdaName, "人员信息");
          childForm.Show(this);
      }

      private void tbEdit_Click(object sender, EventArgs e) {
          if ((this.dgGrid.DataSource == null) || (this.dgGrid.Rows.Count==0)) return;
          if ((childForm != null) && !childForm.IsDisposed) return;
          childForm = new EmployeeChild(false, ref dgGrid, ref FdaName, "人员信息");
          childForm.Show(this);
      }

      /// <summary>
      /// The grid's current row index is used directly as the DataView index for both the name
      /// prompt and the key. The local row is removed only after the remote delete succeeds.
      /// AcceptChanges then drops it from the table, not just marks it as deleted.
      /// </summary>
      private void tbDelete_Click(object sender, EventArgs e) {
            if ((this.dgGrid.DataSource == null) || (this.dgGrid.Rows.Count == 0)) return;
            if ((childForm != null) && !childForm.IsDisposed) return;
            if (MessageBox.Show("是否删除《" + ((DataView)dgGrid.DataSource)[dgGrid.CurrentCell.RowIndex]["Name"].ToString() + "》的这条记录?",
                "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                string strMess = "";

               if (QuadeTra.CommonWeb.WebUtility.erpweb.DeleteOneKeyRecord(((DataView)dgGrid.DataSource)[dgGrid.CurrentCell.RowIndex]["EmployeeID"], "Employee", "EmployeeID",out strMess)) {
                    ((DataView)dgGrid.DataSource).Delete(dgGrid.CurrentCell.RowIndex);
                    ((DataView)dgGrid.DataSource).Table.AcceptChanges();
                }
                else {
                    MessageBox.Show(strMess, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
      }

      #endregion

      /// <summary>
      /// Modal dialog that edits dicFilter in place. On OK the label, parameFda and condition are
      /// rebuilt from the dictionary. An empty dictionary resets to the login agency with no
      /// condition.
      /// </summary>
      private void tbFilter_Click(object sender, EventArgs e) {
          EmployeeFilter frm = new EmployeeFilter(ref dicFilter);
          DialogResult result = frm.ShowDialog();
          frm.Dispose();
          if (result == DialogResult.OK) {

              lblMess.Text = "";
              if (dicFilter.Count == 0) {
                  condition = "";
                  parameFda = LoginInfo.FdaID.ToString();
                  LoadDb();
                  return;
              }

              // A "Fda" entry changes the function argument rather than the WHERE text; without
              // one the login agency applies.
              parameFda = LoginInfo.FdaID.ToString();
              condition = " And ";

              foreach (KeyValuePair<string, ClsFilter> kvp in dicFilter) {
                  switch (kvp.Key) {
                      case "Fda":
                          lblMess.Text += "药监局:" + kvp.Value.Text + " ";
                          parameFda = kvp.Value.Value1.ToString();
                          break;
                      case "EmployeeType":
                          lblMess.Text += "人员类型:" + kvp.Value.Text + " "; 
                          condition += "(Employee.EmployeeTypeID = " + kvp.Value.Value1.ToString() + ") And ";
                          break;
                      case "AppointmentDate":
                          lblMess.Text += "聘任日期:" + String.Format("{0:D}", (DateTime)(kvp.Value.Value1))
                              + "-" + String.Format("{0:D}", (DateTime)(kvp.Value.Value2)); 
                          // The upper bound is Value2 plus one day minus one millisecond, so
                          // records appointed at any time on the last chosen day still match.
                          condition += "(Employee.AppointmentDate between '"
                              + String.Format("{0:MM/dd/yyyy HH:mm:ss}", (DateTime)(kvp.Value.Value1)) + "' And '"
                              + String.Format("{0:MM/dd/yyyy HH:mm:ss}", ((DateTime)(kvp.Value.Value2)).AddDays(1).AddMilliseconds(-1)) + "') And ";
                          break;
                  }
              }
              // Drops the trailing "And " (4 characters). With only a Fda entry, " And " becomes "
              // ", which still follows "Where 1=1" validly.
              condition = condition.Substring(0,condition.Length -4);
              LoadDb();
              return;
          }
          frm.Close();
      }

      /// <summary>
      /// Saves the layout under this.Name on each width change once setup is done.
      /// </summary>
      private void dgGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
          if (!this.initState) 
              Utility.SaveGridColumn(ref this.dgGrid, this.Name);
      }

      /// <summary>
      /// Paints row numbers into the 30-pixel row header.
      /// </summary>
      private void dgGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
      {
          Utility.ShowGridRowNumber(this.dgGrid, e);
      }

      /// <summary>
      /// Hiding the control disposes the child window, while Leave and Enter only hide and re-show
      /// it.
      /// </summary>
      private void Employee_VisibleChanged(object sender, EventArgs e) {
          if ((childForm != null) && !this.Visible && !childForm.IsDisposed) {
              childForm.Dispose();
          }
      }

      /// <summary>
      /// Hides the child window and the shared find tool when focus moves away from this control.
      /// </summary>
      private void Employee_Leave(object sender, EventArgs e)
      {
          if (childForm != null && !childForm.IsDisposed) {
              childForm.Visible = false;
          }
          if (Utility.findTool.Visible)
          {
              Utility.findTool.Visible = false;
          }
      }

      private void Employee_Enter(object sender, EventArgs e)
      {
          // Only childForm is re-shown; the find tool stays hidden until Find is clicked again.
          if (childForm != null && !childForm.IsDisposed) {
              childForm.Visible = true;
          }
      }

      /// <summary>
      /// Setup is left to the first timer tick, so it runs after Load has returned.
      /// </summary>
      private void Employee_Load(object sender, EventArgs e)
      {
          timer1.Enabled = true;
      }

      private void timer1_Tick(object sender, EventArgs e)
      {
          // Disabled first so the setup below runs only once.
          timer1.Enabled = false;
          SetToolBitMap();
          SetupGrid();

          condition = "";
          // Starts with the login agency and no condition, as a filter dialog closed with an empty
          // dictionary does.
          parameFda = LoginInfo.FdaID.ToString();
          LoadDb();
      }
   }
}
