/*
 * Shows consume records from the Admin_Consume table in a grid, with filters, paging and export to
 * Excel. GetCondition turns the account, name and date inputs into one WHERE clause. BindData uses
 * that clause twice: once without paging, to fill ExcelData and give the pager its record count,
 * and again through FastPaging for the rows of the current page. Load, the query button and page
 * changes all rebind. Export writes ExcelData, so it holds every filtered row from the last bind,
 * not just the page on screen.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using JiGuangPE.DBUtility;
using System.Xml;

namespace JiGuang.PersonalEdition.UC.Consume
{
    /// <summary>
    /// 消费记录
    /// </summary>
    public partial class UC_ConsumeLog : UserControl
    {
        public UC_ConsumeLog()
        {
            InitializeComponent();
        }

        #region 私有方法

        /// <summary>
        /// 绑定消费记录信息
        /// </summary>
        protected void BindData()
        {
            // Turned off so the grid shows only the designer's columns, each bound by
            // DataPropertyName.
            dgvConsumeLog.AutoGenerateColumns = false;
            string condition = GetCondition();

            ExcelData = new DataTable();
            DataView dv = DbHelperOleDb.Query(
                string.Format("SELECT consume.* From Admin_Consume consume {0}", condition)).Tables[0].DefaultView;
            // Keeps the ten listed columns in this order without removing duplicate rows; this
            // table is exactly what export writes.
            ExcelData = dv.ToTable(false, "ConsumeDate", "CustomerID", "ConsumeMoney", "DailyConsumeCount", "DailyConsumeMoney",
                "DailyBalance", "BeforeConsumeMoney", "AfterConsumeMoney", "OperateAdmin", "Remark");
            int totalcount = ExcelData.Rows.Count;
            // The count must be set before InitPageInfo and the paging query, which both rely on
            // it. For example, 30 matching rows at the designer's PageSize of 12 span three pages,
            // and the last page holds 6 rows.
            pager.RecordCount = totalcount;
            pager.InitPageInfo();
            // Builds the query for the current page with the same condition, ordered by
            // ConsumeLogID.
            string strSql = FastPaging.Paging(pager.PageSize, pager.CurrentPageIndex, pager.RecordCount, "*", "ConsumeLogID",
                "Admin_Consume consume", false, condition);
            DataTable dt = DbHelperOleDb.Query(strSql).Tables[0];
            dgvConsumeLog.DataSource = dt;

        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        protected string GetCondition()
        {

            // "1=1" lets each later clause start with "and" whether or not an earlier one was
            // added; with no inputs, every row matches.
            StringBuilder sb = new StringBuilder("where 1=1 ");
            if (!string.IsNullOrEmpty(txtAccount.Text))
            {
                // The emptiness check uses the untrimmed text, so a text of only spaces still adds
                // a clause with the pattern '%%'. Single quotes are doubled so they stay inside
                // the SQL literal.
                sb.AppendFormat(" and consume.CustomerID like '%{0}%'", txtAccount.Text.Trim().Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(txtCustomerName.Text))
            {
                sb.AppendFormat(" and consume.CustomerName like '%{0}%'", txtCustomerName.Text.Trim().Replace("'", "''"));
            }
            // Adds only a space; "view all" works through chkAll_Click clearing the text boxes
            // instead.
            if (chkAll.Checked)
            {
                sb.AppendFormat(" ");
            }
            // Only a ticked picker adds a bound; its text is in the yyyy-MM-dd custom format.
            if (dtpStart.Checked)
            {
                sb.AppendFormat(" and consume.ConsumeDate>='{0}'", dtpStart.Text);
            }
            if (dtpEnd.Checked)
            {
                // The end bound takes in the whole day shown: with the picker showing 2014-02-27,
                // records up to 2014-02-27 23:59:59 are included.
                sb.AppendFormat(" and consume.ConsumeDate<='{0} 23:59:59'", dtpEnd.Text);
            }
            return sb.ToString();
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_ConsumeLog_Load(object sender, EventArgs e)
        {
            this.Dock = DockStyle.Fill;
            this.ForeColor = Color.Black;
            UCHelper ucHelper = new UCHelper();
            ucHelper.SetMainFormCurrentPosition(this, this.CurrentText);

            Dictionary<string, string> dictHeader = new Dictionary<string, string>();
            dictHeader.Add("ConsumeDate", "Date");
            dictHeader.Add("CustomerID", "Number");
            dictHeader.Add("CustomerName", "Number");

            UCHelper.DefaultDataGridViewStyle(dgvConsumeLog, dictHeader);
            // Both pickers show today but are unticked, so the first load applies no date bound.
            dtpStart.Text = DateTime.Now.ToString("yyyy-MM-dd");
            dtpEnd.Text = DateTime.Now.ToString("yyyy-MM-dd");
            dtpStart.Checked = false;
            dtpEnd.Checked = false;
            BindData();
        }
        /// <summary>
        /// 根据查询条件查询记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 分页触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pager_PageChanged(object sender, EventArgs e)
        {
            // Each page change reruns both the count query and the page query.
            BindData();
        }

        /// <summary>
        /// 选择全部触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAll_Click(object sender, EventArgs e)
        {
            // Only ticking clears the boxes; the cleared filters take effect on the next query,
            // and unticking leaves the boxes empty.
            if (chkAll.Checked)
            {
                txtCustomerName.Text = string.Empty;
                txtAccount.Text = string.Empty;
            }
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = "Excel文件(*.xls)|*.xls";
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FilterIndex = 1;
            // The default name carries today's date; the dialog adds the .xls extension from the
            // filter.
            saveFileDialog.FileName = string.Format("消费记录_{0}", DateTime.Now.ToString("yyyy-MM-dd"));
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filepath = saveFileDialog.FileName;
                if (!string.IsNullOrEmpty(filepath))
                {
                    try
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        // The template's Observe_ConsumeList node is passed to NPOIHelper along
                        // with the data.
                        xmldoc.Load(ExportTemplateHelper.TemplatePath);
                        XmlNode tempNode = xmldoc.DocumentElement.SelectSingleNode("Observe_ConsumeList");
                        NPOIHelper.Export(ExcelData, tempNode, filepath);
                        MessageBox.Show("导出成功");
                    }
                    catch
                    {
                        // Any exception, including a failure to load the template, ends up here
                        // with the same message.
                        MessageBox.Show("导出失败,文件未生成，请关闭已打开文件。");
                    }
                }
            }
        }

        #endregion

    }
}
