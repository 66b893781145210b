using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JiGuangPE.DBUtility;
using Xunit;

namespace JiGuang.PersonalEdition.Tests
{
    public class SmsTests : IClassFixture<SmsProvider>
    {
        private readonly SmsProvider provider;

        public SmsTests(SmsProvider provider)
        {
            this.provider = provider;
        }

        /// <summary>FormMain behind the login with this SMS key stored, and the send screen open.</summary>
        private UserControl OpenSendScreen(out FormMain main, string key)
        {
            BehindLogin.FreshDatabase();
            DbHelperOleDb.ExecuteSql("UPDATE AppParameter SET CustomKey = '" + JiGuangPE.Common.DEncrypt.DEncrypt.Encrypt(key) + "'");
            BehindLogin.LogIn();
            main = new FormMain();
            main.Show();
            BehindLogin.Menu(main, "发送短信");
            return BehindLogin.Find<UC.ExtraService.UC_SendSms>(main, "UC_SendSms");
        }

        [Fact]
        public void TypedNumbersAreSentOnceTheKeyHasCreditAndLogged()
        {
            // A freshly issued key has balance 0, so the first send must be refused.
            provider.IssueKey("K-TYPED");
            FormMain main;
            UserControl sms = OpenSendScreen(out main, "K-TYPED");
            Assert.Equal("短信余额统计：0", Dialogs.Field(sms, "LblRemainSmsCount").Text);
            using (Dialogs dialogs = new Dialogs())
            {
                Dialogs.Field(sms, "txtMobiles").Text = "13800000001;13800000002";
                Dialogs.Field(sms, "txtSmsContent").Text = "本周会员日{#姓名}";
                Dialogs.Click(sms, "QQButtonSendSms");
                // Refused for lack of balance. The later check of `Sent()` confirms nothing went
                // out on this attempt.
                Assert.Equal(new[] { "短信余额不足，请充值后再试!" }, dialogs.Messages);

                provider.SetBalance("K-TYPED", 10);
                Dialogs.Click(sms, "QQButtonSendSms");
                // Two typed numbers with a balance of 10 give two sent, zero failed and two
                // charged.
                Assert.Equal("成功发送短信【2】条，发送失败【0】条，共扣费【2】条", dialogs.Messages[1]);
            }
            // Fields 3 and 4 are mobile and text. For typed numbers the name wildcard is replaced
            // by nothing.
            Assert.Equal(new[] { "13800000001 本周会员日", "13800000002 本周会员日" }, provider.Sent().Where(s => s[1] == "K-TYPED").Select(s => s[3] + " " + s[4]));
            // Typed numbers are logged as general SMS with MemberID 0, one row per number.
            Assert.Equal("2", DbHelperOleDb.GetSingle("SELECT COUNT(*) FROM SmsLog WHERE SmsLogType = '通用短信' AND MemberID = 0").ToString());
            main.Dispose();
        }

        [Fact]
        public void MistypedNumberIsReportedAndNothingIsSent()
        {
            provider.IssueKey("K-MISTYPED");
            provider.SetBalance("K-MISTYPED", 10);
            FormMain main;
            UserControl sms = OpenSendScreen(out main, "K-MISTYPED");
            using (Dialogs dialogs = new Dialogs())
            {
                // The second number has only 7 digits and is rejected.
                Dialogs.Field(sms, "txtMobiles").Text = "13800000001;1380000";
                Dialogs.Field(sms, "txtSmsContent").Text = "你好";
                Dialogs.Click(sms, "QQButtonSendSms");
                Assert.Equal(new[] { "手机号【1380000】不是正确的手机格式" }, dialogs.Messages);
            }
            // The valid first number is not sent either, so the numbers are checked before any
            // message goes out.
            Assert.Empty(provider.Sent().Where(s => s[1] == "K-MISTYPED"));
            main.Dispose();
        }

        [Fact]
        public void KeyTheProviderDoesNotListDisablesSending()
        {
            FormMain main;
            UserControl sms = OpenSendScreen(out main, "K-UNKNOWN");
            Assert.False(Dialogs.Field(sms, "QQButtonSendSms").Enabled);
            Assert.False(Dialogs.Field(sms, "QQButtonSendMessage").Enabled);
            main.Dispose();
        }

        [Fact]
        public void ListedMembersGetTheirOwnWildcardsFilledAndLogged()
        {
            provider.IssueKey("K-MEMBERS");
            provider.SetBalance("K-MEMBERS", 10);
            FormMain main;
            UserControl sms = OpenSendScreen(out main, "K-MEMBERS");
            // The members are added after the screen opens. They are picked up by the query run
            // below.
            int zhang = DialogTests.AddMember("8001", "张三");
            int li = DialogTests.AddMember("8002", "李四");
            using (Dialogs dialogs = new Dialogs())
            {
                ((TabControl)Dialogs.Field(sms, "qqTabControl1")).SelectedIndex = 1;
                Dialogs.Click(sms, "QQButtonQuery");
                Dialogs.Field(sms, "txtMessage").Text = "{#姓名}您好，卡号{#卡号}余额{#余额}";
                Dialogs.Click(sms, "QQButtonSendMessage");
                Assert.Equal("成功发送短信【2】条，发送失败【0】条，共扣费【2】条", dialogs.Messages.Single());
            }
            // Field 2 is the member ID. Name, card number and balance are filled in for each
            // member, and both members show a balance of 100.
            Assert.Equal(new[] { zhang + " 张三您好，卡号8001余额100", li + " 李四您好，卡号8002余额100" },
                provider.Sent().Where(s => s[1] == "K-MEMBERS").Select(s => s[2] + " " + s[4]));
            Assert.Equal("2", DbHelperOleDb.GetSingle("SELECT COUNT(*) FROM SmsLog WHERE SmsLogType = '会员短信' AND MemberID IN (" + zhang + "," + li + ")").ToString());
            // The member tab's balance label is refreshed after sending: 10 − 2 = 8.
            Assert.Equal("短信余额统计：8", Dialogs.Field(sms, "LblRemainSmsCountMember").Text);
            main.Dispose();
        }

        [Fact]
        public void NumbersImportedFromATextFileAreAddedToTheBox()
        {
            FormMain main;
            UserControl sms = OpenSendScreen(out main, "K-IMPORT");
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllLines(file, new[] { "13800000001", "13800000002" });
            Dialogs.Field(sms, "txtMobiles").Text = "13900000000";
            // The `Dialogs` set up with `OnFile(file)` is expected to supply this path when the
            // screen asks for a file.
            using (Dialogs dialogs = new Dialogs().OnFile(file))
            {
                LinkLabel link = (LinkLabel)Dialogs.Field(sms, "LLImportNumber");
                // OnLinkClicked is protected, so it is invoked by reflection on the first link to
                // raise LinkClicked as a real click would.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            }
            // Imported numbers are appended after the existing text, with each number joined by a
            // semicolon.
            Assert.Equal("13900000000;13800000001;13800000002", Dialogs.Field(sms, "txtMobiles").Text);
            main.Dispose();
        }
    }
}
