/*
 * Drives the gift list and gift exchange screens through their dialogs and grids, then checks
 * member points, stock and the logs in the database. Fill and Choose build handlers for the
 * add/edit and chooser dialogs, and SetNumber edits a quantity cell the way the grid's own edit
 * end would. OpenExchange starts each exchange test from a fresh database with a member swiped and
 * three gifts in stock. The arithmetic in the asserts therefore starts from 120 points and stocks
 * of 5, 3 and 9.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using JiGuangPE.DBUtility;
using Xunit;

namespace JiGuang.PersonalEdition.Tests
{
    public class GiftTests
    {
        private static Action<UC.Gift.Form_GiftAddEdit> Fill(string name, string code, string point, string number)
        {
            return f =>
            {
                Dialogs.Field(f, "txt_GiftName").Text = name;
                Dialogs.Field(f, "txt_GiftCode").Text = code;
                Dialogs.Field(f, "txt_Point").Text = point;
                Dialogs.Field(f, "txt_Number").Text = number;
                Dialogs.Click(f, "btn_Ok");
                // A refused save leaves the dialog open; closing it lets the next menu click open
                // a new one.
                if (!f.IsDisposed && f.Visible) f.Close();
            };
        }

        [Fact]
        public void GiftsAreAddedEditedAndDeletedFromTheList()
        {
            FormMain main = BehindLogin.Start();
            using (Dialogs dialogs = new Dialogs())
            {
                BehindLogin.Menu(main, "礼品列表");
                Control screen = BehindLogin.Find<UC.Gift.UC_AddGift>(main, "UC_AddGift");
                DataGridView grid = (DataGridView)Dialogs.Field(screen, "pDataGrid");
                Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["礼品名"].Value + "|" + r.Cells["礼品编号"].Value + "|" + r.Cells["库存"].Value + "|" + r.Cells["兑换积分"].Value).ToArray();
                // The first three entries each break one rule (an empty code, a non-numeric point
                // value, stock over 32767) and are refused. The last three are saved, and a
                // handler is registered before each add so that each dialog gets its own values.
                foreach (var gift in new[] { Fill("水杯", "", "10", "5"), Fill("水杯", "G1", "十", "5"), Fill("水杯", "G1", "10", "40000"), Fill("水杯", "G1", "10", "5"), Fill("雨伞", "G2", "30", "3"), Fill("毛巾", "G3", "5", "9") })
                {
                    dialogs.On(gift);
                    Dialogs.ClickItem(screen, "mnuAdd");
                }
                Assert.Equal(new[] { "礼品编码不能为空！", "礼品积分必须为数字！", "礼品库存必须为不大于32767的整数！" }, dialogs.Messages.Take(3));
                // Rows read name, code, stock, then points, so 水杯 shows stock 5 and 10 points.
                Assert.Equal(new[] { "水杯|G1|5|10", "雨伞|G2|3|30", "毛巾|G3|9|5" }, rows());

                Dialogs.SelectRow(grid, "礼品名", "雨伞");
                // Editing the selected 雨伞 row to 25 points and stock 4 changes only that row.
                dialogs.On(Fill("雨伞", "G2", "25", "4"));
                Dialogs.ClickItem(screen, "mnuModify");
                Assert.Equal(new[] { "水杯|G1|5|10", "雨伞|G2|4|25", "毛巾|G3|9|5" }, rows());

                Dialogs.SelectRow(grid, "礼品名", "毛巾");
                // Two deletes run: the list delete on the selected 毛巾 row, then the bulk delete of
                // rows ticked in the disable column, here the first row, 水杯.
                Dialogs.ClickItem(screen, "mnuListDelete");
                grid.Rows.Cast<DataGridViewRow>().First().Cells["disable"].Value = true;
                Dialogs.ClickItem(screen, "mnuDelete");
                Assert.Equal(new[] { "雨伞|G2|4|25" }, rows());
            }
            main.Dispose();
        }

        /// <summary>The exchange screen with member 8001 (120 points, password 000000) swiped and two gifts in stock.</summary>
        private static UC.Gift.UC_ExchangeGifts OpenExchange(out FormMain main, out int member, bool consumePassword)
        {
            BehindLogin.FreshDatabase();
            // The consume password switch is set before login and before the main window opens.
            if (consumePassword) DbHelperOleDb.ExecuteSql("UPDATE AppParameter SET EnableConsumePwd = 1");
            BehindLogin.LogIn();
            main = new FormMain();
            main.Show();
            member = DialogTests.AddMember("8001", "张三");
            DbHelperOleDb.ExecuteSql("UPDATE Member SET Point = 120 WHERE MemberID = " + member);
            // Gift IDs are fixed so the stock check can read the gifts in ID order.
            DbHelperOleDb.ExecuteSql("INSERT INTO Gift (ID, GiftName, GiftCode, Point, Number) VALUES (1, '水杯', 'G1', 10, 5), (2, '雨伞', 'G2', 30, 3), (3, '毛巾', 'G3', 5, 9)");
            BehindLogin.Menu(main, "礼品兑换");
            UC.Gift.UC_ExchangeGifts screen = BehindLogin.Find<UC.Gift.UC_ExchangeGifts>(main, "UC_ExchangeGifts");
            // Swipes card 8001 on the screen's own swipe control so the exchange is charged to
            // that member.
            Dialogs.Field(screen.uc_swipe, "txtSwipeCardCode").Text = "8001";
            Dialogs.Click(screen.uc_swipe, "BtnSwipeCard");
            return screen;
        }

        private static void Choose(Dialogs dialogs, Control screen, params string[] gifts)
        {
            dialogs.On<UC.Gift.Form_ChooseGift>(f =>
            {
                DataGridView grid = (DataGridView)Dialogs.Field(f, "dgvGift");
                // Ticks exactly the named gifts and clears every other row before confirming.
                foreach (DataGridViewRow row in grid.Rows) row.Cells["IsChecked"].Value = gifts.Contains(row.Cells["GiftName"].Value.ToString());
                Dialogs.Click(f, "btnOk");
            });
            Dialogs.Click(screen, "btn_chooseGift");
        }

        private static void SetNumber(DataGridView grid, int row, int number)
        {
            grid.Rows[row].Cells["Number"].Value = number;
            // Raises CellEndEdit by reflection, as ending an edit would, so the row recomputes its
            // points from the new number.
            grid.GetType().GetMethod("OnCellEndEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.Columns["Number"].Index, row) });
        }

        [Fact]
        public void ExchangeDeductsPointsLowersStockAndLogsIt()
        {
            FormMain main;
            int member;
            UC.Gift.UC_ExchangeGifts screen = OpenExchange(out main, out member, false);
            DataGridView grid = (DataGridView)Dialogs.Field(screen, "dgv_exchange");
            using (Dialogs dialogs = new Dialogs())
            {
                Choose(dialogs, screen, "水杯", "雨伞", "毛巾");
                // 水杯 becomes 3 × 10 = 30 points and 毛巾 0 × 5 = 0; the ticked 雨伞 row is then
                // removed by the batch delete.
                SetNumber(grid, 0, 3);
                SetNumber(grid, 2, 0);
                grid.Rows[1].Cells["IsChecked"].Value = true;
                Dialogs.Click(screen, "btn_batchDelete");
                Assert.Equal(new[] { "水杯:3:30", "毛巾:0:0" }, screen.ExchangeDataTable.Rows.Cast<DataRow>().Select(r => r["GiftName"] + ":" + r["Number"] + ":" + r["Point"]));
                Dialogs.Click(screen, "btn_confirm");
                // Confirm prompts start with 确定 and are answered Yes by default. What remains is
                // an operator warning and the success message, after which the list empties.
                Assert.Equal(new[] { "操作人 :总管理平台 ，可能正在私自兑换门店会员礼品", "兑换成功" }, dialogs.Messages.Where(m => !m.StartsWith("确定")));
                Assert.Equal(0, screen.ExchangeDataTable.Rows.Count);
            }
            // Points go from 120 to 120 − 30 = 90, with the old 120 kept as LastPoint.
            Assert.Equal("90|120", BehindLogin.Value("SELECT Point || '|' || LastPoint FROM Member WHERE MemberID = " + member));
            // Only 水杯's stock drops, 5 − 3 = 2; the zero-quantity 毛巾 row leaves its 9 untouched.
            Assert.Equal("2|3|9", BehindLogin.Value("SELECT group_concat(Number, '|') FROM (SELECT Number FROM Gift ORDER BY ID)"));
            Assert.Equal("水杯:3:30", BehindLogin.Value("SELECT GiftName || ':' || Number || ':' || Point FROM CustomerGiftGet WHERE CustomerID = " + member + " AND Number > 0"));
            // The points log records the 30 spent and the 90 left.
            Assert.Equal("30|90|积分兑换礼品", BehindLogin.Value("SELECT Amount || '|' || Balance || '|' || ActionType FROM T_Member_Point WHERE MemberID = " + member));
            main.Dispose();
        }

        [Fact]
        public void ExchangeNeedsEnoughPointsStockAndTheConsumePassword()
        {
            FormMain main;
            int member;
            UC.Gift.UC_ExchangeGifts screen = OpenExchange(out main, out member, true);
            DataGridView grid = (DataGridView)Dialogs.Field(screen, "dgv_exchange");
            using (Dialogs dialogs = new Dialogs())
            {
                Choose(dialogs, screen, "雨伞");
                // 5 × 30 = 150 exceeds both the 120 points and the stock of 3; the points message
                // comes, so points are checked before stock.
                SetNumber(grid, 0, 5);
                Dialogs.Click(screen, "btn_confirm");
                // 4 × 30 = 120 is affordable, but 4 exceeds the stock of 3.
                SetNumber(grid, 0, 4);
                Dialogs.Click(screen, "btn_confirm");
                SetNumber(grid, 0, 2);
                // At 2 × 30 = 60 the password dialog opens; closing it cancels with no message and
                // no change.
                dialogs.On<UC.Gift.Form_CheckConsumePwd>(f => f.Close());
                Dialogs.Click(screen, "btn_confirm");
                // A wrong password is refused, and the points stay at 120.
                dialogs.On<UC.Gift.Form_CheckConsumePwd>(f => { Dialogs.Field(f, "txtPwd").Text = "123456"; Dialogs.Click(f, "btnOk"); });
                Dialogs.Click(screen, "btn_confirm");
                Assert.Equal("120", BehindLogin.Value("SELECT Point FROM Member WHERE MemberID = " + member));
                dialogs.On<UC.Gift.Form_CheckConsumePwd>(f => { Dialogs.Field(f, "txtPwd").Text = "000000"; Dialogs.Click(f, "btnOk"); });
                Dialogs.Click(screen, "btn_confirm");
                Assert.Equal(new[] { "会员积分不足", "雨伞库存不足,不能赠送", "消费密码错误", "兑换成功" }, dialogs.Messages.Where(m => !m.StartsWith("操作人")));
            }
            // The right password completes the exchange: 120 − 60 = 60.
            Assert.Equal("60", BehindLogin.Value("SELECT Point FROM Member WHERE MemberID = " + member));
            main.Dispose();
        }
    }
}
