namespace JiGuang.PersonalEdition.UC.Member
{
    partial class UC_MemberLevel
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_MemberLevel));
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.EditCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LevelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LevelPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LevelMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GetPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllowAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.EditMenuStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.ReturnMenuStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteMenuStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.pager1 = new WHC.Pager.WinControl.Pager();
            this.btnSave = new Paway.Windows.Forms.QQButton();
            this.btnDelAll = new Paway.Windows.Forms.QQButton();
            this.pInput = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.chkAllowAuto = new Paway.Windows.Forms.QQCheckBox();
            this.txtDiscount = new Paway.Windows.Forms.QQTextBoxEx();
            this.txtLevelMoney = new Paway.Windows.Forms.QQTextBoxEx();
            this.txtLevelPoint = new Paway.Windows.Forms.QQTextBoxEx();
            this.txtLevelName = new Paway.Windows.Forms.QQTextBoxEx();
            this.lblDicscount = new System.Windows.Forms.Label();
            this.lblGetPoint = new System.Windows.Forms.Label();
            this.lblLevelMoney = new System.Windows.Forms.Label();
            this.lblLevelPoint = new System.Windows.Forms.Label();
            this.lblLevelName = new System.Windows.Forms.Label();
            this.txtGetPoint = new Paway.Windows.Forms.QQTextBoxEx();
            this.lblTid = new System.Windows.Forms.Label();
            this.chkAll = new Paway.Windows.Forms.QQCheckBox();
            this.pDataGrid = new System.Windows.Forms.Panel();
            this.ctlPager = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.DataContextMenu.SuspendLayout();
            this.pInput.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pDataGrid.SuspendLayout();
            this.ctlPager.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EditCol,
            this.ID,
            this.LevelName,
            this.LevelPoint,
            this.LevelMoney,
            this.GetPoint,
            this.Discount,
            this.AllowAuto,
            this.CreateTime});
            this.dgvData.ContextMenuStrip = this.DataContextMenu;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(200)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvData.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(867, 231);
            this.dgvData.TabIndex = 0;
            this.dgvData.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvData_CellMouseDown);
            // 
            // EditCol
            // 
            this.EditCol.HeaderText = "";
            this.EditCol.Name = "EditCol";
            this.EditCol.Width = 20;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "Tid";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // LevelName
            // 
            this.LevelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LevelName.DataPropertyName = "LevelName";
            this.LevelName.HeaderText = "会员等级名称";
            this.LevelName.Name = "LevelName";
            // 
            // LevelPoint
            // 
            this.LevelPoint.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LevelPoint.DataPropertyName = "LevelPoint";
            this.LevelPoint.HeaderText = "等级所需积分";
            this.LevelPoint.Name = "LevelPoint";
            // 
            // LevelMoney
            // 
            this.LevelMoney.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LevelMoney.DataPropertyName = "LevelMoney";
            this.LevelMoney.HeaderText = "等级所需累计消费金额";
            this.LevelMoney.Name = "LevelMoney";
            // 
            // GetPoint
            // 
            this.GetPoint.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.GetPoint.DataPropertyName = "GetPoint";
            this.GetPoint.HeaderText = "每消费1元可获得的积分";
            this.GetPoint.Name = "GetPoint";
            // 
            // Discount
            // 
            this.Discount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Discount.DataPropertyName = "Discount";
            this.Discount.HeaderText = "消费折扣";
            this.Discount.Name = "Discount";
            // 
            // AllowAuto
            // 
            this.AllowAuto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AllowAuto.DataPropertyName = "AllowAuto";
            this.AllowAuto.HeaderText = "是否允许自动续费";
            this.AllowAuto.Name = "AllowAuto";
            // 
            // CreateTime
            // 
            this.CreateTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CreateTime.DataPropertyName = "CreateTime";
            this.CreateTime.HeaderText = "创建时间";
            this.CreateTime.Name = "CreateTime";
            // 
            // DataContextMenu
            // 
            this.DataContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteMenuStrip,
            this.EditMenuStrip,
            this.ReturnMenuStrip});
            this.DataContextMenu.Name = "DataContextMenu";
            this.DataContextMenu.Size = new System.Drawing.Size(143, 70);
            this.DataContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.DataContextMenu_ItemClicked);
            // 
            // EditMenuStrip
            // 
            this.EditMenuStrip.Name = "EditMenuStrip";
            this.EditMenuStrip.Size = new System.Drawing.Size(142, 22);
            this.EditMenuStrip.Text = "编辑会员等级";
            // 
            // ReturnMenuStrip
            // 
            this.ReturnMenuStrip.Name = "ReturnMenuStrip";
            this.ReturnMenuStrip.Size = new System.Drawing.Size(142, 22);
            this.ReturnMenuStrip.Text = "添加会员等级";
            // 
            // DeleteMenuStrip
            // 
            this.DeleteMenuStrip.Name = "DeleteMenuStrip";
            this.DeleteMenuStrip.Size = new System.Drawing.Size(142, 22);
            this.DeleteMenuStrip.Text = "删除会员等级";
            // 
            // pager1
            // 
            this.pager1.CurrentPageIndex = 1;
            this.pager1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pager1.Location = new System.Drawing.Point(68, 8);
            this.pager1.Name = "pager1";
            this.pager1.PageSize = 12;
            this.pager1.RecordCount = 0;
            this.pager1.Size = new System.Drawing.Size(461, 35);
            this.pager1.TabIndex = 1;
            this.pager1.PageChanged += new WHC.Pager.WinControl.PageChangedEventHandler(this.btnQuery_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DownImage = ((System.Drawing.Image)(resources.GetObject("btnSave.DownImage")));
            this.btnSave.Image = null;
            this.btnSave.IsShowBorder = true;
            this.btnSave.Location = new System.Drawing.Point(513, 112);
            this.btnSave.MoveImage = ((System.Drawing.Image)(resources.GetObject("btnSave.MoveImage")));
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnSave.NormalImage")));
            this.btnSave.Size = new System.Drawing.Size(77, 28);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelAll
            // 
            this.btnDelAll.BackColor = System.Drawing.Color.Transparent;
            this.btnDelAll.DownImage = ((System.Drawing.Image)(resources.GetObject("btnDelAll.DownImage")));
            this.btnDelAll.Image = null;
            this.btnDelAll.IsShowBorder = true;
            this.btnDelAll.Location = new System.Drawing.Point(68, 11);
            this.btnDelAll.MoveImage = ((System.Drawing.Image)(resources.GetObject("btnDelAll.MoveImage")));
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnDelAll.NormalImage")));
            this.btnDelAll.Size = new System.Drawing.Size(93, 28);
            this.btnDelAll.TabIndex = 4;
            this.btnDelAll.Text = "删除等级";
            this.btnDelAll.UseVisualStyleBackColor = false;
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // pInput
            // 
            this.pInput.Controls.Add(this.label7);
            this.pInput.Controls.Add(this.chkAllowAuto);
            this.pInput.Controls.Add(this.txtDiscount);
            this.pInput.Controls.Add(this.txtGetPoint);
            this.pInput.Controls.Add(this.txtLevelPoint);
            this.pInput.Controls.Add(this.txtLevelMoney);
            this.pInput.Controls.Add(this.lblDicscount);
            this.pInput.Controls.Add(this.lblGetPoint);
            this.pInput.Controls.Add(this.lblLevelMoney);
            this.pInput.Controls.Add(this.lblLevelPoint);
            this.pInput.Controls.Add(this.lblLevelName);
            this.pInput.Controls.Add(this.txtLevelName);
            this.pInput.Controls.Add(this.lblTid);
            this.pInput.Controls.Add(this.btnSave);
            this.pInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.pInput.Location = new System.Drawing.Point(0, 0);
            this.pInput.Name = "pInput";
            this.pInput.Size = new System.Drawing.Size(867, 150);
            this.pInput.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(479, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(155, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "(值介于0~1之间，如0.9)";
            // 
            // chkAllowAuto
            // 
            this.chkAllowAuto.AutoSize = true;
            this.chkAllowAuto.BackColor = System.Drawing.Color.Transparent;
            this.chkAllowAuto.Checked = true;
            this.chkAllowAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllowAuto.Location = new System.Drawing.Point(244, 122);
            this.chkAllowAuto.Name = "chkAllowAuto";
            this.chkAllowAuto.Size = new System.Drawing.Size(204, 16);
            this.chkAllowAuto.TabIndex = 16;
            this.chkAllowAuto.Text = "开启会员自动续费（根据积分）";
            this.chkAllowAuto.UseVisualStyleBackColor = false;
            // 
            // txtDiscount
            // 
            this.txtDiscount.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscount.Icon = null;
            this.txtDiscount.IconIsButton = false;
            this.txtDiscount.IsPasswordChat = '\0';
            this.txtDiscount.IsSystemPasswordChar = false;
            this.txtDiscount.Lines = new string[0];
            this.txtDiscount.Location = new System.Drawing.Point(353, 69);
            this.txtDiscount.MaxLength = 32767;
            this.txtDiscount.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtDiscount.Multiline = false;
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.ReadOnly = false;
            this.txtDiscount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtDiscount.Size = new System.Drawing.Size(120, 24);
            this.txtDiscount.TabIndex = 15;
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtDiscount.WaterColor = System.Drawing.Color.DarkGray;
            this.txtDiscount.WaterText = "";
            this.txtDiscount.WordWrap = true;
            // 
            // txtGetPoint
            // 
            this.txtGetPoint.BackColor = System.Drawing.Color.Transparent;
            this.txtGetPoint.Icon = null;
            this.txtGetPoint.IconIsButton = false;
            this.txtGetPoint.IsPasswordChat = '\0';
            this.txtGetPoint.IsSystemPasswordChar = false;
            this.txtGetPoint.Lines = new string[0];
            this.txtGetPoint.Location = new System.Drawing.Point(353, 22);
            this.txtGetPoint.MaxLength = 32767;
            this.txtGetPoint.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtGetPoint.Multiline = false;
            this.txtGetPoint.Name = "txtGetPoint";
            this.txtGetPoint.ReadOnly = false;
            this.txtGetPoint.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtGetPoint.Size = new System.Drawing.Size(120, 24);
            this.txtGetPoint.TabIndex = 14;
            this.txtGetPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtGetPoint.WaterColor = System.Drawing.Color.DarkGray;
            this.txtGetPoint.WaterText = "";
            this.txtGetPoint.WordWrap = true;
            // 
            // txtLevelPoint
            // 
            this.txtLevelPoint.BackColor = System.Drawing.Color.Transparent;
            this.txtLevelPoint.Icon = null;
            this.txtLevelPoint.IconIsButton = false;
            this.txtLevelPoint.IsPasswordChat = '\0';
            this.txtLevelPoint.IsSystemPasswordChar = false;
            this.txtLevelPoint.Lines = new string[0];
            this.txtLevelPoint.Location = new System.Drawing.Point(88, 117);
            this.txtLevelPoint.MaxLength = 32767;
            this.txtLevelPoint.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtLevelPoint.Multiline = false;
            this.txtLevelPoint.Name = "txtLevelPoint";
            this.txtLevelPoint.ReadOnly = false;
            this.txtLevelPoint.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLevelPoint.Size = new System.Drawing.Size(120, 24);
            this.txtLevelPoint.TabIndex = 13;
            this.txtLevelPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtLevelPoint.WaterColor = System.Drawing.Color.DarkGray;
            this.txtLevelPoint.WaterText = "";
            this.txtLevelPoint.WordWrap = true;
            // 
            // txtLevelMoney
            // 
            this.txtLevelMoney.BackColor = System.Drawing.Color.Transparent;
            this.txtLevelMoney.Icon = null;
            this.txtLevelMoney.IconIsButton = false;
            this.txtLevelMoney.IsPasswordChat = '\0';
            this.txtLevelMoney.IsSystemPasswordChar = false;
            this.txtLevelMoney.Lines = new string[0];
            this.txtLevelMoney.Location = new System.Drawing.Point(88, 69);
            this.txtLevelMoney.MaxLength = 32767;
            this.txtLevelMoney.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtLevelMoney.Multiline = false;
            this.txtLevelMoney.Name = "txtLevelMoney";
            this.txtLevelMoney.ReadOnly = false;
            this.txtLevelMoney.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLevelMoney.Size = new System.Drawing.Size(120, 24);
            this.txtLevelMoney.TabIndex = 12;
            this.txtLevelMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtLevelMoney.WaterColor = System.Drawing.Color.DarkGray;
            this.txtLevelMoney.WaterText = "";
            this.txtLevelMoney.WordWrap = true;
            // 
            // lblDicscount
            // 
            this.lblDicscount.AutoSize = true;
            this.lblDicscount.Location = new System.Drawing.Point(242, 126);
            this.lblDicscount.Name = "lblDicscount";
            this.lblDicscount.Size = new System.Drawing.Size(0, 12);
            this.lblDicscount.TabIndex = 11;
            // 
            // lblGetPoint
            // 
            this.lblGetPoint.AutoSize = true;
            this.lblGetPoint.Location = new System.Drawing.Point(242, 78);
            this.lblGetPoint.Name = "lblGetPoint";
            this.lblGetPoint.Size = new System.Drawing.Size(41, 12);
            this.lblGetPoint.TabIndex = 10;
            this.lblGetPoint.Text = "会员折扣：";
            // 
            // lblLevelMoney
            // 
            this.lblLevelMoney.AutoSize = true;
            this.lblLevelMoney.Location = new System.Drawing.Point(242, 31);
            this.lblLevelMoney.Name = "lblLevelMoney";
            this.lblLevelMoney.Size = new System.Drawing.Size(113, 12);
            this.lblLevelMoney.TabIndex = 9;
            this.lblLevelMoney.Text = "每消费1元积分：";
            // 
            // lblLevelPoint
            // 
            this.lblLevelPoint.AutoSize = true;
            this.lblLevelPoint.Location = new System.Drawing.Point(17, 126);
            this.lblLevelPoint.Name = "lblLevelPoint";
            this.lblLevelPoint.Size = new System.Drawing.Size(65, 12);
            this.lblLevelPoint.TabIndex = 8;
            this.lblLevelPoint.Text = "所需积分：";
            // 
            // lblLevelName
            // 
            this.lblLevelName.AutoSize = true;
            this.lblLevelName.Location = new System.Drawing.Point(17, 78);
            this.lblLevelName.Name = "lblLevelName";
            this.lblLevelName.Size = new System.Drawing.Size(65, 12);
            this.lblLevelName.TabIndex = 7;
            this.lblLevelName.Text = "所需消费金额：";
            // 
            // txtLevelName
            // 
            this.txtLevelName.BackColor = System.Drawing.Color.Transparent;
            this.txtLevelName.Icon = null;
            this.txtLevelName.IconIsButton = false;
            this.txtLevelName.IsPasswordChat = '\0';
            this.txtLevelName.IsSystemPasswordChar = false;
            this.txtLevelName.Lines = new string[0];
            this.txtLevelName.Location = new System.Drawing.Point(88, 22);
            this.txtLevelName.MaxLength = 32767;
            this.txtLevelName.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtLevelName.Multiline = false;
            this.txtLevelName.Name = "txtLevelName";
            this.txtLevelName.ReadOnly = false;
            this.txtLevelName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtLevelName.Size = new System.Drawing.Size(120, 24);
            this.txtLevelName.TabIndex = 6;
            this.txtLevelName.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtLevelName.WaterColor = System.Drawing.Color.DarkGray;
            this.txtLevelName.WaterText = "";
            this.txtLevelName.WordWrap = true;
            // 
            // lblTid
            // 
            this.lblTid.AutoSize = true;
            this.lblTid.Location = new System.Drawing.Point(17, 31);
            this.lblTid.Name = "lblTid";
            this.lblTid.Size = new System.Drawing.Size(65, 12);
            this.lblTid.TabIndex = 5;
            this.lblTid.Text = "会员等级：";
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.BackColor = System.Drawing.Color.Transparent;
            this.chkAll.Location = new System.Drawing.Point(6, 23);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(48, 16);
            this.chkAll.TabIndex = 18;
            this.chkAll.Text = "信用卡支付";
            this.chkAll.UseVisualStyleBackColor = false;
            this.chkAll.Click += new System.EventHandler(this.chkAll_Click);
            // 
            // pDataGrid
            // 
            this.pDataGrid.Controls.Add(this.dgvData);
            this.pDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDataGrid.Location = new System.Drawing.Point(0, 200);
            this.pDataGrid.Name = "pDataGrid";
            this.pDataGrid.Size = new System.Drawing.Size(867, 231);
            this.pDataGrid.TabIndex = 22;
            // 
            // ctlPager
            // 
            this.ctlPager.Controls.Add(this.pager1);
            this.ctlPager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlPager.Location = new System.Drawing.Point(0, 431);
            this.ctlPager.Name = "ctlPager";
            this.ctlPager.Size = new System.Drawing.Size(867, 50);
            this.ctlPager.TabIndex = 21;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDelAll);
            this.panel1.Controls.Add(this.chkAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 150);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(867, 50);
            this.panel1.TabIndex = 19;
            // 
            // UC_MemberLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pDataGrid);
            this.Controls.Add(this.ctlPager);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pInput);
            this.Name = "UC_MemberLevel";
            this.Size = new System.Drawing.Size(867, 481);
            this.Load += new System.EventHandler(this.UC_MemberLevel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.DataContextMenu.ResumeLayout(false);
            this.pInput.ResumeLayout(false);
            this.pInput.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pDataGrid.ResumeLayout(false);
            this.ctlPager.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.DataGridView dgvData;
        private WHC.Pager.WinControl.Pager pager1;
        private Paway.Windows.Forms.QQButton btnSave;
        private Paway.Windows.Forms.QQButton btnDelAll;
        private System.Windows.Forms.Panel pInput;
        private Paway.Windows.Forms.QQTextBoxEx txtDiscount;
        private Paway.Windows.Forms.QQTextBoxEx txtLevelMoney;
        private Paway.Windows.Forms.QQTextBoxEx txtLevelPoint;
        private Paway.Windows.Forms.QQTextBoxEx txtLevelName;
        private System.Windows.Forms.Label lblDicscount;
        private System.Windows.Forms.Label lblGetPoint;
        private System.Windows.Forms.Label lblLevelMoney;
        private System.Windows.Forms.Label lblLevelPoint;
        private System.Windows.Forms.Label lblLevelName;
        private Paway.Windows.Forms.QQTextBoxEx txtGetPoint;
        private System.Windows.Forms.Label lblTid;
        private Paway.Windows.Forms.QQCheckBox chkAllowAuto;
        private Paway.Windows.Forms.QQCheckBox chkAll;
        private System.Windows.Forms.ContextMenuStrip DataContextMenu;
        private System.Windows.Forms.ToolStripMenuItem EditMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ReturnMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem DeleteMenuStrip;
        private System.Windows.Forms.DataGridViewCheckBoxColumn EditCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn LevelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LevelPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn LevelMoney;
        private System.Windows.Forms.DataGridViewTextBoxColumn GetPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllowAuto;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreateTime;
        private System.Windows.Forms.Panel pDataGrid;
        private System.Windows.Forms.Panel ctlPager;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel1;
    }
}
