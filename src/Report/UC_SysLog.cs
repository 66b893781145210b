/*
 * Lists rows from the sys_log table, filtered by a text match on Center and an optional date
 * range, shows one page of them in the grid, and can export the filtered set to an Excel file.
 * Loading the control, clicking the query button and changing the pager page all call BindData.
 * BindData builds the WHERE text with GetCondition, runs a full query that supplies the record
 * count and the export table, then runs a paged query for the grid. ExcelData keeps the last full
 * result, so an export writes whatever the most recent BindData produced.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using JiGuangPE.DBUtility;

namespace JiGuang.PersonalEdition.UC.Report
{
    public partial class UC_SysLog : UserControl
    {
        public UC_SysLog()
        {
            InitializeComponent();     
        }

        public string CurrentText
        {
            get { return "系统日志"; }
        }

        DataTable _table;  // 当前数据源
        
        public DataTable ExcelData
        {
            get { return _table; }
            set { _table = value; }
        }

        protected string GetCondition()
        {
            StringBuilder sb = new StringBuilder();
            // " 1 = 1 " lets every later clause start with AND, and with no filters set the WHERE
            // matches all rows.
            sb.Append(" 1 = 1 ");
            if (!string.IsNullOrEmpty(this.txbSearchCondition.Text))
            {
                // Doubling single quotes keeps a quote in the search text inside the SQL string
                // literal, e.g. O'Neil becomes O''Neil.
                sb.AppendFormat(" AND Center like '%{0}%' ", this.txbSearchCondition.Text.Replace("'", "''"));
            }
            if (dtTimeStart.Checked)
            {
                sb.AppendFormat(" AND [Time] >='{0}' ", dtTimeStart.Text);
            }
            if (dtTimeEnd.Checked)
            {
                // Appending 23:59:59 makes the end day inclusive, e.g. an end date of 2014-02-27
                // becomes '2014-02-27 23:59:59'.
                sb.AppendFormat(" AND [Time] <='{0} 23:59:59' ", dtTimeEnd.Text);
            }
            return sb.ToString();
        }

        protected void BindData()
        {
            string condition = GetCondition();

            ExcelData = new DataTable();
            // The full filtered result is cut down to four columns, and this one table serves as
            // both the record count and the Excel export data.
            ExcelData = DbHelperOleDb.Query(string.Format("SELECT * FROM sys_log WHERE {0}  ", condition)).Tables[0].DefaultView.ToTable(false, 
                                                                                                                                           new string[] { "Center", "CreateTime", "PerformTime", "Remark"});


            int totalCount = ExcelData.Rows.Count;
            // RecordCount is set and InitPageInfo is called before the paged query reads PageSize
            // and CurrentPageIndex.
            pager1.RecordCount = totalCount;
            pager1.InitPageInfo();

            
            // The same condition is reused here, so the grid shows one page of the rows that
            // ExcelData holds in full.
            string temSql = FastPaging.Paging(pager1.PageSize, pager1.CurrentPageIndex, pager1.RecordCount,
                "center, ComputerName, LoginName, IP, time,PerformTime,Remark,ID,`Class`,CreateTime,UserName", 
                "ID", "sys_log", false, condition);
            DataTable dtcust = DbHelperOleDb.Query(temSql).Tables[0];
            dgvShow.DataSource = dtcust;
        }

        private void UC_SysLog_Load(object sender, EventArgs e)
        {
            this.Dock = DockStyle.Fill;
            this.ForeColor = Color.Black;
            UCHelper ucHelper = new UCHelper();
            ucHelper.SetMainFormCurrentPosition(this, CurrentText);

            // Both pickers start unchecked, so the first load applies no date filter.
            this.dtTimeStart.Checked = false;
            this.dtTimeEnd.Checked = false;

            Dictionary<string, string> dicHide = new Dictionary<string, string>();
            dicHide.Add("UserName", "用户姓名");
            dicHide.Add("Date", "操作日期");
            dicHide.Add("Center", "操作内容");
            dicHide.Add("Remark", "备注");
            UCHelper.DefaultDataGridViewStyle(dgvShow, dicHide);

            BindData();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void pager1_PageChanged(object sender, EventArgs e)
        {
            BindData();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = "Excel文件|*.Xls";
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.FilterIndex = 1;
            // The default name is prefixed with the current time, e.g. "20140227160331 系统日志".
            saveFileDialog.FileName = string.Format("{0} 系统日志", DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog.FileName;
                if (!string.IsNullOrEmpty(fileName))
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        // Any failure while loading the template or writing the file is caught and
                        // shown as the failure message.
                        doc.Load(ExportTemplateHelper.TemplatePath);
                        XmlNode dataNode = doc.DocumentElement.SelectSingleNode("NPOITemplate2/DataTable");
                        NPOIHelper.Export(ExcelData, dataNode, fileName);

                        MessageBox.Show(@"导出Excel成功！");
                    }
                    catch
                    {
                        MessageBox.Show(@"导出Excel失败！");
                    }
                }
            }
        }
    }
}
