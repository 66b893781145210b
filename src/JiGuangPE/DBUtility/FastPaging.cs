namespace JiGuangPE.DBUtility
{
    /// <summary>
    /// 分页SQL生成
    /// </summary>
    public class FastPaging
    {
        /// <summary>
        /// 取得第 pageIndex 页（从1开始）的查询语句
        /// </summary>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="recordCount">总记录数</param>
        /// <param name="fields">查询的列</param>
        /// <param name="key">排序主键</param>
        /// <param name="table">表名（可带别名）</param>
        /// <param name="ascending">true 按主键升序，false 降序</param>
        /// <param name="condition">条件（可为空，可带 where）</param>
        public static string Paging(int pageSize, int pageIndex, int recordCount, string fields, string key, string table, bool ascending, string condition)
        {
            string where = condition == null ? string.Empty : condition.Trim();
            if (where.Length > 0 && !where.StartsWith("where ", System.StringComparison.OrdinalIgnoreCase))
                where = "where " + where;
            int pageCount = recordCount <= 0 ? 1 : (recordCount + pageSize - 1) / pageSize;
            if (pageIndex > pageCount) pageIndex = pageCount;
            if (pageIndex < 1) pageIndex = 1;
            return string.Format("SELECT {0} FROM {1} {2} ORDER BY {3} {4} LIMIT {5} OFFSET {6}",
                fields, table, where, key, ascending ? "ASC" : "DESC", pageSize, (pageIndex - 1) * pageSize);
        }
    }
}
