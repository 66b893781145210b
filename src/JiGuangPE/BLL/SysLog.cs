/*
 * Runs a batch of statements and the matching system log insert as one transaction through
 * DbHelperOleDb.ExecuteSqlTran. The log row is therefore written only when the whole batch
 * succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using JiGuangPE.DBUtility;

namespace JiGuangPE.BLL
{
    /// <summary>
    /// 系统日志
    /// </summary>
    public class SysLog
    {
        /// <summary>
        /// 在一个事务中执行 sqlList 中的语句（SQL 文本或带参数的 CommandInfo）并写入日志；
        /// 成功提交返回 true，出错全部回滚并返回 false
        /// </summary>
        public static bool AddSysLog(ArrayList sqlList, Model.SysLog log)
        {
            List<CommandInfo> cmdList = new List<CommandInfo>();
            // CommandInfo items keep their own parameters, and any other item becomes
            // parameterless SQL via ToString. A null item throws here, outside the try, before the
            // transaction starts.
            foreach (object sql in sqlList) cmdList.Add(sql as CommandInfo ?? new CommandInfo(sql.ToString(), null));
            cmdList.Add(new CommandInfo("INSERT INTO SysLog (MasterID, KeyWord, Content, ShopID, CreateTime) VALUES (@MasterID, @KeyWord, @Content, @ShopID, @CreateTime)",
                new SqliteParameter[] {
                    new SqliteParameter("@MasterID", (object)log.MasterID ?? DBNull.Value),
                    new SqliteParameter("@KeyWord", log.KeyWord),
                    new SqliteParameter("@Content", log.Content),
                    new SqliteParameter("@ShopID", (object)log.ShopID ?? DBNull.Value),
                    new SqliteParameter("@CreateTime", log.CreateTime) }));
            try
            {
                DbHelperOleDb.ExecuteSqlTran(cmdList);
                return true;
            }
            catch (Exception)
            {
                // The exception is discarded, so callers only learn that the batch failed.
                return false;
            }
        }
    }
}
