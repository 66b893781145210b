/*
 * Covers report screens, system settings, merchant management, permissions and the tasks run at
 * login and when the main window opens. Report tests filter a grid by date and text, export it to
 * an .xls path handed to the Dialogs scope through OnFile, then read the file back with Sheet.
 * Setting tests write AppParameter, UserConfig or SysConfig before LogIn and check what logging
 * in, saving or opening the main window does to the database and the message list.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JiGuangPE.DBUtility;
using NPOI.HSSF.UserModel;
using Xunit;

namespace JiGuang.PersonalEdition.Tests
{
    public class ReportSettingsTests
    {
        /// <summary>
        /// Reads the first sheet of an .xls workbook into one string per row, cells joined by '|';
        /// LastRowNum is zero-based, hence the + 1.
        /// </summary>
        private static string[] Sheet(string file)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                return Enumerable.Range(0, sheet.LastRowNum + 1).Select(i => string.Join("|", sheet.GetRow(i).Cells.Select(c => c.ToString()))).ToArray();
            }
        }

        [Fact]
        public void RechargeTransactionsAreListedByDateAndExported()
        {
            FormMain main = BehindLogin.Start();
            int zhang = DialogTests.AddMember("8001", "张三");
            // Two recharges on different days: 50 with a 5 gift, and 200 with none.
            DbHelperOleDb.ExecuteSql(string.Format("INSERT INTO T_Member_Recharge (MemberID, SAmount, PAmount, Originator, CreateDate, ShopID) VALUES ({0}, 50, 5, '1', '2024-05-01 10:00:00', 1), ({0}, 200, 0, '1', '2024-05-03 10:00:00', 1)", zhang));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            using (Dialogs dialogs = new Dialogs().OnFile(file))
            {
                BehindLogin.Menu(main, "会员充值交易");
                Control screen = BehindLogin.Find<UC.Report.UC_MemberRegisterLog>(main, "UC_MemberRegisterLog");
                DataGridView grid = (DataGridView)Dialogs.Field(screen, "m_DataGridView");
                Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colMemCardNo"].Value + ":" + r.Cells["colTotalMoney"].Value + ":" + r.Cells["colRealMoney"].Value).ToArray();
                // Newest first; the total column is amount plus gift (50 + 5 = 55) and the real
                // column the amount alone (50).
                Assert.Equal(new[] { "8001:200:200", "8001:55:50" }, rows());
                DateTimePicker start = (DateTimePicker)Dialogs.Field(screen, "begDate");
                start.Value = new DateTime(2024, 5, 2);
                start.Checked = true;
                DateTimePicker end = (DateTimePicker)Dialogs.Field(screen, "endDate");
                end.Value = new DateTime(2024, 5, 3);
                end.Checked = true;
                // The range covers the second and third days, leaving only the 200 recharge.
                Dialogs.Click(screen, "btnSearch");
                Assert.Equal(new[] { "8001:200:200" }, rows());
                Dialogs.Click(screen, "btnExport");
            }
            // One header row and one row for the filtered record, whose serial number is its ID,
            // 2, with the operator shown by name.
            Assert.Equal(new[] { "流水号|卡号|充值金额|金额|账期|充值时间|操作员|充值柜台|充值门店编码", "2|8001|200|200|2024-05-03 10:00:00|2024-05-03 10:00:00|总管理平台||本店" }, Sheet(file));
            main.Dispose();
        }

        [Fact]
        public void SystemLogIsSearchedByKeywordAndDateAndExported()
        {
            FormMain main = BehindLogin.Start();
            // Three entries on three days, two of them with the Login keyword.
            DbHelperOleDb.ExecuteSql("INSERT INTO SysLog (MasterID, KeyWord, Content, ShopID, CreateTime) VALUES (1, 'Login', '登录系统', 1, '2024-05-01 10:00:00'), (1, '删除', '删除商家', 1, '2024-05-02 10:00:00'), (1, 'Login', '登录系统', 1, '2024-05-03 10:00:00')");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            using (Dialogs dialogs = new Dialogs().OnFile(file))
            {
                BehindLogin.Menu(main, "系统日志");
                Control screen = BehindLogin.Find<UC.Report.UC_SysLog>(main, "UC_SysLog");
                DataGridView grid = (DataGridView)Dialogs.Field(screen, "dgvShow");
                Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + ":" + r.Cells[2].Value).ToArray();
                // Newest first, with the time in the second cell and the content in the third.
                Assert.Equal(new[] { "2024-05-03 10:00:00:登录系统", "2024-05-02 10:00:00:删除商家", "2024-05-01 10:00:00:登录系统" }, rows());
                // The search text matches the content, not the keyword Login; with the range
                // limited to the last two days only one entry is left.
                Dialogs.Field(screen, "txbSearchCondition").Text = "登录";
                DateTimePicker start = (DateTimePicker)Dialogs.Field(screen, "dtTimeStart");
                start.Value = new DateTime(2024, 5, 2);
                start.Checked = true;
                DateTimePicker end = (DateTimePicker)Dialogs.Field(screen, "dtTimeEnd");
                end.Value = new DateTime(2024, 5, 3);
                end.Checked = true;
                Dialogs.Click(screen, "btnQuery");
                Assert.Equal(new[] { "2024-05-03 10:00:00:登录系统" }, rows());
                Dialogs.Click(screen, "btnExport");
                Assert.Equal("导出Excel成功！", dialogs.Messages.Single());
            }
            // The export lays out time, content, time again and the keyword in the remark column.
            Assert.Equal(new[] { "操作时间|操作事件|执行总共时间|备注", "2024-05-03 10:00:00|登录系统|2024-05-03 10:00:00|Login" }, Sheet(file));
            main.Dispose();
        }

        [Fact]
        public void LoginClearsSystemLogOlderThanTheSetDays()
        {
            BehindLogin.FreshDatabase();
            // Clearing is on with 30 days kept; one entry 31 days old and one 29 days old sit on
            // either side of that cut.
            DbHelperOleDb.ExecuteSql("UPDATE AppParameter SET EnableClearSysLog = 1, ClearBefore = 30");
            string old = DateTime.Now.AddDays(-31).ToString("yyyy-MM-dd HH:mm:ss"), recent = DateTime.Now.AddDays(-29).ToString("yyyy-MM-dd HH:mm:ss");
            DbHelperOleDb.ExecuteSql("INSERT INTO SysLog (KeyWord, CreateTime) VALUES ('old', '" + old + "'), ('recent', '" + recent + "')");
            BehindLogin.LogIn();
            // Logging in removes only the older entry and then logs the clean-up itself, so ID
            // order gives the kept entry first.
            Assert.Equal(new[] { "recent", "清理系统日志_UCTools" }, DbHelperOleDb.Query("SELECT KeyWord FROM SysLog ORDER BY ID").Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal("成功清理系统日志-保留【30】天内", BehindLogin.Value("SELECT Content FROM SysLog WHERE KeyWord = '清理系统日志_UCTools'"));
        }

        [Fact]
        public void SettingsAreLoadedSavedAndTheLoginShownAgain()
        {
            BehindLogin.FreshDatabase();
            // Both flags are set before login: chkYhfs shows the first was loaded, and the final
            // query shows both survive a save.
            DbHelperOleDb.ExecuteSql("UPDATE UserConfig SET WXDefaultMzYhfs = 1, MzxzDefaultPriceType = 1");
            DbHelperOleDb.ExecuteSql("UPDATE SysConfig SET SysName = '本店'");
            BehindLogin.LogIn();
            FormMain main = new FormMain();
            Form_LoginNew login = new Form_LoginNew();
            // The login form is handed to the main window as CurrentLogin; after a successful save
            // the main window hides and this form shows.
            main.CurrentLogin = login;
            main.Show();
            using (Dialogs dialogs = new Dialogs())
            {
                BehindLogin.Menu(main, "系统配置");
                Control screen = BehindLogin.Find<UC.SysConfig.UC_GlobalConfig>(main, "UC_GlobalConfig");
                Assert.True(((CheckBox)Dialogs.Field(screen, "chkYhfs")).Checked);
                Assert.Equal("本店", Dialogs.Field(screen, "txtTitle").Text);
                Dialogs.Field(screen, "txtWXTc").Text = "x";
                // A non-integer rebate value is refused with the first expected message.
                Dialogs.Click(screen, "btnSave");
                Dialogs.Field(screen, "txtWXTc").Text = "15";
                Dialogs.Field(screen, "txtTitle").Text = "二号店";
                try { Dialogs.Click(screen, "btnSave"); }
                catch (ArgumentException) { } // the login window's own Shown handler, whose strings are hidden
                Assert.Equal(new[] { "返利比例请输入整型", "设置保存完毕。" }, dialogs.Messages);
            }
            Assert.False(main.Visible);
            Assert.True(login.Visible);
            // The new name and rate are saved, and the two flags set at the start are unchanged.
            Assert.Equal("二号店|15|1|1", BehindLogin.Value("SELECT s.SysName || '|' || u.WXTcbl || '|' || u.WXDefaultMzYhfs || '|' || u.MzxzDefaultPriceType FROM SysConfig s, UserConfig u"));
            login.Dispose();
            main.Dispose();
        }

        [Fact]
        public void MerchantIsEditedAndTheMainPlatformCannotBeDeleted()
        {
            FormMain main = BehindLogin.Start();
            DbHelperOleDb.ExecuteSql("INSERT INTO SysMaster (Account, MasterName) VALUES ('shop2', '二号店')");
            using (Dialogs dialogs = new Dialogs())
            {
                BehindLogin.Menu(main, "商家管理");
                Control screen = BehindLogin.Find<UC.SysConfig.UC_MasterConfig>(main, "UC_MasterConfig");
                DataGridView grid = (DataGridView)Dialogs.Field(screen, "dataGridView1");
                Dialogs.SelectRow(grid, "MasterName", "二号店");
                // Captured so the test can check that the edit dialog is disposed once it has
                // saved.
                Form shown = null;
                dialogs.On<UC.SysConfig.Form_MasterAddEdit>(f => { shown = f; Assert.Equal("shop2", Dialogs.Field(f, "txtAccount").Text); Dialogs.Field(f, "txtCompName").Text = "某公司"; Dialogs.Click(f, "btnSave"); });
                Dialogs.ClickItem(screen, "toolStripButton_edit");
                Assert.True(shown.IsDisposed);
                Dialogs.SelectRow(grid, "MasterName", "总管理平台");
                // The main platform row is refused outright; the other merchant gets a
                // confirmation before it is deleted.
                Dialogs.ClickItem(screen, "toolStripButton_delete");
                Dialogs.SelectRow(grid, "MasterName", "二号店");
                Dialogs.ClickItem(screen, "toolStripButton_delete");
                Assert.Equal(new[] { "保存成功", "总管理平台不可删除", "确定删除商家[二号店]", "删除成功" }, dialogs.Messages);
            }
            Assert.Equal("1", BehindLogin.Value("SELECT COUNT(*) FROM SysMaster"));
            // The delete writes one SysLog entry whose content names the deleted merchant.
            Assert.Equal("1", BehindLogin.Value("SELECT COUNT(*) FROM SysLog WHERE Content LIKE '删除商家[%][二号店]'"));
            main.Dispose();
        }

        [Fact]
        public void AuthorityListEncryptsTheCheckedMenuEntries()
        {
            FormMain main = BehindLogin.Start();
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.On<Form_AuthorityList>(f =>
                {
                    TreeView tree = (TreeView)Dialogs.Field(f, "treeView1");
                    TreeNode consume = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "消费管理");
                    // Two leaves are ticked: 消费记录 under 消费管理 and the first child of 会员管理.
                    consume.Nodes.Cast<TreeNode>().Single(n => n.Text == "消费记录").Checked = true;
                    tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "会员管理").Nodes[0].Checked = true;
                    // The save button shows the resulting authority string as its only message.
                    Dialogs.Click(f, "qQButton1");
                    f.Close();
                });
                BehindLogin.Menu(main, "权限列表");
                string authority = dialogs.Messages.Single();
                // Decrypting gives the two checked codes; IsPermission takes the string as shown
                // and answers per code.
                Assert.Equal("101,202", JiGuangPE.Common.DEncrypt.DEncrypt.Decrypt(authority));
                Assert.True(UC.UCHelper.IsPermission(authority, "202"));
                Assert.False(UC.UCHelper.IsPermission(authority, "201"));
            }
            main.Dispose();
        }

        [Fact]
        public void MainWindowBacksUpTheDataFileWhenSet()
        {
            // A unique folder the backup is expected to create.
            string folder = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N"));
            BehindLogin.FreshDatabase();
            DbHelperOleDb.DataFile = UC.UCHelper.DBFile;
            if (File.Exists(DbHelperOleDb.DataFile.Replace('\\', '/'))) File.Delete(DbHelperOleDb.DataFile.Replace('\\', '/'));
            // Auto backup into that folder is switched on before login.
            DbHelperOleDb.ExecuteSql("UPDATE AppParameter SET EnableAutoBackup = 1, BackupPath = '" + folder + "'");
            BehindLogin.LogIn();
            using (FormMain main = new FormMain())
            {
                main.Show();
                // Lets pending window messages run after Show, during which the backup is made;
                // the using block then disposes the window.
                Application.DoEvents();
            }
            // Exactly one file must appear, named with the asserted prefix, and the backup is
            // logged under its own keyword.
            string backup = Directory.GetFiles(folder).Single();
            Assert.StartsWith("闪电会员", Path.GetFileName(backup));
            Assert.Equal("成功创建备份文件", BehindLogin.Value("SELECT Content FROM SysLog WHERE KeyWord = '自动备份软件_UCTools'"));
        }
    }
}
