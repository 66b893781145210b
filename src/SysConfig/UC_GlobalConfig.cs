/*
 * User control that edits the settings kept in the SysConfig and UserConfig tables. On load it
 * docks itself, reports its title to the main window, and copies the stored values into its
 * controls. On save it validates two numeric fields, puts defaults in place of empty ones, and
 * sends two whole-table updates with a log entry to SysLog.AddSysLog. After a successful save it
 * hides the main form and shows the recorded login form.
 */
using System.Data;
using System.Windows.Forms;

using JiGuangPE.Common;
using JiGuangPE.Model;
using JiGuangPE.BLL;
using JiGuangPE.DBUtility;

namespace JiGuang.PersonalEdition.UC.SysConfig
{
    /// <summary>
    /// 系统配置 类 UC_GlobalConfig
    /// </summary>
    public partial class UC_GlobalConfig : UserControl
    {
        /// <summary>
        /// 构造 UC_GlobalConfig 类 的新实例
        /// </summary>
        public UC_GlobalConfig()
        {
            InitializeComponent();
        }       

        /// <summary>
        /// 获取类实例的当前业务标题
        /// </summary>
        public string CurrentText
        {
            // This fixed title is also passed to SetMainFormCurrentPosition on load.
            get { return "系统配置"; }
        }

        /// <summary>
        /// 设置窗体初始信息
        /// </summary>
        protected void SetInfo()
        {
            // Both tables are read whole. If a table has several rows, the controls end up with
            // the last row's values; an empty table leaves them unchanged.
            DataTable dtSysConfig = DbHelperOleDb.Query("select * from SysConfig").Tables[0];
            DataTable dtUserConfig = DbHelperOleDb.Query("select * from UserConfig").Tables[0];

            foreach (DataRow row in dtSysConfig.Rows)
            {
                txtTitle.Text = row["SysName"].ToString();
                txtAddress.Text = row["SysAddress"].ToString();
                txtShopTel.Text = row["ShopTel"].ToString();
                txtShopFax.Text = row["ShopFax"].ToString();
            }

            foreach (DataRow row in dtUserConfig.Rows)
            {
                txtGatherNo.Text = row["GatherNo"].ToString();

                // Flags are read in two encodings. These two are compared with "1", while
                // WXMzxzPrice and WXMzxzAllow are compared with "True", the ToString text of a
                // boolean value.
                if (row["WXDefaultMzBlbz"].ToString().Equals("1"))
                {
                    chkBlbz.Checked = true;
                }
                else
                {
                    chkBlbz.Checked = false;
                }

                if (row["WXDefaultMzYhfs"].ToString().Equals("1"))
                {
                    chkYhfs.Checked = true;
                }
                else
                {
                    chkYhfs.Checked = false;
                }

                txtWXTc.Text = row["WXTcbl"].ToString();

                if (row["WXMzxzPrice"].ToString().Equals("True"))
                {
                    chkPrice.Checked = true;
                }
                else
                {
                    chkPrice.Checked = false;
                }
                txtMzxzMsg.Text = row["MzxzPriceLimit"].ToString();

                if (row["WXMzxzAllow"].ToString().Equals("True"))
                {
                    chkMzxzAllow.Checked = true;
                }
                else
                {
                    chkMzxzAllow.Checked = false;
                }

                // A stored 1 selects 手工; any other value, including an empty one, selects 标准.
                if (row["MzxzDefaultPriceType"].ToString().Equals("1"))
                {
                    cmbPriceType.SelectedItem = "手工";
                }
                else
                {
                    cmbPriceType.SelectedItem = "标准";
                }

                txtWxMakeNumber.Text = row["GlobalMakeNumCount"].ToString();

                txtCurHyBegin.Text = row["CurHyzhkhyBegintime"].ToString();

                txtCurHyEnd.Text = row["CurHyzhkhyEndtime"].ToString();
            }
        }

        /// <summary>
        /// 窗体加载时触发事件
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">EventArgs 的实例，其中包含事件数据</param>
        void UC_GlobalConfig_Load(object sender, System.EventArgs e)
        {
            // Filling the parent makes the control take the whole area of the container it is
            // placed in.
            this.Dock = DockStyle.Fill;
            this.ForeColor = System.Drawing.Color.Black;

            // A new helper instance is made only to register this control's title with the main
            // window.
            UCHelper h = new UCHelper();
            h.SetMainFormCurrentPosition(this, CurrentText);


            SetInfo();
        }

