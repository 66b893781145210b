/*
 * Looks up a member card and publishes that member's pricing state to a parent form. A card number
 * comes from the Enter key, the swipe button or an outside caller through ReFreshSwipeCard.
 * BindData turns it into a query joined to the member level and staff tables, and hands the first
 * row to GetMemberModel. GetMemberModel fills SwipeMember and the labels, sets IsSwipeCard,
 * CurrentDiscount and CurrentGetPoint, and for a usable card invokes Calculate so the parent can
 * reprice. The advanced-search dialog reuses GetMemberModel with its own row, and the cash
 * checkbox swaps in a walk-in member.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JiGuangPE.Common;
using JiGuangPE.DBUtility;
using System.Data;
using static JiGuang.PersonalEdition.UC.UCHelper;
using System.Text;
using JiGuangPE.Model;

namespace JiGuang.PersonalEdition.UC.UCControl
{
    public partial class UC_Swipe : UserControl
    {
        /// <summary>
        /// 计算
        /// </summary>
        public ReturnObjectToParentForm Calculate;

        /// <summary>
        /// SwipeMember stays null until the Load handler runs, so a card must not be loaded before
        /// the control has loaded.
        /// </summary>
        public UC_Swipe():base()
        {
           
            InitializeComponent();
        }

        /// <summary>
        /// 当前显示的会员
        /// </summary>
        public JiGuangPE.Model.Member SwipeMember { get; set; }

        /// <summary>
        /// Becomes true only when a state-0 card is loaded. Load, the cash checkbox and a blocked
        /// card all set it back to false.
        /// </summary>
        private Boolean isSwipeCard = false;
        /// <summary>
        /// 是否刷卡
        /// </summary>
        public Boolean IsSwipeCard
        {
            get { return isSwipeCard; }
            set { isSwipeCard = value; }
        }

        /// <summary>
        /// Used as a price multiplier: Load and every non-member path set it to 1, meaning full
        /// price. A level discount of 0.85 gives 0.85.
        /// </summary>
        private double currentDiscount = 0;
        /// <summary>
        /// 会员卡折扣
        /// </summary>
        public double CurrentDiscount
        {
            get { return currentDiscount; }
            set { currentDiscount = value; }
        }
        /// <summary>
        /// 本单获得积分
        /// </summary>
        private double currentGetPoint = 0;
        /// <summary>
        /// 本单获得积分
        /// </summary>
        public double CurrentGetPoint
        {
            // Holds the level's PointScale as read, or 0 when there is no level or no usable card.
            get { return currentGetPoint; }
            set { currentGetPoint = value; }
        }

        /// <summary>
        /// 获取会员实体
        /// </summary>
        protected void GetMemberModel(Object value)
        {
            // value must be a DataRowView carrying every column selected in BindData plus
            // LevelCaption, LevelDiscount, PointScale, SpendType and Depreciate. The
            // advanced-search form calls this too, so its rows need the same columns. Any empty
            // numeric member cell makes Parse throw before any label changes; the level columns
            // are empty for a member without a level row.
            DataRowView tempdataRow = (DataRowView)value;
            // ID parses as int, but the Int16 fields below throw on values above 32767 or on
            // non-numeric text.
            SwipeMember.ID = int.Parse(tempdataRow["ID"].ToString());
            SwipeMember.CardID = tempdataRow["CardID"].ToString();
            SwipeMember.Name = tempdataRow["Name"].ToString();
            SwipeMember.Birth = tempdataRow["Birth"].ToString();
            SwipeMember.LevelID = Int16.Parse(tempdataRow["LevelID"].ToString());
            SwipeMember.Mobile = tempdataRow["Mobile"].ToString();
            SwipeMember.IsForEver = tempdataRow["IsForever"].ToString();
            SwipeMember.IsDel = Int16.Parse(tempdataRow["IsDel"].ToString());
            SwipeMember.MasterID = Int16.Parse(tempdataRow["MasterID"].ToString());
            SwipeMember.Money = Decimal.Parse(tempdataRow["Money"].ToString());
            SwipeMember.Password = tempdataRow["Password"].ToString();
            SwipeMember.PastTime = tempdataRow["PastTime"].ToString();
            SwipeMember.Photo = tempdataRow["Photo"].ToString();
            SwipeMember.Point = Decimal.Parse(tempdataRow["Point"].ToString());
            SwipeMember.RefererID = Int16.Parse(tempdataRow["RefererID"].ToString());
            SwipeMember.Sex = tempdataRow["Sex"].ToString();
            SwipeMember.ShopID = Int16.Parse(tempdataRow["ShopID"].ToString());
            SwipeMember.StaffID = Int16.Parse(tempdataRow["StaffID"].ToString());
            SwipeMember.State = Int16.Parse(tempdataRow["State"].ToString());
            SwipeMember.TotalMoney = Decimal.Parse(tempdataRow["TotalMoney"].ToString());
            SwipeMember.TotalPoint = Decimal.Parse(tempdataRow["TotalPoint"].ToString());

            //绑定显示
            this.LabelName.Text = SwipeMember.Name;
            this.LabelCardCode.Text = SwipeMember.CardID;
            this.LabelCardLevel.Text = tempdataRow["LevelCaption"].ToString();
            this.LabelBalance.Text = SwipeMember.Money.ToString();
            this.LabelIntegra.Text = SwipeMember.Point.ToString();
            decimal spendType;
            // SpendType 1 shows the per-visit text, so "1" gives "按次消费". Any other number, or text
            // that TryParse rejects, shows Depreciate instead.
            this.LabelIsTimes.Text = Decimal.TryParse(tempdataRow["SpendType"].ToString(), out spendType) && spendType == 1 ? "按次消费" : tempdataRow["Depreciate"].ToString();
            this.LabelSex.Text = SwipeMember.Sex;
            this.LabelTelephone.Text = SwipeMember.Mobile;
            this.LabelBirth.Text = SwipeMember.Birth;
            this.LabelDiscount.Text = tempdataRow["LevelDiscount"].ToString();
            // A permanent card (IsForEver "True") shows an unlimited term instead of PastTime.
            this.LabelTime.Text = SwipeMember.IsForEver == "True" ? "无限期" : SwipeMember.PastTime;
            // The shop name comes from the logged-in context, not from the member row.
            this.LabelShopName.Text = MasterInfo.ShopName;

            // Copying the card ID back makes a row picked in advanced search appear in the input
            // box.
            this.txtSwipeCardCode.Text = SwipeMember.CardID;
            // Labels are already filled at this point, even for a blocked card. Only state 0
            // sets the member's discount and points and triggers a recalculation; a blocked card
            // is not a swiped card and prices at the cash rate.
            if (SwipeMember.State != 0)
            {
                IsSwipeCard = false;
                CurrentDiscount = 1;
                CurrentGetPoint = 0;
                // States 1, 2 and 3 each show a message. Any other non-zero state blocks the card
                // without one.
                if (SwipeMember.State == 3)
                {
                    MessageBox.Show("该卡卡片已挂失！");
                }
                else if (SwipeMember.State == 2)
                {
                    MessageBox.Show("该卡卡片已过期！");
                }
                else if (SwipeMember.State == 1)
                {
                    MessageBox.Show("该卡卡片未售出！");
                }
            }
            else
            {
                // These must be set before Calculate(true) runs, because the parent reads them to
                // price the order. LevelDiscount and PointScale come from a LEFT JOIN; a member
                // without a level row pays full price and earns no points.
                IsSwipeCard = true ;
                this.chkCashConsume.Checked = false ;
                //折扣和积分设置
                CurrentDiscount = tempdataRow["LevelDiscount"] is DBNull ? 1 : double.Parse(tempdataRow["LevelDiscount"].ToString());
                CurrentGetPoint = tempdataRow["PointScale"] is DBNull ? 0 : double.Parse(tempdataRow["PointScale"].ToString());

                //刷卡后要计算
                Calculate(true);
            }
            
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        protected String GetCondition()
        {
            // Returns an empty string when there is no card number, leaving only the not-deleted
            // filter.
            StringBuilder tempStr = new StringBuilder("");
            if (!string.IsNullOrEmpty(this.txtSwipeCardCode.Text))//卡号
            {
                // The fragment starts with AND because it is appended after "a.Isdel = 0". Single
                // quotes are doubled, so O'B becomes 'O''B' in the SQL text.
                tempStr.AppendFormat("AND a.CardID = '{0}'", this.txtSwipeCardCode.Text.Trim().Replace("'", "''"));
            }

            return tempStr.ToString();
        }

        /// <summary>
        /// 刷卡
        /// </summary>
        protected void BindData()
        {
            if (!string.IsNullOrWhiteSpace(this.txtSwipeCardCode.Text))     //刷卡
            {
                // Trimmed whitespace-only input never gets here because of the check above. Only
                // members with Isdel 0 match, and "0 AS OpenDiscount" is a constant column.
                DataTable dataTable = DbHelperOleDb.Query(string.Format("Select  a.ID, a.CardID, a.Name, a.Birth, a.LevelID, a.Mobile, a.IsForever, a.IsDel, a.MasterID, a.Money, a.Password, a.InfoFrom, a.PastTime, a.Photo, a.Point, a.RefererID, a.Sex, a.ShopID, a.StaffID, a.State, a.TotalMoney, a.TotalPoint, a.OpenTime, 0 AS OpenDiscount, a.CardFee, b.Caption AS LevelCaption,b.Discount AS LevelDiscount,b.PointScale,b.SpendType,b.Depreciate,c.Name as StaffName from JG_Member a LEFT JOIN JG_MemberLevel b ON a.LevelID = b.ID LEFT JOIN JG_Staff  c ON a.StaffID = c.ID  where a.Isdel = 0 {0}",GetCondition())).Tables[0];
                if (dataTable.Rows.Count > 0)
                {
                    // Only the first matching row is used. DefaultView yields the DataRowView that
                    // GetMemberModel casts its argument to.
                    DataRowView tempdataRow = dataTable.DefaultView[0];
                    //获取会员实体
                    GetMemberModel(tempdataRow);

                    // This runs even when the card was blocked, so any match clears cash mode.
                    this.chkCashConsume.Checked = false;
                }
                else
                {
                    MessageBox.Show("该卡号不存在!");
                }
            }
            else
            {
                MessageBox.Show("卡号不能为空!");
            }
        }

        /// <summary>
        /// 刷卡调用此方法刷新
        /// </summary>
        public void ReFreshSwipeCard(String CardID)
        {
            // Lets an external card reader push a number through the same lookup path as a manual
            // entry.
            this.txtSwipeCardCode.Text = CardID;
            BindData();
        }

        #region 事件

        private void uc_Swipe_Load(object sender, EventArgs e)
        {
            // Resets the per-member state to its defaults: a fresh empty member, no swipe, full
            // price, no points.
            this.ForeColor = Color.Black;
            this.SwipeMember = new JiGuangPE.Model.Member();
            this.IsSwipeCard = false;
            this.CurrentDiscount = 1;
            this.CurrentGetPoint = 0;
        }

        private void txtSwipeCardCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter triggers a lookup; every other key reaches the text box
            // unchanged.
            if (e.KeyChar != (char)Keys.Enter)
            {
                // Non-Enter keys are left unhandled so they type normally. Enter itself is not
                // marked handled either.
                e.Handled = false;
            }
            else
            {
                BindData();
            }
        }

        private void chkCashConsume_Click(object sender, EventArgs e)
        {
            // Unchecking does nothing, so walk-in state stays until another card is loaded.
            // Calculate is not invoked on this path.
            if (chkCashConsume.Checked == true)
            {
                // A new walk-in member with ID 0 replaces any swiped member. Its labels are
                // cleared except the name and the per-visit text.
                this.SwipeMember = new JiGuangPE.Model.Member();

                this.SwipeMember.ID = 0;
                this.SwipeMember.Name = "散客";
                this.CurrentDiscount = 1;
                this.CurrentGetPoint = 0;
                IsSwipeCard = false;
                this.txtSwipeCardCode.Text = String.Empty;
                this.LabelName.Text = this.SwipeMember.Name;
                this.LabelCardCode.Text = string.Empty;
                this.LabelCardLevel.Text = string.Empty;
                this.LabelBalance.Text = string.Empty;
                this.LabelIntegra.Text = string.Empty;
                this.LabelIsTimes.Text = "按次消费";
                this.LabelSex.Text = string.Empty;
                this.LabelTelephone.Text = string.Empty;
                this.LabelBirth.Text = string.Empty;
                this.LabelDiscount.Text = string.Empty;
                this.LabelTime.Text = string.Empty;
                this.LabelShopName.Text = string.Empty;

            }
        }
        private void BtnSwipeCard_Click(object sender, EventArgs e)
        {
            BindData();
        }

        private void BtnAdvanceSearch_Click(object sender, EventArgs e)
        {
            // A new dialog is created each click. A row chosen there comes back through
            // GetMemberModel, and ShowDialog blocks until the dialog closes.
            Form_MemberQuickSearch form=new Form_MemberQuickSearch();
            form.GetMemberHandle +=new ReturnObjectToParentForm(this.GetMemberModel);//获取会员模型
            form.ShowDialog();
        }

        #endregion
    }
}
