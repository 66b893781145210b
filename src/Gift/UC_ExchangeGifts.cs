/*
 * Lets an operator collect gifts for a swiped member and exchange them for points. On Load it puts
 * the swipe control in the top panel, subscribes to the gift chooser's single and multi selection
 * events, and creates the in-memory table that backs the grid. Chosen gifts are merged into that
 * table by gift ID. Editing a quantity recomputes that row's points, and checked rows can be
 * removed. Confirming checks the member's points and each gift's stock, builds a batch of SQL
 * statements and a log record, optionally asks for the consumption password, and passes everything
 * to the log writer in one call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using JiGuangPE.BLL;
using JiGuangPE.Common;
using JiGuang.PersonalEdition.UC.UCControl;
using JiGuangPE.Model;

namespace JiGuang.PersonalEdition.UC.Gift
{
    /// <summary>
    /// 赠品兑换
    /// </summary>
    public partial class UC_ExchangeGifts : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 选择刷卡对象窗体
        /// </summary>
        public UC_Swipe uc_swipe = new UC_Swipe();
        /// <summary>
        /// 赠品选择窗体
        /// </summary>
        public Form_ChooseGift form_choose = new Form_ChooseGift();

        public UC_ExchangeGifts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取当前操作名称
        /// </summary>
        public string CurrentText
        {
            get { return "赠品兑换"; }
        }

        /// <summary>
        /// Written by CheckPwdHandle and by the confirm handler. The exchange is written only if
        /// this is true after the optional password dialog.
        /// </summary>
        private bool isPass;
        /// <summary>
        /// 是否确认通过
        /// </summary>
        public bool IsPass
        {
            get { return isPass; }
            set { isPass = value; }
        }

        private Dictionary<string, double> giftExchangePoint;
        /// <summary>
        /// 赠品兑换积分比价
        /// </summary>
        public Dictionary<string, double> GiftExchangePoint
        {
            get { return giftExchangePoint; }
            set { giftExchangePoint = value; }
        }

        /// <summary>
        /// Created in Load with the columns GiftID (int), GiftName, Number (int) and Point
        /// (double). The designer grid columns bind to these names through DataPropertyName.
        /// </summary>
        private DataTable exchangeDataTable;
        /// <summary>
        /// 兑换赠品数据表
        /// </summary>
        public DataTable ExchangeDataTable
        {
            get { return exchangeDataTable; }
            set { exchangeDataTable = value; }
        }

        /// <summary>
        /// 检查返回会员信息
        /// </summary>
        /// <param name="obj"></param>
        protected void CheckSwipeMember(Object obj)
        {
        }

        /// <summary>
        /// 验证密码操作结果
        /// </summary>
        /// <param name="obj"></param>
        protected void CheckPwdHandle(Object obj)
        {
            // bool.Parse accepts only "True" or "False" text, ignoring case and surrounding
            // spaces. The password dialog must therefore pass a boolean; any other text throws.
            bool result = bool.Parse(obj.ToString());
            if (!result)
            {
                IsPass = false;
            }
            else
            {
                IsPass = true;
            }
        }

        /// <summary>
        /// 添加操作处理
        /// </summary>
        /// <param name="obj"></param>
        protected void AddExchangeItem(Object obj)
        {
            // Rows are merged by gift ID. Picking a gift already listed adds one to its Number and
            // sets Point to Number times the unit price. For example, a 50-point gift at Number 2
            // becomes 3 and 150. A new gift starts at Number 1 with the chooser row's Point as its
            // cost. Load must have run first, or the table is null.
            if (obj != null)
            {
                DataRow dr = (DataRow)obj;
                bool isExist = false;
                foreach (DataRow row in ExchangeDataTable.Rows)
                {
                    // Equals on boxed values also compares their types. A match needs the
                    // chooser's ID value to be an int like GiftID; otherwise the gift is added as
                    // a new row.
                    if (dr["ID"].Equals(row["GiftID"]))
                    {
                        isExist = true;
                        row["Number"] = int.Parse(row["Number"].ToString()) + 1;
                        // The dictionary indexer throws KeyNotFoundException if this gift ID has
                        // no price entry.
                        row["Point"] = int.Parse(row["Number"].ToString()) * form_choose.GiftExchangePoint[row["GiftID"].ToString()];
                        break;
                    }
                }
                if (!isExist)
                {
                    DataRow newRow = ExchangeDataTable.NewRow();
                    newRow["GiftID"] = dr["ID"];
                    newRow["GiftName"] = dr["GiftName"];
                    newRow["Number"] = 1;
                    newRow["Point"] = dr["Point"];
                    ExchangeDataTable.Rows.Add(newRow);
                }
                // With AutoGenerateColumns off, only the five designer columns are shown.
                // Assigning the table again refreshes the grid after each merge.
                dgv_exchange.AutoGenerateColumns = false;
                dgv_exchange.DataSource = ExchangeDataTable;
            }
        }

        /// <summary>
        /// 一次性添加多条记录
        /// </summary>
        /// <param name="obj"></param>
        protected void AddMultiExchangeItem(Object obj)
        {
            if (obj != null)
            {
                // Each row goes through AddExchangeItem. The same gift listed twice ends as one
                // row with Number 2.
                var dataRows = (List<DataRow>)obj;
                foreach (var d in dataRows)
                {
                    AddExchangeItem(d);
                }
            }
        }

        /// <summary>
        /// 加载程序执行函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_ExchangeGifts_Load(System.Object sender, System.EventArgs e)
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ForeColor = Color.Black;
            UCHelper UC = new UCHelper();
            UC.SetMainFormCurrentPosition(this, CurrentText);
            UCHelper.DataGridViewStyle(dgv_exchange);
            //注册session实体定义的事件
            panel_session.Controls.Clear();
            panel_session.Controls.Add(uc_swipe);
            // These subscriptions are made in Load. Running Load again would add handlers a second
            // time, and each selection would then be merged twice.
            uc_swipe.Calculate += new UCHelper.ReturnObjectToParentForm(CheckSwipeMember);
            form_choose.SelectedGift += new UCHelper.ReturnObjectToParentForm(AddExchangeItem);
            form_choose.MultiSelectedGift += new UCHelper.ReturnObjectToParentForm(AddMultiExchangeItem);
            // The table is built here. Selection events can only arrive after the chooser opens
            // from its button, which happens once the control is loaded.
            ExchangeDataTable = new DataTable();
            ExchangeDataTable.Columns.Add("GiftID", typeof(int));
            ExchangeDataTable.Columns.Add("GiftName", typeof(string));
            ExchangeDataTable.Columns.Add("Number", typeof(int));
            ExchangeDataTable.Columns.Add("Point", typeof(double));

        }

        /// <summary>
        /// 强制输入整数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_exchange_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only a non-negative integer recomputes Point, as number times the unit price; for
            // example, 4 at 25.5 gives 102. Empty, non-integer or negative input, or a gift
            // missing from the price dictionary, leaves Point as it was. The check runs for any
            // edited column. A checkbox value such as "True" fails TryParse and so changes
            // nothing.
            DataGridView dgv = (DataGridView)sender;
            int number = 1;
            if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                if (int.TryParse(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out number))
                {
                    if (number >= 0)
                    {
                        // "GiftID1" is the designer Name of the hidden ID column, which differs
                        // from its data property name GiftID.
                        string giftID = dgv.Rows[e.RowIndex].Cells["GiftID1"].Value.ToString();
                        if (form_choose.GiftExchangePoint.ContainsKey(giftID))
                        {
                            dgv.Rows[e.RowIndex].Cells["Point"].Value = number * form_choose.GiftExchangePoint[giftID];
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 显示赠品选择窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_chooseGift_Click(object sender, EventArgs e)
        {
            form_choose.ShowDialog();
        }

        private void dgv_exchange_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox textBox = new TextBox();
            // The grid's text editing control derives from TextBox, so this check attaches the key
            // filter to every text cell editor. The Number column is the only editable text
            // column.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                textBox = (TextBox)e.Control;
                // The grid reuses its editing box, so the handler is added once.
                textBox.KeyPress -= new KeyPressEventHandler(textBox_Number_KeyPress);
                textBox.KeyPress += new KeyPressEventHandler(textBox_Number_KeyPress);
            }
        }

        private void textBox_Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystroke filtering follows UCHelper.TextBoxInputDecimal's rules.
            UCHelper.TextBoxInputDecimal(sender, e);
        }

        /// <summary>
        /// 批量删除兑换对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_batchDelete_Click(object sender, EventArgs e)
        {
            // Matching data rows are gathered first and removed after the loop, because removing
            // from ExchangeDataTable.Rows while enumerating it would throw. Unticked checkbox
            // cells hold null and are skipped.
            List<DataRow> removeRowsList = new List<DataRow>();
            foreach (DataGridViewRow row in dgv_exchange.Rows)
            {
                if (row.Cells["IsChecked"].Value != null&&bool.Parse(row.Cells["IsChecked"].Value.ToString()))
                {
                    foreach (DataRow rowValue in ExchangeDataTable.Rows)
                    {
                        if (rowValue["GiftID"].Equals(row.Cells["GiftID1"].Value))
                        {
                            removeRowsList.Add(rowValue);
                        }
                    }
                }
            }
            if (removeRowsList.Count > 0)
            {
                foreach (DataRow row in removeRowsList)
                {
                    ExchangeDataTable.Rows.Remove(row);
                }
            }
            // Assigning the table again refreshes the grid after the removals.
            dgv_exchange.DataSource = ExchangeDataTable;
        }

        /// <summary>
        /// 确认兑换处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_confirm_Click(object sender, EventArgs e)
        {
            // Checks run in order: a card must be swiped, the list must not be empty, the member's
            // points must cover the total, and each gift must have enough stock. Nothing is
            // written until all of them pass.
            if (uc_swipe.IsSwipeCard)
            {
                if (ExchangeDataTable.Rows.Count > 0)
                {
                    string dtNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // SUM over every row's Point; for example, rows of 100 and 50.5 give 150.5. A
                    // member with null points, or fewer than this total, is stopped here.
                    object pointEnd = ExchangeDataTable.Compute("SUM(Point)", "");
                    if (uc_swipe.SwipeMember.Point == null || uc_swipe.SwipeMember.Point < decimal.Parse(pointEnd.ToString()))
                    {
                        MessageBox.Show("会员积分不足");
                        return;
                    }

                    //积分交易,并记录赠品表
                    ArrayList sqlList = new ArrayList();
                    string sql = "";
                    StringBuilder giftContent = new StringBuilder("礼品赠送:");
                    foreach (DataRow row in ExchangeDataTable.Rows)
                    {
                        // Stock is read fresh for each row. The first gift whose stock is below
                        // its quantity aborts the whole exchange before anything runs. Int16.Parse
                        // throws for quantities above 32767.
                        JiGuangPE.Model.Gift giftInfo = new JiGuangPE.BLL.Gift().GetModel(int.Parse(row["GiftID"].ToString()));
                        if (giftInfo.Number < Int16.Parse(row["Number"].ToString()))
                        {
                            MessageBox.Show(string.Format("{0}库存不足,不能赠送", giftInfo.GiftName));
                            return;
                        }
                        //赠品表赠品情况
                        sql = "INSERT INTO  CustomerGiftGet (CustomerID,GiftID,GiftName,Number,Point,MasterID,CreateTime,ShopID) VALUES ({0},{1},'{2}',{3},{4},{5},'{6}',{7})";
                        // Single quotes in the gift name are doubled so the name stays inside its
                        // SQL string literal.
                        sql = string.Format(sql, uc_swipe.SwipeMember.ID, row["GiftID"].ToString(), row["GiftName"].ToString().Replace("'", "''"), row["Number"].ToString(), row["Point"].ToString(), MasterInfo.MasterID, dtNow, MasterInfo.ShopID);
                        sqlList.Add(sql);

                        //分公司礼品出库
                        sql = "update  Gift set Number=Number-{0},OutNumber=OutNumber+{0} where ID={1}";
                        sql = string.Format(sql, row["Number"].ToString(), row["GiftID"].ToString());
                        sqlList.Add(sql);

                        // Gathers a text summary of each gift for the system log's content.
                        giftContent.Append(string.Format("{0}({1}个,积分{2})、", row["GiftName"].ToString(), row["Number"].ToString(), row["Point"].ToString()));
                    }

                    sql = "update CustomerInfo set Point=Point-{0},LastPoint=Point where ID ={1}";
                    sql = string.Format(sql, pointEnd, uc_swipe.SwipeMember.ID);
                    sqlList.Add(sql);
                    //记录积分变动记录
                    sql = " INSERT INTO CustomerPointLog (CustomerID,PointChange,Point,Type,Content,ShopID,CreateTime)VALUES ({0},{1},{2},'{3}','{4}',{5},'{6}')";
                    // The logged balance is the member's current points minus the total, rounded
                    // to two places; for example, 200 - 150.5 gives 49.5.
                    sql = string.Format(sql, uc_swipe.SwipeMember.ID, pointEnd, StringPlus.Round((double)uc_swipe.SwipeMember.Point.Value - (double)pointEnd, 2), CommonEnumHelper.PointLogType.积分兑换礼品.ToString(), string.Format("客户积分{0}:{1},", CommonEnumHelper.PointLogType.积分兑换礼品.ToString(), pointEnd), MasterInfo.ShopID, dtNow);
                    sqlList.Add(sql);

                    //兑换礼品日志
                    JiGuangPE.Model.SysLog syslog = new JiGuangPE.Model.SysLog();
                    syslog.KeyWord = CommonEnumHelper.SysLogKeyWord.会员积分礼品兑换.ToString();
                    syslog.Content = string.Format("{0}，会员卡号：{1},积分:{2},礼品内容:{3}", syslog.KeyWord, uc_swipe.SwipeMember.CardID, pointEnd, giftContent.ToString());
                    syslog.CreateTime = dtNow;
                    syslog.MasterID = MasterInfo.MasterID;
                    syslog.ShopID = MasterInfo.ShopID;
                    // Answering No returns silently, and nothing is written.
                    if (MessageBox.Show(string.Format("操作人 :{0} ，可能正在私自兑换门店会员礼品", MasterInfo.Name), "兑换确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        IsPass = true;
                        // When the consumption password is enabled, IsPass is reset here and only
                        // becomes true through the dialog's callback. Closing the dialog without
                        // confirming leaves the exchange cancelled.
                        if (AppParameter.EnableConsumePwd == 1)
                        {
                            // Only a password the dialog confirms lets the exchange go on.
                            IsPass = false;
                            Form_CheckConsumePwd form_checkConsumePwd = new Form_CheckConsumePwd();
                            form_checkConsumePwd.CustomerID = uc_swipe.SwipeMember.ID;
                            form_checkConsumePwd.CheckPwd += new UCHelper.ReturnObjectToParentForm(CheckPwdHandle);//消费密码验证消息传递
                            form_checkConsumePwd.ShowDialog();
                            form_checkConsumePwd.Dispose();
                        }
                        if (!IsPass)
                        {
                            return;
                        }
                        // The SQL statements and the log record are handed over together in one
                        // call. On success the list is cleared, and the member is reloaded by card
                        // number so the shown points include the deduction; a member ID of 0 skips
                        // that reload.
                        if (JiGuangPE.BLL.SysLog.AddSysLog(sqlList, syslog))//执行成功
                        {
                            MessageBox.Show("兑换成功");
                            ExchangeDataTable.Rows.Clear();
                            if (uc_swipe.SwipeMember.ID != 0)
                            {
                                uc_swipe.ReFreshSwipeCard(uc_swipe.SwipeMember.CardID);
                            }
                        }
                        else
                        {
                            MessageBox.Show("兑换失败，请检查系统");
                        }
                    }
                }
                else
                {
                    // Reached when a card is swiped but no gift has been chosen.
                    MessageBox.Show("至少兑换一个礼品");
                }
            }
            else
            {
                MessageBox.Show("未选择需要兑换的会员或不存在可兑换的礼品");
            }
        }
    }
}
