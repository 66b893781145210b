/*
 * Checks that rows written under one table or column name are read back under another, and that a
 * log entry and the statements saved with it are committed together. Each test starts from
 * `BehindLogin.FreshDatabase()`, so members, levels and log rows never carry over between tests.
 * Members come from `DialogTests.AddMember`, and the expected values below build on what that
 * helper stores.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using JiGuangPE.DBUtility;
using Xunit;

namespace JiGuang.PersonalEdition.Tests
{
    public class SchemaTests
    {
        /// <summary>
        /// Adds a member through the shared helper, then moves it to the given level by its ID. The
        /// ID is returned so tests can read the member back.
        /// </summary>
        private static int AddMember(string card, int levelId)
        {
            int id = DialogTests.AddMember(card, "会员" + card);
            DbHelperOleDb.ExecuteSql("UPDATE Member SET LevelID = " + levelId + " WHERE MemberID = " + id);
            return id;
        }

        [Fact]
        public void WriteThroughAnotherNameIsReadUnderTheBaseName()
        {
            BehindLogin.FreshDatabase();
            // The member starts on level 1. With the assertions below, the member as added holds
            // 100 money and 50 points.
            int id = AddMember("8001", 1);
            // the recharge dialog's statement, through the name it uses
            DbHelperOleDb.ExecuteSql("update T_Member_Info set BalanceAccount=BalanceAccount+30,VipBalanceAccount=VipBalanceAccount+5,Point=Point+7 where Code='8001'");
            // The change must show up in three places: the business model read by ID, its Money
            // and Point fields, and JG_Member's Money column. For example, money 100 + 30 = 130
            // and points 50 + 7 = 57, so all these names must reach the same row.
            JiGuangPE.Model.Member member = new JiGuangPE.BLL.Member().GetModel(id);
            Assert.Equal(130m, member.Money);
            Assert.Equal(57m, member.Point);
            Assert.Equal("130", DbHelperOleDb.GetSingle("SELECT Money FROM JG_Member WHERE ID = " + id).ToString());
        }

        [Fact]
        public void LevelSavedOnTheLevelScreenIsOfferedAndShownUnderItsOtherNames()
        {
            BehindLogin.FreshDatabase();
            new JiGuangPE.BLL.MemberLevel().Add(new JiGuangPE.Model.MemberLevel { LevelName = "金卡", LevelMoney = 1000, LevelPoint = 100, GetPoint = 2, Discount = 0.9m });
            // A ComboBox not placed on a form has no BindingContext, so it would not build its
            // Items from a data source; one is supplied here.
            ComboBox levels = new ComboBox { BindingContext = new BindingContext() };
            JiGuangPE.BLL.MemberLevel.FillDropDownList(levels);
            // The new level is expected at index 1, behind one entry that is already listed, and
            // each item is a `DataRowView` of the bound table.
            DataRowView gold = (DataRowView)levels.Items[1];
            Assert.Equal("金卡", gold["LevelName"]);
            AddMember("8002", int.Parse(gold["LevelID"].ToString()));
            // The level saved with LevelName and Discount is read back through JG_MemberLevel as
            // Caption and Discount. It is joined on the member's LevelID, as the card-swipe query
            // does.
            DataRow swiped = DbHelperOleDb.Query("Select a.CardID, b.Caption AS LevelCaption, b.Discount AS LevelDiscount, b.PointScale from JG_Member a LEFT JOIN JG_MemberLevel b ON a.LevelID = b.ID where a.Isdel = 0 AND a.CardID = '8002'").Tables[0].Rows[0];
            Assert.Equal("金卡", swiped["LevelCaption"]);
            Assert.Equal(0.9m, decimal.Parse(swiped["LevelDiscount"].ToString()));
        }

        [Fact]
        public void SysLogAndItsStatementsCommitTogetherOrNotAtAll()
        {
            BehindLogin.FreshDatabase();
            JiGuangPE.Model.SysLog log = new JiGuangPE.Model.SysLog { MasterID = 1, ShopID = 1, KeyWord = "删除", Content = "c", CreateTime = "2024-01-01 00:00:00" };
            // Both the statement and the log row succeed, so the call returns true and exactly one
            // log row with this keyword exists.
            Assert.True(JiGuangPE.BLL.SysLog.AddSysLog(new ArrayList { "INSERT INTO Shop (ShopName) VALUES ('二店')" }, log));
            Assert.Equal("1", DbHelperOleDb.GetSingle("SELECT COUNT(*) FROM SysLog WHERE KeyWord = '删除'").ToString());

            // A new keyword tells this attempt's log row apart from the first one.
            log.KeyWord = "失败";
            // The second statement fails. The false result, plus the absence of both the second
            // shop and the log row, shows the whole batch is rolled back.
            Assert.False(JiGuangPE.BLL.SysLog.AddSysLog(new ArrayList { "INSERT INTO Shop (ShopName) VALUES ('三店')", "UPDATE NoSuchTable SET x = 1" }, log));
            Assert.Null(DbHelperOleDb.GetSingle("SELECT ID FROM Shop WHERE ShopName = '三店'"));
            Assert.Null(DbHelperOleDb.GetSingle("SELECT ID FROM SysLog WHERE KeyWord = '失败'"));
        }
    }
}
