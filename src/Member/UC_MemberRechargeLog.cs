/*
 * Shows member recharge records in a paged grid, filtered by card number, an amount comparison and
 * an optional date range. Load sets the grid style and the default filter state, then calls
 * BindData. The Query button and every page change call BindData again, which rebuilds the
 * condition from the current control values each time. The condition is built as SQL text and used
 * for both the count query and the paged query, so the two always apply the same filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using JiGuangPE.Common;
using JiGuangPE.DBUtility;
using Paway.Windows.Forms;
using WHC.Pager.WinControl;

namespace JiGuang.PersonalEdition.UC.Member
{
    /// <summary>
    /// 会员充值记录
    /// </summary>
    public class UC_MemberRechargeLog : UserControl
    {
        #region 控件
        private IContainer components = null;
        private Panel panel1;
        private Pager pager1;
        private DataGridView dataGridView1;
        private QQButton btnQuery;
        private Label label4;
        private DateTimePicker dtpEndDate;
        private DateTimePicker dtpStartDate;
        private Label label3;
        private QQTextBoxEx txtMoney;
        private ComboBox cboOption;
        private Label label2;
        private QQTextBoxEx txtMaNo;
        private Label label1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private Panel panel2;
        private Panel panel3;
        #endregion

        #region 构造函数
        public UC_MemberRechargeLog()
        {
            InitializeComponent();
        }
        #endregion

        #region 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UC_MemberRechargeLog));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.btnQuery = new QQButton();
            this.label4 = new Label();
            this.dtpEndDate = new DateTimePicker();
            this.dtpStartDate = new DateTimePicker();
            this.label3 = new Label();
            this.txtMoney = new QQTextBoxEx();
            this.cboOption = new ComboBox();
            this.label2 = new Label();
            this.txtMaNo = new QQTextBoxEx();
            this.label1 = new Label();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.pager1 = new Pager();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtpEndDate);
            this.panel1.Controls.Add(this.dtpStartDate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtMoney);
            this.panel1.Controls.Add(this.cboOption);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtMaNo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(679, 100);
            this.panel1.TabIndex = 0;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = Color.Transparent;
            this.btnQuery.DownImage = ((Image)(resources.GetObject("btnQuery.DownImage")));
            this.btnQuery.Image = null;
            this.btnQuery.IsShowBorder = true;
            this.btnQuery.Location = new Point(497, 50);
            this.btnQuery.MoveImage = ((Image)(resources.GetObject("btnQuery.MoveImage")));
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.NormalImage = ((Image)(resources.GetObject("btnQuery.NormalImage")));
            this.btnQuery.Size = new Size(75, 28);
            this.btnQuery.TabIndex = 11;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(300, 63);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "至";
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy-MM-dd";
            this.dtpEndDate.Format = DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new Point(332, 59);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.ShowCheckBox = true;
            this.dtpEndDate.Size = new Size(150, 21);
            this.dtpEndDate.TabIndex = 9;
            this.dtpEndDate.Value = new DateTime(2014, 2, 27, 16, 3, 43, 0);
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.CustomFormat = "yyyy-MM-dd";
            this.dtpStartDate.Format = DateTimePickerFormat.Custom;
            this.dtpStartDate.Location = new Point(94, 59);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.ShowCheckBox = true;
            this.dtpStartDate.Size = new Size(150, 21);
            this.dtpStartDate.TabIndex = 8;
            this.dtpStartDate.Value = new DateTime(2014, 2, 27, 16, 3, 31, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(11, 63);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "充值日期：";
            // 
            // txtMoney
            // 
            this.txtMoney.BackColor = Color.Transparent;
            this.txtMoney.Icon = null;
            this.txtMoney.IconIsButton = false;
            this.txtMoney.IsPasswordChat = '\0';
            this.txtMoney.IsSystemPasswordChar = false;
            this.txtMoney.Lines = new string[0];
            this.txtMoney.Location = new Point(381, 16);
            this.txtMoney.MaxLength = 32767;
            this.txtMoney.MinimumSize = new Size(20, 24);
            this.txtMoney.Multiline = false;
            this.txtMoney.Name = "txtMoney";
            this.txtMoney.ReadOnly = false;
            this.txtMoney.ScrollBars = ScrollBars.None;
            this.txtMoney.Size = new Size(101, 24);
            this.txtMoney.TabIndex = 6;
            this.txtMoney.TextAlign = HorizontalAlignment.Left;
            this.txtMoney.WaterColor = Color.DarkGray;
            this.txtMoney.WaterText = "";
            this.txtMoney.WordWrap = true;
            // 
            // cboOption
            // 
            this.cboOption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboOption.FormattingEnabled = true;
            this.cboOption.Items.AddRange(new object[] {
            "=",
            ">",
            "<"});
            this.cboOption.Location = new Point(332, 20);
            this.cboOption.Name = "cboOption";
            this.cboOption.Size = new Size(43, 20);
            this.cboOption.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(264, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "充值金额：";
            // 
            // txtMaNo
            // 
            this.txtMaNo.BackColor = Color.Transparent;
            this.txtMaNo.Icon = null;
            this.txtMaNo.IconIsButton = false;
            this.txtMaNo.IsPasswordChat = '\0';
            this.txtMaNo.IsSystemPasswordChar = false;
            this.txtMaNo.Lines = new string[0];
            this.txtMaNo.Location = new Point(93, 16);
            this.txtMaNo.MaxLength = 32767;
            this.txtMaNo.MinimumSize = new Size(20, 24);
            this.txtMaNo.Multiline = false;
            this.txtMaNo.Name = "txtMaNo";
            this.txtMaNo.ReadOnly = false;
            this.txtMaNo.ScrollBars = ScrollBars.None;
            this.txtMaNo.Size = new Size(150, 24);
            this.txtMaNo.TabIndex = 3;
            this.txtMaNo.TextAlign = HorizontalAlignment.Left;
            this.txtMaNo.WaterColor = Color.DarkGray;
            this.txtMaNo.WaterText = "";
            this.txtMaNo.WordWrap = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(71, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "会员卡号：";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(115, 200, 36);
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(679, 304);
            this.dataGridView1.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "vipcardcode";
            this.Column1.HeaderText = "会员卡号";
            this.Column1.Name = "Column1";
            this.Column1.Width = 120;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "vipname";
            this.Column2.HeaderText = "会员姓名";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "money";
            this.Column3.HeaderText = "充值金额";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "givemoney";
            this.Column4.HeaderText = "赠送金额";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.DataPropertyName = "operator";
            this.Column5.HeaderText = "操作员";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DataPropertyName = "rechargedate";
            this.Column6.HeaderText = "充值日期";
            this.Column6.Name = "Column6";
            this.Column6.Width = 120;
            // 
            // Column7
            // 
            this.Column7.DataPropertyName = "remark";
            this.Column7.HeaderText = "备注";
            this.Column7.Name = "Column7";
            // 
            // pager1
            // 
            this.pager1.CurrentPageIndex = 1;
            this.pager1.Cursor = Cursors.Hand;
            this.pager1.Location = new Point(62, 8);
            this.pager1.Name = "pager1";
            this.pager1.PageSize = 12;
            this.pager1.RecordCount = 0;
            this.pager1.Size = new Size(459, 35);
            this.pager1.TabIndex = 1;
            this.pager1.PageChanged += new PageChangedEventHandler(this.pager1_PageChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pager1);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 404);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(679, 50);
            this.panel2.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 100);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(679, 304);
            this.panel3.TabIndex = 3;
            // 
            // UC_MemberRechargeLog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "UC_MemberRechargeLog";
            this.Size = new Size(679, 454);
            this.Load += new EventHandler(this.UC_MemberRechargeLog_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region CurrentText
        /// <summary>
        /// 当前窗体菜单位置文本
        /// </summary>
        public string CurrentText
        {
            get { return "会员充值记录"; }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 绑定数据
        /// </summary>
        protected void BindData()
        {
            // Only the seven designer columns show, each matched to a result field by its
            // DataPropertyName.
            dataGridView1.AutoGenerateColumns = false;
            string condition = GetCondition();
            string sqlCount = string.Format(StandardSQLStr.Count, condition);

            // The record total is the row count of the table that the count query returns.
            int RecorderCount = DbHelperOleDb.Query(sqlCount).Tables[0].Rows.Count;
            pager1.RecordCount = RecorderCount;
            // RecordCount is set first so the Paging call below reads the new total.
            pager1.InitPageInfo();

            string sql = FastPaging.Paging(pager1.PageSize, pager1.CurrentPageIndex, pager1.RecordCount, JPESelectString.会员充值记录,
                JPEOrderString.会员充值记录alias, JPELimitString.会员充值记录, false, condition);
            DataTable dt = DbHelperOleDb.Query(sql).Tables[0];
            dataGridView1.DataSource = dt;
        }
        protected string GetCondition()
        {
            // Each filter appends its own " and ..." clause to the base condition, so empty
            // filters add nothing.
            StringBuilder sb = new StringBuilder(StandardSQLStr.Condition);
            if (!string.IsNullOrEmpty(txtMaNo.Text))
            {
                // Single quotes are doubled to keep the text inside the literal. For example, a'b
                // becomes like '%a''b%'.
                sb.AppendFormat(" and vipcardcode like '%{0}%'", txtMaNo.Text.Replace("'", "''"));
            }
            if (!string.IsNullOrEmpty(txtMoney.Text))
            {
                decimal money = 0;
                // Amount text that does not parse as a decimal drops the amount filter without any
                // message.
                if (decimal.TryParse(txtMoney.Text, out money))
                {
                    // The operator is "=", ">" or "<" from the list. For example, 50 with ">"
                    // appends " and money > 50".
                    sb.AppendFormat(" and money {0} {1}", cboOption.SelectedItem, money);
                }
            }
            // An unchecked box leaves that end of the range open. Text follows the yyyy-MM-dd
            // custom format inside # date delimiters.
            if (dtpStartDate.Checked)
            {
                sb.AppendFormat(" and rechargedate >= #{0}#", dtpStartDate.Text);
            }
            if (dtpEndDate.Checked)
            {
                // Adding 23:59:59 keeps records from any time on the chosen end day.
                sb.AppendFormat(" and rechargedate <= #{0} 23:59:59#", dtpEndDate.Text);
            }
            return sb.ToString();
        }
        #endregion
        #region 窗体加载事件
        private void UC_MemberRechargeLog_Load(object sender, EventArgs e)
        {
            //设置窗体背景色
            Dictionary<string, string> ColorList = new Dictionary<string, string>();
            ColorList.Add("BackColor", "FFFFFF");
            // Applies the shared grid style with a white back color.
            UCHelper.DefaultDataGridViewStyle(dataGridView1, ColorList);
            this.Dock = DockStyle.Fill;
            this.ForeColor = Color.Black;
            UCHelper ucHelper = new UCHelper();
            ucHelper.SetMainFormCurrentPosition(this, CurrentText);

            // Selecting "=" up front means SelectedItem is set whenever an amount filter is built.
            cboOption.SelectedItem = cboOption.Items[0];
            // Both dates start unchecked, so the first load has no date filter.
            dtpStartDate.Checked = false;
            dtpEndDate.Checked = false;
            BindData();
        }
        #endregion
        #region 分页组件方法委托的实现
        private void pager1_PageChanged(object sender, EventArgs e)
        {
            // The new page index is applied with the filters currently in the controls.
            BindData();
        }
        #endregion
        #region 查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Re-binds with the new filters, keeping the pager's current page index.
            BindData();
        }
        #endregion
    }
}
