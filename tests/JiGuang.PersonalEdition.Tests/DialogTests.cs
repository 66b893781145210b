/*
 * Exercises dialogs opened from the main menu and screens: the member quick search feeding the
 * recharge dialog, the advanced query filling the SMS list, and the merchant add dialog. It also
 * checks that an Excel export reads back through the import. AddMember is shared with the other
 * test classes to seed members straight into the database.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using JiGuangPE.DBUtility;
using Xunit;

namespace JiGuang.PersonalEdition.Tests
{
    public class DialogTests
    {
        internal static int AddMember(string card, string name)
        {
            // Each member starts with a balance of 100, 50 points and sex '1', and the card number
            // is appended to the mobile, so a mobile search on 8002 finds only card 8002.
            DbHelperOleDb.ExecuteSql(string.Format("INSERT INTO Member (CardID, Name, Sex, Birthday, Mobile, RemainingSum, Point, Secret) VALUES ('{0}', '{1}', '1', '1990-01-01', '1380000{0}', 100, 50, '8AD9902AECBA32E2')", card, name));
            // Reads the new ID back by card, so card numbers must be unique within a test's
            // database.
            return int.Parse(DbHelperOleDb.GetSingle("SELECT MemberID FROM Member WHERE CardID = '" + card + "'").ToString());
        }

        private static void Search(UC.UCControl.Form_MemberQuickSearch form, string key)
        {
            // Types the key, runs the query and confirms the picked row, which is all the recharge
            // menu needs before opening.
            Dialogs.Field(form, "txtKey").Text = key;
            Dialogs.Click(form, "btnQuery");
            Dialogs.Click(form, "btnOk");
        }

        [Fact]
        public void MemberPickedInTheQuickSearchIsOpenedInTheRechargeDialog()
        {
            FormMain main = BehindLogin.Start();
            AddMember("8001", "张三");
            AddMember("8002", "李四");
            string card = null;
            using (Dialogs dialogs = new Dialogs())
            {
                // The recharge menu opens the quick search first; the recharge dialog loads the
                // member picked there, read here from its card label.
                dialogs.On<UC.UCControl.Form_MemberQuickSearch>(f => Search(f, "李四"))
                       .On<UC.Member.Form_Recharge>(f => { card = Dialogs.Field(f, "lb_CardNO").Text; f.Close(); });
                BehindLogin.Menu(main, "会员充值");
                Assert.Equal("8002", card);

                // Registering again for the same type replaces the first handler. 王五 matches
                // nobody, and closing the search with nothing picked gives the second message, so
                // recharge never opens.
                dialogs.On<UC.UCControl.Form_MemberQuickSearch>(f => { Search(f, "王五"); f.Close(); });
                BehindLogin.Menu(main, "会员充值");
                Assert.Contains("没有找到符合条件的会员", dialogs.Messages);
                Assert.Contains("请先查询并选择一个会员", dialogs.Messages);
            }
            main.Dispose();
        }

        [Fact]
        public void HighQueryConditionListsTheMatchingMembersToSendTo()
        {
            FormMain main = BehindLogin.Start();
            AddMember("8001", "张三");
            AddMember("8002", "李四");
            using (Dialogs dialogs = new Dialogs())
            {
                BehindLogin.Menu(main, "发送短信");
                UserControl sms = BehindLogin.Find<UC.ExtraService.UC_SendSms>(main, "UC_SendSms");
                ((TabControl)Dialogs.Field(sms, "qqTabControl1")).SelectedIndex = 1;
                dialogs.On<UC.Member.Form_HighQuery>(f => { Dialogs.Field(f, "txtMobile").Text = "8002"; Dialogs.Click(f, "btnOk"); });
                Dialogs.Click(sms, "QQButtonHighQuery");
                DataGridView grid = (DataGridView)Dialogs.Field(sms, "dgvMemberList");
                // The mobile filter keeps only 李四, whose mobile ends in 8002.
                Assert.Equal(new[] { "李四" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["姓名"].Value.ToString()));
            }
            main.Dispose();
        }

        [Fact]
        public void MerchantAddedInItsDialogIsListedAndAnEmptyNameIsRefused()
        {
            FormMain main = BehindLogin.Start();
            using (Dialogs dialogs = new Dialogs())
            {
                BehindLogin.Menu(main, "商家管理");
                UserControl screen = BehindLogin.Find<UC.SysConfig.UC_MasterConfig>(main, "UC_MasterConfig");
                Form shown = null;
                // One dialog instance sees both saves. The first, with no password or name, is
                // refused; the second saves and closes the dialog, which the IsDisposed check
                // confirms.
                dialogs.On<UC.SysConfig.Form_MasterAddEdit>(f =>
                {
                    shown = f;
                    Dialogs.Field(f, "txtAccount").Text = "shop2";
                    Dialogs.Click(f, "btnSave");
                    Dialogs.Field(f, "txtPassword").Text = "123";
                    Dialogs.Field(f, "txtMasterName").Text = "二号店";
                    Dialogs.Click(f, "btnSave");
                });
                Dialogs.ClickItem(screen, "toolStripButton_add");
                Assert.Equal("请输入账号和商家名称!", dialogs.Messages[0]);
                Assert.True(shown.IsDisposed);
                DataGridView grid = (DataGridView)Dialogs.Field(screen, "dataGridView1");
                // The grid lists the existing merchant first, then the new one.
                Assert.Equal(new[] { "总管理平台", "二号店" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["MasterName"].Value.ToString()));
            }
            main.Dispose();
        }

        [Fact]
        public void ExportedSheetReadsBackThroughTheImport()
        {
            DataTable data = new DataTable();
            data.Columns.Add("Name");
            data.Columns.Add("Money", typeof(decimal));
            data.Rows.Add("张三", 12.5m);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<T><Sheet SheetName='s'><Column Field='Name' Title='姓名' /><Column Field='Money' Title='金额' /></Sheet></T>");
            string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid() + ".xls");
            // The sheet node maps each field to a column title, so the titles, not the field
            // names, come back as column names.
            UC.NPOIHelper.Export(data, doc.DocumentElement.SelectSingleNode("Sheet"), file);
            DataTable read = UC.NPOIHelper.Import(file);
            Assert.Equal(new[] { "姓名", "金额" }, read.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("张三", read.Rows[0]["姓名"]);
            // The decimal comes back as the text 12.5.
            Assert.Equal("12.5", read.Rows[0]["金额"]);
        }
    }
}
