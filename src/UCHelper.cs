/*
 * Collects the WinForms helpers of the member-card client: ComboBox binding and selection, a
 * numeric key filter, permission checks, receipt drawing, Excel member import, log cleanup and
 * backups, automatic level upgrades, SMS sending, custom-field editors and grid and form styling.
 * Most methods read the shared static settings in AppParameter and the signed-in operator in
 * MasterInfo, and they go to the database through DbHelperOleDb and the BLL classes. The
 * field-type codes STRING, DATETIME and LIST link the custom-field methods.
 * FillDropDownList_CustomFieldType offers these codes, LoadCustomField builds editors named after
 * each field, and SetCustomFieldValue and GetCustomFieldValue later find those editors by name in
 * the same container. The import and SMS paths each load their lookup tables once, check every
 * input row against them, and then write all rows in one call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Paway.Windows.Forms;
using System.Xml;
using System.Net;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using JiGuangPE.Common;
using JiGuangPE.Common.DEncrypt;
using System.Collections;
using System.Drawing.Printing;
using JiGuangPE.DBUtility;
using JiGuang.PersonalEdition.cn.lanrator.webservice;
using BLL = JiGuangPE.BLL;
using Model = JiGuangPE.Model;

namespace JiGuang.PersonalEdition.UC
{
    /// <summary>
    /// 辅助类
    /// </summary>
    public class UCHelper
    {
        /// <summary>
        /// 数据文件路径
        /// </summary>
        public static string DBFile
        {
            // BaseDirectory ends with a backslash and "bin\" is removed wherever it occurs, so
            // "app\bin\" becomes "app\" and the result is "app\\jiguangpos.db". Windows accepts
            // the doubled separator.
            get{return string.Format(@"{0}\jiguangpos.db", AppDomain.CurrentDomain.BaseDirectory.Replace(@"bin\", ""));}
        }
        
        /// <summary>
        /// 操作模式
        /// </summary>
        public enum ActionMode 
        {
            /// <summary>
            /// 添加
            /// </summary>
            Add = 0,
            /// <summary>
            /// 编辑
            /// </summary>
            Edit = 1
        }

        public delegate void ReturnObjectToParentForm(object value);
        public delegate void ParentFormRefreshHandle(Form child);

        #region 改变窗体CpationLabel Text属性

        /// <summary>
        /// 设定窗体CpationLabel Text属性
        /// </summary>
        /// <param name="uc">WinformControl</param>
        /// <param name="text">面板上名称Label Text</param>
        public void SetMainFormCurrentPosition(UserControl uc, string text)
        {
            // Find with searchAllChildren false looks only at the direct children of the parent
            // form. uc must already sit on a form, because ParentForm is dereferenced at once.
            Control[] ccs = uc.ParentForm.Controls.Find("SplitContainer_Main", false);
            // The caption changes only when exactly one match exists. With none, the call does
            // nothing.
            if (ccs.Length == 1)
            {
                SplitContainer scmain = (SplitContainer)ccs[0];
                Panel pcaption = new Panel();
                // Both p_Caption and lb_Caption must exist as direct children at their levels.
                // Otherwise [0] throws IndexOutOfRangeException.
                pcaption = (Panel)scmain.Panel2.Controls.Find("p_Caption", false)[0];
                Label lbCaption = (Label)pcaption.Controls.Find("lb_Caption", false)[0];
                lbCaption.Text = text;
            }
        }
        #endregion

        #region 设定ComboBox的查询的条件,并填充Items集合

        /// <summary>
        /// 设定ComboBox的查询的条件,并填充ITEMS集合
        /// </summary>
        /// <param name="comboBox">ComboBox</param>
        /// <param name="value">数据表主键Colunm名称</param>
        public void SetCheckedItemByValue(ComboBox comboBox, string value)
        {
            // index counts the items passed before the match. It becomes the position handed to
            // Items at the end.
            int index = 0;
            string CombPrimaryKey = comboBox.ValueMember;
            if (comboBox.Items.Count > 0)
            {
                DataRowView dr;
                foreach (var item in comboBox.Items)
                {
                    dr = item as DataRowView;
                    // Each item is read as a DataRowView, so the ComboBox must be bound to a
                    // DataTable, as FillDropDownList does. The cell under ValueMember is compared
                    // to value as text.
                    if (dr[CombPrimaryKey].ToString().Equals(value))
                    {
                        break;
                    }
                    index++;
                }
            }
            // A matching item must exist. With no match, index ends at Items.Count, one past the
            // last item. An empty list fails the same way at index 0.
            comboBox.SelectedItem = comboBox.Items[index];
        }

        /// <summary>
        /// 设定ComboBox的查询的条件,并填充ITEMS集合
        /// </summary>
        /// <param name="comboBox">ComboBox</param>
        /// <param name="text">数据表名称Colunm名称</param>
        public void SetCheckedItemByText(ComboBox comboBox, string text)
        {
            int index = 0;
            // This works like SetCheckedItemByValue but compares the DisplayMember column, so it
            // selects by shown text instead of key.
            string CombPrimaryKey = comboBox.DisplayMember;
            if (comboBox.Items.Count > 0)
            {
                DataRowView dr;
                foreach (var item in comboBox.Items)
	            {
                    dr = item as DataRowView;
                    if (dr[CombPrimaryKey].ToString().Equals(text))
                    {
                        break;
                    }
                    index++;
	            }
            }
            comboBox.SelectedItem = comboBox.Items[index];
        }

        #endregion

        #region 下拉列表添加项

        /// <summary>
        /// 下拉列表添加项
        /// </summary>
        /// <param name="comboBox">ComboBox</param>
        /// <param name="dt">数据表</param>
        /// <param name="DisPlayMember">DisPlayMemberName</param>
        /// <param name="ValueMember">ValueMemberName</param>
        public void FillDropDownList(ComboBox comboBox, DataTable dt,string DisPlayMember,string ValueMember)
        {
            // Binding the whole table makes every item a DataRowView, which the SetCheckedItemBy
            // methods rely on.
            comboBox.DataSource = dt;
            comboBox.DisplayMember = DisPlayMember;
            comboBox.ValueMember = ValueMember;
        }
        #endregion

        #region 自定义字段类型填充

        /// <summary>
        /// 自定义字段类型填充
        /// </summary>
        /// <param name="comboBox"></param>
        public void FillDropDownList_CustomFieldType(ComboBox comboBox)
        {
            // Builds an in-memory table of the three custom-field types. The codes in ValueMember
            // are the FieldType values that LoadCustomField, SetCustomFieldValue and
            // GetCustomFieldValue switch on, and that ImportMember checks for LIST.
            DataTable dt = new DataTable();
            dt.Columns.Add("DisplayMember");
            dt.Columns.Add("ValueMember");
            // Each row pairs the shown text with the stored code, in DisplayMember, ValueMember
            // order.
            dt.Rows.Add(new object[] { "文本", "STRING" });
            dt.Rows.Add(new object[] { "日期", "DATETIME" });
            dt.Rows.Add(new object[] { "下拉菜单", "LIST" });
            FillDropDownList(comboBox, dt,"DisplayMember","ValueMember");
        }

        #endregion

        #region 设定文本框只能读取货币格式的文本
        /// <summary>
        /// 设定文本框只能读取货币格式的文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void TextBoxInputDecimal(object sender, KeyPressEventArgs e)
        {
            // Used as a KeyPress handler; setting e.Handled to true drops the key. Later checks
            // can only add rejections and never lift an earlier one.
            TextBox txt = (TextBox)sender;
            //选择部分文本时计算文本框文本长度
            string RealText = txt.SelectionLength > 0 ? txt.Text.Replace(txt.SelectedText, "") : txt.Text;
            //是否已有小数点
            bool HasDot = RealText.Contains(".");
            //输入按钮不是数字 且输入的不是Delete建和输入的不是"."字符
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && (e.KeyChar != '.'))
            {
               //取消相应事件
               e.Handled = true;
            }
            // This uses the full text, not RealText, so a dot is refused when the box is empty. It
            // is still allowed when all the text is selected and about to be replaced.
            if (txt.Text.Trim().Length == 0 && e.KeyChar == '.')
            {
                e.Handled = true;
            }

            // RealText leaves out the selection, so typing "." over a selected ".3" in "12.3" is
            // allowed, since "12" holds no dot.
            if (HasDot && e.KeyChar == '.')
               e.Handled = true;

            //当按除BACKSPACE和“.”键外 
            try
            {
                // This applies only to digits; backspace and "." pass through this block. On empty
                // text Substring(0, 1) throws, and the empty catch makes that case a no-op.
                if (e.KeyChar != 8 && e.KeyChar != '.')
                {
                    //如果输入为非0开始 并输入长度为1 则只必须为.按钮
                    if (txt.Text.Trim().Substring(0, 1) == "0" && txt.Text.Trim().Length == 1)
                    {
                        // When the text is exactly "0", a further digit is refused, so "0" can
                        // only be followed by ".". For example, "0" plus '5' is dropped and "0"
                        // plus '.' gives "0.".
                        if (!(e.KeyChar == '.'))
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 检查是否有权限
        /// <summary>
        /// 检查是否有权限
        /// </summary>
        /// <param name="Authority"></param>
        /// <param name="MenuID"></param>
        /// <returns></returns>
        public static bool IsPermission(string Authority, string MenuID)
        {
            // Authority holds an encrypted, comma-separated list of menu IDs. After
            // DEncrypt.Decrypt, access is granted only when one entry equals MenuID exactly.
            bool IsPermission = false;
            Authority = DEncrypt.Decrypt(Authority);
            // Splitting before comparing avoids substring hits. With "1,5,12", MenuID "2" is
            // refused even though "12" contains it, and empty entries from ",," are skipped.
            string[] sArray = Authority.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string i in sArray)
            {
                if (i.Equals(MenuID))
                {
                    IsPermission = true;
                    break;
                }
            }
            return IsPermission;
        }
        #endregion

        #region 打印小票
        /// <summary>
        /// 消费打印小票
        /// </summary>
        /// <param name="info"></param>
        /// <param name="e"></param>
        public static void PrintTicket_KS(TicketInfoKS info, ref PrintPageEventArgs e)
        {
            // Lines are 25 units apart from y = 10. Centered text uses x = (200 - length * 12) / 2
            // with integer division, so a seven-character subtitle starts at (200 - 84) / 2 = 58.
            // Text longer than 16 characters gives a negative x.
            Font font = new Font("宋体", 8f, FontStyle.Regular);

            //标题
            e.Graphics.DrawString(info.ShopName, font, Brushes.Blue, (200-info.ShopName.Length*12)/2, 10);
            //副标题
            e.Graphics.DrawString("会员卡消费小票", font, Brushes.Blue, (200-"会员卡消费小票".Length*12)/2, 35);
            //打印信息
            e.Graphics.DrawString("姓名："+info.MemberName, font, Brushes.Blue, 10, 60);
            // e is passed by ref, but only e.Graphics is used; drawing goes onto the page of the
            // PrintPage event that the caller handles.
            e.Graphics.DrawString("卡号："+info.MemberCard, font, Brushes.Blue, 10, 85);
            // Rules at y = 105, 205 and 280 split the receipt into member, amount and operator
            // sections.
            e.Graphics.DrawLine(Pens.Blue, 10, 105, 300, 105);
            // Amount values are joined by string concatenation, so they print in the default
            // ToString format of their types.
            e.Graphics.DrawString("消费金额："+info.PayMoney, font, Brushes.Blue, 10, 110);
            e.Graphics.DrawString("实付金额："+info.RealPay, font, Brushes.Blue, 10, 135);
            e.Graphics.DrawString("免零金额："+info.KeepTheChange, font, Brushes.Blue, 10, 160);
            e.Graphics.DrawString("积分："+info.GetPoint, font, Brushes.Blue, 10, 185);
            e.Graphics.DrawLine(Pens.Blue, 10, 205, 300, 205);
            e.Graphics.DrawString("操作人："+info.MasterName, font, Brushes.Blue, 10, 210);
            // The print time is the moment of drawing, not the time the transaction was recorded.
            e.Graphics.DrawString("打印时间："+System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), font, Brushes.Blue, 10, 235);
            //小票页脚
            e.Graphics.DrawString(AppParameter.TicketFooter, font, Brushes.Blue, (200 - AppParameter.TicketFooter.Length*12) / 2, 260);
            e.Graphics.DrawLine(Pens.Blue, 10, 280, 300, 280);
        }

        /// <summary>
        /// 充值小票打印
        /// </summary>
        /// <param name="info"></param>
        /// <param name="e"></param>
        public static void PrintTicket_CZ(TicketInfoCZ info, ref PrintPageEventArgs e)
        {
            // Uses the same layout rules as PrintTicket_KS. One fewer amount line moves the lower
            // section up 25 units, so the rules sit at 105, 185 and 250.
            Font font = new Font("宋体", 8f, FontStyle.Regular);

            //标题
            e.Graphics.DrawString(info.ShopName, font, Brushes.Blue, (200 - info.ShopName.Length * 12) / 2, 10);
            //副标题
            e.Graphics.DrawString("会员卡充值小票", font, Brushes.Blue, (200 - "会员卡充值小票".Length * 12) / 2, 35);
            //打印信息
            e.Graphics.DrawString("姓名：" + info.MemberName, font, Brushes.Blue, 10, 60);
            e.Graphics.DrawString("卡号：" + info.MemberCard, font, Brushes.Blue, 10, 85);
            e.Graphics.DrawLine(Pens.Blue, 10, 105, 300, 105);
            e.Graphics.DrawString("充值金额：" + info.RechargeMoney, font, Brushes.Blue, 10, 110);
            e.Graphics.DrawString("获赠金额：" + info.GetMoney, font, Brushes.Blue, 10, 135);
            e.Graphics.DrawString("积分：" + info.GetPoint, font, Brushes.Blue, 10, 160);
            e.Graphics.DrawLine(Pens.Blue, 10, 185, 300, 185);
            e.Graphics.DrawString("操作人：" + info.MasterName, font, Brushes.Blue, 10, 190);
            e.Graphics.DrawString("打印时间：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), font, Brushes.Blue, 10, 215);
            //小票页脚
            e.Graphics.DrawString(AppParameter.TicketFooter, font, Brushes.Blue, (200 - AppParameter.TicketFooter.Length * 12) / 2, 230);
            e.Graphics.DrawLine(Pens.Blue, 10, 250, 300, 250);
        }
        #endregion

        #region 程序Excel导入会员信息
        /// <summary>
        /// 供"导入会员Excle表"方法调用
        /// </summary>
        /// <param name="dtImport"></param>
        public void ImportMember(DataTable dtImport,ProgressBar pBar1,Label msg)
        {
            #region[获取数据前准备,将需要的要数据存入泛型集合,方便调用]

            // An empty sheet stops the import before any database read, and nothing is written or
            // logged.
            if (dtImport.Rows.Count == 0)
            {
                MessageBox.Show("导入的Excel没有找到任何信会员");
                return;
            }
            string errMsg = string.Empty;
            // One timestamp is shared by every imported row, the failure rows and the final log
            // entry, so one run can be found by its CreateTime.
            string CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string RootLevelName = string.Empty;
            string CommLevelName = string.Empty;
            // Maps level name to level ID for checking and converting the 级别 column. Add throws if
            // two levels share a name.
            Hashtable htMemberLevel = new Hashtable();
            Dictionary<string, string> dicMemLevelPoint = new Dictionary<string, string>();

            #region[检查导入Excle里面的Column是否有重复]
            // Column names are gathered first and removed afterwards. Removing inside the foreach
            // over Columns would change the collection while it is being enumerated and throw.
            string repeatColumns = "";
            foreach (DataColumn dc in dtImport.Columns)
            {
                // Any name containing "column" in any case matches, such as the default names
                // Column1, Column2 that a DataTable gives columns without a header.
                if (dc.ColumnName.ToLower().IndexOf("column") != -1)
                {
                    if (repeatColumns != "")
                        repeatColumns += " , ";
                    repeatColumns += dc.ColumnName;
                }
            }
            if (repeatColumns != "")
            {
                // The " , " separator used to join is the one used to split, so each collected
                // name comes back whole.
                string[] RepeatArr = repeatColumns.Split(new string[] { " , " }, StringSplitOptions.None);
                foreach (string s in RepeatArr)
                {
                    dtImport.Columns.Remove(s);
                }
            }
            #endregion

            //取得级别等级
            DataTable dtLevelInfo = DbHelperOleDb.Query("SELECT * From T_MemberLevel").Tables[0];
            // One query over T_MemberLevel. The last row with IsSystem = 1 wins if there are
            // several.
            foreach (DataRow item in dtLevelInfo.Rows)
            {
                if (item["IsSystem"].ToString().Equals("1"))
                {
                    RootLevelName = item["LevelName"].ToString();
                }
                // Add throws ArgumentException if two levels share a LevelName, which aborts the
                // import.
                dicMemLevelPoint.Add(item["LevelName"].ToString(), item["Point"].ToString());
            }

            //取得全部级别
            List<Model.MemberLevel> mLevels = new BLL.MemberLevel().GetModelList("");
            foreach (Model.MemberLevel item in mLevels)
            {
                // CommLevelName becomes the level given to rows whose 级别 cell is empty.
                if (item.IsSystem == 1)
                {
                    CommLevelName = item.LevelName;
                }
                htMemberLevel.Add(item.LevelName, item.ID);
            }

            #endregion

            #region[构造卡号规则]
            // dtRules supplies the custom-field rules that are checked for each row.
            DataTable dtRules = DbHelperOleDb.Query("SELECT * FROM CardRules").Tables[0];
            #endregion

            #region 创建导入结果表
            // The result table uses the Chinese sheet headers as column names. The INSERT
            // templates below use the same names as placeholders, so a rename must be made in both
            // places.
            DataTable dtSuccess = new DataTable();
            dtSuccess.Columns.Add("姓名", typeof(string));
            dtSuccess.Columns.Add("性别", typeof(string));
            dtSuccess.Columns.Add("出生日期", typeof(string));
            dtSuccess.Columns.Add("座机", typeof(string));
            dtSuccess.Columns.Add("手机", typeof(string));
            dtSuccess.Columns.Add("QQ", typeof(string));
            dtSuccess.Columns.Add("有效期", typeof(string));
            dtSuccess.Columns.Add("现金帐户", typeof(decimal));
            dtSuccess.Columns.Add("总消费", typeof(decimal));
            dtSuccess.Columns.Add("总积分", typeof(decimal));
            dtSuccess.Columns.Add("总充值", typeof(decimal));
            dtSuccess.Columns.Add("创建时间", typeof(string));
            dtSuccess.Columns.Add("状态", typeof(int));
            dtSuccess.Columns.Add("介绍人", typeof(string));
            dtSuccess.Columns.Add("级别", typeof(string));
            dtSuccess.Columns.Add("是否限期", typeof(string));
            dtSuccess.Columns.Add("充值积分", typeof(decimal));
            dtSuccess.Columns.Add("消费积分", typeof(decimal));
            dtSuccess.Columns.Add("MD5密码", typeof(string));

            //增加自定义字段
            List<string> columnsList = new List<string>();
            // The export template defines the exact set of columns an import sheet must have.
            XmlDocument Doc = new XmlDocument();                                                    //引用XMLDocument类    
            Doc.Load(ExportTemplateHelper.TemplatePath);                 //装载数据
            // Every Header/ColumnHeader node adds one required column name, taken from its inner
            // text.
            XmlNodeList xnl = Doc.DocumentElement.SelectNodes("Header/ColumnHeader");              //选取所有的列头节点
            foreach (XmlNode node in xnl)
            {
                columnsList.Add(node.InnerText);                                                    //列头增加到Files列表    
            }
            //自定义字段
            SortedList<string, string> CustomFiled = BLL.CustomField.GetCustomField(0);
            // Custom fields add their key as a required sheet column, and their value, prefixed
            // with F, as a result column. A field whose value is 3 is stored in column F3.
            foreach (KeyValuePair<string, string> kv in CustomFiled)
            {
                columnsList.Add(kv.Key);
                dtSuccess.Columns.Add(string.Format("F{0}", kv.Value), typeof(string));
            }
            // Clone copies the columns without rows. This lets the failure table change column
            // types while it is still empty.
            DataTable dtFail = dtSuccess.Clone();
            // Failure rows hold the text as read, so 现金帐户 becomes text. All other columns keep the
            // types of dtSuccess.
            dtFail.Columns["现金帐户"].DataType = typeof(string);
            dtFail.Columns["现金帐户"].DataType = typeof(string);
            // The failure table gets one extra column for the collected reasons.
            dtFail.Columns.Add("导入失败原因", typeof(string));
            #endregion

            #region 检查Excel表
            // Collects name to mobile for each row accepted in this run.
            Hashtable htCardMob = new Hashtable();
            Hashtable MobHas = new Hashtable();
            Dictionary<string, string> dicMember = new Dictionary<string, string>();
            // The whole Member table is read once, so each row is checked against memory instead
            // of its own query.
            DataTable mobTable = DbHelperOleDb.Query("SELECT MemberID, Name, Mobile From Member").Tables[0];

            // The indexer assignment keeps the last member for a repeated name instead of throwing
            // as Add would.
            if (mobTable.Rows.Count > 0)
            {
                foreach (DataRow item in mobTable.Rows)
                {
                    // Existing members by name: their mobile for the duplicate checks, their ID for
                    // the referrer.
                    MobHas[item["Name"].ToString()] = item["Mobile"].ToString();
                    dicMember[item["Name"].ToString()] = item["MemberID"].ToString();
                }
            }

            // The sheet must have the same number of columns as columnsList, and each sheet column
            // must appear in it. With 15 template headers and 2 custom fields, exactly those 17
            // names are accepted.
            bool isQualified = true;
            if (dtImport.Columns.Count != columnsList.Count)
            {
                errMsg = "导入列不能正确读取";
                isQualified = false;
            }
            else
            {
                // Together with the count check, this means that when no names repeat, the sheet
                // columns and the expected names are the same set.
                for (int i = 0; i < dtImport.Columns.Count; i++)
                {
                    if (!columnsList.Contains(dtImport.Columns[i].ColumnName))
                    {
                        errMsg = "导入列不能正确识别";
                        isQualified = false;
                        break;//退出最内层循环
                    }
                }
            }
            if (!isQualified)
            {
                MessageBox.Show(errMsg);
            }
            else
            {
                // The bar is sized to the row count and stepped once per row, so it reaches
                // Maximum after the last row.
                pBar1.Visible = true;
                pBar1.Minimum = 0;
                pBar1.Maximum = dtImport.Rows.Count;
                pBar1.Value = 0;
                pBar1.Step = 1;

                #region 遍历Excle数据表
                // Every row goes to exactly one of dtSuccess or dtFail. All reasons are gathered
                // rather than stopping at the first, so one failure row lists every problem found.
                foreach (DataRow dr in dtImport.Rows)
                {
                    // Values are trimmed before checking, so cells of spaces count as empty.
                    string Name = dr["姓名"].ToString().Trim();             //姓名
                    string Sex = dr["性别"].ToString().Trim();              //性别
                    string Birthday = dr["出生日期"].ToString().Trim();     //出生日期
                    string Tel = dr["座机"].ToString().Trim();              //座机
                    string Mobile = dr["手机"].ToString().Trim();           //手机
                    string QQ = dr["QQ"].ToString().Trim();                 //QQ
                    string ExpiryDate = dr["有效期"].ToString().Trim();     //有效期
                    string RemainingSum = dr["现金帐户"].ToString().Trim(); //现金帐户
                    string TotalMoney = dr["总消费"].ToString().Trim();     //总消费
                    string TotalPoint = dr["总积分"].ToString().Trim();     //总积分
                    string TotalRecharge = dr["总充值"].ToString().Trim();  //总充值
                    string LevelID = dr["级别"].ToString().Trim();          //级别
                    string RootID = dr["介绍人"].ToString().Trim();         //介绍人

                    // IsCanSave starts true, and any failed check clears it. Nothing sets it back
                    // to true.
                    bool IsCanSave = true;
                    // Reasons after the first begin with a comma, so a reason string can start
                    // with "," when the name check passed.
                    StringBuilder sbError = new StringBuilder();//记录错误信息
                    #region 基本数据有效性检查

                    // An empty name skips both duplicate checks, since they only apply when a name
                    // is given.
                    if (string.IsNullOrEmpty(Name))
                    {
                        IsCanSave = false;
                        sbError.Append("姓名不能为空");
                    }
                    else
                    {
                        #region 重复名字
                        // Compute counts the rows of the whole sheet with this name, with single
                        // quotes doubled for the filter expression. Any count other than 1 means
                        // the name repeats within the sheet, and each repeat fails.
                        if (!dtImport.Compute("count(姓名)", string.Format("姓名 = '{0}'", Name.Replace("'", "''"))).ToString().Equals("1"))
                        {
                            IsCanSave = false;
                            sbError.Append("姓名已重复");
                        }
                        //加上数据库验证
                        if (MobHas.ContainsKey(Name))
                        {
                            // A name that already belongs to a member in the database is also
                            // refused.
                            IsCanSave = false;
                            sbError.Append(",姓名已重复");
                        }
                        #endregion
                    }
                    // An empty mobile skips the format and duplicate checks below.
                    if (string.IsNullOrEmpty(Mobile))
                    {
                        IsCanSave = false;
                        sbError.Append(",手机不能为空或者重复");
                    }
                    else
                    {
                        // StringPlus.IsRightfulMobile decides the format. Only numbers it accepts
                        // reach the duplicate checks.
                        if (!StringPlus.IsRightfulMobile(Mobile))
                        {
                            IsCanSave = false;
                            sbError.Append(",手机格式不正确");
                        }
                        else
                        {
                            #region 重复手机号
                            // The mobile must occur once in the sheet. Repeats fail on every row
                            // that has them, as names do.
                            if (!dtImport.Compute("count(手机)", string.Format("手机 = '{0}'", Mobile)).ToString().Equals("1"))
                            {
                                IsCanSave = false;
                                sbError.Append(",手机已存在");
                            }
                            //加上数据库验证
                            if (MobHas.ContainsValue(Mobile))
                            {
                                // ContainsValue scans all existing mobiles one by one, once for
                                // each imported row.
                                IsCanSave = false;
                                sbError.Append(",手机已存在");
                            }
                            #endregion
                        }
                    }

                    // Sex and birthday only need a value here; their content is not checked.
                    if (string.IsNullOrEmpty(Sex))
                    {
                        IsCanSave = false;
                        sbError.Append(",性别为空");
                    }
                    if (string.IsNullOrEmpty(Birthday))
                    {
                        IsCanSave = false;
                        sbError.Append(",出生日期为空");
                    }
                    // The referrer is an existing member, named in the sheet; it may be empty.
                    if (!string.IsNullOrEmpty(RootID))
                    {
                        if (!dicMember.ContainsKey(RootID))
                        {
                            IsCanSave = false;
                            sbError.Append(",介绍人不存在");
                        }
                    }
                    // An empty level falls back to CommLevelName. A given level must exist by name
                    // in htMemberLevel.
                    if (string.IsNullOrEmpty(LevelID))
                    {
                        // The fallback name is later converted through htMemberLevel like any
                        // named level.
                        LevelID = CommLevelName;
                    }
                    else if (!htMemberLevel.ContainsKey(LevelID))
                    {
                        IsCanSave = false;
                        sbError.Append(",会员级别不存在");
                    }

                    #endregion

                    #region 检查自定义字段是否有值
                    // Each rule in CardRules names a sheet column in Field. That column must exist
                    // in dtImport, or the row indexer throws.
                    if (dtRules.Rows.Count > 0)
                    {
                        foreach (DataRow item in dtRules.Rows)
                        {
                            // Empty values are checked only for required rules. Non-empty values
                            // are checked only against LIST rules.
                            if (string.IsNullOrEmpty(dr[item["Field"].ToString()].ToString()))
                            {
                                // The Required column holds "是" for a required field; any other
                                // value makes the field optional.
                                if (item["Required"].ToString().Equals("是"))
                                {
                                    IsCanSave = false;
                                    sbError.Append(string.Format(",{0}未填写", item["FieldDesc"]));
                                }
                            }
                            else
                            {
                                // FieldType is compared as an object. Equals succeeds only when
                                // the cell holds the string "LIST".
                                if (item["FieldType"].Equals("LIST"))
                                {
                                    // Both the allowed list and the value are wrapped in "|", the
                                    // separator of the options, so a value matches only as a
                                    // whole item and not as part of a longer one.
                                    if (string.Format("|{0}|", item["Remark"]).IndexOf(string.Format("|{0}|", dr[item["Field"].ToString()])) == -1)
                                    {
                                        IsCanSave = false;
                                        // The options are shown with "|" replaced by "、", so a
                                        // Remark of "A|B|C" is reported as "A、B、C".
                                        sbError.Append(string.Format(",{0}必须在范围:{1}", item["FieldDesc"], item["Remark"].ToString().Replace("|", "、")));
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 编码+导入

                    // Both rows are filled for every sheet row, but only one of them is added to a
                    // table below.
                    DataRow row = dtSuccess.NewRow();
                    DataRow rowFail = dtFail.NewRow();

                    // Chained assignment writes the same value to both rows. The success row and
                    // the failure row differ only where they are assigned separately.
                    rowFail["姓名"] = row["姓名"] = Name;
                    rowFail["性别"] = Sex;
                    row["性别"] = Sex == "男" ? "1" : Sex == "女" ? "0" : Sex;   // 会员表以 "1" 为男、"0" 为女
                    rowFail["出生日期"] = row["出生日期"] = Birthday;
                    rowFail["座机"] = row["座机"] = Tel;
                    rowFail["手机"] = row["手机"] = Mobile;
                    rowFail["QQ"] = row["QQ"] = QQ;
                    // CheckValue turns a bad or empty date into an empty string and a negative or
                    // unreadable amount into 0. The failure row stores the converted value, not
                    // the raw cell.
                    rowFail["有效期"] = row["有效期"] = CheckValue("datetime", ExpiryDate, string.Empty);
                    // An amount of "-20" is stored as 0 and "abc" as 0. A readable, non-negative
                    // amount such as "12.5" is kept.
                    rowFail["现金帐户"] = row["现金帐户"] = CheckValue("decimal", RemainingSum, "0");
                    rowFail["总消费"] = row["总消费"] = CheckValue("decimal", TotalMoney, "0");
                    rowFail["总积分"] = row["总积分"] = CheckValue("decimal", TotalPoint, "0");
                    rowFail["总充值"] = row["总充值"] = CheckValue("decimal", TotalRecharge, "0");
                    rowFail["创建时间"] = row["创建时间"] = CreateTime;
                    rowFail["状态"] = row["状态"] = 1;
                    rowFail["介绍人"] = RootID;
                    rowFail["级别"] = LevelID;
                    // 是否限期 comes from the raw cell. A non-empty but unreadable expiry date gives
                    // "1" even though 有效期 was cleared to empty.
                    row["是否限期"] = string.IsNullOrEmpty(ExpiryDate) ? "0" : "1";
                    row["充值积分"] = 0;
                    row["消费积分"] = 0;
                    // Every imported member gets the same starting password, stored as the value
                    // MD5.md5_upper gives for "000000" with length 16.
                    row["MD5密码"] = MD5.md5_upper("000000", 16);
                    // An empty reason string on a success row is harmless, because dtSuccess has
                    // no reason column.
                    rowFail["导入失败原因"] = sbError.ToString();

                    #region 自定义字段赋值

                    // Custom field values are copied as text from the sheet column named by the
                    // key into both F-prefixed columns.
                    foreach (KeyValuePair<string, string> kv in CustomFiled)
                    {
                        // dr[kv.Key] relies on the header check above, which required every custom
                        // key to be a sheet column.
                        row[string.Format("F{0}", kv.Value)] = rowFail[string.Format("F{0}", kv.Value)] = dr[kv.Key].ToString();
                    }
                    #endregion

                    //导入
                    if (IsCanSave)
                    {
                        //转换介绍人及级别
                        row["介绍人"] = CheckValue("int", string.IsNullOrEmpty(RootID) ? "0" : dicMember[RootID], "0");
                        // Only saved rows turn names into IDs: the referrer into its MemberID, or
                        // 0 when empty, and the level name into its level ID. Failure rows keep
                        // the names as typed.
                        row["级别"] = CheckValue("int", htMemberLevel[LevelID].ToString(), "0");

                        // Rows reach dtSuccess only after every check passed, so the lookups above
                        // cannot miss.
                        dtSuccess.Rows.Add(row);
                        // Names here are unique in the sheet, because the count check refuses
                        // repeats, so Add cannot meet a duplicate key.
                        htCardMob.Add(Name, Mobile);
                    }
                    else
                    {
                        // The failure row is stored with its reasons, to be written to
                        // MemberImportFail below.
                        dtFail.Rows.Add(rowFail);
                    }

                    #endregion

                    // The bar steps once per row whatever the outcome.
                    pBar1.PerformStep();
                }
                #endregion

                #region 编辑Insert语句
                // One SQL string is built per row. Values are put in by text replacement, not by
                // OleDb parameters.
                ArrayList sqlSuccess = new ArrayList();
                ArrayList sqlFail = new ArrayList();

                //成功会员插入Sql
                StringBuilder strMem = new StringBuilder();
                // The column list order must match the placeholder order in the VALUES part
                // appended below.
                strMem.Append("INSERT INTO [Member](Name,Sex,Birthday,Tel,Mobile,QQ,ExpiryDate,RemainingSum,TotalMoney,TotalPoint,TotalRecharge,"
                + "CreateTime,Status,RootID,LevelID,IsExpiry,CommSopPoint,OwnSopPoint,Secret");
                //失败会员插入Sql
                StringBuilder strFail = new StringBuilder();
                // Failure rows go to a separate table with their reason. Custom fields there land
                // in generic Field1, Field2… columns.
                strFail.Append("INSERT INTO [MemberImportFail](Name,Sex,Birthday,Tel,Mobile,QQ,ExpiryDate,RemainingSum,TotalMoney,TotalPoint,TotalRecharge,"
                + "CreateTime,Status,RootID,LevelID,FailReason");
                // Maps the F-prefixed result column to its FieldN column in MemberImportFail. The
                // Nth custom field, in CustomFiled order, becomes FieldN.
                Dictionary<string, string> failFieldMap = new Dictionary<string, string>();
                // Numbering starts at 1 and follows CustomFiled order. The loop at the values part
                // restarts at 1 so columns and placeholders stay aligned.
                int fieldIndex = 1;
                foreach (KeyValuePair<string, string> kv in CustomFiled)
                {
                    strMem.AppendFormat(",{0}", kv.Value);
                    strFail.AppendFormat(",{0}", string.Format("Field{0}", fieldIndex));
                    failFieldMap.Add(string.Format("F{0}", kv.Value), string.Format("Field{0}", fieldIndex));
                    fieldIndex++;
                }
                // Text placeholders are wrapped in quotes, while numeric ones (amounts, status,
                // IDs, flags) are left bare. Each @name matches a dtSuccess column name.
                strMem.Append(") VALUES('@姓名','@性别','@出生日期','@座机','@手机','@QQ','@有效期',@现金帐户,@总消费,@总积分,@总充值,"
                + "'@创建时间',@状态,@介绍人,@级别,@是否限期,@充值积分,@消费积分,'@MD5密码'");
                // In the failure table all values but 状态 are quoted, since amounts, referrer and
                // level are kept as text there.
                strFail.Append(") VALUES('@姓名','@性别','@出生日期','@座机','@手机','@QQ','@有效期','@现金帐户','@总消费','@总积分','@总充值',"
                + "'@创建时间',@状态,'@介绍人','@级别','@导入失败原因'");

                #region 编辑Insert语句值部分
                // Restarting at 1 makes the nth custom placeholder match the nth custom column
                // named in the first loop.
                fieldIndex = 1;
                foreach (KeyValuePair<string, string> kv in CustomFiled)
                {
                    // Custom values are quoted, as the result columns are strings.
                    strMem.AppendFormat(",'@F{0}'", kv.Value);
                    strFail.AppendFormat(",'@{0}'", string.Format("Field{0}", fieldIndex));
                    fieldIndex++;
                }
                strMem.Append(")");
                strFail.Append(")");
                #endregion

                // For each row the template is copied and every "@column" is replaced with that
                // row's value, single quotes doubled by SqlEscape. A name such as O'Neil becomes
                // 'O''Neil'.
                string sqlText = string.Empty;
                foreach (DataRow dr in dtSuccess.Rows)
                {
                    // Starting from the template again for each row keeps earlier replacements out
                    // of the next statement.
                    sqlText = strMem.ToString();
                    foreach (DataColumn dc in dtSuccess.Columns)
                    {
                        // Replacement goes through the columns in table order.
                        sqlText = sqlText.Replace("@" + dc.ColumnName, SqlEscape(dr[dc].ToString()));
                    }
                    sqlSuccess.Add(sqlText);
                }

                foreach (DataRow dr in dtFail.Rows)
                {
                    // Failure rows are expanded the same way, with the extra FieldN placeholders
                    // handled below.
                    sqlText = strFail.ToString();
                    foreach (DataColumn dc in dtFail.Columns)
                    {
                        // The F-prefixed placeholders have no match in the failure template, so
                        // this replace leaves it unchanged for custom columns.
                        sqlText = sqlText.Replace("@" + dc.ColumnName, SqlEscape(dr[dc].ToString()));
                        // Custom columns are also written under their FieldN name, taken from
                        // failFieldMap.
                        if (failFieldMap.ContainsKey(dc.ColumnName))
                        {
                            // This replace fills the '@FieldN' placeholders with the custom value.
                            sqlText = sqlText.Replace("@" + failFieldMap[dc.ColumnName], SqlEscape(dr[dc].ToString()));
                        }
                    }
                    sqlFail.Add(sqlText);
                }
                #endregion

                // The success and failure batches are separate ExecuteSqlTran calls, each given
                // its whole list at once.
                try
                {
                    //导入会员表
                    if (dtSuccess.Rows.Count > 0)
                    {
                        // An empty table skips its call, so no empty batch is sent.
                        DbHelperOleDb.ExecuteSqlTran(sqlSuccess);
                    }

                    // Failure rows are written only after the success batch returned without
                    // throwing.
                    if (dtFail.Rows.Count > 0)
                    {
                        DbHelperOleDb.ExecuteSqlTran(sqlFail);
                    }

                    // The log entry goes through AddSysLog with an empty statement list, so only
                    // the entry itself is passed.
                    ArrayList logArr = new ArrayList();
                    Model.SysLog logInfo = new Model.SysLog();
                    logInfo.MasterID = MasterInfo.MasterID;
                    logInfo.KeyWord = CommonEnumHelper.SysLogKeyWord.导入会员.ToString();
                    // The counts satisfy total = success + failure, since every sheet row goes to
                    // exactly one table.
                    logInfo.Content = string.Format("导入会员总数【{0}】，导入成功【{1}】条，导入失败【{2}】条", dtImport.Rows.Count, dtSuccess.Rows.Count, dtFail.Rows.Count);
                    logInfo.ShopID = MasterInfo.ShopID;
                    logInfo.CreateTime = CreateTime;
                    BLL.SysLog.AddSysLog(logArr, logInfo);

                    // The same summary goes to the caller's label and to a message box.
                    msg.Text = string.Format("导入会员总数【{0}】，导入成功【{1}】条，导入失败【{2}】条", dtImport.Rows.Count, dtSuccess.Rows.Count, dtFail.Rows.Count);
                    MessageBox.Show(msg.Text);
                }
                catch (Exception ex)
                {
                    // The new Exception carries only the message, so the caller sees the text but
                    // not the original exception type or stack.
                    throw new Exception(ex.Message);
                }
            }
            #endregion
        }

        /// <summary>
        /// 转义Sql字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlEscape(string value)
        {
            // Doubling single quotes keeps a value inside its quoted SQL literal. null is returned
            // as is.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 转换导入字段，如类型是datetime格式错误，设置为空
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        protected object CheckValue(string type, string value, string defaultValue)
        {
            // For a type other than int, decimal or datetime, this plain object is returned
            // unchanged.
            object returnValue = new object();
            int intValue = 0;
            decimal decimalValue = 0.00M;
            // type selects the conversion. The result is boxed, and the DataRow column converts it
            // to its own type when assigned.
            switch (type)
            {
                // int: defaultValue must parse as an int, or int.Parse throws. A value that cannot
                // be read keeps the default.
                case "int":
                    // The default is used when value is empty or cannot be read.
                    returnValue = int.Parse(defaultValue);
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (int.TryParse(value, out intValue))
                        {
                            // A negative number gives 0, not the default. With default "0" both
                            // give 0: "-3" → 0, "abc" → 0, "42" → 42.
                            if (intValue >= 0)
                            {
                                returnValue = intValue;
                            }
                            else
                            {
                                // This 0 is a boxed int.
                                returnValue = 0;
                            }
                        }
                    }
                    break;
                // decimal follows the same rules: default for empty or unreadable text, 0 for
                // negatives, else the parsed number.
                case "decimal":
                    returnValue = decimal.Parse(defaultValue);
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (decimal.TryParse(value, out decimalValue))
                        {
                            // Zero itself passes, so "0" and "0.00" stay as parsed.
                            if (decimalValue >= 0)
                            {
                                returnValue = decimalValue;
                            }
                            else { returnValue = 0; }
                        }
                    }
                    break;
                // datetime ignores defaultValue and gives either a yyyy-MM-dd string or an empty
                // string.
                case "datetime":
                    DateTime Dt;
                    if (!string.IsNullOrEmpty(value))
                    {
                        // DateTime.TryParse uses the current culture, so which date texts can be
                        // read depends on the machine's settings.
                        if (DateTime.TryParse(value, out Dt))
                        {
                            // The time part is dropped, and only the date is stored.
                            returnValue = Dt.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            returnValue = string.Empty;
                        }
                    }
                    else
                    {
                        // Empty input and unreadable input both give string.Empty.
                        returnValue = string.Empty;
                    }
                    break;
            }

            // Callers get an object, not a string, because int and decimal results stay numeric
            // for the typed columns.
            return returnValue;
        }

        #endregion

        #region 供操作工具栏使用
        /// <summary>
        /// 清理系统日志
        /// </summary>
        public void ClearSysLog()
        {
            
            #region 获取应该留下的Log日期
            // day is negative, so AddDays moves back in time. With ClearBefore = 30 the cut-off is
            // 30 days before now.
            double day = double.Parse((-1 * AppParameter.ClearBefore).ToString());
            // The cut-off includes the current time of day, so entries exactly at the cut-off are
            // kept.
            DateTime EndDate = DateTime.Now.AddDays(day);
            string Sql = ""; ArrayList SQL_SysLog = new ArrayList();
            #endregion

            #region 构造Sql
            // The cut-off is written as yyyy-MM-dd HH:mm:ss text, the same format used for
            // CreateTime when log entries are made in this class.
            Sql = string.Format(@"DELETE FROM SysLog WHERE CreateTime<'{0}'", EndDate.ToString("yyyy-MM-dd HH:mm:ss"));
            SQL_SysLog.Add(Sql);
            #endregion

            #region 编辑LogInfo
            // The DELETE is passed to AddSysLog in SQL_SysLog together with the log entry that
            // records the cleanup.
            Model.SysLog logInfo = new Model.SysLog();
            logInfo.KeyWord = CommonEnumHelper.SysLogKeyWord.清理系统日志_UCTools.ToString();
            logInfo.MasterID = MasterInfo.MasterID;
            logInfo.ShopID = MasterInfo.ShopID;
            logInfo.Content = string.Format("成功清理系统日志-保留【{0}】天内", AppParameter.ClearBefore);
            logInfo.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The entry's CreateTime is taken after the cut-off, so the new entry always falls
            // inside the kept range.
            BLL.SysLog.AddSysLog(SQL_SysLog, logInfo);
            #endregion
        }

        /// <summary>
        /// 自动创建会员卡数据库备份
        /// </summary>
        public void AutoBackup()
        {
            // An empty BackupPath turns automatic backup off, and the method then does nothing.
            if (!string.IsNullOrEmpty(AppParameter.BackupPath))
            {
                // The file name carries the time down to milliseconds, so backups in the same
                // folder get distinct names unless two start in the same millisecond.
                string BackupFile = string.Format(@"{0}\闪电会员{1}.db", AppParameter.BackupPath, DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                //判断是否存在Data文件夹
                if (!Directory.Exists(AppParameter.BackupPath)) { Directory.CreateDirectory(AppParameter.BackupPath); }
                // overwrite is false, so an existing file with the same name makes File.Copy throw
                // instead of replacing it.
                File.Copy(DBFile, BackupFile, false);
                ArrayList logArr = new ArrayList();
                Model.SysLog logInfo = new Model.SysLog();
                logInfo.MasterID = MasterInfo.MasterID;
                logInfo.KeyWord = CommonEnumHelper.SysLogKeyWord.自动备份软件_UCTools.ToString();
                logInfo.Content = string.Format("成功创建备份文件", new object[] { });
                logInfo.ShopID = MasterInfo.ShopID;
                logInfo.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                BLL.SysLog.AddSysLog(logArr, logInfo);
            }
        }

        /// <summary>
        /// 充值消费自动升级
        /// </summary>
        /// <param name="MemberID">会员ID</param>
        public void AutoUpgradeMemberLevel(int MemberID)
        {

            // SpendMoneySql holds the level query for whichever upgrade mode runs.
            string SpendMoneySql = string.Empty;
            decimal SpendMoney, LevelPoint;
            short SpendMoneyLevelID, LevelPointLevelID, CustomLevelID;
            // Finds the level with the highest SpendMoney. If several share the maximum, Rows[0]
            // picks the first returned.
            DataTable dtSpendMoney = DbHelperOleDb.Query("SELECT SpendMoney,LevelID from T_MemberLevel where SpendMoney = (SELECT MAX(SpendMoney) FROM T_MemberLevel) ").Tables[0];
            // The same query by Point gives the top level for upgrade by points.
            DataTable dtPoint = DbHelperOleDb.Query("SELECT Point,LevelID from T_MemberLevel where Point = (SELECT MAX(Point) FROM T_MemberLevel) ").Tables[0];
            // An empty T_MemberLevel leaves no Rows[0], so at least one level must exist.
            SpendMoney = decimal.Parse(dtSpendMoney.Rows[0]["SpendMoney"].ToString());
            SpendMoneyLevelID = short.Parse(dtSpendMoney.Rows[0]["LevelID"].ToString());
            LevelPoint = decimal.Parse(dtPoint.Rows[0]["Point"].ToString());
            LevelPointLevelID = short.Parse(dtPoint.Rows[0]["LevelID"].ToString());
            // Loads the member once. The updated model is saved in whichever branch runs.
            Model.Member member = new BLL.Member().GetModel(MemberID);
            //检查自动升级 
            ArrayList logArr = new ArrayList();
            // Runs only when EnableAutoUpgrade is 1, and only for the two UpgradeBy values below;
            // any other setting changes nothing.
            if (AppParameter.EnableAutoUpgrade == 1)
            {
                // Levels only move upward in both modes, since LevelID is replaced only by a
                // larger one. A larger LevelID is treated as the higher level.
                switch (AppParameter.UpgradeBy)
                {
                    // By spend: a member at or over the top level's threshold jumps to it. Others
                    // get the highest qualifying non-system level.
                    case "UpgradeBySpendMoney":
                        // member.TotalMoney must already hold the new total, so the caller saves
                        // the spend before calling.
                        if (member.TotalMoney >= SpendMoney)
                        {
                            // A member already above the top spend level keeps their level.
                            if (member.LevelID < SpendMoneyLevelID)
                            {
                                member.LevelID = SpendMoneyLevelID;
                            }
                        }
                        else
                        {
                            // The subquery reads TotalMoney from the database, not from member.
                            // With thresholds 0, 1000 and 5000 on IDs 2, 3 and 4, a total of 3000
                            // selects ID 3.
                            SpendMoneySql = string.Format("SELECT TOP 1 LevelID FROM T_MemberLevel where IsSystem = 0 and IsSystem <> 1 and SpendMoney <= (SELECT TotalMoney FROM Member WHERE MemberID = {0}) ORDER BY LevelID DESC", MemberID);
                            // GetSingle returns null when no level qualifies; the member keeps its level.
                            CustomLevelID = short.Parse((DbHelperOleDb.GetSingle(SpendMoneySql) ?? member.LevelID).ToString());
                            // In the example, a member on level 2 moves to 3, while a member
                            // already on 4 stays.
                            if (member.LevelID < CustomLevelID)
                            {
                                member.LevelID = CustomLevelID;
                            }
                        }
                        // The member is saved and a log entry written each time this mode runs,
                        // even when the level did not change.
                        new BLL.Member().Update(member);
                        Model.SysLog logInfo_SpendMoney = new Model.SysLog();
                        logInfo_SpendMoney.MasterID = MasterInfo.MasterID;
                        logInfo_SpendMoney.KeyWord = CommonEnumHelper.SysLogKeyWord.自动升级.ToString();
                        // The log shows the level name found by the final LevelID, which may be
                        // the unchanged one.
                        logInfo_SpendMoney.Content = string.Format("会员【{0}】自动升级为【{1}】",
                            member.CardID, DbHelperOleDb.GetSingle(string.Format("SELECT LevelName FROM T_MemberLevel WHERE LevelID = {0}", member.LevelID)));
                        logInfo_SpendMoney.ShopID = MasterInfo.ShopID;
                        logInfo_SpendMoney.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        BLL.SysLog.AddSysLog(logArr, logInfo_SpendMoney);
                        break;
                    // By points works like the spend mode, using Point thresholds against
                    // TotalPoint.
                    case "UpgradeByPoint":
                        // The member's TotalPoint must already hold the new points when this runs.
                        if (member.TotalPoint >= LevelPoint)
                        {
                            if (member.LevelID < LevelPointLevelID)
                            {
                                member.LevelID = LevelPointLevelID;
                            }
                        }
                        else
                        {
                            // The subquery reads TotalPoint from the database, so the points must
                            // be saved before the call.
                            SpendMoneySql = string.Format("SELECT TOP 1 LevelID FROM T_MemberLevel where IsSystem = 0 and IsSystem <> 1 and Point <= (SELECT TotalPoint FROM Member WHERE MemberID = {0}) ORDER BY LevelID DESC", MemberID);
                            CustomLevelID = short.Parse((DbHelperOleDb.GetSingle(SpendMoneySql) ?? member.LevelID).ToString());
                            if (member.LevelID < CustomLevelID)
                            {
                                member.LevelID = CustomLevelID;
                            }
                        }
                        // As in the spend mode, the member is saved and logged even when no
                        // upgrade happened.
                        new BLL.Member().Update(member);
                        Model.SysLog logInfo_DepositMoney = new Model.SysLog();
                        logInfo_DepositMoney.MasterID = MasterInfo.MasterID;
                        logInfo_DepositMoney.KeyWord = CommonEnumHelper.SysLogKeyWord.自动升级.ToString();
                        logInfo_DepositMoney.Content = string.Format("会员【{0}】自动升级为【{1}】",
                            member.CardID, DbHelperOleDb.GetSingle(string.Format("SELECT LevelName FROM T_MemberLevel WHERE LevelID = {0}", member.LevelID)));
                        logInfo_DepositMoney.ShopID = MasterInfo.ShopID;
                        logInfo_DepositMoney.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        BLL.SysLog.AddSysLog(logArr, logInfo_DepositMoney);
                        break;
                }
            }
        }
        #endregion

        #region 发送短信人列表
        /// <summary>
        /// 发送短信人列表
        /// </summary>
        /// <param name="templete"></param>
        /// <param name="mobile"></param>
        /// <param name="SmsLogType"></param>
        /// <param name="IsWriteSysLog"></param>
        public void SendMemberSms(string templete, string mobile, string SmsLogType,bool IsWriteSysLog)
        {
            // Sends one personalised message per member through the SMS web service, then stores
            // the service's per-message detail rows in SmsLog.
            string Sql = string.Empty;
            string extrasql = string.Empty;
            string CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The stored key is encrypted and is decrypted only when set. An empty setting is sent
            // to the service as an empty key.
            string CustomKey = string.IsNullOrEmpty(AppParameter.CustomKey) ? string.Empty : DEncrypt.Decrypt(AppParameter.CustomKey);
            ArrayList SQL_SMSLOG = new ArrayList();             //短信记录日志写入Sql语句缓存
            // The template is filtered once before any wildcard replacement.
            templete = StringPlus.FilterString(templete);
            // mobile is a comma-separated list of "MemberID:mobile" entries. Empty entries from
            // ",," are skipped.
            string[] mobileList = mobile.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            SendInfo info;
            List<SendInfo> SendList = new List<SendInfo>();
            // The whole Member table and the wildcard mapping are each loaded once and reused for
            // every recipient.
            DataTable dt = DbHelperOleDb.Query("SELECT * FROM Member").Tables[0];                     //会员资料模型
            DataTable mappingDt = GetMemberMappingDataTable();                                      //会员模型对照表

            // The list is built before the try below, so a bad entry or a missing member throws to
            // the caller instead of showing the network message.
            foreach (string item in mobileList)
            {
                // Each entry is "MemberID:mobile". An entry without a colon part makes args[1]
                // throw here, before the try below.
                string[] args = item.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                info = new SendInfo();
                // A non-numeric MemberID part makes int.Parse throw.
                info.MemberID = int.Parse(args[0]);
                info.Mobiles = args[1];
                info.MasterID = MasterInfo.MasterID;
                info.CreateTime = CreateTime;
                info.SmsLogType = SmsLogType;
                // Each message gets its own text, with the member's data put into the template
                // placeholders.
                info.SmsContent = ReplaceWildcardByMemID(dt, mappingDt, int.Parse(args[0]), templete, CreateTime);
                SendList.Add(info);
            }
            // Any exception inside this block, from the service or from the SmsLog write, ends in
            // the same network-error message.
            try
            {
                // An empty list skips the service call and shows its own message.
                if (SendList.Count > 0)
                {
                    // One service client is used for the balance check and the send.
                    cn.lanrator.webservice.ExtraService Request = new cn.lanrator.webservice.ExtraService();
                    DataSet dsReDetail;
                    DataTable dtReDetail = new DataTable();
                    //检查短信账户
                    if (Request.SmsBalance(CustomKey) < SendList.Count)
                    {
                        // The balance must cover at least one message per recipient. Otherwise
                        // nothing is sent and nothing is logged.
                        MessageBox.Show(string.Format("短信余额不足，请充值后再试!"));
                        return;
                    }
                    //发送短信
                    SendSmsResult result = Request.SendSalesSms_MVM(SendList.ToArray(), CustomKey, out dsReDetail);
                    // SendSalesSms_MVM returns the per-message details through dsReDetail. Only
                    // its first table is stored.
                    if (dsReDetail.Tables.Count > 0)
                    {
                        // All SmsLog inserts are gathered and run together in one ExecuteSqlTran
                        // call.
                        List<CommandInfo> CmdList = new List<CommandInfo>();
                        dtReDetail = dsReDetail.Tables[0];
                        foreach (DataRow dr in dtReDetail.Rows)
                        {
                            // OleDb binds parameters by position, not by name, so this array must
                            // keep the order of the VALUES list.
                            OleDbParameter[] P = new OleDbParameter[]
                            {                      
                                new OleDbParameter("@MemberID", OleDbType.Integer),
                                new OleDbParameter("@Mobiles", OleDbType.VarChar),
                                new OleDbParameter("@SmsContent", OleDbType.VarChar),
                                new OleDbParameter("@NumForSend", OleDbType.Integer),
                                new OleDbParameter("@MasterID", OleDbType.VarChar),
                                new OleDbParameter("@Remark", OleDbType.VarChar),
                                new OleDbParameter("@ActionType", OleDbType.VarChar),
                                new OleDbParameter("@CreateTime", OleDbType.Integer),
                                new OleDbParameter("@SmsLogType", OleDbType.VarChar)
                            };
                            // The values come from the service's result rows, not from SendList.
                            P[0].Value = dr["MemberID"].ToString();
                            P[1].Value = dr["Mobiles"].ToString();
                            P[2].Value = dr["SmsContent"].ToString();
                            P[3].Value = int.Parse(dr["NumForSend"].ToString());
                            P[4].Value = dr["MasterID"].ToString();
                            P[5].Value = dr["Remark"].ToString();
                            P[6].Value = dr["ActionType"].ToString();
                            // CreateTime is bound as an Integer and parsed from the service row,
                            // so that row must hold an integer there.
                            P[7].Value = int.Parse(dr["CreateTime"].ToString());
                            P[8].Value = dr["SmsLogType"].ToString();

                            // The statement is the same for every row; only the parameter values
                            // change.
                            Sql = string.Format("INSERT INTO SmsLog(MemberID,Mobiles,SmsContent,NumForSend,MasterID,Remark,ActionType,CreateTime,SmsLogType) VALUES(@MemberID,@Mobiles,@SmsContent,@NumForSend,@MasterID,@Remark,@ActionType,@CreateTime,@SmsLogType)", new object[] { });
                            CmdList.Add(new CommandInfo(Sql, P));
                        }
                        // Runs only when the service returned a detail table.
                        DbHelperOleDb.ExecuteSqlTran(CmdList);
                    }
                    //编辑操作日志写入LogList
                    #region[编辑操作日志]
                    if (IsWriteSysLog)
                    {
                        // The list is cleared so AddSysLog writes just the summary entry.
                        SQL_SMSLOG.Clear();
                        Model.SysLog logInfoSms = new Model.SysLog();
                        logInfoSms.MasterID = MasterInfo.MasterID;
                        logInfoSms.KeyWord = CommonEnumHelper.SysLogKeyWord.添加短信公告.ToString();
                        logInfoSms.Content = string.Format("成功发送短信【{0}】条，发送失败【{1}】条，共扣费【{2}】条,公告类型【{3}】",
                            result.Success, result.Unsuccess, result.Deduct, SmsLogType);
                        logInfoSms.ShopID = MasterInfo.ShopID;
                        logInfoSms.CreateTime = CreateTime;
                        BLL.SysLog.AddSysLog(SQL_SMSLOG, logInfoSms);
                    }
                    #endregion

                    // The totals shown are the ones the service reported, not SendList.Count.
                    MessageBox.Show(string.Format("成功发送短信【{0}】条，发送失败【{1}】条，共扣费【{2}】条", result.Success, result.Unsuccess, result.Deduct));
                }
                else
                {
                    // Reached when the mobile list held no entries at all.
                    MessageBox.Show("目前程序没有找到可以发短信的会员,发送中止");
                    return;
                }
            }
            catch
            {
                // The exception is swallowed after the message, so the caller cannot tell a send
                // failure from a success.
                MessageBox.Show("网络服务器异常,请稍后再试");
            }
        }

        /// <summary>
        /// 发送短信非会员试
        /// </summary>
        /// <param name="templete"></param>
        /// <param name="mobile"></param>
        /// <param name="SmsLogType"></param>
        public void SendNonMemberSms(string templete, string mobile, string SmsLogType)
        {
            // Sends the same text to arbitrary numbers. Every number must pass the format check
            // first, or nothing is sent.
            string Sql = string.Empty;
            string extrasql = string.Empty;
            string CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            //短信模型语句
            string[] mobileList = mobile.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // The key is decrypted as in SendMemberSms.
            string CustomKey = string.IsNullOrEmpty(AppParameter.CustomKey) ? string.Empty : DEncrypt.Decrypt(AppParameter.CustomKey);
            //短信记录日志写入Sql语句缓存
            ArrayList SQL_SMSLOG = new ArrayList();
            
            List<SendInfo> SendList = new List<SendInfo>();
            // No wildcards are replaced here; every recipient gets the same filtered text.
            templete = StringPlus.FilterString(templete);

            SendInfo info;
            // Collects each rejected number followed by "、" for the error message.
            StringBuilder rightSb = new StringBuilder();
            // Invalid numbers are still added to SendList, but the check below stops the whole
            // send when any exist.
            foreach (string item in mobileList)
            {
                // Entries are not trimmed, so spaces around a number go to
                // StringPlus.IsRightfulMobile as part of it.
                if (!StringPlus.IsRightfulMobile(item))
                {
                    rightSb.Append(item).Append("、");
                }
                info = new SendInfo();
                // MemberID 0 marks a message that is not linked to a member.
                info.MemberID = 0;
                info.Mobiles = item;
                info.MasterID = MasterInfo.MasterID;
                info.CreateTime = CreateTime;
                info.SmsLogType = SmsLogType;
                // The content is identical for every recipient.
                info.SmsContent = templete;
                SendList.Add(info);
            }
            // Entries are never empty, so one rejected number always makes the length at least 2
            // and stops the send.
            if (rightSb.ToString().Length > 1)
            {
                // The list of bad numbers is trimmed by StringPlus.DelLastComma before it is
                // shown.
                MessageBox.Show(string.Format("您录入的【{0}】格式错误，请核查无误后再继续发送", StringPlus.DelLastComma(rightSb.ToString())));
            }
            else
            {
                // As in SendMemberSms, every failure inside this block is shown as a network error
                // and swallowed.
                try
                {
                    cn.lanrator.webservice.ExtraService Request = new cn.lanrator.webservice.ExtraService();
                    DataSet dsReDetail;
                    DataTable dtReDetail = new DataTable();
                    //检查短信账户
                    if (SendList.Count > 0)
                    {
                        // The balance must cover one message per number, or nothing is sent.
                        if (Request.SmsBalance(CustomKey) < SendList.Count)
                        {
                            MessageBox.Show(string.Format("短信余额不足，请充值后再试!"));
                            return;
                        }
                        //发送短信
                        SendSmsResult result = Request.SendSalesSms_MVO(SendList.ToArray(), CustomKey, out dsReDetail);
                        // Detail rows from SendSalesSms_MVO are stored in SmsLog in the same way
                        // as for members.
                        if (dsReDetail.Tables.Count > 0)
                        {
                            List<CommandInfo> CmdList = new List<CommandInfo>();
                            dtReDetail = dsReDetail.Tables[0];
                            foreach (DataRow dr in dtReDetail.Rows)
                            {
                                OleDbParameter[] P = new OleDbParameter[]
                                {                      
                                    new OleDbParameter("@MemberID", OleDbType.Integer),
                                    new OleDbParameter("@Mobiles", OleDbType.VarChar),
                                    new OleDbParameter("@SmsContent", OleDbType.VarChar),
                                    new OleDbParameter("@NumForSend", OleDbType.Integer),
                                    new OleDbParameter("@MasterID", OleDbType.VarChar),
                                    new OleDbParameter("@Remark", OleDbType.VarChar),
                                    new OleDbParameter("@ActionType", OleDbType.VarChar),
                                    new OleDbParameter("@CreateTime", OleDbType.Integer),
                                    new OleDbParameter("@SmsLogType", OleDbType.VarChar)
                                };
                                P[0].Value = dr["MemberID"].ToString();
                                P[1].Value = dr["Mobiles"].ToString();
                                P[2].Value = dr["SmsContent"].ToString();
                                P[3].Value = int.Parse(dr["NumForSend"].ToString());
                                P[4].Value = dr["MasterID"].ToString();
                                P[5].Value = dr["Remark"].ToString();
                                P[6].Value = dr["ActionType"].ToString();
                                P[7].Value = int.Parse(dr["CreateTime"].ToString());
                                P[8].Value = dr["SmsLogType"].ToString();

                                Sql = string.Format("INSERT INTO SmsLog(MemberID,Mobiles,SmsContent,NumForSend,MasterID,Remark,ActionType,CreateTime,SmsLogType) VALUES(@MemberID,@Mobiles,@SmsContent,@NumForSend,@MasterID,@Remark,@ActionType,@CreateTime,@SmsLogType)", new object[] { });
                                CmdList.Add(new CommandInfo(Sql, P));
                            }
                            // All inserts go in one call.
                            DbHelperOleDb.ExecuteSqlTran(CmdList);
                        }

                        //编辑操作日志写入LogList
                        #region[编辑操作日志]
                        SQL_SMSLOG.Clear();
                        // Unlike SendMemberSms, the summary entry is always written; there is no
                        // flag to skip it.
                        Model.SysLog logInfoSms = new Model.SysLog();
                        logInfoSms.KeyWord = CommonEnumHelper.SysLogKeyWord.添加短信公告_非会员.ToString();
                        logInfoSms.Content = string.Format("成功发送短信【{0}】条，发送失败【{1}】条，共扣费【{2}】条,公告类型【{3}】",
                            result.Success, result.Unsuccess, result.Deduct, SmsLogType);
                        logInfoSms.MasterID = MasterInfo.MasterID;
                        logInfoSms.ShopID = MasterInfo.ShopID;
                        logInfoSms.CreateTime = CreateTime;
                        // The cleared list means only the summary entry is passed.
                        BLL.SysLog.AddSysLog(SQL_SMSLOG, logInfoSms);
                        #endregion
                        MessageBox.Show(string.Format("成功发送短信【{0}】条，发送失败【{1}】条，共扣费【{2}】条", result.Success, result.Unsuccess, result.Deduct));
                    }
                    else
                    {
                        // Reached only when the number list was empty after splitting.
                        MessageBox.Show("没有符合要求的会员,发送中止");
                        return;
                    }
                }
                catch
                {
                    // The caller gets no exception after this message.
                    MessageBox.Show("网络服务器异常,请稍后再试");
                }
            }
        }

        /// <summary>
        /// 替换短信通配符
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="dtWildcard"></param>
        /// <param name="memberID"></param>
        /// <param name="templete"></param>
        /// <param name="createtime"></param>
        /// <returns></returns>
        public string ReplaceWildcardByMemID(DataTable dt, DataTable dtWildcard, int memberID, string templete, string createtime)
        {
            // Each mapping row ties a placeholder key, Msg_Key, to a Member column named in
            // Msg_Value. Rows with an empty Msg_Value are skipped.
            if (dtWildcard.Rows.Count > 0)
            {
                // Replacements run in mapping order, and each replaces every occurrence of its
                // placeholder.
                foreach (DataRow dr in dtWildcard.Rows)
                {
                    // A placeholder whose mapping has no column is left in the text as typed.
                    if (!string.IsNullOrEmpty(dr["Msg_Value"].ToString()))
                    {
                        // The column name CreateTime is special-cased to the send time instead of
                        // a member value.
                        if (dr["Msg_Value"].ToString().Equals("CreateTime"))
                        {
                            // Placeholders have the form {#key}, as the template editor inserts
                            // them. The key mapped to CreateTime is filled with the send time.
                            templete = templete.Replace(string.Format("{{#{0}}}", dr["Msg_Key"]), createtime);
                        }
                        else
                        {
                            // Looks up the member again for each placeholder. The member must be
                            // in dt, or [0] throws, and Msg_Value must name one of its columns.
                            templete = templete.Replace(string.Format("{{#{0}}}", dr["Msg_Key"]), dt.Select(string.Format("MemberID={0}", memberID))[0][dr["Msg_Value"].ToString()].ToString());
                        }
                    }
                }
            }
            // Returns the template with every mapped placeholder filled; placeholders with no
            // mapping stay as they were.
            return templete;
        }
        /// <summary>
        /// 一次性读取所有会员通配符，方便存储多次调用
        /// </summary>
        /// <returns></returns>
        public DataTable GetMemberMappingDataTable()
        {
            // Read once per send and handed to ReplaceWildcardByMemID for every recipient.
            string sql = "SELECT * FROM SmsMemberMapping";
            return DbHelperOleDb.Query(sql).Tables[0];
        }
        #endregion

        #region 短信发送自定义服务
        /// <summary>
        /// 验证自定义的CustomKey
        /// </summary>
        /// <returns>是否验证通过</returns>
        public bool ValidateCustomKey()
        {
            // Returns false when no key is set, when the service refuses it, or when the call
            // throws.
            bool IsValidateCustomKey = false;
            try
            {
                // An empty setting returns false without contacting the service.
                if (!string.IsNullOrEmpty(AppParameter.CustomKey))
                {
                    cn.lanrator.webservice.ExtraService Request = new cn.lanrator.webservice.ExtraService();
                    // The stored key is encrypted and is decrypted before checking.
                    string CustomKey = string.IsNullOrEmpty(AppParameter.CustomKey) ? string.Empty : DEncrypt.Decrypt(AppParameter.CustomKey);
                    IsValidateCustomKey = Request.IsValidateCustomKey(CustomKey);
                }
                // The service's answer is returned as given.
                return IsValidateCustomKey;
            }
            catch
            {
                // Network or decryption errors count as not valid.
                return false;
            }
        }
        #endregion


        #region 自定义字段添加至界面上
        /// <summary>
        /// 自定义字段添加至界面上
        /// </summary>
        /// <param name="Container"></param>
        public void LoadCustomField(Control Container)
        {
            // Builds one label and one editor per custom field, in orderid order. Each editor is
            // named after its field so the Set and Get methods can find it later.
            using (BLL.CustomField bll = new BLL.CustomField())
            {
                // The same ordering is used by SetCustomFieldValue and GetCustomFieldValue.
                List<Model.CustomField> cllist = bll.GetModelList("order by orderid");
                List<Control> cCollection = new List<Control>();
                foreach (Model.CustomField cl in cllist)
                {
                    // Labels are a fixed 100 wide and editors 140; the layout below assumes these
                    // widths.
                    Label cstLab = new Label();
                    cstLab.Text = cl.FieldName + "：";
                    cstLab.Width = 100;
                    cCollection.Add(cstLab);

                    // The editor type follows the FieldType code. An unknown code adds only the
                    // label.
                    switch (cl.FieldType)
                    {
                        case "STRING":
                            TextBox textCustom = new TextBox();
                            // The control Name equals the field name, which is the key later Find
                            // calls use.
                            textCustom.Name = cl.Field;
                            textCustom.Width = 140;
                            cCollection.Add(textCustom);
                            break;
                        case "DATETIME":
                            DateTimePicker dtpCustom = new DateTimePicker();
                            dtpCustom.Name = cl.Field;
                            dtpCustom.Width = 140;
                            // The date shows as yyyy-MM-dd, the same format CheckValue uses for
                            // imported dates.
                            dtpCustom.Format = DateTimePickerFormat.Custom;
                            dtpCustom.CustomFormat = "yyyy-MM-dd";
                            // The checkbox tells "no date" apart from a date. It starts unchecked,
                            // and GetCustomFieldValue gives an empty string while unchecked.
                            dtpCustom.ShowCheckBox = true;
                            dtpCustom.Checked = false;
                            cCollection.Add(dtpCustom);
                            break;
                        case "LIST":
                            ComboBox cbCustom = new ComboBox();
                            cbCustom.Width = 140;
                            cbCustom.Name = cl.Field;
                            cbCustom.DropDownStyle = ComboBoxStyle.DropDownList;
                            // Remark holds the options separated by "|", the same form the import
                            // check uses, so "A|B" gives the options A and B.
                            string[] source = cl.Remark.Split('|');
                            foreach (string si in source)
                            {
                                cbCustom.Items.Add(si);
                            }
                            cCollection.Add(cbCustom);
                            // The first option is preselected, so SelectedItem is never null when
                            // GetCustomFieldValue reads it.
                            cbCustom.SelectedItem = cbCustom.Items[0];
                            break;
                        default:
                            break;
                    }
                }
                #region 加载到界面上
                // Existing controls are removed, so each call rebuilds the whole panel.
                Container.Controls.Clear();
                // i counts editors placed so far. Fields go two per row: even i in the left
                // column, odd i in the right.
                int i = 0;
                foreach (Control c in cCollection)
                {
                    // Only the exact Label type counts as a label here, because it compares the
                    // full type name.
                    if (c.GetType().ToString() == "System.Windows.Forms.Label")
                    {
                        // A label uses the same i as the editor after it. For the third field, i =
                        // 2, the label goes to (10, 50).
                        c.Location = new Point(300 * (i % 2) + 10, 35 * (i / 2) + 15);
                    }
                    else
                    {
                        // Editors sit 110 right of their label and 5 higher. For i = 1 the label
                        // is at (310, 15) and the editor at (420, 10).
                        c.Location = new Point(300 * (i % 2) + 120, 35 * (i / 2) + 10);
                        // Only editors advance i, so each label shares its editor's row and
                        // column.
                        i++;
                    }
                    Container.Controls.Add(c);
                }
            }
            #endregion
        }
        /// <summary>
        /// 自定义字段赋值方法
        /// </summary>
        /// <param name="CardID"></param>
        /// <param name="Container"></param>
        public void SetCustomFieldValue(string CardID, Control Container)
        {
            // Fills the editors made by LoadCustomField from the member with this card ID.
            // LoadCustomField must have run on the same container first.
            BLL.CustomField bll = new BLL.CustomField();
            List<Model.CustomField> cllist = bll.GetModelList("order by orderid");
            BLL.Member mbll = new BLL.Member();
            // CardID goes into the query with single quotes doubled by SqlEscape.
            DataTable dt = DbHelperOleDb.Query(string.Format("select * from member where CardID='{0}'", SqlEscape(CardID))).Tables[0];
            // With no custom fields the method does nothing.
            if (cllist.Count > 0)
            {
                foreach (Model.CustomField c in cllist)
                {
                    // The card must exist, or Rows[0] throws. Each custom field must also be a
                    // column of the member table.
                    string fieldValue = dt.Rows[0][c.Field].ToString();
                    // Each editor is found by field name among the container's direct children,
                    // where LoadCustomField placed it.
                    switch (c.FieldType)
                    {
                        case "STRING":
                            ((TextBox)Container.Controls.Find(c.Field, false)[0]).Text = fieldValue;
                            break;
                        // Setting Text fills the picker from the stored date string.
                        case "DATETIME":
                            ((DateTimePicker)Container.Controls.Find(c.Field, false)[0]).Text = fieldValue;
                            // 有日期即勾选（Windows 设置日期时自动勾选，Mono 不会），保存时才取得这个日期
                            ((DateTimePicker)Container.Controls.Find(c.Field, false)[0]).Checked = fieldValue != string.Empty;
                            break;
                        // The stored value is selected when it is one of the options.
                        case "LIST":
                            ((ComboBox)Container.Controls.Find(c.Field, false)[0]).SelectedItem = fieldValue;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 获取自定义字段值
        /// </summary>
        /// <param name="Container"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetCustomFieldValue(Control Container)
        {
            // Returns field name to text for each custom field, in the form SetCustomFieldValue
            // reads back.
            Dictionary<string, string> set_FieldValue = new Dictionary<string, string>();
            using (BLL.CustomField bll = new BLL.CustomField())
            {
                // Field names must be unique, or Add throws on the repeat.
                List<Model.CustomField> cllist = bll.GetModelList("order by orderid");
                foreach (Model.CustomField c in cllist)
                {
                    switch (c.FieldType)
                    {
                        case "STRING":
                            // Text boxes give their text as typed.
                            set_FieldValue.Add(c.Field, ((TextBox)Container.Controls.Find(c.Field, false)[0]).Text);
                            break;
                        case "DATETIME":
                            // An unchecked picker gives an empty string, so a field left blank is
                            // saved as empty rather than as today's date.
                            string strTime = ((DateTimePicker)Container.Controls.Find(c.Field, false)[0]).Checked ? ((DateTimePicker)Container.Controls.Find(c.Field, false)[0]).Text : string.Empty;
                            set_FieldValue.Add(c.Field, strTime);
                            break;
                        case "LIST":
                            // SelectedItem must not be null. LoadCustomField preselects the first
                            // option to ensure this.
                            set_FieldValue.Add(c.Field, ((ComboBox)Container.Controls.Find(c.Field, false)[0]).SelectedItem.ToString());
                            break;
                        default:
                            break;
                    }
                }
            }
            // Fields with an unknown type have no entry.
            return set_FieldValue;
        }
        #endregion

        #region 设定DataGirdView的样式
        /// <summary>
        /// 设定表格默认样式
        /// </summary>
        /// <param name="dgv">需要加载设置的DataGirdView控件</param>
        public static void DefaultDataGridViewStyle(DataGridView dgv)
        {
            #region 通用设定
            // The shared style runs first because it replaces DefaultCellStyle, which later
            // settings depend on.
            DataGridViewStyle(dgv);
            //设置只读列
            foreach (DataGridViewColumn item in dgv.Columns)
            {
                // Text columns become read-only display. Other cell types, such as check boxes or
                // buttons, stay editable.
                if (item.CellType == typeof(DataGridViewTextBoxCell))
                {
                    // NotSet lets each column's width follow the grid's own sizing mode.
                    item.ReadOnly = true;
                    item.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                }
                else
                {
                    //默认所有列都可编辑
                    item.ReadOnly = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// 设置带单选或checkbox的列表
        /// </summary>
        /// <param name="dgv"></param>
        public static void DataGridViewStyle(DataGridView dgv)
        {
            // AutoGenerateColumns is false, so binding shows only the columns defined on the grid.
            dgv.Cursor = Cursors.Hand;
            // Without this, binding a DataTable would add a column for each table field.
            dgv.AutoGenerateColumns = false;
            //去掉选中行的指示
            dgv.RowHeadersVisible = false;
            //不允许添加行
            dgv.AllowUserToAddRows = false;
            //禁止删除行
            dgv.AllowUserToDeleteRows = false;
            //禁止多选
            dgv.MultiSelect = false;
            //设置网格背景色
            dgv.BackgroundColor = Color.FromArgb(248, 253, 255);
            //设置边框样式
            dgv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            //设置表头高度
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // EnableResizing is set first; with a fixed sizing mode the height could not be set.
            dgv.ColumnHeadersHeight = 30;
            //设置网格背景色
            dgv.GridColor = Color.FromArgb(175, 209, 221);
            //设置表格自动带出滚动条
            dgv.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            //设置选择模式:是整行选中还是单元格选中
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // A new style is built and assigned as DefaultCellStyle, so any default cell settings
            // made before this call are lost.
            DataGridViewCellStyle HeaderStyle = new DataGridViewCellStyle();
            HeaderStyle.Font = dgv.Font;
            HeaderStyle.ForeColor = Color.FromArgb(102, 102, 102);
            // The selection and text colours set next change this new style object.
            dgv.DefaultCellStyle = HeaderStyle;

            //选中的行 颜色
            dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(254, 245, 218);
            // This overrides the grey ForeColor set on the style just above.
            dgv.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgv.DefaultCellStyle.ForeColor = Color.Black;
            //设置列头和各行的色调
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(227, 237, 247);
            // Rows alternate between this light blue and white.
            dgv.RowsDefaultCellStyle.BackColor = Color.FromArgb(240, 248, 251);
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
        }

        /// <summary>
        /// 设定表格默认样式及特殊列属性
        /// </summary>
        /// <param name="dgv">需要加载设置的DataGirdView控件</param>
        /// <param name="columnset">列表中特殊列属性设置</param>
        public static void DefaultDataGridViewStyle(DataGridView dgv, Dictionary<string, string> columnset)
        {
            // Same base style as the single-argument overload. Headers are then made bold and
            // centered, and widths come from columnset.
            DataGridViewStyle(dgv);
            //设置列头单元格
            DataGridViewCellStyle dgvHeaderStyle = new DataGridViewCellStyle();
            // One header style object is shared by every column.
            dgvHeaderStyle.ForeColor = Color.FromArgb(102, 102, 102);
            dgvHeaderStyle.Font = new Font("微软雅黑", 9, FontStyle.Bold);
            dgvHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Cell contents are centered for all rows.
            dgv.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            #region 通用设定
            // Each column is handled in turn: header style, read-only state, then width from
            // columnset.
            foreach (DataGridViewColumn item in dgv.Columns)
            {
                item.HeaderCell.Style = dgvHeaderStyle;
                // Text columns are read-only here as well, but unlike the other overload their
                // AutoSizeMode is left alone.
                if (item.CellType == typeof(DataGridViewTextBoxCell))
                {
                    item.ReadOnly = true;
                }
                else
                {
                    // Check box columns get a fixed narrow width of 30, which a columnset entry
                    // may still change.
                    if (item.CellType == typeof(DataGridViewCheckBoxCell))
                    {
                        item.Width = 30;
                    }
                    //默认所有列都可编辑
                    item.ReadOnly = false;
                }
                // columnset is keyed by column Name, not header text.
                if (columnset.Count > 0)
                {
                    if (columnset.ContainsKey(item.Name))
                    {
                        // A value of "fill" stretches the column with a 100 px minimum, an integer
                        // sets the width; any other value (a header text or a type name) leaves
                        // the column as the designer made it.
                        int width;
                        if (columnset[item.Name].ToString().Equals("fill"))
                        {
                            item.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                            item.MinimumWidth = 100;
                        }
                        else if (int.TryParse(columnset[item.Name].ToString(), out width))
                        {
                            item.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                            item.Width = width;
                        }
                    }
                }
            }
            // Without this, visual styles would draw the headers and ignore the custom header
            // style and colour.
            dgv.EnableHeadersVisualStyles = false;
            #endregion
        }

        /// <summary>
        /// 设定窗面的样式
        /// </summary>
        /// <param name="qqform"></param>
        public static void DefaultQQFormStyle(QQForm qqform)
        {
            // Sets the common look of a QQForm dialog: centered, close button only, fixed size.
            qqform.StartPosition = FormStartPosition.CenterScreen;
            qqform.SysButton = ESysButton.Close;
            // The icon path removes "bin\" like DBFile, so it is read from the application root. A
            // missing file makes the Icon constructor throw.
            qqform.Icon = new Icon(string.Format(@"{0}\{1}", AppDomain.CurrentDomain.BaseDirectory.Replace("bin\\", ""), "jiguangpe.ico"));
            qqform.ShowIcon = true;
            qqform.BackColor = Color.FromArgb(14, 111, 180);
            qqform.ForeColor = Color.White;
            qqform.IsResize = false;
        }
        #endregion

        #region 读取资源文件图片

        /// <summary>
        /// 根据程序资源文件路径返回图片全路径
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static Image GetImageFromResources(string filename)
        {
            // Returns null when the file is missing or cannot be loaded, because every exception
            // is caught.
            Image Img = null;
            try
            {
                // Only "bin\Debug" is removed here, so "app\bin\Debug\" gives "app\\Images\name".
                // Other output folders keep their path.
                string SavePath = string.Format(@"{0}Images\{1}", AppDomain.CurrentDomain.BaseDirectory.Replace("bin\\Debug", ""),filename);
                return Image.FromFile(SavePath);
            }
            catch
            {
                // Image.FromFile keeps the file locked while the image is alive.
                return Img;
            }
        }

        #endregion
        #region 检查系统版本
        /// <summary>
        /// 实时检查是否有新的软件版本
        /// </summary>
        public void CheckVersion()
        {
            // Any failure (missing config, network error, bad remote XML or a missing upgrade
            // tool) ends the check silently.
            try
            {
                // App.config is read as plain XML from the base directory, not through the
                // configuration API.
                string xmlfile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"App.config");
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlfile);
                // The local version and the URL of the remote version file are attributes of
                // PersonCredit3/AppVersion.
                string LocalVersion = doc.SelectSingleNode(@"PersonCredit3/AppVersion").Attributes["CurrentVersion"].Value;
                // The URL must be absolute, or the Uri constructor throws.
                string xmlUrl = doc.SelectSingleNode(@"PersonCredit3/AppVersion").Attributes["CheckVersionXmlUrl"].Value;
                Uri uri = new Uri(xmlUrl);
                string remoteXml = GetResponseText(uri);
                XmlDocument remoteDoc = new XmlDocument();
                remoteDoc.LoadXml(remoteXml);
                // The remote file must have an AppVersion/CurrentVersion element.
                string RemoteVersion = remoteDoc.SelectSingleNode(@"AppVersion/CurrentVersion").InnerText;
                // Both versions must be non-empty before they are compared.
                if (!string.IsNullOrEmpty(LocalVersion) && !string.IsNullOrEmpty(RemoteVersion))
                {
                    // Versions are compared as exact strings, not by order, so any difference,
                    // even an older remote version, offers the upgrade.
                    if (!LocalVersion.Equals(RemoteVersion))
                    {
                        if (MessageBox.Show("本次升级可能需要一些时间,请确保互联网能正常访问!\n您确定要升级吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            System.Diagnostics.Process RunExeName = new System.Diagnostics.Process();
                            //AutoUpgrade.exe升级工具文件目录
                            string Upgrade = string.Format(@"{0}UpgradeTool\AutoUpgrade.exe", AppDomain.CurrentDomain.BaseDirectory);
                            // The tool is started from the UpgradeTool folder under the base
                            // directory. This method does not wait for it.
                            RunExeName.StartInfo.FileName = Upgrade;
                            // The argument is passed to the upgrade tool as written.
                            RunExeName.StartInfo.Arguments = "-CheckUserCard.exe";
                            RunExeName.Start();
                        }
                    }
                }
            }
            catch
            {
                // Returning here ends the method just as running to its end would.
                return;
            }
        }

        /// <summary>
        /// 读取指定地址返回的文本内容
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        private string GetResponseText(Uri uri)
        {
            // Creates the request for the given address; the scheme of uri decides the request
            // type.
            WebRequest webRequest = WebRequest.Create(uri);
            // Sends the current Windows user's credentials in case the server asks for them.
            webRequest.Credentials = CredentialCache.DefaultCredentials;
            string s = string.Empty;
            using (WebResponse webResp = webRequest.GetResponse())
            {
                // true tells StreamReader to detect the encoding from a byte-order mark and fall
                // back to UTF-8.
                using (StreamReader stream = new StreamReader(webResp.GetResponseStream(), true))
                {
                    s = stream.ReadToEnd();
                }
            }
            return s;
        }
        #endregion
        #region 数据库特殊更新程序,如果数据库升级后,自动执行Sql脚本
        /// <summary>
        /// Fills Activate with 0 for any member whose value is still null. Errors, such as a
        /// missing Activate column, are swallowed, so it can be called at each start.
        /// </summary>
        public void DoSql()
        {
            try
            {
                // A cheap probe for one null row, so the UPDATE runs only when there is something
                // to change.
                object obj = DbHelperOleDb.GetSingle("SELECT TOP 1 MemberID FROM Member WHERE Activate IS NULL");
                if (obj != null)
                {
                    // Sets every null Activate in one statement, not just the row the probe found.
                    DbHelperOleDb.ExecuteSql("UPDATE Member SET Activate = 0 WHERE Activate IS NULL");
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
