namespace JiGuang.PersonalEdition.UC.Report
{
    partial class UC_SysLog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SysLog));
            this.pnlHead = new System.Windows.Forms.Panel();
            this.btnExport = new Paway.Windows.Forms.QQButton();
            this.txbSearchCondition = new Paway.Windows.Forms.QQTextBoxEx();
            this.lblSearchMenu = new System.Windows.Forms.Label();
            this.btnQuery = new Paway.Windows.Forms.QQButton();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtTimeStart = new System.Windows.Forms.DateTimePicker();
            this.dtTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.dgvShow = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pager1 = new WHC.Pager.WinControl.Pager();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.pnlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShow)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.Controls.Add(this.btnExport);
            this.pnlHead.Controls.Add(this.txbSearchCondition);
            this.pnlHead.Controls.Add(this.lblSearchMenu);
            this.pnlHead.Controls.Add(this.btnQuery);
            this.pnlHead.Controls.Add(this.lblStartTime);
            this.pnlHead.Controls.Add(this.dtTimeStart);
            this.pnlHead.Controls.Add(this.dtTimeEnd);
            this.pnlHead.Controls.Add(this.lblEndTime);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(690, 100);
            this.pnlHead.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.DownImage = ((System.Drawing.Image)(resources.GetObject("btnExport.DownImage")));
            this.btnExport.Image = null;
            this.btnExport.IsShowBorder = true;
            this.btnExport.Location = new System.Drawing.Point(583, 59);
            this.btnExport.MoveImage = ((System.Drawing.Image)(resources.GetObject("btnExport.MoveImage")));
            this.btnExport.Name = "btnExport";
            this.btnExport.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnExport.NormalImage")));
            this.btnExport.Size = new System.Drawing.Size(75, 28);
            this.btnExport.TabIndex = 42;
            this.btnExport.Text = "导出Excel";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // txbSearchCondition
            // 
            this.txbSearchCondition.BackColor = System.Drawing.Color.Transparent;
            this.txbSearchCondition.Icon = null;
            this.txbSearchCondition.IconIsButton = false;
            this.txbSearchCondition.IsPasswordChat = '\0';
            this.txbSearchCondition.IsSystemPasswordChar = false;
            this.txbSearchCondition.Lines = new string[0];
            this.txbSearchCondition.Location = new System.Drawing.Point(98, 21);
            this.txbSearchCondition.MaxLength = 32767;
            this.txbSearchCondition.MinimumSize = new System.Drawing.Size(20, 24);
            this.txbSearchCondition.Multiline = false;
            this.txbSearchCondition.Name = "txbSearchCondition";
            this.txbSearchCondition.ReadOnly = false;
            this.txbSearchCondition.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txbSearchCondition.Size = new System.Drawing.Size(150, 24);
            this.txbSearchCondition.TabIndex = 41;
            this.txbSearchCondition.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txbSearchCondition.WaterColor = System.Drawing.Color.DarkGray;
            this.txbSearchCondition.WaterText = "";
            this.txbSearchCondition.WordWrap = true;
            // 
            // lblSearchMenu
            // 
            this.lblSearchMenu.AutoSize = true;
            this.lblSearchMenu.Location = new System.Drawing.Point(27, 30);
            this.lblSearchMenu.Name = "lblSearchMenu";
            this.lblSearchMenu.Size = new System.Drawing.Size(53, 12);
            this.lblSearchMenu.TabIndex = 40;
            this.lblSearchMenu.Text = "搜索条件";
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.Transparent;
            this.btnQuery.DownImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.DownImage")));
            this.btnQuery.Image = null;
            this.btnQuery.IsShowBorder = true;
            this.btnQuery.Location = new System.Drawing.Point(502, 59);
            this.btnQuery.MoveImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.MoveImage")));
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnQuery.NormalImage")));
            this.btnQuery.Size = new System.Drawing.Size(75, 28);
            this.btnQuery.TabIndex = 39;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(15, 70);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(65, 12);
            this.lblStartTime.TabIndex = 35;
            this.lblStartTime.Text = "操作时间从";
            // 
            // dtTimeStart
            // 
            this.dtTimeStart.CustomFormat = "yyyy-MM-dd";
            this.dtTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTimeStart.Location = new System.Drawing.Point(98, 65);
            this.dtTimeStart.Name = "dtTimeStart";
            this.dtTimeStart.ShowCheckBox = true;
            this.dtTimeStart.Size = new System.Drawing.Size(150, 21);
            this.dtTimeStart.TabIndex = 36;
            this.dtTimeStart.Value = new System.DateTime(2014, 2, 27, 16, 3, 31, 0);
            // 
            // dtTimeEnd
            // 
            this.dtTimeEnd.CustomFormat = "yyyy-MM-dd";
            this.dtTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTimeEnd.Location = new System.Drawing.Point(336, 65);
            this.dtTimeEnd.Name = "dtTimeEnd";
            this.dtTimeEnd.ShowCheckBox = true;
            this.dtTimeEnd.Size = new System.Drawing.Size(150, 21);
            this.dtTimeEnd.TabIndex = 37;
            this.dtTimeEnd.Value = new System.DateTime(2014, 2, 27, 16, 3, 43, 0);
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(304, 70);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(29, 12);
            this.lblEndTime.TabIndex = 38;
            this.lblEndTime.Text = "到：";
            // 
            // dgvShow
            // 
            this.dgvShow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5});
            this.dgvShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShow.Location = new System.Drawing.Point(0, 0);
            this.dgvShow.Name = "dgvShow";
            this.dgvShow.RowTemplate.Height = 23;
            this.dgvShow.Size = new System.Drawing.Size(690, 119);
            this.dgvShow.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "UserName";
            this.dataGridViewTextBoxColumn1.HeaderText = "用户姓名";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "CreateTime";
            this.dataGridViewTextBoxColumn2.HeaderText = "操作时间";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Center";
            this.dataGridViewTextBoxColumn3.HeaderText = "操作事件";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "PerformTime";
            this.dataGridViewTextBoxColumn4.HeaderText = "执行总共时间";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "Remark";
            this.dataGridViewTextBoxColumn5.HeaderText = "备注";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.pager1);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 219);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(690, 100);
            this.pnlBottom.TabIndex = 2;
            // 
            // pager1
            // 
            this.pager1.CurrentPageIndex = 1;
            this.pager1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pager1.Location = new System.Drawing.Point(3, 51);
            this.pager1.Name = "pager1";
            this.pager1.PageSize = 12;
            this.pager1.RecordCount = 0;
            this.pager1.Size = new System.Drawing.Size(458, 35);
            this.pager1.TabIndex = 0;
            this.pager1.PageChanged += new WHC.Pager.WinControl.PageChangedEventHandler(this.pager1_PageChanged);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.dgvShow);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 100);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(690, 119);
            this.pnlContent.TabIndex = 3;
            // 
            // UC_SysLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlHead);
            this.Name = "UC_SysLog";
            this.Size = new System.Drawing.Size(690, 319);
            this.Load += new System.EventHandler(this.UC_SysLog_Load);
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShow)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHead;
        private System.Windows.Forms.Panel pnlBottom;
        private WHC.Pager.WinControl.Pager pager1;
        private Paway.Windows.Forms.QQButton btnQuery;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtTimeStart;
        private System.Windows.Forms.DateTimePicker dtTimeEnd;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.DataGridView dgvShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private Paway.Windows.Forms.QQTextBoxEx txbSearchCondition;
        private System.Windows.Forms.Label lblSearchMenu;
        private Paway.Windows.Forms.QQButton btnExport;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
