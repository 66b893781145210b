/*
 * Reads and writes Gift rows one at a time by ID, and also deletes in batches. Add and Update
 * share the parameter array built by Parameters. The batch delete borrows MemberLevel.IdList to
 * turn comma-separated input into plain integers before they go into the IN clause.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using JiGuangPE.DBUtility;

namespace JiGuangPE.BLL
{
    /// <summary>
    /// 礼品
    /// </summary>
    public class Gift : IDisposable
    {
        public Model.Gift GetModel(int ID)
        {
            DataTable dt = DbHelperOleDb.Query("SELECT * FROM Gift WHERE ID = @ID", new SqliteParameter("@ID", ID)).Tables[0];
            // A missing ID yields null rather than an exception. For a present row, a NULL Point,
            // Number, ShopID or IsDel makes its parse throw.
            if (dt.Rows.Count == 0) return null;
            DataRow row = dt.Rows[0];
            return new Model.Gift
            {
                ID = ID,
                GiftName = row["GiftName"].ToString(),
                GiftCode = row["GiftCode"].ToString(),
                Point = decimal.Parse(row["Point"].ToString()),
                Number = short.Parse(row["Number"].ToString()),
                CreateTime = row["CreateTime"].ToString(),
                ShopID = int.Parse(row["ShopID"].ToString()),
                Photo = row["Photo"].ToString(),
                IsDel = int.Parse(row["IsDel"].ToString())
            };
        }

        public bool Add(Model.Gift model)
        {
            // The INSERT names no ID column, so the trailing @ID parameter is not used here.
            return DbHelperOleDb.ExecuteSql("INSERT INTO Gift (GiftName, GiftCode, Point, Number, CreateTime, ShopID, Photo, IsDel) VALUES (@GiftName, @GiftCode, @Point, @Number, @CreateTime, @ShopID, @Photo, @IsDel)",
                Parameters(model)) > 0;
        }

        public bool Update(Model.Gift model)
        {
            // Every column, including CreateTime, is overwritten from the model. The row is chosen
            // by model.ID.
            return DbHelperOleDb.ExecuteSql("UPDATE Gift SET GiftName = @GiftName, GiftCode = @GiftCode, Point = @Point, Number = @Number, CreateTime = @CreateTime, ShopID = @ShopID, Photo = @Photo, IsDel = @IsDel WHERE ID = @ID",
                Parameters(model)) > 0;
        }

        public bool Delete(int ID)
        {
            return DbHelperOleDb.ExecuteSql("DELETE FROM Gift WHERE ID = @ID", new SqliteParameter("@ID", ID)) > 0;
        }

        /// <summary>批量删除，IDlist 为逗号分隔的编号</summary>
        public bool DeleteList(string IDlist)
        {
            // "1, 2,3" becomes IN (1,2,3). An empty entry or a non-number makes IdList throw
            // before any SQL runs.
            return DbHelperOleDb.ExecuteSql("DELETE FROM Gift WHERE ID IN (" + MemberLevel.IdList(IDlist) + ")") > 0;
        }

        public void Dispose()
        {
        }

        private static SqliteParameter[] Parameters(Model.Gift model)
        {
            return new SqliteParameter[] {
                new SqliteParameter("@GiftName", model.GiftName),
                new SqliteParameter("@GiftCode", model.GiftCode),
                new SqliteParameter("@Point", model.Point),
                new SqliteParameter("@Number", model.Number),
                new SqliteParameter("@CreateTime", model.CreateTime),
                new SqliteParameter("@ShopID", model.ShopID),
                new SqliteParameter("@Photo", model.Photo ?? string.Empty),
                new SqliteParameter("@IsDel", model.IsDel),
                new SqliteParameter("@ID", model.ID) };
        }
    }
}
