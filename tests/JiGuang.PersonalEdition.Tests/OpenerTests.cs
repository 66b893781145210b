/*
 * Checks that menu entries open the right dialogs: member dialogs for the picked member, the SMS
 * template add and edit dialogs, the wildcard list and the permission tree. Handlers registered on
 * one Dialogs scope answer each form by its type as it opens, and the values they read are
 * asserted after the scope ends.
 */
using System.Linq;
using System.Windows.Forms;
using JiGuangPE.DBUtility;
using Xunit;

namespace JiGuang.PersonalEdition.Tests
{
    public class OpenerTests
    {
        [Fact]
        public void MemberMenuEntriesOpenTheirDialogForThePickedMember()
        {
            FormMain main = BehindLogin.Start();
            DialogTests.AddMember("8001", "张三");
            // Filled by the handlers; each stays null if its dialog never opens.
            string recharge = null, adjust = null, edit = null;
            using (Dialogs dialogs = new Dialogs())
            {
                // One quick-search handler answers all three menus, since each asks for the member
                // before its own dialog; each dialog handler reads one label or box and closes.
                dialogs.On<UC.UCControl.Form_MemberQuickSearch>(f => { Dialogs.Field(f, "txtKey").Text = "8001"; Dialogs.Click(f, "btnQuery"); Dialogs.Click(f, "btnOk"); })
                       .On<UC.Member.Form_Recharge>(f => { recharge = Dialogs.Field(f, "lb_CardNO").Text; f.Close(); })
                       .On<UC.Member.Form_BalancePointChange>(f => { adjust = Dialogs.Field(f, "labMemberName").Text; f.Close(); })
                       .On<UC.Member.Form_MemberEdit>(f => { edit = Dialogs.Field(f, "tbxCardID").Text; f.Close(); });
                BehindLogin.Menu(main, "会员充值");
                BehindLogin.Menu(main, "调整余额积分");
                BehindLogin.Menu(main, "修改会员资料");
            }
            Assert.Equal(new[] { "8001", "张三", "8001" }, new[] { recharge, adjust, edit });
            main.Dispose();
        }

        [Fact]
        public void TemplateIsAddedWithAWildcardThenChosenAndEdited()
        {
            FormMain main = BehindLogin.Start();
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.On<UC.ExtraService.Form_TempletAddEdit>(f =>
                {
                    Dialogs.Field(f, "textBox_Content").Text = "您好";
                    // The first save, without a name, gives the 'enter a name' message.
                    Dialogs.Click(f, "qqButton_Save");
                    Dialogs.Field(f, "textBox_Name").Text = "问候";
                    Label name = (Label)Dialogs.Field(f, "groupBox_Wildcard").Controls["label_Wildcard_姓名"];
                    ((TextBox)Dialogs.Field(f, "textBox_Content")).SelectionStart = 2;
                    // The label's protected OnClick is called through reflection to act as a
                    // click; the expected content shows it inserts {#姓名} at the caret.
                    name.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(name, new object[] { System.EventArgs.Empty });
                    Dialogs.Click(f, "qqButton_Save");
                });
                BehindLogin.Menu(main, "添加短信模板");
                Assert.Equal(new[] { "请输入名称!", "操作成功!" }, dialogs.Messages);
                Assert.Equal("您好{#姓名}", DbHelperOleDb.GetSingle("SELECT TempletContent FROM SmsTemplet WHERE TempletName = '问候'"));

                // The template chooser is a plain Form with one ListBox; selecting the first entry
                // and setting DialogResult to OK returns it as chosen.
                dialogs.On<Form>(chooser => { ListBox list = chooser.Controls.OfType<ListBox>().Single(); list.SelectedIndex = 0; chooser.DialogResult = DialogResult.OK; })
                       .On<UC.ExtraService.Form_TempletAddEdit>(f => { Dialogs.Field(f, "textBox_Content").Text += "，生日快乐"; Dialogs.Click(f, "qqButton_Save"); });
                BehindLogin.Menu(main, "修改短信模板");
                // The edit is read back from webt_sms_templet by title, while the add was checked
                // in SmsTemplet by name.
                Assert.Equal("您好{#姓名}，生日快乐", DbHelperOleDb.GetSingle("SELECT content FROM webt_sms_templet WHERE title = '问候'"));
            }
            main.Dispose();
        }

        [Fact]
        public void WildcardListShowsTheTokensTheSendsFill()
        {
            FormMain main = BehindLogin.Start();
            BehindLogin.Menu(main, "通配符说明");
            DataGridView grid = BehindLogin.Find<DataGridView>(main, "dataGridView1");
            Assert.Contains(new[] { "{#姓名}", "会员的姓名" }, grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells["col_ReplaceStr"].Value.ToString(), r.Cells["col_Remark"].Value.ToString() }));
            main.Dispose();
        }

        [Fact]
        public void AuthorityListShowsTheMenuTree()
        {
            FormMain main = BehindLogin.Start();
            string[] roots = null;
            using (Dialogs dialogs = new Dialogs())
            {
                dialogs.On<Form_AuthorityList>(f => { roots = ((TreeView)Dialogs.Field(f, "treeView1")).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray(); f.Close(); });
                BehindLogin.Menu(main, "权限列表");
            }
            // The six top-level nodes of the tree, in order.
            Assert.Equal(new[] { "会员管理", "消费管理", "礼品管理", "报表查询", "系统设置", "短信管理" }, roots);
            main.Dispose();
        }
    }
}
