/*
 * Exercises FormMain's menu. A menu entry loads its screen into the content panel with a caption,
 * and a screen that throws while loading only shows a message. An operator who is not super sees
 * only the entries their stored authority allows.
 */
using System.Linq;
using System.Windows.Forms;
using JiGuangPE.Common;
using JiGuangPE.DBUtility;
using Xunit;

namespace JiGuang.PersonalEdition.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensAScreenFromItsMenuWithItsCaption()
        {
            FormMain main = BehindLogin.Start();
            try
            {
                BehindLogin.Menu(main, "会员等级");
                Label caption = BehindLogin.Find<Label>(main, "lb_Caption");
                Assert.Equal("会员等级设置", caption.Text);
                Panel content = BehindLogin.Find<Panel>(main, "p_Content");
                // `Single()` requires the panel to hold exactly one control, the level screen.
                Assert.IsType<UC.Member.UC_MemberLevel>(content.Controls.Cast<Control>().Single());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ScreenThatFailsShowsItsErrorAndTheProgramGoesOn()
        {
            // The callback runs against a main window started by `RunProgram`, so errors raised
            // during screen loads go through the running program.
            BehindLogin.RunProgram(main =>
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    // both screens fail in their Load: their strings are hidden
                    BehindLogin.Menu(main, "礼品兑换记录");
                    BehindLogin.Menu(main, "营业流水");
                    // Processes pending messages so both failures are reported before the count
                    // below is taken.
                    Dialogs.Pump();
                    // Only non-empty messages are counted, and each failing screen contributes
                    // one.
                    Assert.Equal(2, dialogs.Messages.Count(m => m.Length > 0));
                }
                Assert.True(main.Visible);
                BehindLogin.Menu(main, "会员等级");
                // The new screen leaves the panel with exactly one control.
                Assert.IsType<UC.Member.UC_MemberLevel>(BehindLogin.Find<Panel>(main, "p_Content").Controls.Cast<Control>().Single());
            });
        }

        [Fact]
        public void OperatorWhoIsNotSuperSeesOnlyThePermittedMenuEntries()
        {
            BehindLogin.FreshDatabase();
            // The clerk's authority list is stored encrypted, like the key in SmsTests, and grants
            // two codes.
            DbHelperOleDb.ExecuteSql("INSERT INTO SysMaster (Account, MasterName, ShopID, IsSuper, Authority) VALUES ('clerk', '店员', 1, 0, '" + JiGuangPE.Common.DEncrypt.DEncrypt.Encrypt("201,202") + "')");
            BehindLogin.LogIn("clerk");
            using (FormMain main = new FormMain())
            {
                main.Show();
                MenuStrip menu = main.Controls.OfType<MenuStrip>().Single();
                // `Available` is the item's own shown-or-hidden setting. A single visible top
                // entry and its two sub-entries are expected for these two codes.
                Assert.Equal(new[] { "消费管理" }, menu.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text));
                ToolStripMenuItem consume = (ToolStripMenuItem)menu.Items.Cast<ToolStripItem>().Single(i => i.Available);
                Assert.Equal(new[] { "快捷消费", "消费记录" }, consume.DropDownItems.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text));
            }
        }
    }
}
