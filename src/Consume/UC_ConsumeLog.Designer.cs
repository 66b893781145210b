namespace JiGuang.PersonalEdition.UC.Consume
{
    /// <summary>
    /// 消费记录
    /// </summary>
    public partial class UC_ConsumeLog
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 获取界面显示的文本
        /// </summary>
        public string CurrentText
        {
            get { return "消费记录"; }
        }

        public System.Data.DataTable ExcelData
        {
            get { return excelData; }
            set { excelData = value; }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ConsumeLog));
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnExport = new Paway.Windows.Forms.QQButton();
            this.chkAll = new Paway.Windows.Forms.QQCheckBox();
            this.btnQuery = new Paway.Windows.Forms.QQButton();
            this.lblConsumeDate = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtCustomerName = new Paway.Windows.Forms.QQTextBoxEx();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.txtAccount = new Paway.Windows.Forms.QQTextBoxEx();
            this.lblAccount = new System.Windows.Forms.Label();
            this.dgvConsumeLog = new System.Windows.Forms.DataGridView();
            this.pager = new WHC.Pager.WinControl.Pager();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.colConsumeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsumeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsumeMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDailyConsumeCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDailyConsumeMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDailyBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBeforeConsumeMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAfterConsumeMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperateAdmin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsumeLog)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnExport);
            this.panelTop.Controls.Add(this.chkAll);
            this.panelTop.Controls.Add(this.btnQuery);
            this.panelTop.Controls.Add(this.lblConsumeDate);
            this.panelTop.Controls.Add(this.dtpStart);
            this.panelTop.Controls.Add(this.dtpEnd);
            this.panelTop.Controls.Add(this.lblTo);
            this.panelTop.Controls.Add(this.txtCustomerName);
            this.panelTop.Controls.Add(this.lblCustomer);
            this.panelTop.Controls.Add(this.txtAccount);
            this.panelTop.Controls.Add(this.lblAccount);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1004, 100);
            this.panelTop.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.DownImage = ((System.Drawing.Image)(resources.GetObject("btnExport.DownImage")));
            this.btnExport.Image = null;
            this.btnExport.IsShowBorder = true;
            this.btnExport.Location = new System.Drawing.Point(572, 54);
            this.btnExport.MoveImage = ((System.Drawing.Image)(resources.GetObject("btnExport.MoveImage")));
            this.btnExport.Name = "btnExport";
            this.btnExport.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnExport.NormalImage")));
            this.btnExport.Size = new System.Drawing.Size(75, 28);
            this.btnExport.TabIndex = 43;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.BackColor = System.Drawing.Color.Transparent;
            this.chkAll.Location = new System.Drawing.Point(482, 24);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(72, 16);
            this.chkAll.TabIndex = 20;
            this.chkAll.Text = "查看全部";
            this.chkAll.UseVisualStyleBackColor = false;
            this.chkAll.Click += new System.EventHandler(this.chkAll_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnQuery.DownImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.DownImage")));
            this.btnQuery.Image = null;
            this.btnQuery.IsShowBorder = true;
            this.btnQuery.Location = new System.Drawing.Point(482, 55);
            this.btnQuery.MoveImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.MoveImage")));
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.NormalImage")));
            this.btnQuery.Size = new System.Drawing.Size(75, 28);
            this.btnQuery.TabIndex = 19;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lblConsumeDate
            // 
            this.lblConsumeDate.AutoSize = true;
            this.lblConsumeDate.Location = new System.Drawing.Point(8, 65);
            this.lblConsumeDate.Name = "lblConsumeDate";
            this.lblConsumeDate.Size = new System.Drawing.Size(65, 12);
            this.lblConsumeDate.TabIndex = 15;
            this.lblConsumeDate.Text = "消费日期：";
            // 
            // dtpStart
            // 
            this.dtpStart.Checked = false;
            this.dtpStart.CustomFormat = "yyyy-MM-dd";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(91, 60);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.ShowCheckBox = true;
            this.dtpStart.Size = new System.Drawing.Size(150, 21);
            this.dtpStart.TabIndex = 16;
            this.dtpStart.Value = new System.DateTime(2014, 2, 27, 16, 3, 31, 0);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Checked = false;
            this.dtpEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(309, 60);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.ShowCheckBox = true;
            this.dtpEnd.Size = new System.Drawing.Size(150, 21);
            this.dtpEnd.TabIndex = 17;
            this.dtpEnd.Value = new System.DateTime(2014, 2, 27, 16, 3, 43, 0);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(277, 65);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(29, 12);
            this.lblTo.TabIndex = 18;
            this.lblTo.Text = "至：";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.BackColor = System.Drawing.Color.Transparent;
            this.txtCustomerName.Icon = null;
            this.txtCustomerName.IconIsButton = false;
            this.txtCustomerName.IsPasswordChat = '\0';
            this.txtCustomerName.IsSystemPasswordChar = false;
            this.txtCustomerName.Lines = new string[0];
            this.txtCustomerName.Location = new System.Drawing.Point(309, 20);
            this.txtCustomerName.MaxLength = 32767;
            this.txtCustomerName.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtCustomerName.Multiline = false;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.ReadOnly = false;
            this.txtCustomerName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCustomerName.Size = new System.Drawing.Size(150, 24);
            this.txtCustomerName.TabIndex = 3;
            this.txtCustomerName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCustomerName.WaterColor = System.Drawing.Color.DarkGray;
            this.txtCustomerName.WaterText = "";
            this.txtCustomerName.WordWrap = true;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(265, 29);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(41, 12);
            this.lblCustomer.TabIndex = 2;
            this.lblCustomer.Text = "客户：";
            // 
            // txtAccount
            // 
            this.txtAccount.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount.Icon = null;
            this.txtAccount.IconIsButton = false;
            this.txtAccount.IsPasswordChat = '\0';
            this.txtAccount.IsSystemPasswordChar = false;
            this.txtAccount.Lines = new string[0];
            this.txtAccount.Location = new System.Drawing.Point(91, 20);
            this.txtAccount.MaxLength = 32767;
            this.txtAccount.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtAccount.Multiline = false;
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.ReadOnly = false;
            this.txtAccount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtAccount.Size = new System.Drawing.Size(150, 24);
            this.txtAccount.TabIndex = 1;
            this.txtAccount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAccount.WaterColor = System.Drawing.Color.DarkGray;
            this.txtAccount.WaterText = "";
            this.txtAccount.WordWrap = true;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(32, 29);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(41, 12);
            this.lblAccount.TabIndex = 0;
            this.lblAccount.Text = "账号：";
            // 
            // dgvConsumeLog
            // 
            this.dgvConsumeLog.AllowUserToAddRows = false;
            this.dgvConsumeLog.AllowUserToDeleteRows = false;
            this.dgvConsumeLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvConsumeLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConsumeId,
            this.colConsumeDate,
            this.colCustomerID,
            this.colCustomerName,
            this.colConsumeMoney,
            this.colDailyConsumeCount,
            this.colDailyConsumeMoney,
            this.colDailyBalance,
            this.colBeforeConsumeMoney,
            this.colAfterConsumeMoney,
            this.colOperateAdmin,
            this.colRemark});
            this.dgvConsumeLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvConsumeLog.Location = new System.Drawing.Point(0, 0);
            this.dgvConsumeLog.Name = "dgvConsumeLog";
            this.dgvConsumeLog.RowHeadersVisible = false;
            this.dgvConsumeLog.RowTemplate.Height = 23;
            this.dgvConsumeLog.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgvConsumeLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvConsumeLog.Size = new System.Drawing.Size(1004, 308);
            this.dgvConsumeLog.TabIndex = 0;
            // 
            // pager
            // 
            this.pager.CurrentPageIndex = 1;
            this.pager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pager.Location = new System.Drawing.Point(23, 8);
            this.pager.Name = "pager";
            this.pager.PageSize = 12;
            this.pager.RecordCount = 0;
            this.pager.Size = new System.Drawing.Size(459, 35);
            this.pager.TabIndex = 1;
            this.pager.PageChanged += new WHC.Pager.WinControl.PageChangedEventHandler(this.pager_PageChanged);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.pager);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 408);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1004, 50);
            this.panelBottom.TabIndex = 2;
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.dgvConsumeLog);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(0, 100);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(1004, 308);
            this.panelGrid.TabIndex = 3;
            // 
            // colConsumeId
            // 
            this.colConsumeId.DataPropertyName = "ConsumeId";
            this.colConsumeId.HeaderText = "ConsumeId";
            this.colConsumeId.Name = "colConsumeId";
            this.colConsumeId.Visible = false;
            // 
            // colConsumeDate
            // 
            this.colConsumeDate.DataPropertyName = "ConsumeDate";
            this.colConsumeDate.HeaderText = "操作时间";
            this.colConsumeDate.Name = "colConsumeDate";
            // 
            // colCustomerID
            // 
            this.colCustomerID.DataPropertyName = "CustomerID";
            this.colCustomerID.HeaderText = "账户ID";
            this.colCustomerID.Name = "colCustomerID";
            // 
            // colCustomerName
            // 
            this.colCustomerName.DataPropertyName = "CustomerName";
            this.colCustomerName.HeaderText = "客户名称";
            this.colCustomerName.Name = "colCustomerName";
            // 
            // colConsumeMoney
            // 
            this.colConsumeMoney.DataPropertyName = "ConsumeMoney";
            this.colConsumeMoney.HeaderText = "消费金额";
            this.colConsumeMoney.Name = "colConsumeMoney";
            // 
            // colDailyConsumeCount
            // 
            this.colDailyConsumeCount.DataPropertyName = "DailyConsumeCount";
            this.colDailyConsumeCount.HeaderText = "当天消费次数";
            this.colDailyConsumeCount.Name = "colDailyConsumeCount";
            // 
            // colDailyConsumeMoney
            // 
            this.colDailyConsumeMoney.DataPropertyName = "DailyConsumeMoney";
            this.colDailyConsumeMoney.HeaderText = "当天消费总额";
            this.colDailyConsumeMoney.Name = "colDailyConsumeMoney";
            // 
            // colDailyBalance
            // 
            this.colDailyBalance.DataPropertyName = "DailyBalance";
            this.colDailyBalance.HeaderText = "当天账户余额";
            this.colDailyBalance.Name = "colDailyBalance";
            // 
            // colBeforeConsumeMoney
            // 
            this.colBeforeConsumeMoney.DataPropertyName = "BeforeConsumeMoney";
            this.colBeforeConsumeMoney.HeaderText = "消费前余额";
            this.colBeforeConsumeMoney.Name = "colBeforeConsumeMoney";
            // 
            // colAfterConsumeMoney
            // 
            this.colAfterConsumeMoney.DataPropertyName = "AfterConsumeMoney";
            this.colAfterConsumeMoney.HeaderText = "消费后余额";
            this.colAfterConsumeMoney.Name = "colAfterConsumeMoney";
            // 
            // colOperateAdmin
            // 
            this.colOperateAdmin.DataPropertyName = "OperateAdmin";
            this.colOperateAdmin.HeaderText = "操作员";
            this.colOperateAdmin.Name = "colOperateAdmin";
            // 
            // colRemark
            // 
            this.colRemark.DataPropertyName = "Remark";
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "colRemark";
            // 
            // UC_ConsumeLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelGrid);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Name = "UC_ConsumeLog";
            this.Size = new System.Drawing.Size(1004, 458);
            this.Load += new System.EventHandler(this.UC_ConsumeLog_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsumeLog)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private WHC.Pager.WinControl.Pager pager;
        private System.Windows.Forms.DataGridView dgvConsumeLog;
        private Paway.Windows.Forms.QQTextBoxEx txtCustomerName;
        private System.Windows.Forms.Label lblCustomer;
        private Paway.Windows.Forms.QQTextBoxEx txtAccount;
        private System.Windows.Forms.Label lblAccount;
        private Paway.Windows.Forms.QQButton btnQuery;
        private System.Windows.Forms.Label lblConsumeDate;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label lblTo;
        private Paway.Windows.Forms.QQCheckBox chkAll;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelGrid;
        private Paway.Windows.Forms.QQButton btnExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsumeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsumeDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsumeMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDailyConsumeCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDailyConsumeMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDailyBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBeforeConsumeMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAfterConsumeMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOperateAdmin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Data.DataTable excelData;
    }
}
