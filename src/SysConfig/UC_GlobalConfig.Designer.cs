namespace JiGuang.PersonalEdition.UC.SysConfig
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Paway.Windows.Forms;

    /// <summary>
    /// 系统配置 类 UC_GlobalConfig
    /// </summary>
    public partial class UC_GlobalConfig
    {
        private IContainer components = null;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private ComboBox cmbPriceType;
        private Label label8;
        private QQTextBoxEx txtMzxzMsg;
        private Label label7;
        /// <summary>
        /// Saving parses this as a short, so values outside -32768 to 32767 or with decimals are
        /// rejected. An empty box saves 30.
        /// </summary>
        private QQTextBoxEx txtWXTc;
        private Label lblWXTc;
        private Label label6;
        /// <summary>
        /// Starts checked, but each UserConfig row read on load overwrites it; it is set only when
        /// the stored value reads "True".
        /// </summary>
        private QQCheckBox chkMzxzAllow;
        private QQCheckBox chkPrice;
        private QQCheckBox chkYhfs;
        private QQCheckBox chkBlbz;
        private QQTextBoxEx txtShopFax;
        private Label label5;
        private QQTextBoxEx txtShopTel;
        private Label label4;
        private QQTextBoxEx txtAddress;
        private Label label3;
        private QQTextBoxEx txtTitle;
        private Label label2;
        private QQTextBoxEx txtCurHyEnd;
        private QQTextBoxEx txtCurHyBegin;
        private Label label10;
        private Label label9;
        private QQTextBoxEx txtGatherNo;
        private Label label11;
        /// <summary>
        /// Saving parses its text as a decimal, and an empty box saves 1.
        /// </summary>
        private TextBox txtWxMakeNumber;
        private Label label15;
        private QQButton btnSave;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // Components is only created when the designer adds container-owned components, so it
            // may still be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗体控件
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UC_GlobalConfig));
            this.groupBox1 = new GroupBox();
            this.txtWxMakeNumber = new TextBox();
            this.label15 = new Label();
            this.cmbPriceType = new ComboBox();
            this.label8 = new Label();
            this.txtMzxzMsg = new QQTextBoxEx();
            this.label7 = new Label();
            this.txtWXTc = new QQTextBoxEx();
            this.lblWXTc = new Label();
            this.label6 = new Label();
            this.chkMzxzAllow = new QQCheckBox();
            this.chkPrice = new QQCheckBox();
            this.chkYhfs = new QQCheckBox();
            this.chkBlbz = new QQCheckBox();
            this.groupBox2 = new GroupBox();
            this.txtGatherNo = new QQTextBoxEx();
            this.label11 = new Label();
            this.txtShopFax = new QQTextBoxEx();
            this.label5 = new Label();
            this.txtShopTel = new QQTextBoxEx();
            this.label4 = new Label();
            this.txtAddress = new QQTextBoxEx();
            this.label3 = new Label();
            this.txtTitle = new QQTextBoxEx();
            this.label2 = new Label();
            this.groupBox3 = new GroupBox();
            this.txtCurHyEnd = new QQTextBoxEx();
            this.txtCurHyBegin = new QQTextBoxEx();
            this.label10 = new Label();
            this.label9 = new Label();
            this.btnSave = new QQButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtWxMakeNumber);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cmbPriceType);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtMzxzMsg);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtWXTc);
            this.groupBox1.Controls.Add(this.lblWXTc);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.chkMzxzAllow);
            this.groupBox1.Controls.Add(this.chkPrice);
            this.groupBox1.Controls.Add(this.chkYhfs);
            this.groupBox1.Controls.Add(this.chkBlbz);
            this.groupBox1.Location = new System.Drawing.Point(13, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(529, 159);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            // 
            // txtWxMakeNumber
            // 
            this.txtWxMakeNumber.Location = new System.Drawing.Point(291, 124);
            this.txtWxMakeNumber.Name = "txtWxMakeNumber";
            this.txtWxMakeNumber.Size = new System.Drawing.Size(100, 21);
            this.txtWxMakeNumber.TabIndex = 14;
            this.txtWxMakeNumber.Text = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(21, 131);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(263, 12);
            this.label15.TabIndex = 12;
            this.label15.Text = "";
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.FormattingEnabled = true;
            this.cmbPriceType.Items.AddRange(new object[] {
            "手工",
            "标准"});
            this.cmbPriceType.Location = new System.Drawing.Point(290, 95);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Size = new System.Drawing.Size(121, 20);
            this.cmbPriceType.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(217, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "";
            // 
            // txtMzxzMsg
            // 
            this.txtMzxzMsg.BackColor = System.Drawing.Color.Transparent;
            this.txtMzxzMsg.Icon = null;
            this.txtMzxzMsg.IconIsButton = false;
            this.txtMzxzMsg.IsPasswordChat = '\0';
            this.txtMzxzMsg.IsSystemPasswordChar = false;
            this.txtMzxzMsg.Lines = new string[] {
        ""};
            this.txtMzxzMsg.Location = new System.Drawing.Point(288, 66);
            this.txtMzxzMsg.MaxLength = 32767;
            this.txtMzxzMsg.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtMzxzMsg.Multiline = false;
            this.txtMzxzMsg.Name = "txtMzxzMsg";
            this.txtMzxzMsg.ReadOnly = false;
            this.txtMzxzMsg.ScrollBars = ScrollBars.None;
            this.txtMzxzMsg.Size = new System.Drawing.Size(178, 24);
            this.txtMzxzMsg.TabIndex = 9;
            this.txtMzxzMsg.TextAlign = HorizontalAlignment.Left;
            this.txtMzxzMsg.WaterColor = System.Drawing.Color.DarkGray;
            this.txtMzxzMsg.WaterText = "";
            this.txtMzxzMsg.WordWrap = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(229, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "";
            // 
            // txtWXTc
            // 
            this.txtWXTc.BackColor = System.Drawing.Color.Transparent;
            this.txtWXTc.Icon = null;
            this.txtWXTc.IconIsButton = false;
            this.txtWXTc.IsPasswordChat = '\0';
            this.txtWXTc.IsSystemPasswordChar = false;
            this.txtWXTc.Lines = new string[] {
        ""};
            this.txtWXTc.Location = new System.Drawing.Point(288, 39);
            this.txtWXTc.MaxLength = 32767;
            this.txtWXTc.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtWXTc.Multiline = false;
            this.txtWXTc.Name = "txtWXTc";
            this.txtWXTc.ReadOnly = false;
            this.txtWXTc.ScrollBars = ScrollBars.None;
            this.txtWXTc.Size = new System.Drawing.Size(50, 24);
            this.txtWXTc.TabIndex = 7;
            this.txtWXTc.TextAlign = HorizontalAlignment.Left;
            this.txtWXTc.WaterColor = System.Drawing.Color.DarkGray;
            this.txtWXTc.WaterText = "";
            this.txtWXTc.WordWrap = true;
            // 
            // lblWXTc
            // 
            this.lblWXTc.AutoSize = true;
            this.lblWXTc.Location = new System.Drawing.Point(344, 46);
            this.lblWXTc.Name = "lblWXTc";
            this.lblWXTc.Size = new System.Drawing.Size(89, 12);
            this.lblWXTc.TabIndex = 6;
            this.lblWXTc.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(229, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "";
            // 
            // chkMzxzAllow
            // 
            this.chkMzxzAllow.AutoSize = true;
            this.chkMzxzAllow.BackColor = System.Drawing.Color.Transparent;
            this.chkMzxzAllow.Checked = true;
            this.chkMzxzAllow.CheckState = CheckState.Checked;
            this.chkMzxzAllow.Location = new System.Drawing.Point(23, 99);
            this.chkMzxzAllow.Name = "chkMzxzAllow";
            this.chkMzxzAllow.Size = new System.Drawing.Size(168, 16);
            this.chkMzxzAllow.TabIndex = 4;
            this.chkMzxzAllow.Text = "";
            this.chkMzxzAllow.UseVisualStyleBackColor = false;
            // 
            // chkPrice
            // 
            this.chkPrice.AutoSize = true;
            this.chkPrice.BackColor = System.Drawing.Color.Transparent;
            this.chkPrice.Location = new System.Drawing.Point(23, 71);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Size = new System.Drawing.Size(144, 16);
            this.chkPrice.TabIndex = 3;
            this.chkPrice.Text = "";
            this.chkPrice.UseVisualStyleBackColor = false;
            // 
            // chkYhfs
            // 
            this.chkYhfs.AutoSize = true;
            this.chkYhfs.BackColor = System.Drawing.Color.Transparent;
            this.chkYhfs.Location = new System.Drawing.Point(23, 45);
            this.chkYhfs.Name = "chkYhfs";
            this.chkYhfs.Size = new System.Drawing.Size(192, 16);
            this.chkYhfs.TabIndex = 2;
            this.chkYhfs.Text = "";
            this.chkYhfs.UseVisualStyleBackColor = false;
            // 
            // chkBlbz
            // 
            this.chkBlbz.AutoSize = true;
            this.chkBlbz.BackColor = System.Drawing.Color.Transparent;
            this.chkBlbz.Location = new System.Drawing.Point(23, 20);
            this.chkBlbz.Name = "chkBlbz";
            this.chkBlbz.Size = new System.Drawing.Size(120, 16);
            this.chkBlbz.TabIndex = 1;
            this.chkBlbz.Text = "";
            this.chkBlbz.UseVisualStyleBackColor = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtGatherNo);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtShopFax);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtShopTel);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtAddress);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtTitle);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(13, 171);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(529, 204);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "";
            // 
            // txtGatherNo
            // 
            this.txtGatherNo.BackColor = System.Drawing.Color.Transparent;
            this.txtGatherNo.Icon = null;
            this.txtGatherNo.IconIsButton = false;
            this.txtGatherNo.IsPasswordChat = '\0';
            this.txtGatherNo.IsSystemPasswordChar = false;
            this.txtGatherNo.Lines = new string[0];
            this.txtGatherNo.Location = new System.Drawing.Point(116, 174);
            this.txtGatherNo.MaxLength = 32767;
            this.txtGatherNo.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtGatherNo.Multiline = false;
            this.txtGatherNo.Name = "txtGatherNo";
            this.txtGatherNo.ReadOnly = false;
            this.txtGatherNo.ScrollBars = ScrollBars.None;
            this.txtGatherNo.Size = new System.Drawing.Size(220, 24);
            this.txtGatherNo.TabIndex = 13;
            this.txtGatherNo.TextAlign = HorizontalAlignment.Left;
            this.txtGatherNo.WaterColor = System.Drawing.Color.DarkGray;
            this.txtGatherNo.WaterText = "";
            this.txtGatherNo.WordWrap = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(33, 182);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 12;
            this.label11.Text = "";
            // 
            // txtShopFax
            // 
            this.txtShopFax.BackColor = System.Drawing.Color.Transparent;
            this.txtShopFax.Icon = null;
            this.txtShopFax.IconIsButton = false;
            this.txtShopFax.IsPasswordChat = '\0';
            this.txtShopFax.IsSystemPasswordChar = false;
            this.txtShopFax.Lines = new string[0];
            this.txtShopFax.Location = new System.Drawing.Point(116, 106);
            this.txtShopFax.MaxLength = 32767;
            this.txtShopFax.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtShopFax.Multiline = true;
            this.txtShopFax.Name = "txtShopFax";
            this.txtShopFax.ReadOnly = false;
            this.txtShopFax.ScrollBars = ScrollBars.Both;
            this.txtShopFax.Size = new System.Drawing.Size(220, 59);
            this.txtShopFax.TabIndex = 11;
            this.txtShopFax.TextAlign = HorizontalAlignment.Left;
            this.txtShopFax.WaterColor = System.Drawing.Color.DarkGray;
            this.txtShopFax.WaterText = "";
            this.txtShopFax.WordWrap = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(69, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "";
            // 
            // txtShopTel
            // 
            this.txtShopTel.BackColor = System.Drawing.Color.Transparent;
            this.txtShopTel.Icon = null;
            this.txtShopTel.IconIsButton = false;
            this.txtShopTel.IsPasswordChat = '\0';
            this.txtShopTel.IsSystemPasswordChar = false;
            this.txtShopTel.Lines = new string[0];
            this.txtShopTel.Location = new System.Drawing.Point(116, 78);
            this.txtShopTel.MaxLength = 32767;
            this.txtShopTel.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtShopTel.Multiline = false;
            this.txtShopTel.Name = "txtShopTel";
            this.txtShopTel.ReadOnly = false;
            this.txtShopTel.ScrollBars = ScrollBars.None;
            this.txtShopTel.Size = new System.Drawing.Size(220, 24);
            this.txtShopTel.TabIndex = 9;
            this.txtShopTel.TextAlign = HorizontalAlignment.Left;
            this.txtShopTel.WaterColor = System.Drawing.Color.DarkGray;
            this.txtShopTel.WaterText = "";
            this.txtShopTel.WordWrap = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(69, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.Icon = null;
            this.txtAddress.IconIsButton = false;
            this.txtAddress.IsPasswordChat = '\0';
            this.txtAddress.IsSystemPasswordChar = false;
            this.txtAddress.Lines = new string[0];
            this.txtAddress.Location = new System.Drawing.Point(116, 49);
            this.txtAddress.MaxLength = 32767;
            this.txtAddress.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtAddress.Multiline = false;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = false;
            this.txtAddress.ScrollBars = ScrollBars.None;
            this.txtAddress.Size = new System.Drawing.Size(220, 24);
            this.txtAddress.TabIndex = 7;
            this.txtAddress.TextAlign = HorizontalAlignment.Left;
            this.txtAddress.WaterColor = System.Drawing.Color.DarkGray;
            this.txtAddress.WaterText = "";
            this.txtAddress.WordWrap = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "";
            // 
            // txtTitle
            // 
            this.txtTitle.BackColor = System.Drawing.Color.Transparent;
            this.txtTitle.Icon = null;
            this.txtTitle.IconIsButton = false;
            this.txtTitle.IsPasswordChat = '\0';
            this.txtTitle.IsSystemPasswordChar = false;
            this.txtTitle.Lines = new string[] {
        ""};
            this.txtTitle.Location = new System.Drawing.Point(116, 19);
            this.txtTitle.MaxLength = 32767;
            this.txtTitle.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtTitle.Multiline = false;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = false;
            this.txtTitle.ScrollBars = ScrollBars.None;
            this.txtTitle.Size = new System.Drawing.Size(220, 24);
            this.txtTitle.TabIndex = 5;
            this.txtTitle.TextAlign = HorizontalAlignment.Left;
            this.txtTitle.WaterColor = System.Drawing.Color.DarkGray;
            this.txtTitle.WaterText = "";
            this.txtTitle.WordWrap = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtCurHyEnd);
            this.groupBox3.Controls.Add(this.txtCurHyBegin);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(13, 381);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(529, 84);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "";
            // 
            // txtCurHyEnd
            // 
            this.txtCurHyEnd.BackColor = System.Drawing.Color.Transparent;
            this.txtCurHyEnd.Icon = null;
            this.txtCurHyEnd.IconIsButton = false;
            this.txtCurHyEnd.IsPasswordChat = '\0';
            this.txtCurHyEnd.IsSystemPasswordChar = false;
            this.txtCurHyEnd.Lines = new string[] {
        ""};
            this.txtCurHyEnd.Location = new System.Drawing.Point(116, 53);
            this.txtCurHyEnd.MaxLength = 32767;
            this.txtCurHyEnd.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtCurHyEnd.Multiline = false;
            this.txtCurHyEnd.Name = "txtCurHyEnd";
            this.txtCurHyEnd.ReadOnly = false;
            this.txtCurHyEnd.ScrollBars = ScrollBars.None;
            this.txtCurHyEnd.Size = new System.Drawing.Size(220, 24);
            this.txtCurHyEnd.TabIndex = 3;
            this.txtCurHyEnd.TextAlign = HorizontalAlignment.Left;
            this.txtCurHyEnd.WaterColor = System.Drawing.Color.DarkGray;
            this.txtCurHyEnd.WaterText = "";
            this.txtCurHyEnd.WordWrap = true;
            // 
            // txtCurHyBegin
            // 
            this.txtCurHyBegin.BackColor = System.Drawing.Color.Transparent;
            this.txtCurHyBegin.Icon = null;
            this.txtCurHyBegin.IconIsButton = false;
            this.txtCurHyBegin.IsPasswordChat = '\0';
            this.txtCurHyBegin.IsSystemPasswordChar = false;
            this.txtCurHyBegin.Lines = new string[] {
        ""};
            this.txtCurHyBegin.Location = new System.Drawing.Point(116, 20);
            this.txtCurHyBegin.MaxLength = 32767;
            this.txtCurHyBegin.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtCurHyBegin.Multiline = false;
            this.txtCurHyBegin.Name = "txtCurHyBegin";
            this.txtCurHyBegin.ReadOnly = false;
            this.txtCurHyBegin.ScrollBars = ScrollBars.None;
            this.txtCurHyBegin.Size = new System.Drawing.Size(220, 24);
            this.txtCurHyBegin.TabIndex = 2;
            this.txtCurHyBegin.TextAlign = HorizontalAlignment.Left;
            this.txtCurHyBegin.WaterColor = System.Drawing.Color.DarkGray;
            this.txtCurHyBegin.WaterText = "";
            this.txtCurHyBegin.WordWrap = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(21, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.DownImage = ((System.Drawing.Image)(resources.GetObject("btnSave.DownImage")));
            this.btnSave.Image = null;
            this.btnSave.IsShowBorder = true;
            this.btnSave.Location = new System.Drawing.Point(239, 471);
            this.btnSave.MoveImage = ((System.Drawing.Image)(resources.GetObject("btnSave.MoveImage")));
            this.btnSave.Name = "btnSave";
            this.btnSave.NormalImage = ((System.Drawing.Image)(resources.GetObject("btnSave.NormalImage")));
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // UC_GlobalConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "UC_GlobalConfig";
            this.Size = new System.Drawing.Size(552, 507);
            this.Load += new EventHandler(this.UC_GlobalConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
