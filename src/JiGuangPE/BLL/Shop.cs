/*
 * Looks up a shop by ID and returns null when no row matches. Otherwise it returns a model with
 * only ID and ShopName filled.
 */
using System.Data;
using Mono.Data.Sqlite;
using JiGuangPE.DBUtility;

namespace JiGuangPE.BLL
{
    /// <summary>
    /// 门店
    /// </summary>
    public class Shop
    {
        public Model.Shop GetModel(int ID)
        {
            DataTable dt = DbHelperOleDb.Query("SELECT ID, ShopName FROM Shop WHERE ID = @ID", new SqliteParameter("@ID", ID)).Tables[0];
            if (dt.Rows.Count == 0) return null;
            return new Model.Shop { ID = ID, ShopName = dt.Rows[0]["ShopName"].ToString() };
        }
    }
}
