/*
 * Lets an operator add to or subtract from a member's balance or points. On Load, LoadData fills
 * the info labels from CurrentDataRow. The OK handler validates the entered value, builds a list
 * of SQL statements plus a system-log record, asks for confirmation, and passes both to AddSysLog.
 * On success it calls RefreshHandle so the parent can reload.
 */
using System;
using Paway.Windows.Forms;
using System.Windows.Forms;
using System.Data;
using JiGuangPE.Common;
using System.Collections;
namespace JiGuang.PersonalEdition.UC.Member
{
    public partial class Form_BalancePointChange : QQForm
    {
        /// <summary>
        /// Must be set before the form loads and before OK is clicked; the click handler reads it
        /// without a null check.
        /// </summary>
        public DataRowView CurrentDataRow { get; set; }
        /// <summary>
        /// Called with this form after a successful save, so it must be assigned before then.
        /// </summary>
        public UCHelper.ParentFormRefreshHandle RefreshHandle;
        public Form_BalancePointChange()
        {
            InitializeComponent();
            UCHelper.DefaultQQFormStyle(this);
             this.panel1.ForeColor =  System.Drawing.Color.Black;
            this.panel1.BackColor =  System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(253)))), ((int)(((byte)(255)))));
        }

        protected void LoadData()
        {
            if (CurrentDataRow != null)
            {
                labMemberName.Text = CurrentDataRow["MemberName"].ToString();//姓名
                labMobilephone.Text = CurrentDataRow["MobilePhone"].ToString();//手机号
                labCode.Text = CurrentDataRow["PaperType"].ToString();//证件类型
                // Only "1" shows 男; any other value, including empty, shows 女.
                labSex.Text = CurrentDataRow["Sex"].ToString().Equals("1") ? "男" : "女";//性别
                labEMail.Text = CurrentDataRow["PaperNumber"].ToString();//证件号
                // DateTime.Parse throws if BirthDay is empty or not a date.
                labBirthday.Text = DateTime.Parse(CurrentDataRow["BirthDay"].ToString()).ToString("yyyy-MM-dd");//出生日期
                labMoney.Text = double.Parse(CurrentDataRow["Balance"].ToString()).ToString("F2");//余额
                labCurrJF.Text = double.Parse(CurrentDataRow["Point"].ToString()).ToString("F2");//积分
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            int cx = 0, dx = 0;
            int mid = int.Parse(CurrentDataRow["MemberID"].ToString());
            string createtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string userid = CurrentDataRow["ShowID"].ToString();
            // Loaded before validation but used only in the points branch, to compute the new
            // point balance.
            JiGuangPE.Model.Member memberModel = new JiGuangPE.BLL.Member().GetModel(mid);


            if (string.IsNullOrEmpty(this.tbxChangeValue.Text))
            {
                MessageBox.Show("请输入金额或积分!");
                this.tbxChangeValue.Focus();
                return;
            }

            if (!JiGuangPE.Common.StringPlus.IsNumber(this.tbxChangeValue.Text))
            {
                MessageBox.Show("输入金额或积分格式不正确!");
                this.tbxChangeValue.Focus();
                return;
            }

            decimal changeValue = decimal.Parse(this.tbxChangeValue.Text);
            // Only positive values pass; the direction comes from the add/subtract buttons, not
            // from a sign.
            if (changeValue <= 0)
            {
                MessageBox.Show("金额或积分不能输入0!");
                this.tbxChangeValue.Focus();
                return;
            }
            // Invariant culture keeps '.' as the decimal separator in the SQL text.
            string changeText = changeValue.ToString(System.Globalization.CultureInfo.InvariantCulture);


            // These codes are stored as AmountType and AmountChangeType in CRD_AmountLog.
            cx = this.rbBalance.Checked == true ? 1 : 2;//1：余额 2：积分
            dx = this.rbAdd.Checked == true ? 1 : 2;//1：加上 2：减去

            ArrayList listSql = new ArrayList();
            // Example: balance, add, 12.5, member 7 gives "update CRD_Member set
            // Balance=Balance+12.5 where MemberID=7".
            string sql = string.Format("update CRD_Member set {0}={0}{1}{2} where MemberID={3}"
                , this.rbBalance.Checked == true ? "Balance" : "Point"
                , this.rbAdd.Checked == true ? "+" : "-"
                , changeText, mid);
            listSql.Add(sql);
            sql = string.Format("insert into CRD_AmountLog (MemberID,Amount,AmountType,AmountChangeType,ManagerID,Remark,CreateTime,MasterID,ShopID)" +
    " values ({0},{1},{2},{3},0,'{4}','{5}',{6},{7})", mid, changeText, cx, dx, this.tbxRemark.Text.Trim().Replace("'", "''"), createtime, JiGuangPE.Common.MasterInfo.MasterID, JiGuangPE.Common.MasterInfo.ShopID);
            listSql.Add(sql);


            // Only point changes get a crd_point_log row, which records the point total after the
            // change.
            if (cx == 2)
            {
                decimal balance = 0.00M;
                if (dx == 1)
                {
                    // Example: Point 100, subtract 30 gives 70, logged with PointChanged "-30" and
                    // remark "调整积分-减去:30".
                    balance = memberModel.Point.Value + changeValue;
                }
                else
                {
                    balance = memberModel.Point.Value - changeValue;
                }

                sql = string.Format(@"insert into crd_point_log(MemberID,PointChanged,Balance,PointLogType,Remark,ShopID,CreateTime)
values ({0},{1},{2},'{3}','{4}',{5},'{6}')"
                        , mid, 
                        dx == 1 ? changeText : string.Format("-{0}", changeText), 
                        balance, 
                       JiGuangPE.Common.CommonEnumHelper.PointLogType.调整积分.ToString(), 
                        string.Format("{0}-{1}:{2}",  JiGuangPE.Common.CommonEnumHelper.PointLogType.调整积分.ToString(), 
                        dx == 1 ? "加上" : "减去", changeText)
                            , JiGuangPE.Common.MasterInfo.ShopID
                , createtime);

                listSql.Add(sql);
            }
            JiGuangPE.Model.SysLog logModel = new JiGuangPE.Model.SysLog();
            logModel.KeyWord = JiGuangPE.Common.CommonEnumHelper.SysLogKeyWord.会员余额积分.ToString();
            logModel.MasterID = JiGuangPE.Common.MasterInfo.MasterID;
            logModel.ShopID = JiGuangPE.Common.MasterInfo.ShopID;
            // Uses the trimmed raw input, not changeText, so the log text may differ in format
            // from the stored amount.
            logModel.Content = string.Format("编号：{0} {1}-{2}：{3}。备注：{4}"
                , userid
                , this.rbBalance.Checked == true ? "余额" : "积分"
                , this.rbAdd.Checked == true ? "加上" : "减去"
                , this.tbxChangeValue.Text.Trim(), this.tbxRemark.Text.Trim());
            logModel.CreateTime = createtime;

            // Nothing is written unless the user answers Yes; the statement list and log are
            // discarded otherwise.
            if (MessageBox.Show(string.Format("是否确定对会员 {0} 的{1} 进行 {2} 操作？", this.labMemberName.Text, this.rbBalance.Checked == true ? "余额" : "积分", this.rbAdd.Checked == true ? "加上" : "减去")
                , "确定？", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The statements and the log record are passed together; the form treats only a
                // true result as success.
                if (JiGuangPE.BLL.SysLog.AddSysLog(listSql, logModel) == true)
                {
                    MessageBox.Show("操作成功!");
                    RefreshHandle(this);
                }
                else
                {
                    MessageBox.Show("操作失败!");
                }
            }

        }

        /// <summary>
        /// Loading here rather than in the constructor lets the caller set CurrentDataRow after
        /// creating the form.
        /// </summary>
        private void Form_BalancePointChange_Load(object sender, System.EventArgs e)
        {
            LoadData();
        }
    }
}
