/*
 * Shows one member's details and purchase history, and records a top-up for that member. The
 * caller sets CurrentDataRow and RefreshHandle before showing the form, because the load handler
 * reads the row's ID column directly. On load, the labels are filled from the row, the employee
 * list is filled, and the member's consume records are bound to the grid. Typing in the recharge
 * box updates the bonus-point label, and the confirm handler reads that label back. On confirm,
 * the handler checks the amounts and builds a list of SQL statements. It hands the list, with a
 * log entry, to SysLog.AddSysLog. After a successful save it can print a ticket, then upgrades the
 * member level and calls RefreshHandle.
 */
#region 命名空间

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using JiGuangPE.BLL;
using JiGuangPE.Common;
using JiGuangPE.Model;
using Paway.Windows.Forms;
using JiGuangPE.DBUtility;

#endregion 命名空间

namespace JiGuang.PersonalEdition.UC.Member
{
    public partial class Form_Recharge : QQForm
    {
        #region 字段

        /// <summary>
        /// Called with this form once a recharge has been saved, after the level upgrade.
        /// </summary>
        public UCHelper.ParentFormRefreshHandle RefreshHandle;

        private DataRowView _dataRowView;

        #endregion 字段

        #region 属性

        /// <summary>
        /// The row must supply the columns Code, ID, MemberPhone, CreateuID, Sex, MemberName,
        /// BirthDay, Balance and VipBalance.
        /// </summary>
        public DataRowView CurrentDataRow
        {
            get { return _dataRowView; }
            set { _dataRowView = value; }
        }

        #endregion 属性

        #region 构造方法

        public Form_Recharge()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so these styles override the designer's colours for
            // the panel and grid.
            UCHelper.DefaultQQFormStyle(this);
            panel22.ForeColor = Color.Black;
            panel22.BackColor = Color.FromArgb(248, 253, 255);
            UCHelper.DefaultDataGridViewStyle(dgv_List);
        }

        #endregion 构造方法       

        #region 方法

        /// <summary>
        /// 绑定数据
        /// </summary>
        protected void BindData()
        {
            // With no row set, the member labels stay empty.
            if (CurrentDataRow != null)
            {
                lb_CardNO.Text = CurrentDataRow["Code"].ToString();
                lb_MemberPhone.Text = CurrentDataRow["MemberPhone"].ToString();
                lb_Originator.Text = CurrentDataRow["CreateuID"].ToString();
                // A Sex value of "1" shows 男; any other value, empty included, shows 女.
                lb_Sex.Text = CurrentDataRow["Sex"].ToString().Equals("1") ? "男" : "女";
                lb_MemberName.Text = CurrentDataRow["MemberName"].ToString();
                lb_MemberBirthday.Text = CurrentDataRow["BirthDay"].ToString();
                // The stored text is parsed and shown with two decimals, so "150.5" becomes
                // "150.50".
                lb_OldBalance.Text = double.Parse(CurrentDataRow["Balance"].ToString()).ToString("f2");
                lb_OldVipBalance.Text = double.Parse(CurrentDataRow["VipBalance"].ToString()).ToString("f2");
            }
        }

        /// <summary>
        /// 获取充值历史记录
        /// </summary>
        /// <param name="memberid"></param>
        protected void GetHistory(int memberid)
        {
            // Newest records come first. The grid shows this member's consume records, not
            // recharge records.
            DataTable dt = DbHelperOleDb.Query(string.Format("SELECT * FROM View_T_Member_ConsumeRecord WHERE MemberID={0} order by ConsumeDate DESC", memberid)).Tables[0];
            // Turning off auto-generation means only the four designer columns show, bound through
            // their DataPropertyName.
            dgv_List.AutoGenerateColumns = false;
            dgv_List.DataSource = dt;
        }

        #endregion 方法        

        #region 窗体事件

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Recharge_Load(object sender, EventArgs e)
        {
            BindData();
            // Fills the combo whose SelectedValue becomes the recharge's EmployeeID.
            JiGuangPE.BLL.Employee.FillDropDownList(comb_Employee);
            GetHistory(int.Parse(CurrentDataRow["ID"].ToString()));
        }

        #endregion 窗体事件

        #region 按钮事件

        /// <summary>
        /// 确认充值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The sheet code is "CZ", then twelve digits from the two-digit year down to the
            // second, then "1". Two recharges in the same second get the same code.
            string code = string.Format("CZ{0}1", DateTime.Now.ToString("yyMMddHHmmss"));

            if (string.IsNullOrEmpty(txt_RechargeAmount.Text))
            {
                MessageBox.Show("请输入充值金额");
                txt_RechargeAmount.Focus();
                return;
            }

            //判断是否是数字
            if (!StringPlus.IsNumber(txt_RechargeAmount.Text))
            {
                MessageBox.Show("请输入有效的充值金额");
                txt_RechargeAmount.Focus();
                return;
            }
            else
            {
                // Zero and negative amounts are rejected; only positive top-ups pass.
                if (decimal.Parse(txt_RechargeAmount.Text) <= 0)
                {
                    MessageBox.Show("请输入有效的充值金额,不能小于等于零");
                    txt_RechargeAmount.Focus();
                    return;
                }
            }

            // An empty bonus field is allowed and counts as zero; non-empty text must be a number
            // that is not negative.
            if (!string.IsNullOrEmpty(txt_PresentAmount.Text))
            {
                if (!StringPlus.IsNumber(txt_PresentAmount.Text) || decimal.Parse(txt_PresentAmount.Text) < 0)
                {
                    MessageBox.Show("请输入有效的赠送金额");
                    txt_PresentAmount.Focus();
                    return;
                }
            }

