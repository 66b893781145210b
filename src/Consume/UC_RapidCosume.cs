/*
 * A quick-checkout screen that hosts a swipe-card control in its top panel, turns a typed total
 * into a discount and bonus points, and takes payment through a modal dialog. Each key released in
 * the total box and each Calculate event from the swipe control recalculates the discount and
 * point boxes. On confirm, the edited values go to Form_Pay. Its Success event returns the change
 * and the amount paid, which are stored before the ticket is printed, because the print handler
 * reads them. After that the member card is refreshed and the inputs are cleared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JiGuangPE.BLL;
using JiGuangPE.Model;
using JiGuangPE.Common;
using JiGuang.PersonalEdition.UC.UCControl;
using System.Drawing.Printing;

namespace JiGuang.PersonalEdition.UC.Consume
{
    public class UC_RapidCosume : UserControl
    {
        /// <summary>
        /// Both fields stay empty until the first successful payment. PrintTicketAndClear fills
        /// them from the Success dictionary, and ticketPrinter_PrintPage reads them.
        /// </summary>
        private string keepTheChange = "";
        private string realPay = "";

        /// <summary>
        /// Created with the control and placed into panel1 on Load. Its member, swipe flag,
        /// discount rate and point rate drive every calculation and the payment check.
        /// </summary>
        public UC_Swipe uc_swipe = new UC_Swipe();

        public UC_RapidCosume()
        {
            InitializeComponent();
        }

        #region ==返回属性==
        /// <summary>
        /// 当前模块名称，用于刷新主窗体当前位置
        /// </summary>
        public string CurrentText
        {
            get { return "快捷消费"; }
        }

        public string KeepTheChange
        {
            get { return this.keepTheChange; }
            set { this.keepTheChange = value; }
        }

        public string RealPay
        {
            get { return this.realPay; }
            set { this.realPay = value; }
        }
        #endregion

        #region ==响应方法==
        /// <summary>
        /// 支付成功后打印凭条并清空输入
        /// </summary>
        /// <param name="obj"></param>
        protected void PrintTicketAndClear(object obj)
        {
            try
            {
                // A wrong argument type or a missing key throws here. The catch below turns that
                // into a message box, so nothing is printed or cleared.
                Dictionary<string, string> values = (Dictionary<string, string>)obj;

                // These must be set before Print. PrintDocument.Print raises PrintPage
                // synchronously, and that handler puts these two values on the ticket.
                KeepTheChange = values["KeepTheChange"];
                RealPay = values["RealPay"];

                if (this.chk_AutoPrintTicket.Checked == true)
                {
                    this.printDocument1.Print();
                }

                // An ID of 0 marks a non-member sale, so there is no card to reload.
                if (this.uc_swipe.SwipeMember.ID != 0)
                {
                    this.uc_swipe.ReFreshSwipeCard(this.uc_swipe.SwipeMember.CardID);
                }

                // Clearing happens only after printing, because the print handler reads
                // txt_Discount and txt_GetPoint. Clearing them earlier would print empty values.
                this.txt_TotalMoney.Text = string.Empty;
                this.txt_Discount.Text = string.Empty;
                this.txt_GetPoint.Text = string.Empty;
                this.qqTextBox_Remark.Text = string.Empty;
                this.lbl_SuggestTip.Text = string.Empty;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// 激活自动计算
        /// </summary>
        /// <param name="obj"></param>
        protected void AutoCalculate(object obj)
        {
            // The argument must be a boxed bool. The cast is not guarded, so any other type throws
            // to the caller.
            bool isAutoCalculate = (bool)obj;

            if (isAutoCalculate)
            {
                if (string.IsNullOrEmpty(this.txt_TotalMoney.Text) == false)
                {
                    if (this.uc_swipe.CurrentGetPoint == 0d)
                    {
                        this.lbl_SuggestTip.Text = "没有优惠!";
                    }
                    else
                    {
                        this.lbl_SuggestTip.Text = string.Format("应收优惠金额，可赠送{0}积分!", this.uc_swipe.CurrentGetPoint.ToString());
                    }
                    // The discount is the total times the swipe control's rate, rounded to 2
                    // places. For example, a total of 100 at a rate of 0.1 gives 10.
                    double discount = StringPlus.Round(double.Parse(this.txt_TotalMoney.Text.Trim()) * this.uc_swipe.CurrentDiscount, 2);
                    this.txt_Discount.Text = discount.ToString();
                    // Points are granted only for a swiped card with a positive point rate. Every
                    // other case writes "0", so the box always holds a number after a
                    // recalculation.
                    if (this.uc_swipe.IsSwipeCard)
                    {
                        if (this.uc_swipe.CurrentGetPoint > 0d)
                        {
                            // For example, a total of 200 at a point rate of 0.5 gives 100.
                            this.txt_GetPoint.Text = StringPlus.Round(double.Parse(this.txt_TotalMoney.Text.Trim()) * this.uc_swipe.CurrentGetPoint, 2).ToString();
                        }
                        else
                        {
                            this.txt_GetPoint.Text = "0";
                        }
                    }
                    else
                    {
                        this.txt_GetPoint.Text = "0";
                    }
                }
                else
                {
                    // An empty total resets both boxes to "0" rather than empty text, so a confirm
                    // with no edits still parses.
                    this.lbl_SuggestTip.Text = string.Empty;
                    this.txt_Discount.Text = "0";
                    this.txt_GetPoint.Text = "0";
                }
            }
        }

        /// <summary>
        /// 加载刷卡控件并设置当前位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_RapidCosume_Load(object sender, EventArgs e)
        {
            // The handler is attached by the swipe control's Calculate event on each Load. A
            // second Load would subscribe AutoCalculate again and make it run twice per event.
            this.Dock = DockStyle.Fill;
            this.ForeColor = Color.Black;
            UCHelper ucHelper = new UCHelper();
            ucHelper.SetMainFormCurrentPosition(this, CurrentText);
            this.panel1.Controls.Clear();
            this.panel1.Controls.Add(this.uc_swipe);
            this.uc_swipe.Calculate += new UCHelper.ReturnObjectToParentForm(AutoCalculate);
        }

        /// <summary>
        /// 确定消费，弹出支付窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Succeed_Click(object sender, EventArgs e)
        {
            // Payment is allowed for a swiped card or for a sale with no member (ID 0). A member
            // loaded without a swipe gets the refusal message instead.
            if (this.uc_swipe.IsSwipeCard == true || this.uc_swipe.SwipeMember.ID == 0)
            {
                if (string.IsNullOrEmpty(this.txt_TotalMoney.Text))
                {
                    MessageBox.Show("请输入现金！");
                    this.txt_TotalMoney.Focus();
                    return;
                }
                // The discount and point boxes can be edited by hand, so they are checked first.
                double discountMoney, getPoint;
                // TryParse rejects empty or malformed text left by hand edits, and focus moves to
                // the box that needs fixing.
                if (!double.TryParse(this.txt_Discount.Text, out discountMoney))
                {
                    MessageBox.Show("请输入优惠金额！");
                    this.txt_Discount.Focus();
                    return;
                }
                if (!double.TryParse(this.txt_GetPoint.Text, out getPoint))
                {
                    MessageBox.Show("请输入赠送积分！");
                    this.txt_GetPoint.Focus();
                    return;
                }
                Form_Pay pay = new Form_Pay();
                pay.Success += new UCHelper.ReturnObjectToParentForm(PrintTicketAndClear);
                // Passes 0 for a non-member sale.
                pay.MemberID = this.uc_swipe.SwipeMember.ID;
                pay.DiscountMoney = discountMoney;
                pay.GetPoint = getPoint;
                pay.Remark = this.qqTextBox_Remark.Text;
                // PrintTicketAndClear runs only if the dialog raises Success, so a cancelled
                // payment leaves the inputs in place.
                pay.ShowDialog();
                // ShowDialog returns only when the payment window closes, so disposing here cannot
                // cut off the Success callback.
                pay.Dispose();
            }
            else
            {
                MessageBox.Show("只能快捷消费与非会员消费！");
            }
        }

        /// <summary>
        /// 总金额输入数字检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_TotalMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // All three numeric boxes share the same key filter from UCHelper.
            UCHelper.TextBoxInputDecimal(sender, e);
        }

        /// <summary>
        /// 优惠金额输入数字检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Discount_KeyPress(object sender, KeyPressEventArgs e)
        {
            UCHelper.TextBoxInputDecimal(sender, e);
        }

        /// <summary>
        /// 赠送积分输入数字检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_GetPoint_KeyPress(object sender, KeyPressEventArgs e)
        {
            UCHelper.TextBoxInputDecimal(sender, e);
        }

        /// <summary>
        /// Runs on every key release, including arrow keys, so a hand edit to the discount or point
        /// box is overwritten as soon as the total box gets another key.
        /// </summary>
        private void txt_TotalMoney_KeyUp(object sender, KeyEventArgs e)
        {
            AutoCalculate(true);
        }

        /// <summary>
        /// 打印准备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="printPageEventArgs"></param>
        private void ticketPrinter_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs printPageEventArgs)
        {
            // The ticket combines member data from the swipe control, the discount and point text
            // as it stands at print time, the stored change and paid amounts, and MasterInfo.Name.
            TicketInfoKS ticketInfoKS = new TicketInfoKS(AppParameter.TicketHeader, uc_swipe.SwipeMember.Name, uc_swipe.SwipeMember.CardID, this.txt_Discount.Text, this.txt_GetPoint.Text, MasterInfo.Name, KeepTheChange, RealPay);
            UCHelper.PrintTicket_KS(ticketInfoKS, ref printPageEventArgs);
        }
        #endregion

        /// <summary>
        /// Only the designer's components container is disposed explicitly. Child controls are
        /// released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Stays null unless the designer adds components that need a container. The null check in
        /// Dispose covers that case.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;

        private Paway.Windows.Forms.QQButton btn_Succeed;
        private System.Windows.Forms.Label lbl_TotalMoney;
        private Paway.Windows.Forms.QQTextBoxEx qqTextBox_Remark;
        private Paway.Windows.Forms.QQCheckBox chk_AutoPrintTicket;
        private System.Windows.Forms.TextBox txt_TotalMoney;
        private System.Windows.Forms.TextBox txt_Discount;
        private System.Windows.Forms.TextBox txt_GetPoint;
        private System.Windows.Forms.Label lbl_SuggestTip;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private GroupBox groupBox1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_RapidCosume));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_TotalMoney = new System.Windows.Forms.Label();
            this.btn_Succeed = new Paway.Windows.Forms.QQButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.qqTextBox_Remark = new Paway.Windows.Forms.QQTextBoxEx();
            this.chk_AutoPrintTicket = new Paway.Windows.Forms.QQCheckBox();
            this.txt_TotalMoney = new System.Windows.Forms.TextBox();
            this.txt_Discount = new System.Windows.Forms.TextBox();
            this.txt_GetPoint = new System.Windows.Forms.TextBox();
            this.lbl_SuggestTip = new System.Windows.Forms.Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(809, 218);
            this.panel1.TabIndex = 0;
            // 
            // lbl_TotalMoney
            // 
            this.lbl_TotalMoney.AutoSize = true;
            this.lbl_TotalMoney.Location = new System.Drawing.Point(17, 29);
            this.lbl_TotalMoney.Name = "lbl_TotalMoney";
            this.lbl_TotalMoney.Size = new System.Drawing.Size(65, 12);
            this.lbl_TotalMoney.TabIndex = 1;
            this.lbl_TotalMoney.Text = "总 金 额:";
            // 
            // btn_Succeed
            // 
            this.btn_Succeed.BackColor = System.Drawing.Color.Transparent;
            this.btn_Succeed.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_Succeed.DownImage")));
            this.btn_Succeed.Image = null;
            this.btn_Succeed.IsShowBorder = true;
            this.btn_Succeed.Location = new System.Drawing.Point(227, 187);
            this.btn_Succeed.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_Succeed.MoveImage")));
            this.btn_Succeed.Name = "btn_Succeed";
            this.btn_Succeed.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Succeed.NormalImage")));
            this.btn_Succeed.Size = new System.Drawing.Size(75, 28);
            this.btn_Succeed.TabIndex = 2;
            this.btn_Succeed.Text = "确定(&S)";
            this.btn_Succeed.UseVisualStyleBackColor = false;
            this.btn_Succeed.Click += new System.EventHandler(this.btn_Succeed_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "优惠金额:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 109);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "赠送积分:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "备注说明:";
            // 
            // qqTextBox_Remark
            // 
            this.qqTextBox_Remark.BackColor = System.Drawing.Color.Transparent;
            this.qqTextBox_Remark.Icon = null;
            this.qqTextBox_Remark.IconIsButton = false;
            this.qqTextBox_Remark.IsPasswordChat = '\0';
            this.qqTextBox_Remark.IsSystemPasswordChar = false;
            this.qqTextBox_Remark.Lines = new string[0];
            this.qqTextBox_Remark.Location = new System.Drawing.Point(88, 134);
            this.qqTextBox_Remark.MaxLength = 32767;
            this.qqTextBox_Remark.MinimumSize = new System.Drawing.Size(20, 24);
            this.qqTextBox_Remark.Multiline = true;
            this.qqTextBox_Remark.Name = "qqTextBox_Remark";
            this.qqTextBox_Remark.ReadOnly = false;
            this.qqTextBox_Remark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.qqTextBox_Remark.Size = new System.Drawing.Size(250, 47);
            this.qqTextBox_Remark.TabIndex = 9;
            this.qqTextBox_Remark.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.qqTextBox_Remark.WaterColor = System.Drawing.Color.DarkGray;
            this.qqTextBox_Remark.WaterText = "";
            this.qqTextBox_Remark.WordWrap = true;
            // 
            // chk_AutoPrintTicket
            // 
            this.chk_AutoPrintTicket.AutoSize = true;
            this.chk_AutoPrintTicket.BackColor = System.Drawing.Color.Transparent;
            this.chk_AutoPrintTicket.Checked = true;
            this.chk_AutoPrintTicket.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_AutoPrintTicket.Location = new System.Drawing.Point(308, 194);
            this.chk_AutoPrintTicket.Name = "chk_AutoPrintTicket";
            this.chk_AutoPrintTicket.Size = new System.Drawing.Size(96, 16);
            this.chk_AutoPrintTicket.TabIndex = 10;
            this.chk_AutoPrintTicket.Text = "自动打印凭条";
            this.chk_AutoPrintTicket.UseVisualStyleBackColor = false;
            // 
            // txt_TotalMoney
            // 
            this.txt_TotalMoney.Location = new System.Drawing.Point(88, 23);
            this.txt_TotalMoney.Name = "txt_TotalMoney";
            this.txt_TotalMoney.Size = new System.Drawing.Size(100, 21);
            this.txt_TotalMoney.TabIndex = 11;
            this.txt_TotalMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TotalMoney_KeyPress);
            this.txt_TotalMoney.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_TotalMoney_KeyUp);
            // 
            // txt_Discount
            // 
            this.txt_Discount.Location = new System.Drawing.Point(88, 63);
            this.txt_Discount.Name = "txt_Discount";
            this.txt_Discount.Size = new System.Drawing.Size(100, 21);
            this.txt_Discount.TabIndex = 12;
            this.txt_Discount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Discount_KeyPress);
            // 
            // txt_GetPoint
            // 
            this.txt_GetPoint.Location = new System.Drawing.Point(88, 103);
            this.txt_GetPoint.Name = "txt_GetPoint";
            this.txt_GetPoint.Size = new System.Drawing.Size(100, 21);
            this.txt_GetPoint.TabIndex = 13;
            this.txt_GetPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_GetPoint_KeyPress);
            // 
            // lbl_SuggestTip
            // 
            this.lbl_SuggestTip.AutoSize = true;
            this.lbl_SuggestTip.ForeColor = System.Drawing.Color.Red;
            this.lbl_SuggestTip.Location = new System.Drawing.Point(194, 107);
            this.lbl_SuggestTip.Name = "lbl_SuggestTip";
            this.lbl_SuggestTip.Size = new System.Drawing.Size(11, 12);
            this.lbl_SuggestTip.TabIndex = 14;
            this.lbl_SuggestTip.Text = "？";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ticketPrinter_PrintPage);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_TotalMoney);
            this.groupBox1.Controls.Add(this.lbl_SuggestTip);
            this.groupBox1.Controls.Add(this.btn_Succeed);
            this.groupBox1.Controls.Add(this.txt_GetPoint);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_Discount);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txt_TotalMoney);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chk_AutoPrintTicket);
            this.groupBox1.Controls.Add(this.qqTextBox_Remark);
            this.groupBox1.Location = new System.Drawing.Point(10, 225);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(529, 224);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "快捷消费";
            // 
            // UC_RapidCosume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "UC_RapidCosume";
            this.Size = new System.Drawing.Size(809, 461);
            this.Load += new System.EventHandler(this.UC_RapidCosume_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
