/*
 * Manages member levels in MemberLevel, where the key column Tid is exposed as the model's ID.
 * Reads go through DataRowToModel, and Add and Update share the array from Parameters. The static
 * helpers bind a combo box to levels that are not deleted and clean up a comma-separated ID list.
 * Gift also uses that cleanup for its batch delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using System.Windows.Forms;
using JiGuangPE.DBUtility;

namespace JiGuangPE.BLL
{
    /// <summary>
    /// 会员等级
    /// </summary>
    public class MemberLevel : IDisposable
    {
        /// <summary>按条件取列表（strWhere 为空时取全部）</summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere goes into the SQL unchanged after WHERE and must not be null. Results are
            // always ordered by Tid.
            return DbHelperOleDb.Query("SELECT * FROM MemberLevel" + (strWhere.Trim().Length > 0 ? " WHERE " + strWhere : "") + " ORDER BY Tid");
        }

        public List<Model.MemberLevel> GetModelList(string strWhere)
        {
            List<Model.MemberLevel> list = new List<Model.MemberLevel>();
            foreach (DataRow row in GetList(strWhere).Tables[0].Rows) list.Add(DataRowToModel(row));
            return list;
        }

        public Model.MemberLevel GetModel(int Tid)
        {
            DataTable dt = DbHelperOleDb.Query("SELECT * FROM MemberLevel WHERE Tid = @Tid", new SqliteParameter("@Tid", Tid)).Tables[0];
            return dt.Rows.Count == 0 ? null : DataRowToModel(dt.Rows[0]);
        }

        public bool Add(Model.MemberLevel model)
        {
            // The trailing @Tid parameter is not referenced by this INSERT.
            return DbHelperOleDb.ExecuteSql("INSERT INTO MemberLevel (LevelName, LevelPoint, LevelMoney, GetPoint, Discount, AllowAuto, IsSystem, CreateTime) VALUES (@LevelName, @LevelPoint, @LevelMoney, @GetPoint, @Discount, @AllowAuto, @IsSystem, @CreateTime)",
                Parameters(model)) > 0;
        }

        public bool Update(Model.MemberLevel model)
        {
            // CreateTime is not part of this UPDATE, so the fallback timestamp from Parameters
            // only affects Add.
            return DbHelperOleDb.ExecuteSql("UPDATE MemberLevel SET LevelName = @LevelName, LevelPoint = @LevelPoint, LevelMoney = @LevelMoney, GetPoint = @GetPoint, Discount = @Discount, AllowAuto = @AllowAuto, IsSystem = @IsSystem WHERE Tid = @Tid",
                Parameters(model)) > 0;
        }

        public bool Delete(int Tid)
        {
            return DbHelperOleDb.ExecuteSql("DELETE FROM MemberLevel WHERE Tid = @Tid", new SqliteParameter("@Tid", Tid)) > 0;
        }

        /// <summary>批量删除，Tidlist 为逗号分隔的编号</summary>
        public bool DeleteList(string Tidlist)
        {
            return DbHelperOleDb.ExecuteSql("DELETE FROM MemberLevel WHERE Tid IN (" + IdList(Tidlist) + ")") > 0;
        }

        /// <summary>绑定会员等级下拉框（值为 LevelID）</summary>
        public static void FillDropDownList(ComboBox comobox)
        {
            // Tid is aliased so the value column is named LevelID. Levels whose IsDel is not 0 are
            // left out.
            MemberState.Bind(comobox, "SELECT Tid AS LevelID, LevelName FROM MemberLevel WHERE IsDel = 0 ORDER BY Tid", "LevelName", "LevelID");
        }

        public void Dispose()
        {
        }

        /// <summary>把逗号分隔的编号整理成只含整数的列表</summary>
        internal static string IdList(string ids)
        {
            List<string> list = new List<string>();
            // Each entry is trimmed and parsed as an int, so " 3, 05 ,7" becomes "3,5,7". An empty
            // entry (as from a trailing comma), a non-number or an out-of-range value throws, and
            // a null argument throws on Split.
            foreach (string id in ids.Split(',')) list.Add(int.Parse(id.Trim()).ToString());
            return string.Join(",", list.ToArray());
        }

        private static SqliteParameter[] Parameters(Model.MemberLevel model)
        {
            return new SqliteParameter[] {
                new SqliteParameter("@LevelName", model.LevelName),
                new SqliteParameter("@LevelPoint", model.LevelPoint),
                new SqliteParameter("@LevelMoney", model.LevelMoney),
                new SqliteParameter("@GetPoint", model.GetPoint),
                new SqliteParameter("@Discount", model.Discount),
                new SqliteParameter("@AllowAuto", model.AllowAuto),
                new SqliteParameter("@IsSystem", model.IsSystem),
                new SqliteParameter("@CreateTime", model.CreateTime ?? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                new SqliteParameter("@Tid", model.ID) };
        }

        private static Model.MemberLevel DataRowToModel(DataRow row)
        {
            return new Model.MemberLevel
            {
                ID = int.Parse(row["Tid"].ToString()),
                LevelName = row["LevelName"].ToString(),
                LevelPoint = decimal.Parse(row["LevelPoint"].ToString()),
                LevelMoney = decimal.Parse(row["LevelMoney"].ToString()),
                GetPoint = decimal.Parse(row["GetPoint"].ToString()),
                Discount = decimal.Parse(row["Discount"].ToString()),
                AllowAuto = int.Parse(row["AllowAuto"].ToString()),
                IsSystem = int.Parse(row["IsSystem"].ToString()),
                CreateTime = row["CreateTime"].ToString()
            };
        }
    }
}
