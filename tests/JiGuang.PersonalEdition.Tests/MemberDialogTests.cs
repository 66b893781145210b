/*
 * Drives the member dialogs end to end through the main window's menus and checks the rows they
 * leave in the database. Most tests start from BehindLogin, add or import members, then register
 * handlers on a Dialogs scope that fill in each form as it opens. The menu call comes back after
 * the dialogs close, and the scope's Messages list holds every message box in the order shown.
 * PickMember answers the quick search that each member menu asks for first, so the next chained
 * handler gets the chosen member. Results are read back with single-row SQL that joins columns
 * with '|', so one string compares several fields at once.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using JiGuangPE.DBUtility;
using Xunit;

namespace JiGuang.PersonalEdition.Tests
{
    public class MemberDialogTests
    {
        /// <summary>
        /// Returns a Dialogs scope whose first handler answers the member quick search: it types
        /// the key (a card number or a name), runs the query and confirms, so a dialog chained on
        /// with On opens for that member. Callers wrap it in using.
        /// </summary>
        private static Dialogs PickMember(string key)
        {
            return new Dialogs().On<UC.UCControl.Form_MemberQuickSearch>(f => { Dialogs.Field(f, "txtKey").Text = key; Dialogs.Click(f, "btnQuery"); Dialogs.Click(f, "btnOk"); });
        }

        [Fact]
        public void RechargeRaisesBalanceVipAndPointsLogsItAndUpgradesTheLevel()
        {
            BehindLogin.FreshDatabase();
            // Turns on points for recharges and automatic upgrade judged by points, before logging
            // in.
            DbHelperOleDb.ExecuteSql("UPDATE AppParameter SET RechargeGetPoint = 1, EnableAutoUpgrade = 1, UpgradeBy = 'UpgradeByPoint'");
            // Thresholds for the check at the end: a member with 200 points passes the 100 of the
            // first level but not the 1000 of the second, so the expected level is 银卡.
            DbHelperOleDb.ExecuteSql("INSERT INTO MemberLevel (LevelName, LevelPoint, LevelMoney) VALUES ('银卡', 100, 500), ('金卡', 1000, 5000)");
            BehindLogin.LogIn();
            FormMain main = new FormMain();
            main.Show();
            int id = DialogTests.AddMember("8001", "张三");
            // One consume row for the new member, which the recharge dialog's history grid is
            // expected to show as its only row (history == 1).
            DbHelperOleDb.ExecuteSql("INSERT INTO Admin_Consume (MemberID, ConsumeMoney, ConsumeDate) VALUES (" + id + ", 20, '2024-05-01 10:00:00')");
            int history = -1;
            string printError = null;
            using (Dialogs dialogs = PickMember("8001"))
            {
                dialogs.On<UC.Member.Form_Recharge>(f =>
                {
                    // Read before any click, so it counts only the rows loaded when the dialog
                    // opened.
                    history = ((DataGridView)Dialogs.Field(f, "dgv_List")).Rows.Count;
                    // Clicking OK with no amount yet gives the first expected message, asking for
                    // an amount.
                    Dialogs.Click(f, "btn_OK");
                    Dialogs.Type(f, "txt_RechargeAmount", "150");
                    Dialogs.Field(f, "txt_PresentAmount").Text = "10";
                    // printed (the box is ticked), then upgraded and closed; a failed print leaves it open
                    try { Dialogs.Click(f, "btn_OK"); } catch (Exception err) { printError = err.Message; f.Close(); }
                });
                BehindLogin.Menu(main, "会员充值");
                // Messages in order: the empty-amount prompt, the confirmation naming the card,
                // then the save notice.
                Assert.Equal(new[] { "请输入充值金额", "确认给'8001'充值吗?", "保存成功" }, dialogs.Messages);
            }
            Assert.Null(printError);
            Assert.Equal(1, history);
            // The expected figures assume the added member starts with a balance of 100 and 50
            // points: 100 + 150 = 250 balance, the 10 gift goes to VipBalance, and the 150 points
            // granted for 150 recharged give 50 + 150 = 200 points and a running total of 150.
            Assert.Equal("250|10|200|150", BehindLogin.Value("SELECT RemainingSum || '|' || VipBalance || '|' || Point || '|' || TotalPoint FROM Member WHERE MemberID = " + id));
            Assert.Equal("150|10|150", BehindLogin.Value("SELECT SAmount || '|' || PAmount || '|' || GivePoint FROM T_Member_Recharge WHERE MemberID = " + id));
            // The point log keeps the change (150) and the balance after it (200).
            Assert.Equal("150|200", BehindLogin.Value("SELECT Amount || '|' || Balance FROM T_Member_Point WHERE MemberID = " + id));
            Assert.Equal("会员卡号为'8001'的会员'张三'充值，充值金额为'150'赠送金额为'10'赠送积分为'150'", BehindLogin.Value("SELECT Content FROM SysLog WHERE KeyWord = 'Member_Recharge'"));
            // LevelID is joined to MemberLevel.Tid so the level is compared by name rather than by
            // id.
            Assert.Equal("银卡", BehindLogin.Value("SELECT l.LevelName FROM Member m JOIN MemberLevel l ON m.LevelID = l.Tid WHERE m.MemberID = " + id));
            main.Dispose();
        }

        [Fact]
        public void AutoUpgradeRaisesToTheHighestLevelReachedAndKeepsALevelBelowEveryThreshold()
        {
            BehindLogin.FreshDatabase();
            // Upgrade judged by total spend, with thresholds 500 and 1000 on the two inserted
            // levels.
            DbHelperOleDb.ExecuteSql("UPDATE AppParameter SET EnableAutoUpgrade = 1, UpgradeBy = 'UpgradeBySpendMoney'");
            DbHelperOleDb.ExecuteSql("INSERT INTO MemberLevel (LevelName, LevelMoney) VALUES ('银卡', 500), ('金卡', 1000)");
            BehindLogin.LogIn();
            // Each call wipes Member, inserts one member with the given TotalMoney and no LevelID,
            // runs the upgrade for id 1 and returns the stored LevelID as text, so the three cases
            // don't affect each other.
            Func<decimal, string> upgrade = total =>
            {
                DbHelperOleDb.ExecuteSql("DELETE FROM Member");
                DbHelperOleDb.ExecuteSql("INSERT INTO Member (MemberID, CardID, Name, TotalMoney) VALUES (1, '8001', '张三', " + total + ")");
                new UC.UCHelper().AutoUpgradeMemberLevel(1);
                return BehindLogin.Value("SELECT LevelID FROM Member WHERE MemberID = 1");
            };
            // 100 is below both thresholds, so the expected id is 1, the level that isn't one of
            // the two inserted; 700 reaches only the 500 level (id 2); 1200 reaches both and lands
            // on the highest, id 3.
            Assert.Equal("1", upgrade(100));
            Assert.Equal("2", upgrade(700));
            Assert.Equal("3", upgrade(1200));
        }

        [Fact]
        public void PointsAreSubtractedWithAnAmountLogAPointLogAndASysLog()
        {
            FormMain main = BehindLogin.Start();
            int id = DialogTests.AddMember("8001", "张三");
            using (Dialogs dialogs = PickMember("张三"))
            {
                dialogs.On<UC.Member.Form_BalancePointChange>(f =>
                {
                    // Points and subtraction are chosen first; the first OK with an empty value
                    // gives the 'enter amount or points' message.
                    Dialogs.Check(f, "rbPoint", true);
                    Dialogs.Check(f, "rbSubtract", true);
                    Dialogs.Click(f, "btnOk");
                    Dialogs.Field(f, "tbxChangeValue").Text = "20";
                    Dialogs.Click(f, "btnOk");
                });
                BehindLogin.Menu(main, "调整余额积分");
                Assert.Equal(new[] { "请输入金额或积分!", "是否确定对会员 张三 的积分 进行 减去 操作？", "操作成功!" }, dialogs.Messages);
            }
            // The expected figures assume the added member starts with a balance of 100 and 50
            // points, so subtracting 20 points leaves 30 and the balance untouched.
            Assert.Equal("100|30", BehindLogin.Value("SELECT RemainingSum || '|' || Point FROM Member WHERE MemberID = " + id));
            // The amount log keeps the 20 as a positive number with its type codes; the point log
            // below keeps it signed as -20.
            Assert.Equal("20|2|2", BehindLogin.Value("SELECT Amount || '|' || AmountType || '|' || AmountChangeType FROM CRD_AmountLog"));
            Assert.Equal("-20|30|调整积分", BehindLogin.Value("SELECT Amount || '|' || Balance || '|' || ActionType FROM T_Member_Point"));
            Assert.Equal("1", BehindLogin.Value("SELECT COUNT(*) FROM SysLog WHERE KeyWord = '会员余额积分'"));

            using (Dialogs dialogs = PickMember("张三"))
            {
                // No option buttons are touched here, and the expected balance of 105 shows the
                // default is adding to the balance; the point log count staying at 1 shows no
                // point entry is written.
                dialogs.On<UC.Member.Form_BalancePointChange>(f => { Dialogs.Field(f, "tbxChangeValue").Text = "5"; Dialogs.Click(f, "btnOk"); });
                BehindLogin.Menu(main, "调整余额积分");
            }
            Assert.Equal("105|30", BehindLogin.Value("SELECT RemainingSum || '|' || Point FROM Member WHERE MemberID = " + id));
            Assert.Equal("1", BehindLogin.Value("SELECT COUNT(*) FROM T_Member_Point"));
            main.Dispose();
        }

        [Fact]
        public void EditSavesFieldsLevelStateSexTermAndCustomFields()
        {
            FormMain main = BehindLogin.Start();
            new JiGuangPE.BLL.CustomField().AddCustomField(new JiGuangPE.Model.CustomField { FieldName = "爱好", Field = "Field1", FieldType = "STRING", IsNull = 1 });
            DbHelperOleDb.ExecuteSql("INSERT INTO MemberLevel (LevelName) VALUES ('金卡')");
            int id = DialogTests.AddMember("8001", "张三");
            // Starts true so the assert below fails if the handler never runs.
            bool termEnabled = true;
            using (Dialogs dialogs = PickMember("8001"))
            {
                dialogs.On<UC.Member.Form_MemberEdit>(f =>
                {
                    // Read before the form is touched; the assert expects the term picker to open
                    // disabled for this member.
                    termEnabled = Dialogs.Field(f, "dtmPastTime").Enabled;
                    Dialogs.Field(f, "tbxMemberName").Text = "张小三";
                    ((ComboBox)Dialogs.Field(f, "cmbMemberLevelName")).SelectedValue = 2L;
                    ((ComboBox)Dialogs.Field(f, "cmbMemberStateName")).SelectedValue = 3L;
                    // Expected result of these choices: Sex 0 for the female box, IsExpiry 1 once
                    // the forever box is cleared, LevelID 2 and Status 3 as selected.
                    Dialogs.Check(f, "ckbFemale", true);
                    Dialogs.Check(f, "ckbForever", false);
                    ((DateTimePicker)Dialogs.Field(f, "dtmPastTime")).Value = new DateTime(2030, 1, 31);
                    // The custom field's input sits inside tabCustomField under the name of its
                    // column, so it is reached as Field1.
                    Dialogs.Field(f, "tabCustomField").Controls["Field1"].Text = "钓鱼";
                    Dialogs.Click(f, "btnSave");
                });
                BehindLogin.Menu(main, "修改会员资料");
                // A successful save shows exactly one message.
                Assert.Equal("修改会员卡成功，正在返回会员列表……", dialogs.Messages.Single());
            }
            Assert.False(termEnabled);
            Assert.Equal("张小三|2|3|0|1|2030-01-31|钓鱼", BehindLogin.Value("SELECT Name || '|' || LevelID || '|' || Status || '|' || Sex || '|' || IsExpiry || '|' || ExpiryDate || '|' || Field1 FROM Member WHERE MemberID = " + id));
            main.Dispose();
        }

        /// <summary>Imports 张三 (男) and 李四 (女) through the menu, as the shop's sheet gives them.</summary>
        private static void ImportTwo(FormMain main)
        {
            // Thirteen values per row in template order, with sex written as text rather than a
            // code; no extra headers are added.
            string file = Sheet(new string[0],
                new[] { "张三", "男", "1990-01-01", "", "13800000011", "", "", "100", "0", "50", "100", "普通会员", "" },
                new[] { "李四", "女", "1991-02-02", "", "13800000012", "", "", "100", "0", "50", "100", "普通会员", "" });
            // The sheet path is handed to the Dialogs scope through OnFile before the import menu
            // runs.
            using (new Dialogs().OnFile(file)) BehindLogin.Menu(main, "导入会员");
        }

        [Fact]
        public void RechargeOfOneImportedMemberLeavesTheOtherUnchanged()
        {
            FormMain main = BehindLogin.Start();
            ImportTwo(main);
            // The card number is read back from the database because the sheet has no card column.
            string card = BehindLogin.Value("SELECT CardID FROM Member WHERE Name = '张三'");
            using (Dialogs dialogs = PickMember("张三"))
            {
                dialogs.On<UC.Member.Form_Recharge>(f =>
                {
                    Dialogs.Type(f, "txt_RechargeAmount", "200");
                    // Printing is switched off so the save ends without the print step the first
                    // recharge test goes through.
                    Dialogs.Check(f, "chk_PrintMoney", false);
                    Dialogs.Click(f, "btn_OK");
                });
                BehindLogin.Menu(main, "会员充值");
                Assert.Equal("确认给'" + card + "'充值吗?", dialogs.Messages.First());
            }
            // The two imported members must hold different cards, or a lookup by card could land
            // on either.
            Assert.NotEqual(card, BehindLogin.Value("SELECT CardID FROM Member WHERE Name = '李四'"));
            // 100 from the sheet plus the 200 recharge gives 300 for one member; the other keeps
            // its 100.
            Assert.Equal("300|100", BehindLogin.Value("SELECT (SELECT RemainingSum FROM Member WHERE Name = '张三') || '|' || RemainingSum FROM Member WHERE Name = '李四'"));
            main.Dispose();
        }

        [Fact]
        public void ImportedMaleShowsAsMaleAndStaysMaleAfterAnEdit()
        {
            FormMain main = BehindLogin.Start();
            ImportTwo(main);
            string shown = null;
            bool male = false;
            using (Dialogs dialogs = PickMember("张三"))
            {
                // Reads the sex label as the recharge dialog shows it, then closes without saving.
                dialogs.On<UC.Member.Form_Recharge>(f => { shown = Dialogs.Field(f, "lb_Sex").Text; f.Close(); });
                BehindLogin.Menu(main, "会员充值");
            }
            using (Dialogs dialogs = PickMember("张三"))
            {
                // Saves without changing anything, so any change to Sex can only come from the
                // load-and-save round trip.
                dialogs.On<UC.Member.Form_MemberEdit>(f => { male = ((CheckBox)Dialogs.Field(f, "ckbMale")).Checked; Dialogs.Click(f, "btnSave"); });
                BehindLogin.Menu(main, "修改会员资料");
            }
            Assert.Equal("男", shown);
            Assert.True(male);
            // Stored codes: 1 for the male row, 0 for the female one.
            Assert.Equal("1|0", BehindLogin.Value("SELECT (SELECT Sex FROM Member WHERE Name = '张三') || '|' || Sex FROM Member WHERE Name = '李四'"));
            main.Dispose();
        }

        [Fact]
        public void DateCustomFieldShowsTheStoredDateAndSavesItBackUnchanged()
        {
            FormMain main = BehindLogin.Start();
            new JiGuangPE.BLL.CustomField().AddCustomField(new JiGuangPE.Model.CustomField { FieldName = "入会日", Field = "Field1", FieldType = "DATETIME", IsNull = 1 });
            int id = DialogTests.AddMember("8001", "张三");
            // Stored as plain year-month-day text; the test checks that the edit dialog shows the
            // same text and that saving writes it back unchanged.
            DbHelperOleDb.ExecuteSql("UPDATE Member SET Field1 = '2020-05-06' WHERE MemberID = " + id);
            string shown = null;
            using (Dialogs dialogs = PickMember("8001"))
            {
                dialogs.On<UC.Member.Form_MemberEdit>(f => { shown = Dialogs.Field(f, "tabCustomField").Controls["Field1"].Text; Dialogs.Click(f, "btnSave"); });
                BehindLogin.Menu(main, "修改会员资料");
            }
            Assert.Equal("2020-05-06", shown);
            Assert.Equal("2020-05-06", BehindLogin.Value("SELECT Field1 FROM Member WHERE MemberID = " + id));
            main.Dispose();
        }

        /// <summary>Writes a member sheet with the template's headers and the custom fields' names.</summary>
        internal static string Sheet(string[] extraHeaders, params string[][] rows)
        {
            // Header names come from each Header/ColumnHeader node of the export template in
            // document order, followed by extraHeaders.
            XmlDocument template = new XmlDocument();
            template.Load(UC.ExportTemplateHelper.TemplatePath);
            string[] headers = template.DocumentElement.SelectNodes("Header/ColumnHeader").Cast<XmlNode>().Select(n => n.InnerText).Concat(extraHeaders).ToArray();
            DataTable data = new DataTable();
            // Columns are named by header; an empty header gets a default name from DataTable,
            // while a repeated non-empty one would throw.
            foreach (string h in headers) data.Columns.Add(h);
            // Each array fills columns from the left; a shorter row leaves the rest empty, and a
            // longer one throws.
            foreach (string[] r in rows) data.Rows.Add(r);
            XmlDocument node = new XmlDocument();
            node.LoadXml("<Sheet />");
            // A new GUID file name in the temp folder keeps sheets from different tests apart.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            UC.NPOIHelper.Export(data, node.DocumentElement, file);
            return file;
        }

        [Fact]
        public void ImportWritesGoodRowsAsMembersAndBadRowsWithTheirReason()
        {
            FormMain main = BehindLogin.Start();
            // A list field whose options A, B and O are kept in Remark, separated by '|'.
            new JiGuangPE.BLL.CustomField().AddCustomField(new JiGuangPE.Model.CustomField { FieldName = "血型", Field = "Field1", FieldType = "LIST", IsNull = 0, Remark = "A|B|O" });
            // An existing member, named as the introducer of the first row.
            DialogTests.AddMember("8001", "老会员");
            // Three extra headers: the list field's name and two empty ones, so the rows' last
            // value lands under 血型 and the two header-less columns get no values.
            string file = Sheet(new[] { "血型", "", "" }, // two columns without a header
                // 姓名 性别 出生日期 座机 手机 QQ 有效期 现金帐户 总消费 总积分 总充值 级别 介绍人 血型
                new[] { "张三", "1", "1990-01-01", "", "13800000011", "", "2030-12-31", "100", "0", "0", "100", "普通会员", "老会员", "B" },
                new[] { "李四", "0", "1991-02-02", "", "1380000", "", "", "", "", "", "", "", "", "O" },
                new[] { "王五", "1", "1992-03-03", "", "13800000013", "", "", "", "", "", "", "钻石卡", "", "C" });
            using (Dialogs dialogs = new Dialogs().OnFile(file))
            {
                BehindLogin.Menu(main, "导入会员");
                // One row passes; the second fails for a mobile number that is too short, the
                // third both for a level that doesn't exist and for C lying outside A, B and O.
                Assert.Equal(new[] { "导入会员总数【3】，导入成功【1】条，导入失败【2】条" }, dialogs.Messages);
            }
            Assert.Equal("导入会员总数【3】，导入成功【1】条，导入失败【2】条", BehindLogin.Find<Label>(main, "lb_ImportMsg").Text);
            // Expected for the good row: the introducer's id 1 in RootID, balance 100, the sheet's
            // term date and LevelID 1.
            Assert.Equal("13800000011|1|B|100|2030-12-31|1", BehindLogin.Value("SELECT Mobile || '|' || RootID || '|' || Field1 || '|' || RemainingSum || '|' || ExpiryDate || '|' || LevelID FROM Member WHERE Name = '张三'"));
            // Each failed row keeps the sheet's list value and a reason that starts with a comma
            // and has one entry per failed check, in check order.
            Assert.Equal(new[] { "李四:,手机格式不正确:O", "王五:,会员级别不存在,血型必须在范围:A、B、O:C" },
                DbHelperOleDb.Query("SELECT Name || ':' || FailReason || ':' || Field1 FROM MemberImportFail ORDER BY ID").Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            main.Dispose();
        }
    }
}
