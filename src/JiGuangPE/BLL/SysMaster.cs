/*
 * Reads operator rows from SysMaster, either as a DataSet for an optional WHERE condition or as a
 * list of typed models.
 */
using System.Collections.Generic;
using System.Data;
using JiGuangPE.DBUtility;

namespace JiGuangPE.BLL
{
    /// <summary>
    /// 操作员/商家
    /// </summary>
    public class SysMaster
    {
        /// <summary>按条件取列表（strWhere 为空时取全部）</summary>
        public DataSet GetList(string strWhere)
        {
            // There is no ORDER BY, so rows come back in whatever order SQLite returns them.
            // strWhere is inserted unchanged and must not be null.
            return DbHelperOleDb.Query("SELECT * FROM SysMaster" + (strWhere.Trim().Length > 0 ? " WHERE " + strWhere : ""));
        }

        public List<Model.SysMaster> GetModelList(string strWhere)
        {
            List<Model.SysMaster> list = new List<Model.SysMaster>();
            foreach (DataRow row in GetList(strWhere).Tables[0].Rows)
            {
                list.Add(new Model.SysMaster
                {
                    ID = int.Parse(row["MasterID"].ToString()),
                    Account = row["Account"].ToString(),
                    Password = row["Password"].ToString(),
                    Name = row["MasterName"].ToString(),
                    CompName = row["CompName"].ToString(),
                    Abbreviate = row["Abbreviate"].ToString(),
                    WebSite = row["WebSite"].ToString(),
                    EMAIL = row["EMAIL"].ToString(),
                    ShopID = int.Parse(row["ShopID"].ToString()),
                    IsSuper = int.Parse(row["IsSuper"].ToString()),
                    RoleID = int.Parse(row["RoleID"].ToString()),
                    Sex = row["Sex"].ToString(),
                    Mobile = row["Mobile"].ToString(),
                    Authority = row["Authority"].ToString(),
                    CreateTime = row["CreateTime"].ToString()
                });
            }
            return list;
        }
    }
}