        /// <summary>
        /// 保存按钮点击触发事件
        /// </summary>
        /// <param name="sender">事件的发送者</param>
        /// <param name="e">EventArgs 的实例，其中包含事件数据</param>
        void btnSave_Click(object sender, System.EventArgs e)
        {
            short result_blbz = 0;
            short result_yhfs = 0;
            short tclb = 30;
            short result_price = 0;
            string strMzxzMsg = "0";
            short result_allow = 0;
            string strcmbPriceType = "2";
            decimal MakeNumber = 1;
            string strCurHyBegin = "0";
            string strCurHyEnd = "0";
            string venNo = string.Empty;
            string sReceiptTitle = "";
            string sShopAddress = "";
            string sShopTel = "";
            string sShopFax = "";

            if (this.chkBlbz.Checked)
            {
                result_blbz = 1;
            }

            if (this.chkYhfs.Checked)
            {
                result_yhfs = 1;
            }

            // Empty text keeps the default of 30. Non-empty text must parse as a short, so 40000
            // or 3.5 is rejected and focus returns to the box.
            if (!string.IsNullOrEmpty(this.txtWXTc.Text))
            {
                // A failed TryParse sets tclb to 0, but the method returns at once, so that 0 is
                // never saved.
                if (!short.TryParse(this.txtWXTc.Text, out tclb))
                {
                    MessageBox.Show("返利比例请输入整型");
                    this.txtWXTc.Focus();

                    return;
                }
            }

            if (this.chkPrice.Checked)
            {
                result_price = 1;
            }

            // The limit message is stored as text with no numeric check; an empty box stores "0".
            if (!string.IsNullOrEmpty(this.txtMzxzMsg.Text))
            {
                strMzxzMsg = this.txtMzxzMsg.Text;
            }

            if (this.chkMzxzAllow.Checked)
            {
                result_allow = 1;
            }

            // SelectedItem is compared as an object, so only the exact string item matches. No
            // selection, or 标准, keeps the price type at 2.
            if ("手工".Equals(this.cmbPriceType.SelectedItem))
            {
                strcmbPriceType = "1";
            }

            if (!string.IsNullOrEmpty(this.txtWxMakeNumber.Text))
            {
                // Any decimal text is accepted, including fractions such as 8.5, and the value is
                // later inserted unquoted into the update.
                if (!decimal.TryParse(this.txtWxMakeNumber.Text, out MakeNumber))
                {
                    MessageBox.Show("商品号码位数必须为数值型");
                    this.txtWxMakeNumber.Focus();

                    return;
                }
            }

            // Empty boxes keep their defaults: empty strings for the collector number and shop
            // fields, and "0" for both period bounds.
            if (!string.IsNullOrEmpty(this.txtGatherNo.Text))
            {
                venNo = this.txtGatherNo.Text;
            }
            if (!string.IsNullOrEmpty(this.txtTitle.Text)) //标题
            {
                sReceiptTitle = this.txtTitle.Text;
            }
            if (!string.IsNullOrEmpty(this.txtAddress.Text))
            {
                sShopAddress = this.txtAddress.Text;
            }
            if (!string.IsNullOrEmpty(this.txtShopTel.Text)) //电话
            {
                sShopTel = this.txtShopTel.Text;
            }

            if (!string.IsNullOrEmpty(this.txtShopFax.Text)) //传真
            {
                sShopFax = this.txtShopFax.Text;
            }

            if (!string.IsNullOrEmpty(this.txtCurHyBegin.Text))
            {
                strCurHyBegin = this.txtCurHyBegin.Text;
            }

            if (!string.IsNullOrEmpty(this.txtCurHyEnd.Text))
            {
                strCurHyEnd = this.txtCurHyEnd.Text;
            }

            System.Collections.ArrayList arrSql = new System.Collections.ArrayList();
            // Text values go through EscapeSql inside quotes, while the flags, ratio, price type
            // and count are inserted bare. There is no WHERE clause, so every UserConfig row
            // receives the same values.
            string strUpdateSql =
                string.Format(
                @"update UserConfig set GatherNo='{0}',WXDefaultMzBlbz={1},WXDefaultMzYhfs={2},WXTcbl={3},WXMzxzPrice={4},MzxzPriceLimit='{5}',WXMzxzAllow={6},MzxzDefaultPriceType={7},GlobalMakeNumCount={8},CurHyzhkhyBegintime='{9}',CurHyzhkhyEndtime='{10}'",
                EscapeSql(venNo), result_blbz, result_yhfs, tclb, result_price, EscapeSql(strMzxzMsg), result_allow, strcmbPriceType, MakeNumber, EscapeSql(strCurHyBegin), EscapeSql(strCurHyEnd));
            arrSql.Add(strUpdateSql);

            // This also has no WHERE clause, so it rewrites every SysConfig row with the four shop
            // fields that SetInfo read from SysConfig.
            strUpdateSql = string.Format(@"update SysConfig set SysName='{0}',ShopTel='{1}',SysAddress='{2}',ShopFax='{3}'", EscapeSql(sReceiptTitle), EscapeSql(sShopTel), EscapeSql(sShopAddress), EscapeSql(sShopFax));
            arrSql.Add(strUpdateSql);

            JiGuangPE.Model.SysLog obj_sl = new JiGuangPE.Model.SysLog();
            obj_sl.MasterID = MasterInfo.MasterID;
            obj_sl.KeyWord = CommonEnumHelper.SysLogKeyWord.保存系统配置.ToString();
            obj_sl.Content = "更新服务器信息";
            obj_sl.ShopID = MasterInfo.ShopID;
            // The log time here is date-only, while Form_MasterAddEdit uses yyyy-MM-dd HH:mm:ss.
            obj_sl.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd");
            // Both updates travel in one list with the log entry; the success message and the
            // switch to the login form depend on the boolean result.
            if (JiGuangPE.BLL.SysLog.AddSysLog(arrSql, obj_sl))
            {
                MessageBox.Show("设置保存完毕。");
                // This assumes the control sits exactly four parents below FormMain. Any other
                // nesting makes the cast throw, or throws on a null parent.
                FormMain fm = (FormMain)this.Parent.Parent.Parent.Parent;

                // If no login form is recorded, the user simply stays on this screen after saving.
                if (fm.CurrentLogin != null)
                {                    
                    fm.Hide();
                    fm.CurrentLogin.Show();
                }               
            }
            else
            {
                MessageBox.Show("设置保存失败。");
            }
        }

        /// <summary>
        /// 转义 SQL 字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps the value inside its '...' literal, so it's becomes
            // it''s. A null value passes through, and string.Format writes it as empty text.
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
