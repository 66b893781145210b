/*
 * Checks the data helper directly against a fresh SQLite file. It tests that the file is built
 * from the schema on first use, that a batch rolls back as a whole, that Access-style SQL runs,
 * and that the paging helper picks the right rows.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using JiGuangPE.DBUtility;
using Xunit;

namespace JiGuang.PersonalEdition.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void DataFileIsCreatedFromTheSchemaAndQueried()
        {
            string file = BehindLogin.FreshDatabase();
            // FreshDatabase returns the path without creating the file; the first query creates
            // and fills it, including the 本店 shop row.
            Assert.False(File.Exists(file));
            DataTable shops = DbHelperOleDb.Query("SELECT ShopName FROM Shop").Tables[0];
            Assert.True(File.Exists(file));
            Assert.Equal("本店", shops.Rows[0]["ShopName"]);
        }

        [Fact]
        public void TransactionRollsBackWhenAStatementFails()
        {
            BehindLogin.FreshDatabase();
            ArrayList sql = new ArrayList { "INSERT INTO Shop (ShopName) VALUES ('二店')", "INSERT INTO NoSuchTable VALUES (1)" };
            // The second statement fails on a missing table, so the first insert must be undone
            // too.
            Assert.ThrowsAny<Exception>(() => DbHelperOleDb.ExecuteSqlTran(sql));
            Assert.Null(DbHelperOleDb.GetSingle("SELECT ID FROM Shop WHERE ShopName = '二店'"));
        }

        [Fact]
        public void AccessFormsRunOnSqlite()
        {
            BehindLogin.FreshDatabase();
            DbHelperOleDb.ExecuteSql("INSERT INTO SysLog (KeyWord, CreateTime) VALUES ('a', '2024-03-01 10:00:00')");
            // TOP 1 and the #date# literal are Access syntax that must still run on the SQLite
            // file.
            Assert.Equal("a", DbHelperOleDb.GetSingle("SELECT TOP 1 KeyWord FROM SysLog WHERE CreateTime >= #2024-03-01# ORDER BY ID"));
        }

        [Fact]
        public void PagingReturnsTheRequestedPageInKeyOrder()
        {
            BehindLogin.FreshDatabase();
            for (int i = 1; i <= 25; i++) DbHelperOleDb.ExecuteSql("INSERT INTO SysLog (KeyWord) VALUES ('k" + i + "')");
            // With 12 rows a page, 25 rows give pages of 12, 12 and 1, so page 3 holds only k25.
            DataTable page3 = DbHelperOleDb.Query(FastPaging.Paging(12, 3, 25, "*", "ID", "SysLog", true, "")).Tables[0];
            Assert.Equal(1, page3.Rows.Count);
            Assert.Equal("k25", page3.Rows[0]["KeyWord"]);
            // In descending order with k25 filtered out, the 24 rows left fill page 1 with 12,
            // starting from k24.
            DataTable newest = DbHelperOleDb.Query(FastPaging.Paging(12, 1, 25, "*", "ID", "SysLog", false, "KeyWord <> 'k25'")).Tables[0];
            Assert.Equal(12, newest.Rows.Count);
            Assert.Equal("k24", newest.Rows[0]["KeyWord"]);
        }
    }
}
