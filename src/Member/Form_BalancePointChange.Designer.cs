using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Paway.Windows.Forms;

namespace JiGuang.PersonalEdition.UC.Member
{
    partial class Form_BalancePointChange
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Windows 窗体设计器生成的代码
/// <summary>
/// 设计器支持所需的方法 - 不要
/// 使用代码编辑器修改此方法的内容。
/// </summary>
private void InitializeComponent()
{
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_BalancePointChange));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labChangeTip = new System.Windows.Forms.Label();
            this.btnOk = new Paway.Windows.Forms.QQButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbPoint = new Paway.Windows.Forms.QQRadioButton();
            this.rbBalance = new Paway.Windows.Forms.QQRadioButton();
            this.tbxRemark = new Paway.Windows.Forms.QQTextBoxEx();
            this.tbxChangeValue = new Paway.Windows.Forms.QQTextBoxEx();
            this.rbSubtract = new Paway.Windows.Forms.QQRadioButton();
            this.rbAdd = new Paway.Windows.Forms.QQRadioButton();
            this.labRemark = new System.Windows.Forms.Label();
            this.labChangeValue = new System.Windows.Forms.Label();
            this.labChangeType = new System.Windows.Forms.Label();
            this.labChangeMode = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labEMail = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labCode = new System.Windows.Forms.Label();
            this.labMobilephone = new System.Windows.Forms.Label();
            this.labMemberName = new System.Windows.Forms.Label();
            this.labMoney = new System.Windows.Forms.Label();
            this.labCurrJF = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labSex = new System.Windows.Forms.Label();
            this.labBirthday = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labCardName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.labChangeTip);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.tbxRemark);
            this.panel1.Controls.Add(this.tbxChangeValue);
            this.panel1.Controls.Add(this.rbSubtract);
            this.panel1.Controls.Add(this.rbAdd);
            this.panel1.Controls.Add(this.labRemark);
            this.panel1.Controls.Add(this.labChangeValue);
            this.panel1.Controls.Add(this.labChangeType);
            this.panel1.Controls.Add(this.labChangeMode);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 364);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.labChangeTip.AutoSize = true;
            this.labChangeTip.Location = new System.Drawing.Point(200, 161);
            this.labChangeTip.Name = "label1";
            this.labChangeTip.Size = new System.Drawing.Size(197, 12);
            this.labChangeTip.TabIndex = 16;
            this.labChangeTip.Text = "变动值=余额或积分+ /-";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.DownImage = global::JiGuang.PersonalEdition.Properties.Resources._2;
            this.btnOk.Image = null;
            this.btnOk.IsShowBorder = true;
            this.btnOk.Location = new System.Drawing.Point(164, 323);
            this.btnOk.MoveImage = global::JiGuang.PersonalEdition.Properties.Resources._4;
            this.btnOk.Name = "btnOk";
            this.btnOk.NormalImage = global::JiGuang.PersonalEdition.Properties.Resources._4;
            this.btnOk.Size = new System.Drawing.Size(75, 28);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbPoint);
            this.panel2.Controls.Add(this.rbBalance);
            this.panel2.Location = new System.Drawing.Point(76, 150);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(124, 34);
            this.panel2.TabIndex = 14;
            // 
            // radioButton2
            // 
            this.rbPoint.AutoSize = true;
            this.rbPoint.BackColor = System.Drawing.Color.Transparent;
            this.rbPoint.Location = new System.Drawing.Point(68, 9);
            this.rbPoint.Name = "radioButton2";
            this.rbPoint.Size = new System.Drawing.Size(47, 16);
            this.rbPoint.TabIndex = 9;
            this.rbPoint.Text = "积分";
            this.rbPoint.UseVisualStyleBackColor = false;
            // 
            // radioButton1
            // 
            this.rbBalance.AutoSize = true;
            this.rbBalance.BackColor = System.Drawing.Color.Transparent;
            this.rbBalance.Checked = true;
            this.rbBalance.Location = new System.Drawing.Point(8, 10);
            this.rbBalance.Name = "radioButton1";
            this.rbBalance.Size = new System.Drawing.Size(47, 16);
            this.rbBalance.TabIndex = 8;
            this.rbBalance.TabStop = true;
            this.rbBalance.Text = "余额";
            this.rbBalance.UseVisualStyleBackColor = false;
            // 
            // tbxReamrk
            // 
            this.tbxRemark.BackColor = System.Drawing.Color.Transparent;
            this.tbxRemark.Icon = null;
            this.tbxRemark.IconIsButton = false;
            this.tbxRemark.IsPasswordChat = '\0';
            this.tbxRemark.IsSystemPasswordChar = false;
            this.tbxRemark.Lines = new string[0];
            this.tbxRemark.Location = new System.Drawing.Point(79, 265);
            this.tbxRemark.MaxLength = 32767;
            this.tbxRemark.MinimumSize = new System.Drawing.Size(20, 24);
            this.tbxRemark.Multiline = true;
            this.tbxRemark.Name = "tbxReamrk";
            this.tbxRemark.ReadOnly = false;
            this.tbxRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxRemark.Size = new System.Drawing.Size(250, 52);
            this.tbxRemark.TabIndex = 13;
            this.tbxRemark.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxRemark.WaterColor = System.Drawing.Color.DarkGray;
            this.tbxRemark.WaterText = "";
            this.tbxRemark.WordWrap = true;
            // 
            // tbxChangeValue
            // 
            this.tbxChangeValue.BackColor = System.Drawing.Color.Transparent;
            this.tbxChangeValue.Icon = null;
            this.tbxChangeValue.IconIsButton = false;
            this.tbxChangeValue.IsPasswordChat = '\0';
            this.tbxChangeValue.IsSystemPasswordChar = false;
            this.tbxChangeValue.Lines = new string[0];
            this.tbxChangeValue.Location = new System.Drawing.Point(80, 229);
            this.tbxChangeValue.MaxLength = 32767;
            this.tbxChangeValue.MinimumSize = new System.Drawing.Size(20, 24);
            this.tbxChangeValue.Multiline = false;
            this.tbxChangeValue.Name = "tbxChangeValue";
            this.tbxChangeValue.ReadOnly = false;
            this.tbxChangeValue.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tbxChangeValue.Size = new System.Drawing.Size(150, 24);
            this.tbxChangeValue.TabIndex = 12;
            this.tbxChangeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.tbxChangeValue.WaterColor = System.Drawing.Color.DarkGray;
            this.tbxChangeValue.WaterText = "";
            this.tbxChangeValue.WordWrap = true;
            // 
            // radioButton4
            // 
            this.rbSubtract.AutoSize = true;
            this.rbSubtract.BackColor = System.Drawing.Color.Transparent;
            this.rbSubtract.Location = new System.Drawing.Point(144, 195);
            this.rbSubtract.Name = "radioButton4";
            this.rbSubtract.Size = new System.Drawing.Size(47, 16);
            this.rbSubtract.TabIndex = 11;
            this.rbSubtract.Text = "减去";
            this.rbSubtract.UseVisualStyleBackColor = false;
            // 
            // radioButton3
            // 
            this.rbAdd.AutoSize = true;
            this.rbAdd.BackColor = System.Drawing.Color.Transparent;
            this.rbAdd.Checked = true;
            this.rbAdd.Location = new System.Drawing.Point(84, 195);
            this.rbAdd.Name = "radioButton3";
            this.rbAdd.Size = new System.Drawing.Size(47, 16);
            this.rbAdd.TabIndex = 10;
            this.rbAdd.TabStop = true;
            this.rbAdd.Text = "加上";
            this.rbAdd.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.labRemark.AutoSize = true;
            this.labRemark.Location = new System.Drawing.Point(8, 285);
            this.labRemark.Name = "label2";
            this.labRemark.Size = new System.Drawing.Size(65, 12);
            this.labRemark.TabIndex = 7;
            this.labRemark.Text = "备注说明：";
            // 
            // label2
            // 
            this.labChangeValue.AutoSize = true;
            this.labChangeValue.Location = new System.Drawing.Point(8, 237);
            this.labChangeValue.Name = "label2";
            this.labChangeValue.Size = new System.Drawing.Size(65, 12);
            this.labChangeValue.TabIndex = 6;
            this.labChangeValue.Text = "变动数值：";
            // 
            // label1
            // 
            this.labChangeType.AutoSize = true;
            this.labChangeType.Location = new System.Drawing.Point(8, 199);
            this.labChangeType.Name = "label1";
            this.labChangeType.Size = new System.Drawing.Size(65, 12);
            this.labChangeType.TabIndex = 5;
            this.labChangeType.Text = "变动类型：";
            // 
            // label1
            // 
            this.labChangeMode.AutoSize = true;
            this.labChangeMode.Location = new System.Drawing.Point(8, 163);
            this.labChangeMode.Name = "label1";
            this.labChangeMode.Size = new System.Drawing.Size(65, 12);
            this.labChangeMode.TabIndex = 4;
            this.labChangeMode.Text = "变动方式：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labEMail);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.labCode);
            this.groupBox1.Controls.Add(this.labMobilephone);
            this.groupBox1.Controls.Add(this.labMemberName);
            this.groupBox1.Controls.Add(this.labMoney);
            this.groupBox1.Controls.Add(this.labCurrJF);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.labSex);
            this.groupBox1.Controls.Add(this.labBirthday);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labCardName);
            this.groupBox1.Location = new System.Drawing.Point(8, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(388, 133);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "会员信息";
            // 
            // labEMail
            // 
            this.labEMail.AutoSize = true;
            this.labEMail.Location = new System.Drawing.Point(279, 54);
            this.labEMail.Name = "labEMail";
            this.labEMail.Size = new System.Drawing.Size(0, 12);
            this.labEMail.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(42, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "证件号码：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(210, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "电子邮箱：";
            // 
            // labCode
            // 
            this.labCode.AutoSize = true;
            this.labCode.Location = new System.Drawing.Point(118, 54);
            this.labCode.Name = "labCode";
            this.labCode.Size = new System.Drawing.Size(0, 12);
            this.labCode.TabIndex = 16;
            // 
            // labMobilephone
            // 
            this.labMobilephone.AutoSize = true;
            this.labMobilephone.Location = new System.Drawing.Point(279, 26);
            this.labMobilephone.Name = "labMobilephone";
            this.labMobilephone.Size = new System.Drawing.Size(0, 12);
            this.labMobilephone.TabIndex = 15;
            // 
            // labMemberName
            // 
            this.labMemberName.AutoSize = true;
            this.labMemberName.Location = new System.Drawing.Point(118, 26);
            this.labMemberName.Name = "labMemberName";
            this.labMemberName.Size = new System.Drawing.Size(0, 12);
            this.labMemberName.TabIndex = 11;
            // 
            // labMoney
            // 
            this.labMoney.AutoSize = true;
            this.labMoney.Location = new System.Drawing.Point(119, 106);
            this.labMoney.Name = "labMoney";
            this.labMoney.Size = new System.Drawing.Size(0, 12);
            this.labMoney.TabIndex = 10;
            // 
            // labCurrJF
            // 
            this.labCurrJF.AutoSize = true;
            this.labCurrJF.Location = new System.Drawing.Point(279, 106);
            this.labCurrJF.Name = "labCurrJF";
            this.labCurrJF.Size = new System.Drawing.Size(0, 12);
            this.labCurrJF.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 81);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "会员性别：";
            // 
            // labSex
            // 
            this.labSex.AutoSize = true;
            this.labSex.Location = new System.Drawing.Point(118, 81);
            this.labSex.Name = "labSex";
            this.labSex.Size = new System.Drawing.Size(0, 12);
            this.labSex.TabIndex = 8;
            // 
            // labBirthday
            // 
            this.labBirthday.AutoSize = true;
            this.labBirthday.Location = new System.Drawing.Point(279, 81);
            this.labBirthday.Name = "labBirthday";
            this.labBirthday.Size = new System.Drawing.Size(0, 12);
            this.labBirthday.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "会员余额：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(210, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "会员积分：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(210, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "出生日期：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(210, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "会员手机：";
            // 
            // labCardName
            // 
            this.labCardName.AutoSize = true;
            this.labCardName.Location = new System.Drawing.Point(42, 26);
            this.labCardName.Name = "labCardName";
            this.labCardName.Size = new System.Drawing.Size(65, 12);
            this.labCardName.TabIndex = 0;
            this.labCardName.Text = "会员姓名：";
            // 
            // UCGHGBalancePointChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(204)))), ((int)(((byte)(52)))));
            this.ClientSize = new System.Drawing.Size(409, 393);
            this.Controls.Add(this.panel1);
            this.Name = "UCGHGBalancePointChange";
            this.Padding = new System.Windows.Forms.Padding(3, 26, 3, 3);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.SysButton = Paway.Windows.Forms.ESysButton.Close;
            this.Text = "调整余额-积分";
            this.Load += new System.EventHandler(this.Form_BalancePointChange_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

}
#endregion
        private Panel panel1;
        private GroupBox groupBox1;
        private Label labCardName;
        private Label label3;
        private Label label6;
        private Label labSex;
        private Label label5;
        private Label label4;
        private Label label1;
        private Label labBirthday;
        private Label labMoney;
        private Label labCurrJF;
        private Label labMemberName;
        private Label labMobilephone;
        private Label labCode;
        private Label label7;
        private Label label9;
        private Label labEMail;
        private Label labChangeMode;
        private Label labChangeType;
        private Label labChangeValue;
        private Label labRemark;
        private QQRadioButton rbAdd;
        private QQRadioButton rbSubtract;
        private QQTextBoxEx tbxChangeValue;
        private QQTextBoxEx tbxRemark;
        private QQRadioButton rbBalance;
        private QQRadioButton rbPoint;
        private Panel panel2;
        private QQButton btnOk;
        private Label labChangeTip;
    }
}
