using System;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using JiGuangPE.DBUtility;

namespace JiGuangPE.BLL
{
    /// <summary>
    /// 会员自定义字段：每个字段是会员表中的一列（Field）
    /// </summary>
    public class CustomField : IDisposable
    {
        /// <summary>取自定义字段：键为显示名称，值为会员表中的列名</summary>
        public static SortedList<string, string> GetCustomField(int type)
        {
            // The list is keyed by display name, so entries come out sorted by FieldName. If two
            // rows share a FieldName, the later row overwrites the earlier one.
            SortedList<string, string> list = new SortedList<string, string>();
            DataTable dt = DbHelperOleDb.Query("SELECT FieldName, Field FROM CustomField WHERE Type = @Type", new SqliteParameter("@Type", type)).Tables[0];
            foreach (DataRow row in dt.Rows) list[row["FieldName"].ToString()] = row["Field"].ToString();
            return list;
        }

        /// <summary>按条件取列表；参数可以是条件，也可以是 order by 子句</summary>
        public DataSet GetList(string strWhere)
        {
            string clause = strWhere.Trim();
            // An argument beginning with "order by" (any case) is appended unchanged, and anything
            // else that is non-empty becomes a condition. For example, "Type = 1" gives "... WHERE
            // Type = 1", while "order by OrderID" stays a sort clause. An empty string returns
            // every row.
            if (clause.Length > 0 && !clause.StartsWith("order by", StringComparison.OrdinalIgnoreCase))
                clause = "WHERE " + clause;
            return DbHelperOleDb.Query("SELECT * FROM CustomField " + clause);
        }

        public List<Model.CustomField> GetModelList(string strWhere)
        {
            List<Model.CustomField> list = new List<Model.CustomField>();
            foreach (DataRow row in GetList(strWhere).Tables[0].Rows)
            {
                // Columns are parsed from their text form, so a NULL ID, IsNull, Type or OrderID
                // throws and aborts the whole list.
                list.Add(new Model.CustomField
                {
                    ID = int.Parse(row["ID"].ToString()),
                    FieldName = row["FieldName"].ToString(),
                    Field = row["Field"].ToString(),
                    FieldType = row["FieldType"].ToString(),
                    IsNull = short.Parse(row["IsNull"].ToString()),
                    Remark = row["Remark"].ToString(),
                    Type = int.Parse(row["Type"].ToString()),
                    OrderID = int.Parse(row["OrderID"].ToString())
                });
            }
            return list;
        }

        /// <summary>添加字段：会员表中没有该列时加上；导入失败表按字段个数存 Field1..FieldN</summary>
        public bool AddCustomField(Model.CustomField model)
        {
            AddColumn("Member", model.Field);
            // The suffix is the number of definitions before the insert, plus one. With 3
            // definitions, the import-fail table gets Field4, and the INSERT below then writes the
            // 4th row.
            AddColumn("MemberImportFail", "Field" + (int.Parse(DbHelperOleDb.GetSingle("SELECT COUNT(*) FROM CustomField").ToString()) + 1));
            // OrderID becomes MAX+1 over the existing rows, or 1 when the table is empty.
            return DbHelperOleDb.ExecuteSql("INSERT INTO CustomField (FieldName, Field, FieldType, [IsNull], Remark, Type, OrderID) VALUES (@FieldName, @Field, @FieldType, @IsNull, @Remark, @Type, (SELECT IFNULL(MAX(OrderID), 0) + 1 FROM CustomField))",
                Parameters(model)) > 0;
        }

        public bool UpdateCustomField(Model.CustomField model, int fieldID)
        {
            AddColumn("Member", model.Field);
            SqliteParameter[] p = Parameters(model);
            // Parameters puts @ID last, so overwriting the last element makes the WHERE clause
            // target fieldID instead of model.ID. OrderID is not changed.
            p[p.Length - 1].Value = fieldID;
            return DbHelperOleDb.ExecuteSql("UPDATE CustomField SET FieldName = @FieldName, Field = @Field, FieldType = @FieldType, [IsNull] = @IsNull, Remark = @Remark, Type = @Type WHERE ID = @ID",
                p) > 0;
        }

        /// <summary>删除字段定义；会员表中的该列和数据保留</summary>
        public bool DeleteCustomField(string fieldName, int id)
        {
            return DbHelperOleDb.ExecuteSql("DELETE FROM CustomField WHERE ID = @ID", new SqliteParameter("@ID", id)) > 0;
        }

        public void Dispose()
        {
        }

        /// <summary>表中没有该列时加上（列名只能由字母、数字和下划线组成）</summary>
        private static void AddColumn(string table, string column)
        {
            // The name is spliced into SQL text, so it must be an identifier that starts with a
            // letter or underscore. A null name is tested as an empty string, fails, and throws
            // before any query runs.
            if (!System.Text.RegularExpressions.Regex.IsMatch(column ?? "", @"^[A-Za-z_][A-Za-z0-9_]*$"))
                throw new ArgumentException("列名无效：" + column);
            foreach (DataRow row in DbHelperOleDb.Query("PRAGMA table_info(" + table + ")").Tables[0].Rows)
            {
                // The comparison ignores case, so an existing column that differs only in case
                // counts as present and nothing is added.
                if (string.Equals(row["name"].ToString(), column, StringComparison.OrdinalIgnoreCase)) return;
            }
            DbHelperOleDb.ExecuteSql("ALTER TABLE " + table + " ADD COLUMN " + column + " TEXT");
        }

        private static SqliteParameter[] Parameters(Model.CustomField model)
        {
            return new SqliteParameter[] {
                new SqliteParameter("@FieldName", model.FieldName),
                new SqliteParameter("@Field", model.Field),
                new SqliteParameter("@FieldType", model.FieldType),
                new SqliteParameter("@IsNull", model.IsNull),
                new SqliteParameter("@Remark", model.Remark ?? string.Empty),
                new SqliteParameter("@Type", model.Type),
                new SqliteParameter("@ID", model.ID) };
        }
    }
}
