namespace JiGuang.PersonalEdition.UC.Member
{
    partial class Form_Recharge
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Recharge));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel22 = new System.Windows.Forms.Panel();
            this.tabControl1 = new Paway.Windows.Forms.QQTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lb_GivePoint = new System.Windows.Forms.Label();
            this.lbl_GivePoint = new System.Windows.Forms.Label();
            this.comb_Employee = new System.Windows.Forms.ComboBox();
            this.lbl_Employee = new System.Windows.Forms.Label();
            this.chk_PrintMoney = new Paway.Windows.Forms.QQCheckBox();
            this.txt_RechargeAmount = new Paway.Windows.Forms.QQTextBoxEx();
            this.btn_OK = new Paway.Windows.Forms.QQButton();
            this.lbl_RechargeAmount = new System.Windows.Forms.Label();
            this.txt_Memo = new Paway.Windows.Forms.QQTextBoxEx();
            this.lbl_PresentAmount = new System.Windows.Forms.Label();
            this.txt_PresentAmount = new Paway.Windows.Forms.QQTextBoxEx();
            this.lbl_Memo = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgv_List = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lb_MemberName = new System.Windows.Forms.Label();
            this.lbl_Originator = new System.Windows.Forms.Label();
            this.lbl_MemberName = new System.Windows.Forms.Label();
            this.lb_Originator = new System.Windows.Forms.Label();
            this.lb_MemberPhone = new System.Windows.Forms.Label();
            this.lb_CardNO = new System.Windows.Forms.Label();
            this.lb_OldBalance = new System.Windows.Forms.Label();
            this.lb_OldVipBalance = new System.Windows.Forms.Label();
            this.lbl_MemberBirthday = new System.Windows.Forms.Label();
            this.lb_Sex = new System.Windows.Forms.Label();
            this.lb_MemberBirthday = new System.Windows.Forms.Label();
            this.lbl_OldBalance = new System.Windows.Forms.Label();
            this.lbl_OldVipBalance = new System.Windows.Forms.Label();
            this.lbl_Sex = new System.Windows.Forms.Label();
            this.lbl_MemberPhone = new System.Windows.Forms.Label();
            this.lbl_CardNO = new System.Windows.Forms.Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.panel22.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_List)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel22
            // 
            this.panel22.BackColor = System.Drawing.Color.White;
            this.panel22.Controls.Add(this.tabControl1);
            this.panel22.Controls.Add(this.groupBox1);
            this.panel22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel22.Location = new System.Drawing.Point(3, 26);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(515, 420);
            this.panel22.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.Transparent;
            this.tabControl1.BaseColor = System.Drawing.Color.LightGray;
            this.tabControl1.BorderColor = System.Drawing.Color.LightGray;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.ItemSize = new System.Drawing.Size(80, 32);
            this.tabControl1.Location = new System.Drawing.Point(14, 153);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.PageColor = System.Drawing.Color.White;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(487, 257);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.lb_GivePoint);
            this.tabPage1.Controls.Add(this.lbl_GivePoint);
            this.tabPage1.Controls.Add(this.comb_Employee);
            this.tabPage1.Controls.Add(this.lbl_Employee);
            this.tabPage1.Controls.Add(this.chk_PrintMoney);
            this.tabPage1.Controls.Add(this.txt_RechargeAmount);
            this.tabPage1.Controls.Add(this.btn_OK);
            this.tabPage1.Controls.Add(this.lbl_RechargeAmount);
            this.tabPage1.Controls.Add(this.txt_Memo);
            this.tabPage1.Controls.Add(this.lbl_PresentAmount);
            this.tabPage1.Controls.Add(this.txt_PresentAmount);
            this.tabPage1.Controls.Add(this.lbl_Memo);
            this.tabPage1.Location = new System.Drawing.Point(4, 36);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(479, 217);
            this.tabPage1.TabIndex = 0;
            // 
            // lb_GivePoint
            // 
            this.lb_GivePoint.AutoSize = true;
            this.lb_GivePoint.Location = new System.Drawing.Point(314, 21);
            this.lb_GivePoint.Name = "lb_GivePoint";
            this.lb_GivePoint.Size = new System.Drawing.Size(11, 12);
            this.lb_GivePoint.TabIndex = 43;
            this.lb_GivePoint.Text = "0";
            // 
            // lbl_GivePoint
            // 
            this.lbl_GivePoint.AutoSize = true;
            this.lbl_GivePoint.Location = new System.Drawing.Point(256, 21);
            this.lbl_GivePoint.Name = "lbl_GivePoint";
            this.lbl_GivePoint.Size = new System.Drawing.Size(65, 12);
            this.lbl_GivePoint.TabIndex = 42;
            // 
            // comb_Employee
            // 
            this.comb_Employee.FormattingEnabled = true;
            this.comb_Employee.Location = new System.Drawing.Point(314, 54);
            this.comb_Employee.Name = "comb_Employee";
            this.comb_Employee.Size = new System.Drawing.Size(100, 20);
            this.comb_Employee.TabIndex = 41;
            // 
            // lbl_Employee
            // 
            this.lbl_Employee.AutoSize = true;
            this.lbl_Employee.Location = new System.Drawing.Point(280, 60);
            this.lbl_Employee.Name = "lbl_Employee";
            this.lbl_Employee.Size = new System.Drawing.Size(41, 12);
            this.lbl_Employee.TabIndex = 10;
            // 
            // chk_PrintMoney
            // 
            this.chk_PrintMoney.AutoSize = true;
            this.chk_PrintMoney.BackColor = System.Drawing.Color.Transparent;
            this.chk_PrintMoney.Checked = true;
            this.chk_PrintMoney.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_PrintMoney.Location = new System.Drawing.Point(268, 187);
            this.chk_PrintMoney.Name = "chk_PrintMoney";
            this.chk_PrintMoney.Size = new System.Drawing.Size(96, 16);
            this.chk_PrintMoney.TabIndex = 9;
            this.chk_PrintMoney.UseVisualStyleBackColor = false;
            // 
            // txt_RechargeAmount
            // 
            this.txt_RechargeAmount.BackColor = System.Drawing.Color.Transparent;
            this.txt_RechargeAmount.Icon = null;
            this.txt_RechargeAmount.IconIsButton = false;
            this.txt_RechargeAmount.IsPasswordChat = '\0';
            this.txt_RechargeAmount.IsSystemPasswordChar = false;
            this.txt_RechargeAmount.Lines = new string[0];
            this.txt_RechargeAmount.Location = new System.Drawing.Point(94, 15);
            this.txt_RechargeAmount.MaxLength = 32767;
            this.txt_RechargeAmount.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_RechargeAmount.Multiline = false;
            this.txt_RechargeAmount.Name = "txt_RechargeAmount";
            this.txt_RechargeAmount.ReadOnly = false;
            this.txt_RechargeAmount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_RechargeAmount.Size = new System.Drawing.Size(158, 24);
            this.txt_RechargeAmount.TabIndex = 5;
            this.txt_RechargeAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_RechargeAmount.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_RechargeAmount.WaterText = "";
            this.txt_RechargeAmount.WordWrap = true;
            this.txt_RechargeAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_RechargeAmount_KeyUp);
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = System.Drawing.Color.Transparent;
            this.btn_OK.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_OK.DownImage")));
            this.btn_OK.Image = null;
            this.btn_OK.IsShowBorder = true;
            this.btn_OK.Location = new System.Drawing.Point(187, 180);
            this.btn_OK.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_OK.MoveImage")));
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_OK.NormalImage")));
            this.btn_OK.Size = new System.Drawing.Size(75, 28);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.UseVisualStyleBackColor = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // lbl_RechargeAmount
            // 
            this.lbl_RechargeAmount.AutoSize = true;
            this.lbl_RechargeAmount.Location = new System.Drawing.Point(23, 21);
            this.lbl_RechargeAmount.Name = "lbl_RechargeAmount";
            this.lbl_RechargeAmount.Size = new System.Drawing.Size(65, 12);
            this.lbl_RechargeAmount.TabIndex = 0;
            // 
            // txt_Memo
            // 
            this.txt_Memo.BackColor = System.Drawing.Color.Transparent;
            this.txt_Memo.Icon = null;
            this.txt_Memo.IconIsButton = false;
            this.txt_Memo.IsPasswordChat = '\0';
            this.txt_Memo.IsSystemPasswordChar = false;
            this.txt_Memo.Lines = new string[0];
            this.txt_Memo.Location = new System.Drawing.Point(94, 84);
            this.txt_Memo.MaxLength = 32767;
            this.txt_Memo.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_Memo.Multiline = true;
            this.txt_Memo.Name = "txt_Memo";
            this.txt_Memo.ReadOnly = false;
            this.txt_Memo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_Memo.Size = new System.Drawing.Size(320, 85);
            this.txt_Memo.TabIndex = 7;
            this.txt_Memo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_Memo.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_Memo.WaterText = "";
            this.txt_Memo.WordWrap = true;
            // 
            // lbl_PresentAmount
            // 
            this.lbl_PresentAmount.AutoSize = true;
            this.lbl_PresentAmount.Location = new System.Drawing.Point(23, 57);
            this.lbl_PresentAmount.Name = "lbl_PresentAmount";
            this.lbl_PresentAmount.Size = new System.Drawing.Size(65, 12);
            this.lbl_PresentAmount.TabIndex = 3;
            // 
            // txt_PresentAmount
            // 
            this.txt_PresentAmount.BackColor = System.Drawing.Color.Transparent;
            this.txt_PresentAmount.Icon = null;
            this.txt_PresentAmount.IconIsButton = false;
            this.txt_PresentAmount.IsPasswordChat = '\0';
            this.txt_PresentAmount.IsSystemPasswordChar = false;
            this.txt_PresentAmount.Lines = new string[0];
            this.txt_PresentAmount.Location = new System.Drawing.Point(94, 51);
            this.txt_PresentAmount.MaxLength = 32767;
            this.txt_PresentAmount.MinimumSize = new System.Drawing.Size(20, 24);
            this.txt_PresentAmount.Multiline = false;
            this.txt_PresentAmount.Name = "txt_PresentAmount";
            this.txt_PresentAmount.ReadOnly = false;
            this.txt_PresentAmount.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_PresentAmount.Size = new System.Drawing.Size(158, 24);
            this.txt_PresentAmount.TabIndex = 6;
            this.txt_PresentAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_PresentAmount.WaterColor = System.Drawing.Color.DarkGray;
            this.txt_PresentAmount.WaterText = "";
            this.txt_PresentAmount.WordWrap = true;
            // 
            // lbl_Memo
            // 
            this.lbl_Memo.AutoSize = true;
            this.lbl_Memo.Location = new System.Drawing.Point(23, 122);
            this.lbl_Memo.Name = "lbl_Memo";
            this.lbl_Memo.Size = new System.Drawing.Size(65, 12);
            this.lbl_Memo.TabIndex = 4;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.dgv_List);
            this.tabPage2.Location = new System.Drawing.Point(4, 36);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(479, 217);
            this.tabPage2.TabIndex = 1;
            // 
            // dgv_List
            // 
            this.dgv_List.AllowUserToAddRows = false;
            this.dgv_List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(115, 200, 36);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_List.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_List.Location = new System.Drawing.Point(3, 3);
            this.dgv_List.Name = "dgv_List";
            this.dgv_List.RowHeadersVisible = false;
            this.dgv_List.RowTemplate.Height = 23;
            this.dgv_List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_List.Size = new System.Drawing.Size(473, 211);
            this.dgv_List.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ConsumeDate";
            this.Column1.HeaderText = "消费时间";
            this.Column1.Name = "Column1";
            this.Column1.Width = 120;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "ConsumeMoney";
            this.Column2.HeaderText = "消费金额";
            this.Column2.Name = "Column2";
            this.Column2.Width = 120;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "RealPay";
            this.Column3.HeaderText = "实付金额";
            this.Column3.Name = "Column3";
            this.Column3.Width = 120;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "OperateAdmin";
            this.Column4.HeaderText = "操作员";
            this.Column4.Name = "Column4";
            this.Column4.Width = 120;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lb_MemberName);
            this.groupBox1.Controls.Add(this.lbl_Originator);
            this.groupBox1.Controls.Add(this.lbl_MemberName);
            this.groupBox1.Controls.Add(this.lb_Originator);
            this.groupBox1.Controls.Add(this.lb_MemberPhone);
            this.groupBox1.Controls.Add(this.lb_CardNO);
            this.groupBox1.Controls.Add(this.lb_OldBalance);
            this.groupBox1.Controls.Add(this.lb_OldVipBalance);
            this.groupBox1.Controls.Add(this.lbl_MemberBirthday);
            this.groupBox1.Controls.Add(this.lb_Sex);
            this.groupBox1.Controls.Add(this.lb_MemberBirthday);
            this.groupBox1.Controls.Add(this.lbl_OldBalance);
            this.groupBox1.Controls.Add(this.lbl_OldVipBalance);
            this.groupBox1.Controls.Add(this.lbl_Sex);
            this.groupBox1.Controls.Add(this.lbl_MemberPhone);
            this.groupBox1.Controls.Add(this.lbl_CardNO);
            this.groupBox1.Location = new System.Drawing.Point(14, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(487, 133);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // lb_MemberName
            // 
            this.lb_MemberName.AutoSize = true;
            this.lb_MemberName.Location = new System.Drawing.Point(314, 54);
            this.lb_MemberName.Name = "lb_MemberName";
            this.lb_MemberName.Size = new System.Drawing.Size(0, 12);
            this.lb_MemberName.TabIndex = 19;
            // 
            // lbl_Originator
            // 
            this.lbl_Originator.AutoSize = true;
            this.lbl_Originator.Location = new System.Drawing.Point(42, 54);
            this.lbl_Originator.Name = "lbl_Originator";
            this.lbl_Originator.Size = new System.Drawing.Size(65, 12);
            this.lbl_Originator.TabIndex = 18;
            // 
            // lbl_MemberName
            // 
            this.lbl_MemberName.AutoSize = true;
            this.lbl_MemberName.Location = new System.Drawing.Point(245, 54);
            this.lbl_MemberName.Name = "lbl_MemberName";
            this.lbl_MemberName.Size = new System.Drawing.Size(65, 12);
            this.lbl_MemberName.TabIndex = 17;
            // 
            // lb_Originator
            // 
            this.lb_Originator.AutoSize = true;
            this.lb_Originator.Location = new System.Drawing.Point(118, 54);
            this.lb_Originator.Name = "lb_Originator";
            this.lb_Originator.Size = new System.Drawing.Size(0, 12);
            this.lb_Originator.TabIndex = 16;
            // 
            // lb_MemberPhone
            // 
            this.lb_MemberPhone.AutoSize = true;
            this.lb_MemberPhone.Location = new System.Drawing.Point(314, 26);
            this.lb_MemberPhone.Name = "lb_MemberPhone";
            this.lb_MemberPhone.Size = new System.Drawing.Size(0, 12);
            this.lb_MemberPhone.TabIndex = 15;
            // 
            // lb_CardNO
            // 
            this.lb_CardNO.AutoSize = true;
            this.lb_CardNO.Location = new System.Drawing.Point(118, 26);
            this.lb_CardNO.Name = "lb_CardNO";
            this.lb_CardNO.Size = new System.Drawing.Size(0, 12);
            this.lb_CardNO.TabIndex = 11;
            // 
            // lb_OldBalance
            // 
            this.lb_OldBalance.AutoSize = true;
            this.lb_OldBalance.Location = new System.Drawing.Point(119, 106);
            this.lb_OldBalance.Name = "lb_OldBalance";
            this.lb_OldBalance.Size = new System.Drawing.Size(0, 12);
            this.lb_OldBalance.TabIndex = 10;
            // 
            // lb_OldVipBalance
            // 
            this.lb_OldVipBalance.AutoSize = true;
            this.lb_OldVipBalance.Location = new System.Drawing.Point(314, 106);
            this.lb_OldVipBalance.Name = "lb_OldVipBalance";
            this.lb_OldVipBalance.Size = new System.Drawing.Size(0, 12);
            this.lb_OldVipBalance.TabIndex = 14;
            // 
            // lbl_MemberBirthday
            // 
            this.lbl_MemberBirthday.AutoSize = true;
            this.lbl_MemberBirthday.Location = new System.Drawing.Point(245, 81);
            this.lbl_MemberBirthday.Name = "lbl_MemberBirthday";
            this.lbl_MemberBirthday.Size = new System.Drawing.Size(65, 12);
            this.lbl_MemberBirthday.TabIndex = 2;
            // 
            // lb_Sex
            // 
            this.lb_Sex.AutoSize = true;
            this.lb_Sex.Location = new System.Drawing.Point(118, 81);
            this.lb_Sex.Name = "lb_Sex";
            this.lb_Sex.Size = new System.Drawing.Size(0, 12);
            this.lb_Sex.TabIndex = 8;
            // 
            // lb_MemberBirthday
            // 
            this.lb_MemberBirthday.AutoSize = true;
            this.lb_MemberBirthday.Location = new System.Drawing.Point(314, 81);
            this.lb_MemberBirthday.Name = "lb_MemberBirthday";
            this.lb_MemberBirthday.Size = new System.Drawing.Size(0, 12);
            this.lb_MemberBirthday.TabIndex = 12;
            // 
            // lbl_OldBalance
            // 
            this.lbl_OldBalance.AutoSize = true;
            this.lbl_OldBalance.Location = new System.Drawing.Point(42, 106);
            this.lbl_OldBalance.Name = "lbl_OldBalance";
            this.lbl_OldBalance.Size = new System.Drawing.Size(65, 12);
            this.lbl_OldBalance.TabIndex = 5;
            // 
            // lbl_OldVipBalance
            // 
            this.lbl_OldVipBalance.AutoSize = true;
            this.lbl_OldVipBalance.Location = new System.Drawing.Point(245, 106);
            this.lbl_OldVipBalance.Name = "lbl_OldVipBalance";
            this.lbl_OldVipBalance.Size = new System.Drawing.Size(65, 12);
            this.lbl_OldVipBalance.TabIndex = 6;
            // 
            // lbl_Sex
            // 
            this.lbl_Sex.AutoSize = true;
            this.lbl_Sex.Location = new System.Drawing.Point(42, 81);
            this.lbl_Sex.Name = "lbl_Sex";
            this.lbl_Sex.Size = new System.Drawing.Size(65, 12);
            this.lbl_Sex.TabIndex = 1;
            // 
            // lbl_MemberPhone
            // 
            this.lbl_MemberPhone.AutoSize = true;
            this.lbl_MemberPhone.Location = new System.Drawing.Point(245, 26);
            this.lbl_MemberPhone.Name = "lbl_MemberPhone";
            this.lbl_MemberPhone.Size = new System.Drawing.Size(65, 12);
            this.lbl_MemberPhone.TabIndex = 7;
            // 
            // lbl_CardNO
            // 
            this.lbl_CardNO.AutoSize = true;
            this.lbl_CardNO.Location = new System.Drawing.Point(42, 26);
            this.lbl_CardNO.Name = "lbl_CardNO";
            this.lbl_CardNO.Size = new System.Drawing.Size(65, 12);
            this.lbl_CardNO.TabIndex = 0;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // Form_Recharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(125, 204, 52);
            this.ClientSize = new System.Drawing.Size(521, 449);
            this.Controls.Add(this.panel22);
            this.Name = "Form_Recharge";
            this.Padding = new System.Windows.Forms.Padding(3, 26, 3, 3);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.SysButton = Paway.Windows.Forms.ESysButton.Close;
            this.Load += new System.EventHandler(this.Form_Recharge_Load);
            this.panel22.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_List)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel22;
        private Paway.Windows.Forms.QQButton btn_OK;
        private Paway.Windows.Forms.QQTextBoxEx txt_Memo;
        private Paway.Windows.Forms.QQTextBoxEx txt_PresentAmount;
        private Paway.Windows.Forms.QQTextBoxEx txt_RechargeAmount;
        private System.Windows.Forms.Label lbl_Memo;
        private System.Windows.Forms.Label lbl_PresentAmount;
        private System.Windows.Forms.Label lbl_RechargeAmount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lb_MemberPhone;
        private System.Windows.Forms.Label lb_CardNO;
        private System.Windows.Forms.Label lb_OldBalance;
        private System.Windows.Forms.Label lb_OldVipBalance;
        private System.Windows.Forms.Label lbl_MemberBirthday;
        private System.Windows.Forms.Label lb_Sex;
        private System.Windows.Forms.Label lb_MemberBirthday;
        private System.Windows.Forms.Label lbl_OldBalance;
        private System.Windows.Forms.Label lbl_OldVipBalance;
        private System.Windows.Forms.Label lbl_Sex;
        private System.Windows.Forms.Label lbl_MemberPhone;
        private System.Windows.Forms.Label lbl_CardNO;
        private System.Windows.Forms.Label lb_MemberName;
        private System.Windows.Forms.Label lbl_Originator;
        private System.Windows.Forms.Label lbl_MemberName;
        private System.Windows.Forms.Label lb_Originator;
        private Paway.Windows.Forms.QQCheckBox chk_PrintMoney;
        private Paway.Windows.Forms.QQTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dgv_List;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.Label lbl_Employee;
        private System.Windows.Forms.ComboBox comb_Employee;
        private System.Windows.Forms.Label lb_GivePoint;
        private System.Windows.Forms.Label lbl_GivePoint;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
