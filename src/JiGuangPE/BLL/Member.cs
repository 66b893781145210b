/*
 * Reads members and saves their editable fields. Lists come from the ViewMember view, while a
 * single member is read from the Member table and its columns are mapped onto the model under
 * different names. Saving builds one UPDATE for the fixed columns and adds one assignment for each
 * custom value whose key is a column registered in CustomField. Update is the same call with no
 * custom values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using JiGuangPE.DBUtility;

namespace JiGuangPE.BLL
{
    /// <summary>
    /// 会员
    /// </summary>
    public class Member : IDisposable
    {
        /// <summary>按条件取会员列表（ViewMember 的列，strWhere 为空时取全部）</summary>
        public DataSet GetList(string strWhere)
        {
            // strWhere is inserted unchanged after WHERE, and a null argument throws on Trim. Rows
            // are always sorted by MemberID.
            return DbHelperOleDb.Query("SELECT * FROM ViewMember" + (strWhere.Trim().Length > 0 ? " WHERE " + strWhere : "") + " ORDER BY MemberID");
        }

        public Model.Member GetModel(int MemberID)
        {
            DataTable dt = DbHelperOleDb.Query("SELECT * FROM Member WHERE MemberID = @MemberID", new SqliteParameter("@MemberID", MemberID)).Tables[0];
            if (dt.Rows.Count == 0) return null;
            DataRow row = dt.Rows[0];
            return new Model.Member
            {
                ID = MemberID,
                CardID = row["CardID"].ToString(),
                Name = row["Name"].ToString(),
                Sex = row["Sex"].ToString(),
                Birth = row["Birthday"].ToString(),
                Mobile = row["Mobile"].ToString(),
                Address = row["Address"].ToString(),
                LevelID = short.Parse(row["LevelID"].ToString()),
                State = short.Parse(row["Status"].ToString()),
                IsForEver = row["IsExpiry"].ToString() == "1" ? bool.FalseString : bool.TrueString,
                PastTime = row["ExpiryDate"].ToString(),
                IsDel = short.Parse(row["IsDel"].ToString()),
                MasterID = short.Parse(row["MasterID"].ToString()),
                ShopID = short.Parse(row["ShopID"].ToString()),
                StaffID = short.Parse(row["StaffID"].ToString()),
                RefererID = short.Parse(row["RootID"].ToString()),
                Money = decimal.Parse(row["RemainingSum"].ToString()),
                Point = row["Point"] == DBNull.Value ? (decimal?)null : decimal.Parse(row["Point"].ToString()),
                TotalMoney = decimal.Parse(row["TotalMoney"].ToString()),
                TotalPoint = decimal.Parse(row["TotalPoint"].ToString()),
                Password = row["Secret"].ToString(),
                Photo = row["Photo"].ToString()
            };
        }

        public bool Update(Model.Member model)
        {
            return UpdateMember(model, new Dictionary<string, string>());
        }

        /// <summary>保存会员资料和自定义字段的值（键为自定义字段的列名）</summary>
        public bool UpdateMember(Model.Member model, Dictionary<string, string> fieldValues)
        {
            List<string> fields = new List<string>();
            // The registered column names are loaded first, because a custom key is written into
            // the SQL text only when it appears in this list.
            foreach (DataRow row in DbHelperOleDb.Query("SELECT Field FROM CustomField").Tables[0].Rows) fields.Add(row["Field"].ToString());
            List<SqliteParameter> p = new List<SqliteParameter> {
                new SqliteParameter("@CardID", model.CardID),
                new SqliteParameter("@Name", model.Name),
                new SqliteParameter("@Sex", model.Sex),
                new SqliteParameter("@Birthday", model.Birth),
                new SqliteParameter("@Mobile", model.Mobile),
                new SqliteParameter("@Address", model.Address),
                new SqliteParameter("@LevelID", model.LevelID),
                new SqliteParameter("@Status", model.State),
                new SqliteParameter("@IsExpiry", model.IsForEver == bool.TrueString ? 0 : 1),
                new SqliteParameter("@ExpiryDate", model.PastTime),
                new SqliteParameter("@RemainingSum", model.Money),
                new SqliteParameter("@Point", (object)model.Point ?? DBNull.Value),
                new SqliteParameter("@TotalMoney", model.TotalMoney),
                new SqliteParameter("@TotalPoint", model.TotalPoint),
                new SqliteParameter("@MemberID", model.ID) };
            // Photo, Secret, ShopID, IsDel and the other columns that GetModel reads but this
            // statement omits are left unchanged by a save.
            string sql = "UPDATE Member SET CardID = @CardID, Name = @Name, Sex = @Sex, Birthday = @Birthday, Mobile = @Mobile, Address = @Address, LevelID = @LevelID, Status = @Status, IsExpiry = @IsExpiry, ExpiryDate = @ExpiryDate, RemainingSum = @RemainingSum, Point = @Point, TotalMoney = @TotalMoney, TotalPoint = @TotalPoint";
            int i = 0;
            foreach (KeyValuePair<string, string> kv in fieldValues)
            {
                // Unregistered keys are skipped silently, and the counter advances only for
                // accepted keys. For example, {Hobby: "golf", Other: "x"} with only Hobby
                // registered adds ", Hobby = @F0" and exactly one extra parameter.
                if (!fields.Contains(kv.Key)) continue;
                sql += string.Format(", {0} = @F{1}", kv.Key, i);
                p.Add(new SqliteParameter("@F" + i++, kv.Value));
            }
            return DbHelperOleDb.ExecuteSql(sql + " WHERE MemberID = @MemberID", p.ToArray()) > 0;
        }

        public void Dispose()
        {
        }
    }
}
