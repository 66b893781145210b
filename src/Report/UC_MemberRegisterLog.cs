/*
 * Shows rows of tb_MemberTransactions whose 类型 is 2 in a paged grid, filtered by an optional date
 * range, and can export them to an Excel file. The Load handler styles the grid, unchecks both
 * date pickers and calls BindData; the search button and pager page changes call BindData again.
 * BindData runs two queries with the same condition: one reads every matching row into m_ExcelData
 * to set the pager's record count and feed the export, and one fetches only the current page for
 * the grid. The export reads whatever m_ExcelData held after the last BindData.
 */
using JiGuangPE.DBUtility;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using WHC.Pager.WinControl;

namespace JiGuang.PersonalEdition.UC.Report
{
    /// <summary>
    /// 会员充值
    /// </summary>
    public class UC_MemberRegisterLog : UserControl
    {
        private IContainer components;
        private Panel pnlHead;
        private DataGridView m_DataGridView;
        private Panel pnlBottom;
        private Paway.Windows.Forms.QQButton btnSearch;
        private Label lblRegDateRange;
        private DateTimePicker begDate;
        private DateTimePicker endDate;
        private Label label2;
        private Pager _pagerCtrl;
        private DataGridViewTextBoxColumn colAutoID;
        private DataGridViewTextBoxColumn colMemCardNo;
        private DataGridViewTextBoxColumn colTotalMoney;
        private DataGridViewTextBoxColumn colRealMoney;
        private DataGridViewTextBoxColumn colAccountDate;
        private DataGridViewTextBoxColumn colAddMoneyDate;
        private DataGridViewTextBoxColumn colOperUserName;
        private DataGridViewTextBoxColumn colCashierDesk;
        private DataGridViewTextBoxColumn colBranchName;
        private DataGridViewTextBoxColumn colRemark;
        private Panel pnlContent;
        private Paway.Windows.Forms.QQButton btnExport;
        private SaveFileDialog saveFileDialog;
        /// <summary>
        /// Holds the full, unpaged result of the last BindData in nine columns; it is read by the
        /// export, never by the grid.
        /// </summary>
        private DataTable m_ExcelData;

        public UC_MemberRegisterLog()
        {
            base.Load += new EventHandler(this.MemberRegisterLog_Load);
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 布局
        /// <summary>
        /// Controls are added to the form as content, bottom, head; WinForms docks in reverse
        /// z-order, so pnlHead and pnlBottom claim their edges first and pnlContent fills what
        /// remains. The date pickers show check boxes, and GetCondition reads those check boxes.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(UC_MemberRegisterLog));
            this.pnlHead = new Panel();
            this.btnExport = new Paway.Windows.Forms.QQButton();
            this.btnSearch = new Paway.Windows.Forms.QQButton();
            this.lblRegDateRange = new Label();
            this.begDate = new DateTimePicker();
            this.endDate = new DateTimePicker();
            this.label2 = new Label();
            this.pnlBottom = new Panel();
            this._pagerCtrl = new Pager();
            this.m_DataGridView = new DataGridView();
            this.colAutoID = new DataGridViewTextBoxColumn();
            this.colMemCardNo = new DataGridViewTextBoxColumn();
            this.colTotalMoney = new DataGridViewTextBoxColumn();
            this.colRealMoney = new DataGridViewTextBoxColumn();
            this.colAccountDate = new DataGridViewTextBoxColumn();
            this.colAddMoneyDate = new DataGridViewTextBoxColumn();
            this.colOperUserName = new DataGridViewTextBoxColumn();
            this.colCashierDesk = new DataGridViewTextBoxColumn();
            this.colBranchName = new DataGridViewTextBoxColumn();
            this.colRemark = new DataGridViewTextBoxColumn();
            this.pnlContent = new Panel();
            this.saveFileDialog = new SaveFileDialog();
            this.pnlHead.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((ISupportInitialize)this.m_DataGridView).BeginInit();
            this.pnlContent.SuspendLayout();
            base.SuspendLayout();

            #region 头部
            this.pnlHead.Controls.Add(this.btnExport);
            this.pnlHead.Controls.Add(this.btnSearch);
            this.pnlHead.Controls.Add(this.lblRegDateRange);
            this.pnlHead.Controls.Add(this.begDate);
            this.pnlHead.Controls.Add(this.endDate);
            this.pnlHead.Controls.Add(this.label2);
            this.pnlHead.Dock = DockStyle.Top;
            this.pnlHead.Location = new Point(0, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new Size(0x2a8, 50);
            this.pnlHead.TabIndex = 0;

            this.btnExport.BackColor = Color.Transparent;
            this.btnExport.DownImage = (Image)manager.GetObject("btnExport.DownImage");
            this.btnExport.Image = null;
            this.btnExport.IsShowBorder = true;
            this.btnExport.Location = new Point(0x252, 13);
            this.btnExport.MoveImage = (Image)manager.GetObject("btnExport.MoveImage");
            this.btnExport.Name = "btnExport";
            this.btnExport.NormalImage = (Image)manager.GetObject("btnExport.NormalImage");
            this.btnExport.Size = new Size(0x4b, 0x1c);
            this.btnExport.TabIndex = 0x2c;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);

            this.btnSearch.BackColor = Color.Transparent;
            this.btnSearch.DownImage = (Image)manager.GetObject("btnSearch.DownImage");
            this.btnSearch.Image = null;
            this.btnSearch.IsShowBorder = true;
            this.btnSearch.Location = new Point(0x1f6, 13);
            this.btnSearch.MoveImage = (Image)manager.GetObject("btnSearch.MoveImage");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormalImage = (Image)manager.GetObject("btnSearch.NormalImage");
            this.btnSearch.Size = new Size(0x4b, 0x1c);
            this.btnSearch.TabIndex = 0x22;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);