            decimal rechargeamount = decimal.Parse(txt_RechargeAmount.Text);
            decimal presentamount = string.IsNullOrEmpty(txt_PresentAmount.Text) ? 0.00M : decimal.Parse(txt_PresentAmount.Text);
            // Quotes are doubled because the remark is placed inside a quoted SQL string literal.
            string remark = txt_Memo.Text.Replace("'", "''");
            string currenttime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string employeeid = comb_Employee.SelectedValue.ToString();

            int membeid = 0;
            string origalcode = CurrentDataRow["Code"].ToString();
            membeid = int.Parse(CurrentDataRow["ID"].ToString());
            // The loaded model supplies the current point total, used for the running balance in
            // the point log.
            JiGuangPE.Model.Member mbm = new JiGuangPE.BLL.Member().GetModel(membeid);

            decimal givepoint = 0.00M;

            //如果有赠送积分数量大于0，则设置设置赠送积分变量的值
            if (decimal.Parse(lb_GivePoint.Text) > 0)
            {
                // The label holds the last preview set in txt_RechargeAmount_KeyUp and starts at
                // "0". The awarded points therefore follow the last recharge text that parsed as a
                // number.
                givepoint = decimal.Parse(lb_GivePoint.Text);
            }

            string sql = string.Empty;
            ArrayList list = new ArrayList();

            // The cash amount goes to BalanceAccount, the bonus to VipBalanceAccount and the
            // points to Point. The row is matched by card code.
            sql = string.Format("update T_Member_Info set BalanceAccount=BalanceAccount+{0},VipBalanceAccount=VipBalanceAccount+{1},Point=Point+{2} where Code='{3}'", rechargeamount, presentamount, givepoint, origalcode.Replace("'", "''"));
            list.Add(sql);

            // Placeholder {7} (the current time) fills CreateDate and {6} fills ShopID. Status is
            // fixed at 1.
            sql = string.Format(@"insert into T_Member_Recharge(SheetCode,MemberID,SAmount,PAmount,Remark1,Originator,CreateDate,Status,ShopID,EmployeeID,GivePoint)
            values ('{0}',{1},{2},{3},'{4}','{5}','{7}',1,{6},'{8}',{9})",
                       code, membeid, rechargeamount, presentamount, remark, MasterInfo.MasterID, MasterInfo.ShopID, currenttime, employeeid.Replace("'", "''"), givepoint);
            list.Add(sql);

            //添加积分赠送日志
            if (givepoint > 0)
            {
                // The Balance column gets the points after the gift, so 100 existing points plus
                // 15 gives 115. EmployeeID is written as 0.
                sql = string.Format(@" insert into T_Member_Point
                 (MemberID,Amount,ActionType,Balance,Remark,ShopID,CreateDate,EmployeeID) values({0},{1},'{3}',{2},'{4}',{5},'{6}',0)", membeid, givepoint, mbm.Point + givepoint, CommonEnumHelper.PointLogType.Gift.ToString(), string.Format("{0}{1}{2}", CommonEnumHelper.PointLogType.Gift.ToString(), "积分", givepoint), MasterInfo.ShopID, currenttime);
                list.Add(sql);
            }

            JiGuangPE.Model.SysLog log = new JiGuangPE.Model.SysLog();
            log.KeyWord = CommonEnumHelper.SysLogKeyWord.Member_Recharge.ToString();
            log.MasterID = MasterInfo.MasterID;
            log.ShopID = MasterInfo.ShopID;
            log.Content = string.Format("会员卡号为'{0}'的会员'{1}'充值，充值金额为'{2}'赠送金额为'{3}'赠送积分为'{4}'",
                origalcode, lb_MemberName.Text, rechargeamount, presentamount, givepoint);
            log.CreateTime = currenttime;

            // All statements are built before this prompt; answering No discards them without
            // touching the database.
            if ((MessageBox.Show(string.Format("确认给'{0}'充值吗?",
                lb_CardNO.Text), AppInfo.SystemName,
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                  MessageBoxDefaultButton.Button1) == DialogResult.Yes))
            {
                // The statement list and the log entry go to AddSysLog together, and its result
                // picks the success or failure branch.
                if (JiGuangPE.BLL.SysLog.AddSysLog(list, log))
                {
                    MessageBox.Show("保存成功");

                    if (chk_PrintMoney.Checked)
                    {
                        // Print raises PrintPage, which builds the ticket from the current control
                        // texts.
                        printDocument1.Print();
                    }

                    //自动更变会员等级
                    UCHelper uchelper = new UCHelper();
                    uchelper.AutoUpgradeMemberLevel(membeid);

                    RefreshHandle(this);
                }
                else
                {
                    MessageBox.Show("保存失败");
                }
            }
        }

        #endregion 按钮事件

        #region 小票样式

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The ticket takes the raw box texts, so an empty bonus field prints as empty text,
            // not 0.
            TicketInfoCZ ticketinfo = new TicketInfoCZ(AppParameter.TicketHeader,
                lb_MemberName.Text, lb_CardNO.Text, txt_RechargeAmount.Text, txt_PresentAmount.Text, lb_GivePoint.Text, MasterInfo.Name);

            UCHelper.PrintTicket_CZ(ticketinfo, ref e);
        }

        private void txt_RechargeAmount_KeyUp(object sender, KeyEventArgs e)
        {
            double rechargeValue;
            // The label changes only when RechargeGetPoint is positive and the text parses.
            // Otherwise it keeps its previous value. With 200 entered and a rate of 0.5, the label
            // shows 100.
            if (AppParameter.RechargeGetPoint > 0 && double.TryParse(txt_RechargeAmount.Text, out rechargeValue))
            {
                lb_GivePoint.Text = StringPlus.Round(rechargeValue * double.Parse(AppParameter.RechargeGetPoint.ToString()), 2).ToString();
            }
        }

        #endregion 小票样式        
    }
}
