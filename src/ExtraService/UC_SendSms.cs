/*
 * Sends text messages in two ways: to numbers typed in or imported from a text file on the first
 * tab, and to the members listed in a grid on the second tab. Both tabs share one template list,
 * read from the database at load, and picking a template copies its content into that tab's
 * message box. BindData fills the member grid, either from a name condition built from the keyword
 * box or from a condition handed back by the advanced-query dialog; CurrentQueryMode and
 * CurrentCondition track which one applies. Sending goes through UCHelper, and the remaining
 * balance comes from a web service and is shown on both tabs.
 */
using JiGuangPE.BLL;
using JiGuangPE.Common;
using JiGuangPE.Common.DEncrypt;
using JiGuangPE.DBUtility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace JiGuang.PersonalEdition.UC.ExtraService
{
    /// <summary>
    /// 短信发送
    /// </summary>
    public class UC_SendSms : UserControl
    {
        /// <summary>
        /// Container for designer components; the constructor sets it to null, and Dispose releases
        /// it only when it is non-null.
        /// </summary>
        private IContainer components;
        private Paway.Windows.Forms.QQTabControl qqTabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label6;
        private Label label5;
        private Label label2;
        private Paway.Windows.Forms.QQButton QQButtonSendSms;
        private Paway.Windows.Forms.QQTextBoxEx txtSmsContent;
        private ComboBox cmbSmsTemplet;
        private LinkLabel LLImportNumber;
        private Paway.Windows.Forms.QQTextBoxEx txtMobiles;
        private Label label1;
        private Label label8;
        private Label label9;
        private Label label10;
        private OpenFileDialog OFDMobileSource;
        private Label LblCustomKeyWildCard;
        private Label LblMobileCount;
        private GroupBox groupBox1;
        private DataGridView dgvMemberList;
        private GroupBox groupBox2;
        private Paway.Windows.Forms.QQButton QQButtonHighQuery;
        private Paway.Windows.Forms.QQButton QQButtonQuery;
        private Paway.Windows.Forms.QQTextBoxEx txtQuerykeyWord;
        private Label label13;
        private DataGridViewTextBoxColumn 流水号;
        private DataGridViewTextBoxColumn 姓名;
        private DataGridViewTextBoxColumn 手机;
        private DataGridViewTextBoxColumn 备注;
        private Label label11;
        private Label LblRecordCount;
        private ComboBox cmbWildCardSmsTemplet;
        private Paway.Windows.Forms.QQButton QQButtonSendMessage;
        private Paway.Windows.Forms.QQTextBoxEx txtMessage;
        private Label LblCustomKeyTip;
        private Label LblRemainSmsCountMember;
        private Label LblRemainSmsCount;

        /// <summary>
        /// 短信模式
        /// </summary>
        public enum SmsMode
        {
            /// <summary>
            /// 自定义
            /// </summary>
            Custom,

            /// <summary>
            /// 会员
            /// </summary>
            Member
        }

        /// <summary>
        /// 会员查询模式
        /// </summary>
        public enum QueryMode
        {
            /// <summary>
            /// 普通查询
            /// </summary>
            Normal,

            /// <summary>
            ///  高级查询
            /// </summary>
            High
        }

        /// <summary>
        /// 清除应用范围资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose; base.Dispose runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows 窗体设计器生成的代码"

        /// <summary>
        /// 窗体初始化
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SendSms));
            this.qqTabControl1 = new Paway.Windows.Forms.QQTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.LblRemainSmsCount = new System.Windows.Forms.Label();
            this.LblCustomKeyTip = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.LblCustomKeyWildCard = new System.Windows.Forms.Label();
            this.LblMobileCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.QQButtonSendSms = new Paway.Windows.Forms.QQButton();
            this.txtSmsContent = new Paway.Windows.Forms.QQTextBoxEx();
            this.cmbSmsTemplet = new System.Windows.Forms.ComboBox();
            this.LLImportNumber = new System.Windows.Forms.LinkLabel();
            this.txtMobiles = new Paway.Windows.Forms.QQTextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LblRemainSmsCountMember = new System.Windows.Forms.Label();
            this.LblRecordCount = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.QQButtonHighQuery = new Paway.Windows.Forms.QQButton();
            this.QQButtonQuery = new Paway.Windows.Forms.QQButton();
            this.txtQuerykeyWord = new Paway.Windows.Forms.QQTextBoxEx();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvMemberList = new System.Windows.Forms.DataGridView();
            this.流水号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.姓名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.手机 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.QQButtonSendMessage = new Paway.Windows.Forms.QQButton();
            this.txtMessage = new Paway.Windows.Forms.QQTextBoxEx();
            this.cmbWildCardSmsTemplet = new System.Windows.Forms.ComboBox();
            this.OFDMobileSource = new System.Windows.Forms.OpenFileDialog();
            this.qqTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberList)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // qqTabControl1
            // 
            this.qqTabControl1.BackColor = System.Drawing.Color.Transparent;
            this.qqTabControl1.BaseColor = System.Drawing.Color.White;
            this.qqTabControl1.BorderColor = System.Drawing.Color.White;
            this.qqTabControl1.Controls.Add(this.tabPage1);
            this.qqTabControl1.Controls.Add(this.tabPage2);
            this.qqTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qqTabControl1.ItemSize = new System.Drawing.Size(80, 32);
            this.qqTabControl1.Location = new System.Drawing.Point(0, 0);
            this.qqTabControl1.Name = "qqTabControl1";
            this.qqTabControl1.PageColor = System.Drawing.Color.White;
            this.qqTabControl1.SelectedIndex = 0;
            this.qqTabControl1.Size = new System.Drawing.Size(650, 423);
            this.qqTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.qqTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.LblRemainSmsCount);
            this.tabPage1.Controls.Add(this.LblCustomKeyTip);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.LblCustomKeyWildCard);
            this.tabPage1.Controls.Add(this.LblMobileCount);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.QQButtonSendSms);
            this.tabPage1.Controls.Add(this.txtSmsContent);
            this.tabPage1.Controls.Add(this.cmbSmsTemplet);
            this.tabPage1.Controls.Add(this.LLImportNumber);
            this.tabPage1.Controls.Add(this.txtMobiles);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 36);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(642, 383);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "自定义号码";
            // 
            // LblRemainSmsCount
            // 
            this.LblRemainSmsCount.AutoSize = true;
            this.LblRemainSmsCount.Location = new System.Drawing.Point(325, 147);
            this.LblRemainSmsCount.Name = "LblRemainSmsCount";
            this.LblRemainSmsCount.Size = new System.Drawing.Size(95, 12);
            this.LblRemainSmsCount.TabIndex = 16;
            this.LblRemainSmsCount.Text = "短信余额统计：0";
            // 
            // LblCustomKeyTip
            // 
            this.LblCustomKeyTip.AutoSize = true;
            this.LblCustomKeyTip.ForeColor = System.Drawing.Color.Blue;
            this.LblCustomKeyTip.Location = new System.Drawing.Point(220, 332);
            this.LblCustomKeyTip.Name = "LblCustomKeyTip";
            this.LblCustomKeyTip.Size = new System.Drawing.Size(203, 12);
            this.LblCustomKeyTip.TabIndex = 15;
            this.LblCustomKeyTip.Text = "";
            this.LblCustomKeyTip.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(87, 306);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(149, 12);
            this.label9.TabIndex = 14;
            this.label9.Text = "例如：{#变量#}今日星期三";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(87, 80);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "例如：“匡大大您好！”";
            // 
            // LblCustomKeyWildCard
            // 
            this.LblCustomKeyWildCard.AutoSize = true;
            this.LblCustomKeyWildCard.ForeColor = System.Drawing.Color.Red;
            this.LblCustomKeyWildCard.Location = new System.Drawing.Point(116, 147);
            this.LblCustomKeyWildCard.Name = "LblCustomKeyWildCard";
            this.LblCustomKeyWildCard.Size = new System.Drawing.Size(179, 12);
            this.LblCustomKeyWildCard.TabIndex = 11;
            this.LblCustomKeyWildCard.Text = "自定义变量可以在参数设置中修改";
            // 
            // LblMobileCount
            // 
            this.LblMobileCount.AutoSize = true;
            this.LblMobileCount.Location = new System.Drawing.Point(87, 147);
            this.LblMobileCount.Name = "LblMobileCount";
            this.LblMobileCount.Size = new System.Drawing.Size(11, 12);
            this.LblMobileCount.TabIndex = 10;
            this.LblMobileCount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "会员数量：";
            // 
            // QQButtonSendSms
            // 
            this.QQButtonSendSms.BackColor = System.Drawing.Color.Transparent;
            this.QQButtonSendSms.DownImage = ((System.Drawing.Image)(resources.GetObject("QQButtonSendSms.DownImage")));
            this.QQButtonSendSms.Image = null;
            this.QQButtonSendSms.IsShowBorder = true;
            this.QQButtonSendSms.Location = new System.Drawing.Point(284, 349);
            this.QQButtonSendSms.MoveImage = ((System.Drawing.Image)(resources.GetObject("QQButtonSendSms.MoveImage")));
            this.QQButtonSendSms.Name = "QQButtonSendSms";
            this.QQButtonSendSms.NormalImage = ((System.Drawing.Image)(resources.GetObject("QQButtonSendSms.NormalImage")));
            this.QQButtonSendSms.Size = new System.Drawing.Size(75, 28);
            this.QQButtonSendSms.TabIndex = 8;
            this.QQButtonSendSms.Text = "发送";
            this.QQButtonSendSms.UseVisualStyleBackColor = false;
            this.QQButtonSendSms.Click += new System.EventHandler(this.QQButtonSendSms_Click);
            // 
            // txtSmsContent
            // 
            this.txtSmsContent.BackColor = System.Drawing.Color.Transparent;
            this.txtSmsContent.Icon = null;
            this.txtSmsContent.IconIsButton = false;
            this.txtSmsContent.IsPasswordChat = '\0';
            this.txtSmsContent.IsSystemPasswordChar = false;
            this.txtSmsContent.Lines = new string[0];
            this.txtSmsContent.Location = new System.Drawing.Point(88, 215);
            this.txtSmsContent.MaxLength = 32767;
            this.txtSmsContent.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtSmsContent.Multiline = true;
            this.txtSmsContent.Name = "txtSmsContent";
            this.txtSmsContent.ReadOnly = false;
            this.txtSmsContent.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSmsContent.Size = new System.Drawing.Size(300, 80);
            this.txtSmsContent.TabIndex = 7;
            this.txtSmsContent.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSmsContent.WaterColor = System.Drawing.Color.DarkGray;
            this.txtSmsContent.WaterText = "";
            this.txtSmsContent.WordWrap = true;
            // 
            // cmbSmsTemplet
            // 
            this.cmbSmsTemplet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSmsTemplet.FormattingEnabled = true;
            this.cmbSmsTemplet.Location = new System.Drawing.Point(89, 179);
            this.cmbSmsTemplet.Name = "cmbSmsTemplet";
            this.cmbSmsTemplet.Size = new System.Drawing.Size(150, 20);
            this.cmbSmsTemplet.TabIndex = 6;
            this.cmbSmsTemplet.SelectedIndexChanged += new System.EventHandler(this.cmbSmsTemplet_SelectedIndexChanged);
            // 
            // LLImportNumber
            // 
            this.LLImportNumber.AutoSize = true;
            this.LLImportNumber.Location = new System.Drawing.Point(87, 111);
            this.LLImportNumber.Name = "LLImportNumber";
            this.LLImportNumber.Size = new System.Drawing.Size(185, 12);
            this.LLImportNumber.TabIndex = 5;
            this.LLImportNumber.TabStop = true;
            this.LLImportNumber.Text = "第一步：先导入TXT格式的号码";
            this.LLImportNumber.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LLImportNumber_LinkClicked);
            // 
            // txtMobiles
            // 
            this.txtMobiles.BackColor = System.Drawing.Color.Transparent;
            this.txtMobiles.Icon = null;
            this.txtMobiles.IconIsButton = false;
            this.txtMobiles.IsPasswordChat = '\0';
            this.txtMobiles.IsSystemPasswordChar = false;
            this.txtMobiles.Lines = new string[0];
            this.txtMobiles.Location = new System.Drawing.Point(88, 9);
            this.txtMobiles.MaxLength = 32767;
            this.txtMobiles.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtMobiles.Multiline = true;
            this.txtMobiles.Name = "txtMobiles";
            this.txtMobiles.ReadOnly = false;
            this.txtMobiles.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMobiles.Size = new System.Drawing.Size(300, 60);
            this.txtMobiles.TabIndex = 4;
            this.txtMobiles.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMobiles.WaterColor = System.Drawing.Color.DarkGray;
            this.txtMobiles.WaterText = "";
            this.txtMobiles.WordWrap = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 249);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "短信内容：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 185);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "选择模版：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "手机号码：";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 36);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(642, 383);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "会员列表";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LblRemainSmsCountMember);
            this.groupBox1.Controls.Add(this.LblRecordCount);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.QQButtonHighQuery);
            this.groupBox1.Controls.Add(this.QQButtonQuery);
            this.groupBox1.Controls.Add(this.txtQuerykeyWord);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.dgvMemberList);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(380, 348);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "会员列表";
            // 
            // LblRemainSmsCountMember
            // 
            this.LblRemainSmsCountMember.AutoSize = true;
            this.LblRemainSmsCountMember.Location = new System.Drawing.Point(136, 67);
            this.LblRemainSmsCountMember.Name = "LblRemainSmsCountMember";
            this.LblRemainSmsCountMember.Size = new System.Drawing.Size(95, 12);
            this.LblRemainSmsCountMember.TabIndex = 12;
            this.LblRemainSmsCountMember.Text = "短信余额统计：0";
            // 
            // LblRecordCount
            // 
            this.LblRecordCount.AutoSize = true;
            this.LblRecordCount.Location = new System.Drawing.Point(84, 67);
            this.LblRecordCount.Name = "LblRecordCount";
            this.LblRecordCount.Size = new System.Drawing.Size(11, 12);
            this.LblRecordCount.TabIndex = 11;
            this.LblRecordCount.Text = "76 ";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 10;
            this.label13.Text = "共有会员：";
            // 
            // QQButtonHighQuery
            // 
            this.QQButtonHighQuery.BackColor = System.Drawing.Color.Transparent;
            this.QQButtonHighQuery.DownImage = ((System.Drawing.Image)(resources.GetObject("QQButtonHighQuery.DownImage")));
            this.QQButtonHighQuery.Image = null;
            this.QQButtonHighQuery.IsShowBorder = true;
            this.QQButtonHighQuery.Location = new System.Drawing.Point(264, 20);
            this.QQButtonHighQuery.MoveImage = ((System.Drawing.Image)(resources.GetObject("QQButtonHighQuery.MoveImage")));
            this.QQButtonHighQuery.Name = "QQButtonHighQuery";
            this.QQButtonHighQuery.NormalImage = ((System.Drawing.Image)(resources.GetObject("QQButtonHighQuery.NormalImage")));
            this.QQButtonHighQuery.Size = new System.Drawing.Size(66, 28);
            this.QQButtonHighQuery.TabIndex = 9;
            this.QQButtonHighQuery.Text = "高级查询";
            this.QQButtonHighQuery.UseVisualStyleBackColor = false;
            this.QQButtonHighQuery.Click += new System.EventHandler(this.QQButtonHighQuery_Click);
            // 
            // QQButtonQuery
            // 
            this.QQButtonQuery.BackColor = System.Drawing.Color.Transparent;
            this.QQButtonQuery.DownImage = ((System.Drawing.Image)(resources.GetObject("QQButtonQuery.DownImage")));
            this.QQButtonQuery.Image = null;
            this.QQButtonQuery.IsShowBorder = true;
            this.QQButtonQuery.Location = new System.Drawing.Point(198, 20);
            this.QQButtonQuery.MoveImage = ((System.Drawing.Image)(resources.GetObject("QQButtonQuery.MoveImage")));
            this.QQButtonQuery.Name = "QQButtonQuery";
            this.QQButtonQuery.NormalImage = ((System.Drawing.Image)(resources.GetObject("QQButtonQuery.NormalImage")));
            this.QQButtonQuery.Size = new System.Drawing.Size(60, 28);
            this.QQButtonQuery.TabIndex = 8;
            this.QQButtonQuery.Text = "查询";
            this.QQButtonQuery.UseVisualStyleBackColor = false;
            this.QQButtonQuery.Click += new System.EventHandler(this.QQButtonQuery_Click);
            // 
            // txtQuerykeyWord
            // 
            this.txtQuerykeyWord.BackColor = System.Drawing.Color.Transparent;
            this.txtQuerykeyWord.Icon = null;
            this.txtQuerykeyWord.IconIsButton = false;
            this.txtQuerykeyWord.IsPasswordChat = '\0';
            this.txtQuerykeyWord.IsSystemPasswordChar = false;
            this.txtQuerykeyWord.Lines = new string[0];
            this.txtQuerykeyWord.Location = new System.Drawing.Point(82, 23);
            this.txtQuerykeyWord.MaxLength = 32767;
            this.txtQuerykeyWord.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtQuerykeyWord.Multiline = false;
            this.txtQuerykeyWord.Name = "txtQuerykeyWord";
            this.txtQuerykeyWord.ReadOnly = false;
            this.txtQuerykeyWord.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtQuerykeyWord.Size = new System.Drawing.Size(110, 24);
            this.txtQuerykeyWord.TabIndex = 7;
            this.txtQuerykeyWord.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtQuerykeyWord.WaterColor = System.Drawing.Color.DarkGray;
            this.txtQuerykeyWord.WaterText = "";
            this.txtQuerykeyWord.WordWrap = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 31);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "";
            // 
            // dgvMemberList
            // 
            this.dgvMemberList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMemberList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.流水号,
            this.姓名,
            this.手机,
            this.备注});
            this.dgvMemberList.Location = new System.Drawing.Point(2, 92);
            this.dgvMemberList.Name = "dgvMemberList";
            this.dgvMemberList.RowTemplate.Height = 23;
            this.dgvMemberList.Size = new System.Drawing.Size(374, 250);
            this.dgvMemberList.TabIndex = 5;
            // 
            // 流水号
            // 
            this.流水号.DataPropertyName = "ID";
            this.流水号.HeaderText = "流水号";
            this.流水号.Name = "流水号";
            this.流水号.Visible = false;
            // 
            // 姓名
            // 
            this.姓名.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.姓名.DataPropertyName = "MemberName";
            this.姓名.HeaderText = "姓名";
            this.姓名.Name = "姓名";
            // 
            // 手机
            // 
            this.手机.DataPropertyName = "MobilePhone";
            this.手机.HeaderText = "手机";
            this.手机.Name = "手机";
            // 
            // 备注
            // 
            this.备注.DataPropertyName = "Remark";
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.QQButtonSendMessage);
            this.groupBox2.Controls.Add(this.txtMessage);
            this.groupBox2.Controls.Add(this.cmbWildCardSmsTemplet);
            this.groupBox2.Location = new System.Drawing.Point(393, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(243, 348);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "短信发送";
            // 
            // QQButtonSendMessage
            // 
            this.QQButtonSendMessage.BackColor = System.Drawing.Color.Transparent;
            this.QQButtonSendMessage.DownImage = ((System.Drawing.Image)(resources.GetObject("QQButtonSendMessage.DownImage")));
            this.QQButtonSendMessage.Image = null;
            this.QQButtonSendMessage.IsShowBorder = true;
            this.QQButtonSendMessage.Location = new System.Drawing.Point(82, 180);
            this.QQButtonSendMessage.MoveImage = ((System.Drawing.Image)(resources.GetObject("QQButtonSendMessage.MoveImage")));
            this.QQButtonSendMessage.Name = "QQButtonSendMessage";
            this.QQButtonSendMessage.NormalImage = ((System.Drawing.Image)(resources.GetObject("QQButtonSendMessage.NormalImage")));
            this.QQButtonSendMessage.Size = new System.Drawing.Size(75, 28);
            this.QQButtonSendMessage.TabIndex = 10;
            this.QQButtonSendMessage.Text = "发送";
            this.QQButtonSendMessage.UseVisualStyleBackColor = false;
            this.QQButtonSendMessage.Click += new System.EventHandler(this.QQButtonSendMessage_Click);
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.Color.Transparent;
            this.txtMessage.Icon = null;
            this.txtMessage.IconIsButton = false;
            this.txtMessage.IsPasswordChat = '\0';
            this.txtMessage.IsSystemPasswordChar = false;
            this.txtMessage.Lines = new string[0];
            this.txtMessage.Location = new System.Drawing.Point(6, 41);
            this.txtMessage.MaxLength = 32767;
            this.txtMessage.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = false;
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMessage.Size = new System.Drawing.Size(226, 133);
            this.txtMessage.TabIndex = 9;
            this.txtMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtMessage.WaterColor = System.Drawing.Color.DarkGray;
            this.txtMessage.WaterText = "";
            this.txtMessage.WordWrap = true;
            // 
            // cmbWildCardSmsTemplet
            // 
            this.cmbWildCardSmsTemplet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWildCardSmsTemplet.FormattingEnabled = true;
            this.cmbWildCardSmsTemplet.Location = new System.Drawing.Point(8, 15);
            this.cmbWildCardSmsTemplet.Name = "cmbWildCardSmsTemplet";
            this.cmbWildCardSmsTemplet.Size = new System.Drawing.Size(225, 20);
            this.cmbWildCardSmsTemplet.TabIndex = 8;
            this.cmbWildCardSmsTemplet.SelectedIndexChanged += new System.EventHandler(this.cmbWildCardSmsTemplet_SelectedIndexChanged);
            // 
            // OFDMobileSource
            // 
            this.OFDMobileSource.FileName = "Sample";
            // 
            // UC_SendSms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.qqTabControl1);
            this.DoubleBuffered = true;
            this.Name = "UC_SendSms";
            this.Size = new System.Drawing.Size(650, 423);
            this.Load += new System.EventHandler(this.UC_SendSms_Load);
            this.qqTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMemberList)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region "构造函数"

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_SendSms()
        {
            // Runs before InitializeComponent, so it sees the control before any child controls
            // are created or the designer size is applied.
            AutoSizeFormClass.Instance.GetInitializeSize(this);
            components = null;
            InitializeComponent();
        }

        #endregion

        #region "属性"

        /// <summary>
        /// 去除子控件裁剪样式
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // -0x2000001 equals ~0x2000000, so the AND clears that single style bit and leaves
                // every other bit as the base class set it.
                cp.Style &= -0x2000001;
                return cp;
            }
        }

        /// <summary>
        /// 当前文本
        /// </summary>
        public string CurrentText
        {
            // A fixed caption that the Load handler passes to SetMainFormCurrentPosition.
            get { return "发送短信"; }
        }

        /// <summary>
        /// 当前短信模式
        /// </summary>
        public SmsMode CurrentSmsMode { get; set; }
        /// <summary>
        /// 当前查询模式
        /// </summary>
        public QueryMode CurrentQueryMode { get; set; }

        /// <summary>
        /// 查询条件
        /// </summary>
        public string CurrentCondition { get; set; }
        #endregion

        #region "方法"

        /// <summary>
        /// 填充模板下拉列表
        /// </summary>
        protected void FillTempletComboBox()
        {

            // Only templates with isstart=1 are read, newest id first; the "content" column
            // becomes each combo item's value.
            DataTable dt = DbHelperOleDb.Query("select title,content from webt_sms_templet where isstart=1 order by id desc").Tables[0];
            // The placeholder row goes in at index 0 with empty content, so selecting it empties
            // the message box. The same table is bound to both combos, so both list the
            // placeholder first.
            DataRow dr = dt.NewRow();
            dr["title"] = "请选择一个模板";
            dr["content"] = string.Empty;
            dt.Rows.InsertAt(dr, 0);
            new UCHelper().FillDropDownList(cmbSmsTemplet, dt, "title", "content");
            new UCHelper().FillDropDownList(cmbWildCardSmsTemplet, dt, "title", "content");
        }

        /// <summary>
        /// 校验手机号码
        /// </summary>
        protected bool CheckMobiles()
        {
            // success starts true and any failed check clears it, but checking does not stop
            // early. Each invalid number gets its own message box, and the count label is updated
            // even when validation fails.
            bool success = true;
            string mobiles = txtMobiles.Text;
            // An empty box shows the prompt but falls through; splitting an empty string yields no
            // entries, so the label shows 0 and the method returns false.
            if (string.IsNullOrEmpty(mobiles))
            {
                MessageBox.Show("请填手机号！");
                success = false;
            }
            // Empty entries are dropped, so "13800000000;;139xxxx" counts as 2 numbers and only
            // those 2 are validated.
            string[] arrMobiles = mobiles.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            LblMobileCount.Text = arrMobiles.Length.ToString();
            foreach (string mobile in arrMobiles)
            {
                if (!mobile.IsRightfulMobile())
                {
                    MessageBox.Show(string.Format("手机号【{0}】不是正确的手机格式", mobile));
                    txtMobiles.Focus();
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// 清除自定义短信模板中的微动变量
        /// </summary>
        protected string ClearCustomWildcard(string smsContent)
        {
            // Every option with FieldKind=2 is read, and each OptionKey is wrapped in braces and
            // removed. For example, a key "Name" removes every "{Name}" from the content.
            DataTable dt = DbHelperOleDb.Query("Select OptionKey From webt_field_setting Where FieldKind=2").Tables[0];
            foreach (DataRow dr in dt.Rows)
            {
                smsContent = smsContent.Replace(string.Format("{{{0}}}", dr["OptionKey"]), string.Empty);
            }
            return smsContent;
        }

        /// <summary>
        /// 获取条件
        /// </summary>
        /// <returns>条件</returns>
        protected string GetCondition()
        {
            // The condition starts as "1=1" so that the name filter can always be joined with "
            // and ", even when it is the only clause.
            StringBuilder sb = new StringBuilder("1=1");
            if (!string.IsNullOrEmpty(txtQuerykeyWord.Text))
            {
                // Single quotes are doubled so the keyword stays inside the SQL literal; for
                // example, O'Neil becomes O''Neil.
                sb.AppendFormat(" and MemberName like '%{0}%'", txtQuerykeyWord.Text.Replace("'", "''"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        protected void BindData()
        {
            using (JiGuangPE.BLL.Member bllMember = new JiGuangPE.BLL.Member())
            {
                // In High mode, the condition set by HighQueryBindData is kept; otherwise, it is
                // rebuilt from the keyword box on every bind.
                if (CurrentQueryMode != QueryMode.High)
                {
                    CurrentCondition = GetCondition();
                }
                // Automatic columns are off, so the grid shows only the four designer columns,
                // matched to the table by DataPropertyName.
                dgvMemberList.AutoGenerateColumns = false;
                DataTable dt = bllMember.GetList(CurrentCondition).Tables[0];
                int count = dt.Rows.Count;
                dgvMemberList.DataSource = dt;
                LblRecordCount.Text = count.ToString();
            }
        }

        /// <summary>
        /// 刷新(高级查询)
        /// </summary>
        /// <param name="child">子窗体</param>
        protected void ThisRefresh(Form child)
        {
            // The grid is rebound before the child form is closed.
            BindData();
            child.Close();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="value">数据</param>
        protected void HighQueryBindData(object value)
        {
            // The mode is set before BindData, so BindData keeps the condition passed in instead
            // of overwriting it with GetCondition.
            CurrentQueryMode = QueryMode.High;
            CurrentCondition = value.ToString();
            BindData();
        }

        #endregion

        #region "事件"

        /// <summary>
        /// 发送自定义短信
        /// </summary>
        void QQButtonSendSms_Click(object sender, EventArgs e)
        {
            // Validation has already shown its messages, so the handler returns without sending
            // anything.
            if (!CheckMobiles())
            {
                return;
            }
            // Semicolons between numbers become commas for the send call; for example, "a;b"
            // becomes "a,b".
            string outputMobiles = txtMobiles.Text.Trim().Replace(';', ',');
            string smsContent = txtSmsContent.Text.Trim().FilterString();
            // Any braced custom variables left in the content are removed before sending.
            smsContent = ClearCustomWildcard(smsContent);
            // Sent with the general SMS log type.
            new UCHelper().SendNonMemberSms(smsContent, outputMobiles, CommonEnumHelper.SmsLogType.通用短信.ToString());
        }

        /// <summary>
        /// 导入手机号
        /// </summary>
        void LLImportNumber_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OFDMobileSource.Filter = "文本文件|*.txt";
            OFDMobileSource.RestoreDirectory = true;
            OFDMobileSource.FilterIndex = 1;
            // The file name is cleared so the dialog does not open with the designer value or a
            // previous pick.
            OFDMobileSource.FileName = string.Empty;
            if (OFDMobileSource.ShowDialog() == DialogResult.OK)
            {
                string path = OFDMobileSource.FileName;
                FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(file);
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                StringBuilder sb = new StringBuilder();
                // Each line, including a blank one, is counted and appended with a trailing ';'.
                // Lines "a" and "b" give "a;b;", and DelLastChar is then applied to drop the final
                // ';'.
                string line = sr.ReadLine();
                int lineCount = 0;
                while (line != null)
                {
                    lineCount += 1;
                    sb.Append(line).Append(";");
                    line = sr.ReadLine();
                }
                // The label shows the line count of this file only, not the total now in the box.
                LblMobileCount.Text = lineCount.ToString();
                string mobiles = sb.ToString().DelLastChar(";");
                string mobileSource = txtMobiles.Text;
                // Existing text gets a ';' separator first, so an import appends to the numbers
                // already present rather than replacing them.
                if (!string.IsNullOrEmpty(mobileSource))
                {
                    mobileSource = string.Format("{0};", mobileSource);
                }
                txtMobiles.Text = string.Format("{0}{1}", mobileSource, mobiles);
                // The reader and the stream are closed only after the text box has been updated.
                sr.Close();
                file.Close();
            }
        }

        /// <summary>
        /// 在窗体加载时执行
        /// </summary>
        void UC_SendSms_Load(object sender, EventArgs e)
        {
            Dock = DockStyle.Fill;
            ForeColor = Color.Black;
            UCHelper helper = new UCHelper();
            helper.SetMainFormCurrentPosition(this, CurrentText);
            tabPage1.BackColor = Color.FromArgb(248, 253, 255);
            tabPage2.BackColor = Color.FromArgb(248, 253, 255);
            FillTempletComboBox();
            // Both message boxes are cleared after FillTempletComboBox, so any text that template
            // selection put in while filling does not remain.
            txtSmsContent.Text = string.Empty;//清空短信内容
            txtMessage.Text = string.Empty;
            // Maps header texts to column names for DefaultDataGridViewStyle.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("流水号", "ID");
            dic.Add("会员手机", "MobilePhone");
            dic.Add("会员姓名", "MemberName");
            UCHelper.DefaultDataGridViewStyle(dgvMemberList, dic);
            // If ValidateCustomKey fails, both send buttons are disabled and a tip is shown; the
            // balance is still loaded afterward.
            if (!new UCHelper().ValidateCustomKey())
            {
                LblCustomKeyTip.Visible = true;
                QQButtonSendSms.Enabled = false;
                QQButtonSendMessage.Enabled = false;
            }
            LoadRemainSmsCount();
        }

        /// <summary>
        /// 短信模板下拉事件
        /// </summary>
        void cmbSmsTemplet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the template's "content" column, so the placeholder yields an empty
            // box.
            txtSmsContent.Text = cmbSmsTemplet.SelectedValue.ToString();
        }

        #region "会员列表"
        /// <summary>
        /// 查询
        /// </summary>
        void QQButtonQuery_Click(object sender, EventArgs e)
        {
            // Switching back to Normal makes BindData rebuild the condition from the keyword box,
            // replacing any advanced condition.
            CurrentQueryMode = QueryMode.Normal;
            BindData();
        }

        /// <summary>
        /// 高级查询
        /// </summary>
        void QQButtonHighQuery_Click(object sender, EventArgs e)
        {
            // The keyword is cleared first. The dialog is modal, and any condition it returns
            // arrives through HighQueryBindData before ShowDialog returns.
            txtQuerykeyWord.Text = string.Empty;
            Member.Form_HighQuery frmHighQuery = new Member.Form_HighQuery();
            frmHighQuery.GetConditionHandle += new UCHelper.ReturnObjectToParentForm(HighQueryBindData);
            frmHighQuery.ShowDialog();
        }

        /// <summary>
        /// 短信模板选择
        /// </summary>
        void cmbWildCardSmsTemplet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the first tab: the template content replaces whatever is in the member
            // message box.
            txtMessage.Text = cmbWildCardSmsTemplet.SelectedValue.ToString();
        }

        /// <summary>
        /// 发送会员短信
        /// </summary>
        void QQButtonSendMessage_Click(object sender, EventArgs e)
        {
            // Every row in the grid is used as a recipient, not just the selected rows.
            int count = dgvMemberList.Rows.Count;
            string smsContent = txtMessage.Text.Trim().FilterString();
            string smsType = CommonEnumHelper.SmsLogType.会员短信.ToString();
            // Content is checked before the row count, so an empty message is reported even when
            // the grid has no rows.
            if (string.IsNullOrEmpty(smsContent))
            {
                MessageBox.Show("请输出发送的消息");
                txtMessage.Focus();
                return;
            }
            if (count > 0)
            {
                StringBuilder mobiles = new StringBuilder();
                foreach (DataGridViewRow dr in dgvMemberList.Rows)
                {
                    // Each recipient is written as "MemberID:mobile,", as SendMemberSms reads it.
                    mobiles.AppendFormat("{0}:{1},", dr.Cells["流水号"].Value, dr.Cells["手机"].Value);
                }

                new UCHelper().SendMemberSms(smsContent, mobiles.ToString(), smsType, true);
                // The balance labels are refreshed after each member send.
                LoadRemainSmsCount();
            }
            else
            {
                MessageBox.Show("当前没有已选中的会员");
                return;
            }
        }
        /// <summary>
        /// 加载短信余量
        /// </summary>
        private void LoadRemainSmsCount()
        {
            // count stays 0 if the web service call or decryption throws, and both labels then
            // show 0.
            int count = 0;
            try
            {
                cn.lanrator.webservice.ExtraService WS = new cn.lanrator.webservice.ExtraService();
                // The stored key is decrypted only when present; otherwise, an empty key is sent.
                string customKey = string.IsNullOrEmpty(AppParameter.CustomKey) ? string.Empty : DEncrypt.Decrypt(AppParameter.CustomKey);
                count = WS.SmsBalance(customKey);
            }
            catch
            {

            }
            // Both tabs' balance labels get the same text.
            LblRemainSmsCountMember.Text = string.Format("短信余额统计：{0}", count);
            LblRemainSmsCount.Text = string.Format("短信余额统计：{0}", count);
        }
        #endregion
        #endregion
    }
}
