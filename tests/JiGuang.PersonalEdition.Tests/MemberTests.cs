/*
 * Exercises the member setup screens hosted in the main window: member levels, custom member
 * fields and the recharge log. Each test opens a screen by its menu caption, finds it as a control
 * by name, and drives its text boxes, grids and menu strip items directly. A Dialogs scope
 * collects the message boxes in order, and results are checked both in those messages and in the
 * tables read back through SQL.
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
    public class MemberTests
    {
        /// <summary>
        /// Fills the five level inputs and saves; any refusal shows up as a message in the caller's
        /// Dialogs scope.
        /// </summary>
        private static void FillLevel(Control screen, string name, string money, string point, string getPoint, string discount)
        {
            Dialogs.Field(screen, "txtLevelName").Text = name;
            Dialogs.Field(screen, "txtLevelMoney").Text = money;
            Dialogs.Field(screen, "txtLevelPoint").Text = point;
            Dialogs.Field(screen, "txtGetPoint").Text = getPoint;
            Dialogs.Field(screen, "txtDiscount").Text = discount;
            Dialogs.Click(screen, "btnSave");
        }

        [Fact]
        public void LevelsAreAddedEditedAndDeletedUnlessAMemberUsesThem()
        {
            FormMain main = BehindLogin.Start();
            using (Dialogs dialogs = new Dialogs())
            {
                BehindLogin.Menu(main, "会员等级");
                Control screen = BehindLogin.Find<UC.Member.UC_MemberLevel>(main, "UC_MemberLevel");
                DataGridView grid = (DataGridView)Dialogs.Field(screen, "dgvData");
                // The grid selection is cleared before ReturnMenuStrip; the saves that follow are
                // all reported as adds, not edits.
                grid.ClearSelection();
                Dialogs.ClickItem(screen, "ReturnMenuStrip");
                FillLevel(screen, "金卡", "1000", "100", "2", "0.9");
                // Refused: its 100 points repeat the first level's point value.
                FillLevel(screen, "铁卡", "300", "100", "1", "0.9");
                // Refused: its 1000 repeats the first level's money value; only values are
                // compared here, and this name is saved on the next line.
                FillLevel(screen, "银卡", "1000", "50", "1", "0.95");
                FillLevel(screen, "银卡", "500", "50", "1", "0.95");
                // Refused: discount 1.5 lies outside 0 to 1.
                FillLevel(screen, "铜卡", "200", "", "1", "1.5");
                Assert.Equal(new[] { "添加成功！", "所需累计积分值重复，请更换别的值", "所需累计消费金额值重复，请更换别的值", "添加成功！", "会员优惠折扣不是有效数值，值介于0~1之间" }, dialogs.Messages);
                Assert.Equal("100", BehindLogin.Value("SELECT LevelPoint FROM MemberLevel WHERE LevelName = '金卡'"));

                Dialogs.SelectRow(grid, "LevelName", "金卡");
                // Editing loads the selected level back into the inputs, checked through its money
                // field.
                Dialogs.ClickItem(screen, "EditMenuStrip");
                Assert.Equal("1000", Dialogs.Field(screen, "txtLevelMoney").Text);
                Dialogs.Field(screen, "txtDiscount").Text = "0.8";
                Dialogs.Click(screen, "btnSave");
                Assert.Equal("修改成功！", dialogs.Messages.Last());
                Assert.Equal("0.8", BehindLogin.Value("SELECT Discount FROM MemberLevel WHERE LevelName = '金卡'"));

                string gold = BehindLogin.Value("SELECT Tid FROM MemberLevel WHERE LevelName = '金卡'");
                // A member now holds the 金卡 level, so deleting it is refused with a message naming
                // its Tid.
                DbHelperOleDb.ExecuteSql("INSERT INTO Member (CardID, Name, LevelID) VALUES ('8001', '张三', " + gold + ")");
                Dialogs.SelectRow(grid, "LevelName", "金卡");
                Dialogs.ClickItem(screen, "DeleteMenuStrip");
                Assert.Equal("编号为：" + gold + "的会员等级正在被使用，不能删除！", dialogs.Messages.Last());

                // Ticks the row's EditCol check cell, which btnDelAll uses to pick the rows for
                // bulk deletion.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["LevelName"].Value.ToString() == "银卡").Cells["EditCol"].Value = true;
                Dialogs.Click(screen, "btnDelAll");
                Assert.Equal("删除成功！", dialogs.Messages.Last());
                // What remains: the level the fresh database starts with and the level still in
                // use.
                Assert.Equal(new[] { "普通会员", "金卡" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["LevelName"].Value.ToString()));
            }
            main.Dispose();
        }

        [Fact]
        public void CustomFieldsOfEachTypeAreAddedEditedAndDeleted()
        {
            FormMain main = BehindLogin.Start();
            using (Dialogs dialogs = new Dialogs())
            {
                BehindLogin.Menu(main, "会员自定义字段");
                Control screen = BehindLogin.Find<UC.Member.UC_MemberCustomField>(main, "UC_MemberCustomField");
                ComboBox type = (ComboBox)Dialogs.Field(screen, "drp_type");
                // Fills name, column, type and options, then saves; the column is typed as a bare
                // number and stored as Field plus that number (Field1, Field3 below).
                Action<string, string, string, string> add = (name, column, fieldType, options) =>
                {
                    Dialogs.Field(screen, "tb_fieldName").Text = name;
                    Dialogs.Field(screen, "tb_field").Text = column;
                    type.SelectedValue = fieldType;
                    Dialogs.Field(screen, "tb_fieldValue").Text = options;
                    Dialogs.Click(screen, "btn_save");
                };
                add("爱好", "1", "STRING", "");
                add("入会日期", "2", "DATETIME", "");
                // A list field without options is refused; the same name and column succeed once
                // options are given.
                add("血型", "3", "LIST", "");
                add("血型", "3", "LIST", "A|B|O");
                Assert.Equal(new[] { "添加成功", "添加成功", "请先输入[单选项内容]", "添加成功" }, dialogs.Messages);
                Assert.True(Dialogs.Field(screen, "tb_fieldValue").Enabled);

                DataGridView grid = (DataGridView)Dialogs.Field(screen, "dgv_field");
                Dialogs.SelectRow(grid, "FieldName", "爱好");
                Dialogs.ClickItem(screen, "tsmi_update");
                // While editing, the column box is disabled so an existing field's column can't
                // change; after the delete below it is enabled again.
                Assert.False(Dialogs.Field(screen, "tb_field").Enabled);
                Dialogs.Field(screen, "tb_fieldName").Text = "兴趣爱好";
                Dialogs.Click(screen, "btn_save");
                Dialogs.SelectRow(grid, "FieldName", "入会日期");
                Dialogs.ClickItem(screen, "tsmi_delete");
                Assert.True(Dialogs.Field(screen, "tb_field").Enabled);
                // Skip(4) passes over the four add messages; the delete asks for confirmation
                // before its success notice.
                Assert.Equal(new[] { "修改成功", "确认永久删除这条自定义字段吗？如果该字段数据已经被输入后续操作会影响数据的读取。", "删除成功" }, dialogs.Messages.Skip(4));
                Assert.Equal(new[] { "兴趣爱好|Field1|STRING|", "血型|Field3|LIST|A|B|O" },
                    DbHelperOleDb.Query("SELECT FieldName || '|' || Field || '|' || FieldType || '|' || Remark FROM CustomField ORDER BY ID").Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            }
            main.Dispose();
        }

        [Fact]
        public void RechargeLogIsFilteredByCardAmountAndDate()
        {
            FormMain main = BehindLogin.Start();
            int zhang = DialogTests.AddMember("8001", "张三");
            int li = DialogTests.AddMember("9002", "李四");
            // Three recharges on three different days: two for the first member and one for the
            // second.
            DbHelperOleDb.ExecuteSql(string.Format("INSERT INTO T_Member_Recharge (MemberID, SAmount, PAmount, Originator, CreateDate) VALUES ({0}, 50, 0, '1', '2024-05-01 10:00:00'), ({0}, 200, 20, '1', '2024-05-03 10:00:00'), ({1}, 300, 0, '1', '2024-05-02 10:00:00')", zhang, li));
            BehindLogin.Menu(main, "会员充值记录");
            Control screen = BehindLogin.Find<UC.Member.UC_MemberRechargeLog>(main, "UC_MemberRechargeLog");
            DataGridView grid = (DataGridView)Dialogs.Field(screen, "dataGridView1");
            // Column1 holds the card number and Column3 the amount, as the expected values show.
            Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Column1"].Value + ":" + r.Cells["Column3"].Value).ToArray();
            Assert.Equal(3, rows().Length);
            // A card fragment and a lower bound: only the 200 recharge on card 8001 is above 100
            // and matches the fragment.
            Dialogs.Field(screen, "txtMaNo").Text = "800";
            Dialogs.Field(screen, "txtMoney").Text = "100";
            ((ComboBox)Dialogs.Field(screen, "cboOption")).SelectedItem = ">";
            Dialogs.Click(screen, "btnQuery");
            Assert.Equal(new[] { "8001:200" }, rows());
            // Text filters are cleared so only the date range applies next.
            Dialogs.Field(screen, "txtMaNo").Text = "";
            Dialogs.Field(screen, "txtMoney").Text = "";
            DateTimePicker start = (DateTimePicker)Dialogs.Field(screen, "dtpStartDate");
            start.Value = new DateTime(2024, 5, 2);
            // Both pickers are set to Checked along with their values; the range covers the second
            // and third days.
            start.Checked = true;
            DateTimePicker end = (DateTimePicker)Dialogs.Field(screen, "dtpEndDate");
            end.Value = new DateTime(2024, 5, 3);
            end.Checked = true;
            Dialogs.Click(screen, "btnQuery");
            // The record at ten o'clock on the end day is kept, so the end bound covers that whole
            // day; the first-day record drops out.
            Assert.Equal(new[] { "9002:300", "8001:200" }, rows());
            main.Dispose();
        }
    }
}
