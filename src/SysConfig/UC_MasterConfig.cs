/*
 * Shows the SysMaster table as a paged grid and lets the user add, edit or delete one merchant row
 * from a menu. BindData counts every row through the BLL, gives that count to the pager, builds a
 * one-page SQL query with FastPaging and binds the resulting DataTable to the grid. Load, page
 * changes, a successful delete and the child form's refresh callback all reload through it. Add
 * and edit open a modal Form_MasterAddEdit that calls back into ThisRefresh, while delete asks for
 * confirmation and passes a delete statement plus a log entry to the log BLL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using JiGuang.PersonalEdition;
using JiGuangPE.Common;
using JiGuangPE.Model;
using JiGuangPE.BLL;
using JiGuangPE.DBUtility;
using System.Collections;
using WHC.Pager.WinControl;

namespace JiGuang.PersonalEdition.UC.SysConfig
{
    public partial class UC_MasterConfig : UserControl
    {
        public UC_MasterConfig()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns the runtime type name, here "UC_MasterConfig", which Load passes to UCHelper to
        /// mark the main form's current position.
        /// </summary>
        public string CurrentText
        {
            get { return this.GetType().Name; }
        }

        /// 刷新商家管理界面
        protected void ThisRefresh(Form child)
        {

            // Page 1 is set before BindData, so the reload starts from the first page whatever
            // page the user had open.
            pager1.CurrentPageIndex = 1;

            BindData();

            // The callback closes the child form after reloading, which ends the ShowDialog call
            // in the menu handler.
            child.Close();
        }

        /// 网格查询条件
        protected void BindData()
        {  
            //记录数
            var recordCount = new JiGuangPE.BLL.SysMaster().GetList(string.Empty).Tables[0].Rows.Count;
            // The total comes from loading every SysMaster row and counting it; the pager needs it
            // before InitPageInfo and before the page query is built.
            pager1.RecordCount = recordCount;
            pager1.InitPageInfo();
            // The page query is built from page size, current page and total; with the designer's
            // PageSize of 12, page 2 asks for rows 13 to 24.
            string strSql = FastPaging.Paging(pager1.PageSize, pager1.CurrentPageIndex, pager1.RecordCount, "*", "MasterID", "SysMaster", true, "");
            var dt = DbHelperOleDb.Query(strSql).Tables[0];
            // Grid columns pick up fields by DataPropertyName, so the query result must contain
            // MasterID, MasterName, CompName, Abbreviate, WebSite and EMAIL.
            dataGridView1.DataSource = dt;
        }
        private void UC_MasterConfig_Load(object sender, EventArgs e)
        {
            this.Dock = DockStyle.Fill;
            this.ForeColor = Color.Black;
            UCHelper help = new UCHelper();
            help.SetMainFormCurrentPosition(this, this.CurrentText);
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("MasterName", "商家名称");
            // The dictionary maps the MasterName field to its display header for the shared grid
            // styling helper.
            UCHelper.DefaultDataGridViewStyle(dataGridView1, dict);
            BindData();
        }

        //根据选择的编辑类型，打开添加功能的窗体
        private void toolStrip_CreateTask_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The clicked item's Name, not its Text, selects the action, so renaming a menu item
            // in the designer stops its case below from matching.
            string linktext = e.ClickedItem.Name;

            // Add needs no selected row; edit and delete act on the selected merchant.
            DataRowView drv = dataGridView1.SelectedRows.Count > 0 ? dataGridView1.SelectedRows[0].DataBoundItem as DataRowView : null;

            #region 操作按钮
            Form_MasterAddEdit childform = new Form_MasterAddEdit();
            childform.RefreshHandle += new UCHelper.ParentFormRefreshHandle(ThisRefresh);
            // MasterID is read through ToString and int.Parse, so the cell must hold a whole
            // number within Int32 range.
            if (drv != null) childform.EditID = int.Parse(drv["MasterID"].ToString());

            switch (linktext)
            {
                case "toolStripButton_add":
                    childform.CurrentMode = UCHelper.ActionMode.Add;
                    // ShowDialog blocks until the form closes, so Dispose runs only after the user
                    // is done and ThisRefresh may already have reloaded the grid.
                    childform.ShowDialog();
                    childform.Dispose();
                    break;
                case "toolStripButton_edit":
                    childform.CurrentMode = UCHelper.ActionMode.Edit;
                    childform.ShowDialog();
                    childform.Dispose();
                    break;
                case "toolStripButton_delete":
               
                    // A row whose MasterName equals 总管理平台 is refused before any confirmation, so
                    // that entry cannot be removed from this screen.
                    if (drv["MasterName"].ToString().Equals("总管理平台"))
                    {
                        MessageBox.Show("总管理平台不可删除");
                    }
                    else
                    {
                        if (MessageBox.Show(string.Format("确定删除商家[{0}]", drv["MasterName"].ToString()), "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            //写入日志
                            ArrayList arrList = new ArrayList();
                            // The delete statement is queued in a list rather than run here;
                            // AddSysLog receives it with the log entry, and its boolean result
                            // decides which message appears.
                            string strSql = string.Format("delete from SysMaster where MasterID ={0}", int.Parse(drv["MasterID"].ToString()));
                            arrList.Add(strSql);
                            JiGuangPE.Model.SysLog syslog = new JiGuangPE.Model.SysLog();
                            // The log takes MasterID and ShopID from the current MasterInfo
                            // context, not from the deleted row, whose ID and name go into
                            // Content.
                            syslog.MasterID = MasterInfo.MasterID;
                            syslog.KeyWord = CommonEnumHelper.SysLogKeyWord.删除.ToString();
                            syslog.Content = string.Format("删除商家[{0}][{1}]", drv["MasterID"], drv["MasterName"]);
                            syslog.ShopID = MasterInfo.ShopID;
                            // The time is stored as text in year-month-day 24-hour form rather
                            // than as a DateTime.
                            syslog.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                            if (JiGuangPE.BLL.SysLog.AddSysLog(arrList, syslog))
                            {
                                MessageBox.Show("删除成功");
                                // After a delete the grid reloads on the current page index,
                                // unlike ThisRefresh, which resets to page 1.
                                this.BindData();
                            }
                            else
                            {
                                MessageBox.Show("删除失败！");
                            }
                        }
                    }
                    break;
            }
            #endregion
        }

        //点击翻页
        void pager1_PageChanged(object sender, EventArgs e)
        {
            // Each page change recounts all rows before loading the requested page, so the total
            // follows rows added or removed since the last load.
            BindData();
        }
       

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel_content;
        private System.Windows.Forms.MenuStrip toolStrip_Master;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_add;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_edit;
        private System.Windows.Forms.ToolStripMenuItem toolStripButton_delete;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel_bottom;
        private Pager pager1;
        /// <summary>
        /// Hidden from view; the handlers read MasterID from the bound DataRowView, not from this
        /// column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn MasterID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MasterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CompName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Abbreviate;
        private System.Windows.Forms.DataGridViewTextBoxColumn WebSite;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMAIL;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here; base.Dispose disposes the
            // child controls in the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_top = new System.Windows.Forms.Panel();
            this.toolStrip_Master = new System.Windows.Forms.MenuStrip();
            this.toolStripButton_add = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_content = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.MasterID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MasterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Abbreviate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WebSite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMAIL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.pager1 = new WHC.Pager.WinControl.Pager();
            this.panel_top.SuspendLayout();
            this.toolStrip_Master.SuspendLayout();
            this.panel_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.toolStrip_Master);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(581, 50);
            this.panel_top.TabIndex = 0;
            // 
            // toolStrip_Master
            // 
            this.toolStrip_Master.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip_Master.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_Master.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_add,
            this.toolStripButton_edit,
            this.toolStripButton_delete});
            this.toolStrip_Master.Location = new System.Drawing.Point(4, 13);
            this.toolStrip_Master.Name = "toolStrip_Master";
            this.toolStrip_Master.Size = new System.Drawing.Size(131, 24);
            this.toolStrip_Master.TabIndex = 4;
            this.toolStrip_Master.Text = "addTask";
            this.toolStrip_Master.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip_CreateTask_ItemClicked);
            // 
            // toolStripButton_add
            // 
            this.toolStripButton_add.Name = "toolStripButton_add";
            this.toolStripButton_add.Size = new System.Drawing.Size(41, 20);
            this.toolStripButton_add.Text = "添加";
            // 
            // toolStripButton_edit
            // 
            this.toolStripButton_edit.Name = "toolStripButton_edit";
            this.toolStripButton_edit.Size = new System.Drawing.Size(41, 20);
            this.toolStripButton_edit.Text = "编辑";
            // 
            // toolStripButton_delete
            // 
            this.toolStripButton_delete.Name = "toolStripButton_delete";
            this.toolStripButton_delete.Size = new System.Drawing.Size(41, 20);
            this.toolStripButton_delete.Text = "删除";
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.dataGridView1);
            this.panel_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_content.Location = new System.Drawing.Point(0, 50);
            this.panel_content.Name = "panel_content";
            this.panel_content.Size = new System.Drawing.Size(581, 305);
            this.panel_content.TabIndex = 1;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MasterID,
            this.MasterName,
            this.CompName,
            this.Abbreviate,
            this.WebSite,
            this.EMAIL});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(581, 305);
            this.dataGridView1.TabIndex = 0;
            // 
            // MasterID
            // 
            this.MasterID.DataPropertyName = "MasterID";
            this.MasterID.HeaderText = "系统编号";
            this.MasterID.Name = "MasterID";
            this.MasterID.Visible = false;
            // 
            // MasterName
            // 
            this.MasterName.DataPropertyName = "MasterName";
            this.MasterName.HeaderText = "商家名称";
            this.MasterName.Name = "MasterName";
            // 
            // CompName
            // 
            this.CompName.DataPropertyName = "CompName";
            this.CompName.HeaderText = "公司名称";
            this.CompName.Name = "CompName";
            // 
            // Abbreviate
            // 
            this.Abbreviate.DataPropertyName = "Abbreviate";
            this.Abbreviate.HeaderText = "简称";
            this.Abbreviate.Name = "Abbreviate";
            // 
            // WebSite
            // 
            this.WebSite.DataPropertyName = "WebSite";
            this.WebSite.HeaderText = "网址";
            this.WebSite.Name = "WebSite";
            // 
            // EMAIL
            // 
            this.EMAIL.DataPropertyName = "EMAIL";
            this.EMAIL.HeaderText = "邮箱";
            this.EMAIL.Name = "EMAIL";
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.pager1);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 305);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(581, 50);
            this.panel_bottom.TabIndex = 2;
            // 
            // pager1
            // 
            this.pager1.CurrentPageIndex = 1;
            this.pager1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pager1.Location = new System.Drawing.Point(3, 8);
            this.pager1.Name = "pager1";
            this.pager1.PageSize = 12;
            this.pager1.RecordCount = 0;
            this.pager1.Size = new System.Drawing.Size(457, 35);
            this.pager1.TabIndex = 0;
            this.pager1.PageChanged += new WHC.Pager.WinControl.PageChangedEventHandler(this.pager1_PageChanged);
            // 
            // UC_MasterConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_content);
            this.Controls.Add(this.panel_top);
            this.Name = "UC_MasterConfig";
            this.Size = new System.Drawing.Size(581, 355);
            this.Load += new System.EventHandler(this.UC_MasterConfig_Load);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.toolStrip_Master.ResumeLayout(false);
            this.toolStrip_Master.PerformLayout();
            this.panel_content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel_bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
