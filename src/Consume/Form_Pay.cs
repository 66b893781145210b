/*
 * Runs the checkout dialog for one sale, paid from a member's card balance or in cash. Load reads
 * the Member row for MemberID, and a missing row is treated as a walk-in customer who can pay only
 * cash. Recalculate is wired to the waiver box, the cash box and the balance option, and it
 * redraws the paid and change labels from Amounts. btnOk_Click runs Amounts again and checks the
 * balance or the cash. It then queues the SQL for a consume record, plus a member update and a
 * point log when they apply, and passes them with a system log to SysLog.AddSysLog. Only when that
 * succeeds does the form close and raise Success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Mono.Data.Sqlite;
using System.Windows.Forms;
using JiGuangPE.Common;
using JiGuangPE.DBUtility;
using Paway.Windows.Forms;

namespace JiGuang.PersonalEdition.UC.Consume
{
    /// <summary>
    /// 结算：会员可用卡内余额或现金支付，散客用现金；免零后算出实付和找零，
    /// 记消费记录、扣余额、加积分，成功后通过 Success 返回免零金额和实付金额
    /// </summary>
    public class Form_Pay : QQForm
    {
        /// <summary>支付成功（参数为 Dictionary：KeepTheChange、RealPay）</summary>
        public event UCHelper.ReturnObjectToParentForm Success;

        /// <summary>会员编号，0 为散客</summary>
        public int MemberID { get; set; }
        /// <summary>应付金额（折后）</summary>
        public double DiscountMoney { get; set; }
        /// <summary>赠送积分</summary>
        public double GetPoint { get; set; }
        public string Remark { get; set; }

        private Label lblPayable;
        private Label lblBalance;
        private QQTextBoxEx txtKeepTheChange;
        private QQTextBoxEx txtCash;
        private Label lblRealPay;
        private Label lblChange;
        private QQRadioButton rbBalance;
        private QQRadioButton rbCash;
        private QQButton btnOk;
        /// <summary>
        /// Holds CardID, Name, RemainingSum and Point as read once on Load. It is null when no
        /// Member row matches MemberID, and every later step treats null as a walk-in customer.
        /// </summary>
        private DataRow member;

        public Form_Pay()
        {
            InitializeComponent();
            UCHelper.DefaultQQFormStyle(this);
        }

        private void Form_Pay_Load(object sender, EventArgs e)
        {
            DataTable dt = DbHelperOleDb.Query("SELECT CardID, Name, RemainingSum, Point FROM Member WHERE MemberID = @MemberID",
                new SqliteParameter("@MemberID", MemberID)).Tables[0];
            // Only the first matching row is used.
            member = dt.Rows.Count > 0 ? dt.Rows[0] : null;
            lblPayable.Text = string.Format("应付金额：{0:0.00}", DiscountMoney);
            // RemainingSum is parsed through its string form, so a value that is not numeric
            // throws here.
            lblBalance.Text = member == null ? "散客：现金支付" : string.Format("卡内余额：{0:0.00}", decimal.Parse(member["RemainingSum"].ToString()));
            // Without a member the balance option is disabled and cash is preselected.
            rbBalance.Enabled = member != null;
            rbBalance.Checked = member != null;
            rbCash.Checked = member == null;
            // Called once so the labels show the amounts before the user types anything.
            Recalculate(null, EventArgs.Empty);
        }

        /// <summary>实付 = 应付 - 免零；找零 = 收到现金 - 实付</summary>
        private bool Amounts(out decimal keep, out decimal realPay, out decimal cash)
        {
            // Works in decimal rounded to cents, so DiscountMoney 88.456 becomes a payable of
            // 88.46.
            decimal payable = Math.Round((decimal)DiscountMoney, 2);
            // Both outputs are set before any early return, so on invalid input the caller still
            // shows the full payable and a cash of 0.
            cash = 0;
            realPay = payable;
            // An empty waiver counts as 0. A waiver that is not a number, is negative or exceeds
            // the payable fails. For example, payable 88.46 with waiver 0.46 gives realPay 88.00.
            if (!decimal.TryParse(txtKeepTheChange.Text.Length == 0 ? "0" : txtKeepTheChange.Text, out keep) || keep < 0 || keep > payable)
                return false;
            realPay = payable - keep;
            // Balance payment needs no cash, so cash stays 0. Cash payment fails when the cash box
            // is empty or not a number.
            return rbBalance.Checked || decimal.TryParse(txtCash.Text, out cash);
        }

        private void Recalculate(object sender, EventArgs e)
        {
            decimal keep, realPay, cash;
            bool ok = Amounts(out keep, out realPay, out cash);
            txtCash.Enabled = rbCash.Checked;
            lblRealPay.Text = string.Format("实付金额：{0:0.00}", realPay);
            // Change appears only for a valid cash payment. Cash 100 against realPay 88.00 shows
            // 12.00, and a short payment shows a negative value that btnOk_Click then rejects.
            lblChange.Text = ok && rbCash.Checked ? string.Format("找零：{0:0.00}", cash - realPay) : "找零：";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            decimal keep, realPay, cash;
            if (!Amounts(out keep, out realPay, out cash))
            {
                MessageBox.Show("请输入正确的免零金额和收到的现金！");
                return;
            }
            // A walk-in has no balance, so before and after both stay 0.
            decimal before = member == null ? 0 : decimal.Parse(member["RemainingSum"].ToString());
            // Only balance payment lowers the balance. A member paying cash keeps the same
            // balance, and the update below writes it back unchanged.
            decimal after = rbBalance.Checked ? before - realPay : before;
            if (rbBalance.Checked && after < 0)
            {
                MessageBox.Show("卡内余额不足，请充值或用现金支付！");
                return;
            }
            if (rbCash.Checked && cash < realPay)
            {
                MessageBox.Show("收到的现金不足！");
                return;
            }
            // The yyyy-MM-dd HH:mm:ss format matters, because its first ten characters plus %
            // build the LIKE pattern that selects today's rows.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            decimal point = Math.Round((decimal)GetPoint, 2);
            ArrayList sqlList = new ArrayList();
            // INSERT…SELECT computes the daily figures from this MemberID's earlier rows today. An
            // aggregate with no GROUP BY always returns one row, so the insert happens even on the
            // first sale. Two earlier payments of 30 and 20 followed by this one of 50 give
            // DailyConsumeCount 3 and DailyConsumeMoney 100.
            sqlList.Add(new CommandInfo("INSERT INTO Admin_Consume (MemberID, CustomerID, CustomerName, ConsumeMoney, RealPay, KeepTheChange, GetPoint, DailyConsumeCount, DailyConsumeMoney, DailyBalance, BeforeConsumeMoney, AfterConsumeMoney, OperateAdmin, Remark, ShopID, ConsumeDate) "
                + "SELECT @MemberID, @CustomerID, @CustomerName, @ConsumeMoney, @RealPay, @KeepTheChange, @GetPoint, COUNT(*) + 1, IFNULL(SUM(RealPay), 0) + @RealPay, @After, @Before, @After, @OperateAdmin, @Remark, @ShopID, @Now FROM Admin_Consume WHERE MemberID = @MemberID AND ConsumeDate LIKE @Today",
                new SqliteParameter[] {
                    new SqliteParameter("@MemberID", MemberID),
                    new SqliteParameter("@CustomerID", member == null ? "" : member["CardID"].ToString()),
                    new SqliteParameter("@CustomerName", member == null ? "散客" : member["Name"].ToString()),
                    new SqliteParameter("@ConsumeMoney", Math.Round((decimal)DiscountMoney, 2)),
                    new SqliteParameter("@RealPay", realPay),
                    new SqliteParameter("@KeepTheChange", keep),
                    new SqliteParameter("@GetPoint", point),
                    new SqliteParameter("@After", after),
                    new SqliteParameter("@Before", before),
                    new SqliteParameter("@OperateAdmin", MasterInfo.Name ?? ""),
                    new SqliteParameter("@Remark", Remark ?? ""),
                    new SqliteParameter("@ShopID", MasterInfo.ShopID),
                    new SqliteParameter("@Now", now),
                    new SqliteParameter("@Today", now.Substring(0, 10) + "%") }));
            if (member != null)
            {
                // RemainingSum is overwritten with the value computed from the balance read on
                // Load, while points and totals are added in SQL.
                sqlList.Add(new CommandInfo("UPDATE Member SET RemainingSum = @After, Point = Point + @Point, TotalPoint = TotalPoint + @Point, TotalMoney = TotalMoney + @RealPay WHERE MemberID = @MemberID",
                    new SqliteParameter[] { new SqliteParameter("@After", after), new SqliteParameter("@Point", point), new SqliteParameter("@RealPay", realPay), new SqliteParameter("@MemberID", MemberID) }));
                // The point log row is written only when points were actually given. Its Balance
                // is the Point read on Load plus this sale's points.
                if (point > 0)
                    sqlList.Add(new CommandInfo("INSERT INTO T_Member_Point (MemberID, Amount, ActionType, Balance, Remark, ShopID, CreateDate) VALUES (@MemberID, @Point, '消费', @Balance, @Remark, @ShopID, @Now)",
                        new SqliteParameter[] { new SqliteParameter("@MemberID", MemberID), new SqliteParameter("@Point", point),
                            new SqliteParameter("@Balance", decimal.Parse(member["Point"].ToString()) + point), new SqliteParameter("@Remark", "消费赠送积分" + point),
                            new SqliteParameter("@ShopID", MasterInfo.ShopID), new SqliteParameter("@Now", now) }));
            }
            JiGuangPE.Model.SysLog log = new JiGuangPE.Model.SysLog();
            log.MasterID = MasterInfo.MasterID;
            log.ShopID = MasterInfo.ShopID;
            log.KeyWord = "快捷消费";
            log.Content = string.Format("会员'{0}'消费{1:0.00}元，实付{2:0.00}元（{3}），赠送积分{4}", member == null ? "散客" : member["CardID"].ToString(),
                DiscountMoney, realPay, rbBalance.Checked ? "余额" : "现金", point);
            log.CreateTime = now;
            // The queued commands go in with the log entry. On failure the dialog stays open and
            // Success is not raised.
            if (!JiGuangPE.BLL.SysLog.AddSysLog(sqlList, log))
            {
                MessageBox.Show("结算失败，请检查系统！");
                return;
            }
            Dictionary<string, string> values = new Dictionary<string, string>();
            values.Add("KeepTheChange", keep.ToString("0.00"));
            values.Add("RealPay", realPay.ToString("0.00"));
            // The form closes before Success is raised. Both values are passed as two-decimal
            // strings.
            Close();
            if (Success != null) Success(values);
        }

        /// <summary>
        /// Decimal-only key filtering comes from UCHelper.TextBoxInputDecimal. Load is wired here,
        /// so the amounts must be set before the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            lblPayable = new Label { AutoSize = true, Location = new Point(20, 40) };
            lblBalance = new Label { AutoSize = true, Location = new Point(200, 40) };
            rbBalance = new QQRadioButton { AutoSize = true, Location = new Point(20, 70), Text = "余额支付" };
            rbCash = new QQRadioButton { AutoSize = true, Location = new Point(130, 70), Text = "现金支付" };
            Label lblKeep = new Label { AutoSize = true, Location = new Point(20, 108), Text = "免零金额：" };
            txtKeepTheChange = new QQTextBoxEx { Location = new Point(95, 104), Size = new Size(100, 24), Text = "0" };
            Label lblCash = new Label { AutoSize = true, Location = new Point(200, 108), Text = "收到现金：" };
            txtCash = new QQTextBoxEx { Location = new Point(275, 104), Size = new Size(100, 24) };
            lblRealPay = new Label { AutoSize = true, Location = new Point(20, 145) };
            lblChange = new Label { AutoSize = true, Location = new Point(200, 145) };
            btnOk = new QQButton { Location = new Point(285, 180), Size = new Size(90, 30), Text = "确认支付" };
            rbBalance.CheckedChanged += Recalculate;
            txtKeepTheChange.TextChanged += Recalculate;
            txtCash.TextChanged += Recalculate;
            txtKeepTheChange.KeyPress += UCHelper.TextBoxInputDecimal;
            txtCash.KeyPress += UCHelper.TextBoxInputDecimal;
            btnOk.Click += btnOk_Click;
            Load += Form_Pay_Load;
            ClientSize = new Size(400, 225);
            Controls.AddRange(new Control[] { lblPayable, lblBalance, rbBalance, rbCash, lblKeep, txtKeepTheChange, lblCash, txtCash, lblRealPay, lblChange, btnOk });
            Text = "结算";
        }
    }
}
