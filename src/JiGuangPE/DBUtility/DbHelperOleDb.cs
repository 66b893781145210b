/*
 * Runs SQL against a SQLite file and keeps connection handling out of callers' hands. Each public
 * call opens its own connection through Open, builds a command through Command, executes it, and
 * disposes both, so no connection outlives a call. Open builds the schema from a script beside the
 * program when the file is missing. Command rewrites Access-style SQL through Translate. The data
 * file path is the only shared state. The ExecuteSqlTran overloads run a batch inside one
 * transaction, so either every statement is committed or none is.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace JiGuangPE.DBUtility
{
    /// <summary>
    /// 数据访问基础类：在 UCHelper.DBFile 指定的 SQLite 数据文件上执行 SQL，
    /// 数据文件不存在时按程序旁的 jiguangpos.sql 建库
    /// </summary>
    public abstract class DbHelperOleDb
    {
        /// <summary>
        /// This stays null until DataFile is assigned. While it is null, each connection uses
        /// UCHelper.DBFile, which is read again at every access.
        /// </summary>
        private static string dataFile;

        /// <summary>数据文件，默认为 UCHelper.DBFile</summary>
        public static string DataFile
        {
            get { return dataFile ?? JiGuang.PersonalEdition.UC.UCHelper.DBFile; }
            set { dataFile = value; }
        }

        #region 执行SQL语句

        /// <summary>执行查询语句，返回DataSet</summary>
        public static DataSet Query(string SQLString, params DbParameter[] cmdParms)
        {
            using (SqliteConnection connection = Open())
            using (SqliteDataAdapter command = new SqliteDataAdapter(Command(SQLString, connection, null, cmdParms)))
            {
                DataSet ds = new DataSet();
                // The filled table is named "ds" and is the only table, so it is also Tables[0].
                command.Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>执行SQL语句，返回影响的记录数</summary>
        public static int ExecuteSql(string SQLString, params DbParameter[] cmdParms)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand cmd = Command(SQLString, connection, null, cmdParms))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>执行一条计算查询结果语句，返回第一行第一列；没有结果时返回null</summary>
        public static object GetSingle(string SQLString, params DbParameter[] cmdParms)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand cmd = Command(SQLString, connection, null, cmdParms))
            {
                object obj = cmd.ExecuteScalar();
                // DBNull is folded into null so callers test one value: both an empty result and a
                // NULL first column give null.
                return obj == null || obj == DBNull.Value ? null : obj;
            }
        }

        /// <summary>在一个事务中执行多条SQL语句，出错时全部回滚</summary>
        public static int ExecuteSqlTran(ArrayList SQLStringList)
        {
            List<CommandInfo> list = new List<CommandInfo>();
            // Each item is turned into text with ToString and wrapped as a parameterless
            // CommandInfo, so this overload reuses the transaction logic below.
            foreach (object sql in SQLStringList) list.Add(new CommandInfo(sql.ToString(), null));
            return ExecuteSqlTran(list);
        }

        /// <summary>在一个事务中执行多条带参数的SQL语句，出错时全部回滚</summary>
        public static int ExecuteSqlTran(List<CommandInfo> cmdList)
        {
            // The transaction and every command share this one connection, which is disposed after
            // the commit or the rollback.
            using (SqliteConnection connection = Open())
            using (SqliteTransaction trans = connection.BeginTransaction())
            {
                int count = 0;
                try
                {
                    foreach (CommandInfo info in cmdList)
                    {
                        using (SqliteCommand cmd = Command(info.CommandText, connection, trans, info.Parameters))
                        {
                            // The returned total adds up the rows affected by every statement; for
                            // example, an update of 3 rows followed by an insert of 1 gives 4.
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                    return count;
                }
                catch
                {
                    // A failing statement undoes the earlier ones in the batch, and the exception
                    // is rethrown unchanged to the caller.
                    trans.Rollback();
                    throw;
                }
            }
        }

        #endregion

        /// <summary>建立命令，参数按名称交给 SQLite 参数</summary>
        private static SqliteCommand Command(string SQLString, SqliteConnection connection, SqliteTransaction trans, DbParameter[] cmdParms)
        {
            // Every command text passes through Translate first, so callers may still write TOP n
            // and #date# literals.
            SqliteCommand cmd = new SqliteCommand(Translate(SQLString), connection, trans);
            if (cmdParms != null)
            {
                // Only the name and value of each parameter are copied; type, direction and size
                // are dropped. A null Value is sent as DBNull, so it binds as SQL NULL.
                foreach (DbParameter p in cmdParms)
                    cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value ?? DBNull.Value));
            }
            return cmd;
        }

        /// <summary>打开连接；数据文件不存在时先按建库脚本建库</summary>
        private static SqliteConnection Open()
        {
            // Backslashes become the platform separator, so Windows-style paths also resolve where
            // the separator is '/'.
            string file = DataFile.Replace('\\', Path.DirectorySeparatorChar);
            // This check must run before opening, because opening a SQLite connection to a missing
            // file creates an empty file. After that, the file's existence no longer shows whether
            // the schema is needed.
            bool create = !File.Exists(file);
            SqliteConnection connection = new SqliteConnection("Data Source=" + file);
            connection.Open();
            if (create)
            {
                // The schema script is looked up in the application base directory, not in the
                // current directory.
                string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jiguangpos.sql");
                try
                {
                    // The whole script runs as one command inside one transaction, so its
                    // statements are committed together.
                    using (SqliteTransaction trans = connection.BeginTransaction())
                    using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(script), connection, trans))
                    {
                        cmd.ExecuteNonQuery();
                        trans.Commit();
                    }
                }
                catch
                {
                    // 建库失败时不留下不完整的数据文件
                    connection.Dispose();
                    // The connection is disposed before the delete so that it no longer holds the
                    // file open.
                    File.Delete(file);
                    throw;
                }
            }
            return connection;
        }

        /// <summary>把 SQLite 没有的 Access 写法（TOP n、#日期#）换成 SQLite 的写法</summary>
        private static string Translate(string sql)
        {
            // Only a TOP at the very start of the statement is handled. For "SELECT TOP 5 * FROM
            // Member", the match covers "SELECT TOP 5 ", and the result is "SELECT * FROM Member
            // LIMIT 5".
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            // A #y-m-d# or #y/m/d h:m[:s]# literal is wrapped in single quotes with its text
            // unchanged, so the month and day keep whatever padding they were written with.
            return Regex.Replace(sql, @"#(\d{4}[-/]\d{1,2}[-/]\d{1,2}( \d{1,2}:\d{1,2}(:\d{1,2})?)?)#", "'$1'");
        }
    }

    /// <summary>
    /// 一条带参数的SQL命令
    /// </summary>
    public class CommandInfo
    {
        /// <summary>
        /// Parameters may be null, and Command then adds none.
        /// </summary>
        public CommandInfo(string sqlText, DbParameter[] para)
        {
            CommandText = sqlText;
            Parameters = para;
        }

        public string CommandText { get; set; }

        public DbParameter[] Parameters { get; set; }
    }
}