            this.lblRegDateRange.AutoSize = true;
            this.lblRegDateRange.Location = new Point(15, 0x18);
            this.lblRegDateRange.Name = "lblRegDateRange";
            this.lblRegDateRange.Size = new Size(0x41, 12);
            this.lblRegDateRange.TabIndex = 0x1e;
            this.lblRegDateRange.Text = "登记日期：";

            this.begDate.CustomFormat = "yyyy-MM-dd";
            this.begDate.Format = DateTimePickerFormat.Custom;
            this.begDate.Location = new Point(0x62, 0x12);
            this.begDate.Name = "begDate";
            this.begDate.ShowCheckBox = true;
            this.begDate.Size = new Size(150, 0x15);
            this.begDate.TabIndex = 0x1f;
            this.begDate.Value = new DateTime(0x7de, 2, 27, 16, 3, 31, 0);

            this.endDate.CustomFormat = "yyyy-MM-dd";
            this.endDate.Format = DateTimePickerFormat.Custom;
            this.endDate.Location = new Point(0x150, 0x12);
            this.endDate.Name = "endDate";
            this.endDate.ShowCheckBox = true;
            this.endDate.Size = new Size(150, 0x15);
            this.endDate.TabIndex = 0x20;
            this.endDate.Value = new DateTime(0x7de, 2, 27, 16, 3, 43, 0);

            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x130, 0x18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x1d, 12);
            this.label2.TabIndex = 0x21;
            this.label2.Text = "到";
            #endregion

