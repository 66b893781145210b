/*
 * Loads, inserts and updates SMS template rows in SmsTemplet by Id. Insert and update share the
 * array from Parameters, whose trailing @Id is used only by the UPDATE's WHERE clause.
 */
using System.Data;
using Mono.Data.Sqlite;
using JiGuangPE.DBUtility;

namespace JiGuangPE.BLL
{
    /// <summary>
    /// 短信模板
    /// </summary>
    public class SmsTemplet
    {
        public Model.SmsTemplet GetModel(int Id)
        {
            DataTable dt = DbHelperOleDb.Query("SELECT * FROM SmsTemplet WHERE Id = @Id", new SqliteParameter("@Id", Id)).Tables[0];
            // A missing Id gives null. TempletType is parsed as a short, so a NULL or non-numeric
            // value throws.
            if (dt.Rows.Count == 0) return null;
            DataRow row = dt.Rows[0];
            return new Model.SmsTemplet
            {
                Id = Id,
                TempletType = short.Parse(row["TempletType"].ToString()),
                TempletKey = row["TempletKey"].ToString(),
                TempletName = row["TempletName"].ToString(),
                TempletContent = row["TempletContent"].ToString(),
                CreateTime = row["CreateTime"].ToString()
            };
        }

        public bool Add(Model.SmsTemplet model)
        {
            return DbHelperOleDb.ExecuteSql("INSERT INTO SmsTemplet (TempletType, TempletKey, TempletName, TempletContent, CreateTime) VALUES (@TempletType, @TempletKey, @TempletName, @TempletContent, @CreateTime)",
                Parameters(model)) > 0;
        }

        public bool Update(Model.SmsTemplet model)
        {
            // CreateTime is not updated, so a template keeps the time it was added with.
            return DbHelperOleDb.ExecuteSql("UPDATE SmsTemplet SET TempletType = @TempletType, TempletKey = @TempletKey, TempletName = @TempletName, TempletContent = @TempletContent WHERE Id = @Id",
                Parameters(model)) > 0;
        }

        private static SqliteParameter[] Parameters(Model.SmsTemplet model)
        {
            return new SqliteParameter[] {
                new SqliteParameter("@TempletType", model.TempletType),
                new SqliteParameter("@TempletKey", model.TempletKey ?? string.Empty),
                new SqliteParameter("@TempletName", model.TempletName),
                new SqliteParameter("@TempletContent", model.TempletContent),
                new SqliteParameter("@CreateTime", model.CreateTime),
                new SqliteParameter("@Id", model.Id) };
        }
    }
}
