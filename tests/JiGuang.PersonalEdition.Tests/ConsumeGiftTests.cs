/*
 * Drives the quick-sale, payment, consumption-log and ticket screens through their controls as a
 * user would, then checks what they show and what lands in the database. Each screen test starts
 * the main window behind a login and seeds members with GoldMember. It also opens a Dialogs helper
 * before the action, so the message boxes and dialogs that action opens are answered from inside
 * their modal loops. Messages collects every box text in order, and most asserts read it. The
 * ticket test needs no window: it draws onto a bitmap and checks where the horizontal rules land.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JiGuangPE.DBUtility;
using NPOI.HSSF.UserModel;
using Xunit;

namespace JiGuang.PersonalEdition.Tests
{
    public class ConsumeGiftTests
    {
        /// <summary>A gold level (discount 0.9, 2 points a yuan) and a member on it with card 8001.</summary>
        private static int GoldMember(string card, int state = 0)
        {
            // Adds the level row only when none exists yet, so a second call in the same test
            // reuses Tid 2 instead of inserting it again.
            if (DbHelperOleDb.GetSingle("SELECT Tid FROM MemberLevel WHERE LevelName = '金卡'") == null)
                DbHelperOleDb.ExecuteSql("INSERT INTO MemberLevel (Tid, LevelName, Discount, GetPoint) VALUES (2, '金卡', 0.9, 2)");
            int id = DialogTests.AddMember(card, "会员" + card);
            // Points the member at level 2 and stores state as Status; the first test passes 3 for
            // the card the swipe must refuse.
            DbHelperOleDb.ExecuteSql("UPDATE Member SET LevelID = 2, Status = " + state + " WHERE MemberID = " + id);
            return id;
        }

        private static void Swipe(Control swipe, string card)
        {
            // Fills the card box and clicks the swipe button; the result appears on the swipe
            // control's labels and properties.
            Dialogs.Field(swipe, "txtSwipeCardCode").Text = card;
            Dialogs.Click(swipe, "BtnSwipeCard");
        }

        [Fact]
        public void SwipedCardShowsTheMemberAndABlockedCardDoesNotPrice()
        {
            FormMain main = BehindLogin.Start();
            GoldMember("8001");
            GoldMember("8002", 3);
            using (Dialogs dialogs = new Dialogs())
            {
                BehindLogin.Menu(main, "快捷消费");
                UC.UCControl.UC_Swipe swipe = BehindLogin.Find<UC.Consume.UC_RapidCosume>(main, "UC_RapidCosume").uc_swipe;
                Swipe(swipe, "8001");
                // The Sex value '1' set by AddMember shows as 男, and the level's 0.9 discount is
                // shown as stored.
                Assert.Equal(new[] { "会员8001", "金卡", "0.9", "无限期", "男" }, new[] { "LabelName", "LabelCardLevel", "LabelDiscount", "LabelTime", "LabelSex" }.Select(l => Dialogs.Field(swipe, l).Text));
                Assert.True(swipe.IsSwipeCard);
                // Status 3 shows the lost-card message and leaves the control unswiped, with the
                // discount back at 1, so a blocked card never prices a sale.
                Swipe(swipe, "8002");
                Assert.Equal("该卡卡片已挂失！", dialogs.Messages.Single());
                Assert.False(swipe.IsSwipeCard);
                Assert.Equal(1d, swipe.CurrentDiscount);
                // An unknown card gives the not-found message, appended after the lost-card one.
                Swipe(swipe, "9999");
                Assert.Equal("该卡号不存在!", dialogs.Messages.Last());
                // a member whose level row is missing pays full price
                DbHelperOleDb.ExecuteSql("UPDATE Member SET LevelID = 9 WHERE MemberID = " + DialogTests.AddMember("8003", "会员8003"));
                Swipe(swipe, "8003");
                Assert.True(swipe.IsSwipeCard);
                Assert.Equal(1d, swipe.CurrentDiscount);

                // This handler runs when the advanced-search button opens the quick search;
                // picking 会员8001 there loads card 8001 as a swipe would.
                dialogs.On<UC.UCControl.Form_MemberQuickSearch>(f => { Dialogs.Field(f, "txtKey").Text = "会员8001"; Dialogs.Click(f, "btnQuery"); Dialogs.Click(f, "btnOk"); });
                Dialogs.Click(swipe, "BtnAdvanceSearch");
                Assert.Equal("8001", Dialogs.Field(swipe, "LabelCardCode").Text);
                // Ticking cash consume switches to a walk-in sale: the member ID becomes 0 and the
                // name label reads 散客.
                Dialogs.Check(swipe, "chkCashConsume", true);
                Assert.Equal(0, swipe.SwipeMember.ID);
                Assert.Equal("散客", Dialogs.Field(swipe, "LabelName").Text);
            }
            main.Dispose();
        }

        [Fact]
        public void QuickSaleIsDiscountedPaidFromTheBalanceAndPointsAdded()
        {
            FormMain main = BehindLogin.Start();
            int id = GoldMember("8001");
            using (Dialogs dialogs = new Dialogs())
            {
                BehindLogin.Menu(main, "快捷消费");
                UC.Consume.UC_RapidCosume sale = BehindLogin.Find<UC.Consume.UC_RapidCosume>(main, "UC_RapidCosume");
                // Before any card or amount is given, the pay button is refused with the
                // enter-cash message.
                Dialogs.Click(sale, "btn_Succeed");
                Assert.Equal("请输入现金！", dialogs.Messages.Single());
                Swipe(sale.uc_swipe, "8001");
                // Type raises KeyUp after setting the text, and that is what makes the screen fill
                // in the discounted amount and the points. The amount is 100 × 0.9 = 90, and the
                // points are 100 × 2 = 200, taken from the full amount rather than the discounted
                // one.
                Dialogs.Type(sale, "txt_TotalMoney", "100");
                Assert.Equal(new[] { "90", "200" }, new[] { Dialogs.Field(sale, "txt_Discount").Text, Dialogs.Field(sale, "txt_GetPoint").Text });
                // An empty discounted amount is refused before the pay dialog opens.
                Dialogs.Field(sale, "txt_Discount").Text = "";
                Dialogs.Click(sale, "btn_Succeed");
                Assert.Equal("请输入优惠金额！", dialogs.Messages.Last());
                Dialogs.Field(sale, "txt_Discount").Text = "90";
                // The pay dialog keeps 0.5 as change, so the real pay is 90 − 0.5 = 89.50, and
                // both values are formatted to two places.
                dialogs.On<UC.Consume.Form_Pay>(f => { Dialogs.Field(f, "txtKeepTheChange").Text = "0.5"; Dialogs.Click(f, "btnOk"); });
                Dialogs.Click(sale, "btn_Succeed");
                Assert.Equal(new[] { "0.50", "89.50" }, new[] { sale.KeepTheChange, sale.RealPay });
                // the ticket printed, then the card refreshed and the boxes cleared
                Assert.Equal("10.5", Dialogs.Field(sale.uc_swipe, "LabelBalance").Text);
                Assert.Equal("", Dialogs.Field(sale, "txt_TotalMoney").Text);
                Assert.Equal(2, dialogs.Messages.Count);
            }
            // Points go from 50 to 50 + 200 = 250, TotalPoint holds the 200 earned and TotalMoney
            // the 89.5 paid.
            Assert.Equal("10.5|250|200|89.5", BehindLogin.Value("SELECT RemainingSum || '|' || Point || '|' || TotalPoint || '|' || TotalMoney FROM Member WHERE MemberID = " + id));
            // The log row records the card, the discounted 90, the 89.5 paid, a first sale of the
            // day, and the balance before and after.
            Assert.Equal("8001|90|89.5|1|89.5|100|10.5", BehindLogin.Value("SELECT CustomerID || '|' || ConsumeMoney || '|' || RealPay || '|' || DailyConsumeCount || '|' || DailyConsumeMoney || '|' || BeforeConsumeMoney || '|' || AfterConsumeMoney FROM Admin_Consume"));
            main.Dispose();
        }

        [Fact]
        public void PaymentIsRefusedWhenTheBalanceOrTheCashIsShort()
        {
            // Runs without the main window: a fresh database and a login are enough for the pay
            // dialog shown on its own.
            BehindLogin.FreshDatabase();
            BehindLogin.LogIn();
            int id = GoldMember("8001");
            using (Dialogs dialogs = new Dialogs())
            {
                // The handler makes three attempts in one modal session. The default balance
                // payment fails on 150 > 100, cash of 100 is short of 150, and cash of 200 is
                // accepted.
                dialogs.On<UC.Consume.Form_Pay>(f =>
                {
                    Dialogs.Click(f, "btnOk");
                    Dialogs.Check(f, "rbCash", true);
                    Dialogs.Field(f, "txtCash").Text = "100";
                    Dialogs.Click(f, "btnOk");
                    Dialogs.Field(f, "txtCash").Text = "200";
                    Dialogs.Click(f, "btnOk");
                });
                // ShowDialog blocks until the handler closes the dialog; the timer inside Dialogs
                // reaches it through the modal loop.
                new UC.Consume.Form_Pay { MemberID = id, DiscountMoney = 150, GetPoint = 0 }.ShowDialog();
                Assert.Equal(new[] { "卡内余额不足，请充值或用现金支付！", "收到的现金不足！" }, dialogs.Messages);
            }
            // Paying in cash leaves the balance at 100, while TotalMoney still counts the 150.
            Assert.Equal("100|150", BehindLogin.Value("SELECT RemainingSum || '|' || TotalMoney FROM Member WHERE MemberID = " + id));
        }

        [Fact]
        public void ConsumptionLogIsFilteredShownWholeAndExported()
        {
            FormMain main = BehindLogin.Start();
            // Three log rows on different days, two on card 8001 and one on 9002, inserted
            // directly.
            DbHelperOleDb.ExecuteSql("INSERT INTO Admin_Consume (MemberID, CustomerID, CustomerName, ConsumeMoney, RealPay, OperateAdmin, ConsumeDate) VALUES "
                + "(1, '8001', '张三', 20, 20, '店长', '2024-05-01 10:00:00'), (1, '8001', '张三', 30, 30, '店长', '2024-05-03 10:00:00'), (2, '9002', '李四', 40, 40, '店长', '2024-05-02 09:00:00')");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            // OnFile makes the save dialog opened by the export choose this temp file.
            using (Dialogs dialogs = new Dialogs().OnFile(file))
            {
                BehindLogin.Menu(main, "消费记录");
                Control screen = BehindLogin.Find<UC.Consume.UC_ConsumeLog>(main, "UC_ConsumeLog");
                DataGridView grid = (DataGridView)Dialogs.Field(screen, "dgvConsumeLog");
                // Reads the grid as name:amount pairs so that filter results can be compared in
                // display order.
                Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["colCustomerName"].Value + ":" + r.Cells["colConsumeMoney"].Value).ToArray();
                Assert.Equal(3, rows().Length);
                Dialogs.Field(screen, "txtAccount").Text = "800";
                // An account filter of 800 matches both 8001 rows, listed newest first: 30 from
                // the 3rd, then 20 from the 1st.
                Dialogs.Click(screen, "btnQuery");
                Assert.Equal(new[] { "张三:30", "张三:20" }, rows());
                DateTimePicker start = (DateTimePicker)Dialogs.Field(screen, "dtpStart"), end = (DateTimePicker)Dialogs.Field(screen, "dtpEnd");
                start.Value = new DateTime(2024, 5, 2);
                end.Value = new DateTime(2024, 5, 3);
                // The pickers filter only while checked. With 2 to 3 May and the account filter
                // still set, only the 3rd's 8001 row remains, so the end day counts in full past
                // 10:00.
                start.Checked = end.Checked = true;
                Dialogs.Click(screen, "btnQuery");
                Assert.Equal(new[] { "张三:30" }, rows());
                Dialogs.Field(screen, "txtCustomerName").Text = "张";
                // Ticking all empties both text filters, as the next assert checks; unchecking the
                // dates then brings all three rows back.
                Dialogs.Check(screen, "chkAll", true);
                Assert.Equal("", Dialogs.Field(screen, "txtAccount").Text + Dialogs.Field(screen, "txtCustomerName").Text);
                start.Checked = end.Checked = false;
                Dialogs.Click(screen, "btnQuery");
                Assert.Equal(3, rows().Length);
                Dialogs.Click(screen, "btnExport");
                Assert.Equal("导出成功", dialogs.Messages.Single());
            }
            using (FileStream fs = File.OpenRead(file))
            {
                // The first row read back holds the titles, and LastRowNum is zero-based, so 3
                // means the title row plus three data rows.
                NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                Assert.Equal("操作时间|账户ID|消费金额", string.Join("|", sheet.GetRow(0).Cells.Take(3).Select(c => c.StringCellValue)));
                Assert.Equal(3, sheet.LastRowNum);
            }
            main.Dispose();
        }

        [Fact]
        public void SaleTicketIsDrawnWithItsRulesLevel()
        {
            // Sets the shared footer text before the ticket is drawn.
            JiGuangPE.Common.AppParameter.TicketFooter = "谢谢惠顾";
            using (Bitmap page = new Bitmap(320, 300))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                // The page and margin bounds both cover the whole 320 by 300 bitmap, so the ticket
                // draws at its own coordinates.
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(0, 0, 320, 300), new Rectangle(0, 0, 320, 300), new PageSettings());
                UC.UCHelper.PrintTicket_KS(new JiGuangPE.Common.TicketInfoKS("本店", "张三", "8001", "90", "200", "店长", "0.50", "89.50"), ref e);
                // Setting TICKET_PNG saves the drawn page to that path so it can be checked by
                // eye; otherwise nothing is written.
                string shot = Environment.GetEnvironmentVariable("TICKET_PNG");
                if (shot != null) page.Save(shot);
                // every rule is a horizontal line: its pixels at x=200 and x=100 lie on the same rows
                int[] rows100 = Enumerable.Range(0, 300).Where(y => page.GetPixel(100, y).B > 200 && page.GetPixel(100, y).R < 100).ToArray();
                int[] rows200 = Enumerable.Range(0, 300).Where(y => page.GetPixel(200, y).B > 200 && page.GetPixel(200, y).R < 100).ToArray();
                // Only rows 105, 205 and 280 are checked, so other blue rows may exist; each of
                // the three must be present, in that order.
                Assert.Equal(new[] { 105, 205, 280 }, rows200.Intersect(rows100).Where(y => y == 105 || y == 205 || y == 280));
            }
        }
    }
}