            #region 底部
            this.pnlBottom.Controls.Add(this._pagerCtrl);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 0x177);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(0x2a8, 50);
            this.pnlBottom.TabIndex = 2;

            this._pagerCtrl.CurrentPageIndex = 1;
            this._pagerCtrl.Cursor = Cursors.Hand;
            this._pagerCtrl.Location = new Point(3, 8);
            this._pagerCtrl.Name = "_pagerCtrl";
            this._pagerCtrl.PageSize = 12;
            this._pagerCtrl.RecordCount = 0;
            this._pagerCtrl.Size = new Size(0x1c8, 0x23);
            this._pagerCtrl.TabIndex = 0;
            this._pagerCtrl.PageChanged += new PageChangedEventHandler(this.Pagination_PageChanged);
            #endregion

            #region 内容
            this.m_DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DataGridView.Columns.AddRange(new DataGridViewColumn[] { this.colAutoID, this.colMemCardNo, this.colTotalMoney, 
                this.colRealMoney, this.colAccountDate, this.colAddMoneyDate, this.colOperUserName, this.colCashierDesk, this.colBranchName, this.colRemark });
            this.m_DataGridView.Dock = DockStyle.Fill;
            this.m_DataGridView.Location = new Point(0, 0);
            this.m_DataGridView.Name = "m_DataGridView";
            this.m_DataGridView.RowTemplate.Height = 0x17;
            this.m_DataGridView.Size = new Size(0x2a8, 0x145);
            this.m_DataGridView.TabIndex = 0;

            this.colAutoID.DataPropertyName = "AutoId";
            this.colAutoID.HeaderText = "AutoId";
            this.colAutoID.Name = "colAutoID";
            this.colAutoID.Visible = false;

            this.colMemCardNo.DataPropertyName = "卡号";
            this.colMemCardNo.HeaderText = "卡号";
            this.colMemCardNo.Name = "colMemCardNo";

            this.colTotalMoney.DataPropertyName = "充值金额";
            this.colTotalMoney.HeaderText = "充值金额";
            this.colTotalMoney.Name = "colTotalMoney";

            this.colRealMoney.DataPropertyName = "金额";
            this.colRealMoney.HeaderText = "金额";
            this.colRealMoney.Name = "colRealMoney";

            this.colAccountDate.DataPropertyName = "账期";
            this.colAccountDate.HeaderText = "账期";
            this.colAccountDate.Name = "colAccountDate";

            this.colAddMoneyDate.DataPropertyName = "充值时间";
            this.colAddMoneyDate.HeaderText = "充值时间";
            this.colAddMoneyDate.Name = "colAddMoneyDate";

            this.colOperUserName.DataPropertyName = "操作员";
            this.colOperUserName.HeaderText = "操作员";
            this.colOperUserName.Name = "colOperUserName";

            this.colCashierDesk.DataPropertyName = "充值柜台";
            this.colCashierDesk.HeaderText = "充值柜台";
            this.colCashierDesk.Name = "colCashierDesk";

            this.colBranchName.DataPropertyName = "充值门店编码";
            this.colBranchName.HeaderText = "充值门店编码";
            this.colBranchName.Name = "colBranchName";

            this.colRemark.DataPropertyName = "备注";
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "colRemark";

            this.pnlContent.Controls.Add(this.m_DataGridView);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(0, 50);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(0x2a8, 0x145);
            this.pnlContent.TabIndex = 3;
            #endregion

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;

            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlHead);
            this.Name = "UC_MemberRegisterLog";
            this.Size = new Size(0x2a8, 0x1a9);
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            ((ISupportInitialize)this.m_DataGridView).EndInit();
            this.pnlContent.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 功能窗体的标题。
        /// </summary>
        public string CurrentText
        {
            get
            {
                return "会员充值记录";
            }
        }

        /// <summary>
        /// Set by BindData and read by btnExport_Click, so an export always holds every row of the
        /// last query, not only the visible page.
        /// </summary>
        public DataTable ExcelData
        {
            get
            {
                return this.m_ExcelData;
            }
            set
            {
                this.m_ExcelData = value;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// The constant (0=0) gives a base that each optional date clause can extend with " and".
        /// With only the start picker checked, the result is the base plus one 充值时间&gt;= clause
        /// holding the picker's yyyy-MM-dd text.
        /// </summary>
        protected string GetCondition()
        {
            StringBuilder builder = new StringBuilder(" (0=0) and (类型=2)");
            if (this.begDate.Checked)
            {
                builder.AppendFormat(" and (充值时间>='{0}')", this.begDate.Text);
            }
            if (this.endDate.Checked)
            {
                // The picker text has no time, so appending 23:59:59 keeps records from anywhere
                // on the end day.
                builder.AppendFormat(" and (充值时间<='{0} 23:59:59')", this.endDate.Text);
            }
            return builder.ToString();
        }

        protected void BindData()
        {
            string condition = GetCondition(); 
            this.m_ExcelData = new DataTable();
            // The scalar subquery puts tb_MemberInfo.cardid under 卡号 in place of the stored card
            // number. The trailing * also returns the raw columns, including AutoId, which the
            // projection below keeps.
            DataView view = DbHelperOleDb.Query(string.Format(@"SELECT (select cardid from  tb_MemberInfo where tb_MemberTransactions.MemCardno=tb_MemberInfo.MemCardNo) AS 卡号,
    TotalMoney AS 充值金额,
    RealMoney AS 金额,
    AccountDate AS 账期,
    AddMoneyDate AS 充值时间,
    OperUserName AS 操作员,
    CashierDesk AS 充值柜台,
    BranchName AS 充值门店编码, Remark AS 备注,
    * FROM tb_MemberTransactions where {0}", condition)).Tables[0].DefaultView;
            // distinct is false, so all rows stay; only the nine listed columns are kept, in this
            // order, and 备注 is not among them.
            this.m_ExcelData = view.ToTable(false, new string[] { "AutoId", "卡号", "充值金额", "金额", "账期", "充值时间", "操作员", "充值柜台", "充值门店编码" });
            int totalCount = this.m_ExcelData.Rows.Count;
            // The count comes from the full result, so with the layout's page size of 12, thirty
            // rows make two full pages and a third page of 6.
            this._pagerCtrl.RecordCount = totalCount;
            this._pagerCtrl.InitPageInfo();
            // The grid page is loaded with "*"; tb_MemberTransactions also gives its columns under
            // the Chinese names the grid is bound to.
            string sql = FastPaging.Paging(this._pagerCtrl.PageSize, this._pagerCtrl.CurrentPageIndex, this._pagerCtrl.RecordCount, "*", "AutoId", "tb_MemberTransactions", false, condition);
            // Only this page is bound to the grid, while m_ExcelData keeps the whole set.
            DataTable dtData = DbHelperOleDb.Query(sql).Tables[0];
            this.m_DataGridView.DataSource = dtData;
        }

        private void MemberRegisterLog_Load(object sender, EventArgs e)
        {
            // Maps raw column names to the headers passed to the grid styling helper.
            Dictionary<string, string> translist = new Dictionary<string, string>();
            translist.Add("MemCardNo", "卡号");
            translist.Add("TotalMoney", "充值金额");
            translist.Add("RealMoney", "金额");
            translist.Add("AccountDate", "账期");
            translist.Add("AddMoneyDate", "充值时间");
            UCHelper.DefaultDataGridViewStyle(this.m_DataGridView, translist);
            this.Dock = DockStyle.Fill;
            this.ForeColor = Color.Black;
            UCHelper _helper = new UCHelper();
            _helper.SetMainFormCurrentPosition(this, CurrentText);
            // With both boxes unchecked, GetCondition adds no date clause, so the first load lists
            // every matching record whatever the pickers' values are.
            this.begDate.Checked = false;
            this.endDate.Checked = false;
            this.BindData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Rebinds with the current picker state and the pager's current page index.
            this.BindData();
        }

        private void Pagination_PageChanged(object sender, EventArgs e)
        {
            // The pager has already changed CurrentPageIndex, which BindData passes to the paging
            // query.
            this.BindData();
        }

        /// <summary>
        /// 本机文件导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            this.saveFileDialog.Filter = "Excel文件(*.xls)|*.xls";
            this.saveFileDialog.RestoreDirectory = true;
            this.saveFileDialog.FilterIndex = 1;
            // Suggests a name stamped with today's date as yyyyMMdd.
            this.saveFileDialog.FileName = string.Format("会员充值{0}", DateTime.Now.ToString("yyyyMMdd"));
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog.FileName;
                if (!string.IsNullOrEmpty(fileName))
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        // The column layout comes from the MemberTrans node of the XML template
                        // file and is passed to NPOIHelper with the full data table.
                        doc.Load(ExportTemplateHelper.TemplatePath);
                        XmlNode node = doc.DocumentElement.SelectSingleNode("MemberTrans");
                        NPOIHelper.Export(this.ExcelData, node, fileName);
                        MessageBox.Show("导出成功");
                    }
                    catch
                    {
                        // Any exception from loading the template or writing the file ends up here
                        // with the same message.
                        MessageBox.Show("导出失败，可能文件已被其他应用打开，\r\n请检查并重试");
                    }
                }
            }
        }
        #endregion

    }
}
