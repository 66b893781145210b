using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JiGuangPE.Common;
using JiGuangPE.DBUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JiGuang.PersonalEdition.Tests
{
    /// <summary>
    /// Starts behind the login (whose strings are hidden): a fresh data file, MasterInfo and
    /// AppParameter loaded from it as the login loads them, and FormMain.
    /// </summary>
    public static class BehindLogin
    {
        static BehindLogin()
        {
            // The template path is the base directory + file name, as the program's own folder
            // ends in a separator; the test runner's base directory does not.
            UC.ExportTemplateHelper.TemplatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExportTemplate.xml");
        }

        /// <summary>Points the program at a new data file, created from the schema on first use.</summary>
        public static string FreshDatabase()
        {
            string file = Path.Combine(Path.GetTempPath(), "jiguang-test-" + Guid.NewGuid().ToString("N") + ".db");
            DbHelperOleDb.DataFile = file;
            return file;
        }

        /// <summary>Loads the operator and the settings from the database and clears the old system log when set, as the login does.</summary>
        public static void LogIn(string account = "admin")
        {
            JiGuangPE.Model.SysMaster master = new JiGuangPE.BLL.SysMaster().GetModelList("Account = '" + account + "'").Single();
            JiGuangPE.Model.Shop shop = new JiGuangPE.BLL.Shop().GetModel(master.ShopID);
            MasterInfo.Account = account;
            MasterInfo.IsSuper = master.IsSuper == 1;
            MasterInfo.MasterID = master.ID;
            MasterInfo.Name = master.Name;
            MasterInfo.RoleID = master.RoleID;
            MasterInfo.Sex = master.Sex;
            MasterInfo.ShopID = shop.ID;
            MasterInfo.ShopName = shop.ShopName;
            MasterInfo.Telephone = master.Mobile;
            MasterInfo.Authority = master.Authority;
            DataRow row = DbHelperOleDb.Query("SELECT * FROM AppParameter").Tables[0].Rows[0];
            AppParameter.CustomKey = row["CustomKey"].ToString();
            AppParameter.EnableConsumePwd = short.Parse(row["EnableConsumePwd"].ToString());
            AppParameter.EnableClearSysLog = short.Parse(row["EnableClearSysLog"].ToString());
            AppParameter.ClearBefore = short.Parse(row["ClearBefore"].ToString());
            AppParameter.EnableAutoBackup = short.Parse(row["EnableAutoBackup"].ToString());
            AppParameter.BackupPath = row["BackupPath"].ToString();
            AppParameter.EnableAutoUpgrade = short.Parse(row["EnableAutoUpgrade"].ToString());
            AppParameter.UpgradeBy = row["UpgradeBy"].ToString();
            AppParameter.RechargeGetPoint = decimal.Parse(row["RechargeGetPoint"].ToString());
            AppParameter.TicketHeader = row["TicketHeader"].ToString();
            AppParameter.TicketFooter = row["TicketFooter"].ToString();
            if (AppParameter.EnableClearSysLog == 1) new UC.UCHelper().ClearSysLog();
        }

        /// <summary>A fresh database, the login, and FormMain shown.</summary>
        public static FormMain Start()
        {
            FreshDatabase();
            LogIn();
            FormMain main = new FormMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// Starts the program at its entry point, as a user does; inside its message loop the
        /// operator is logged in as the login does, FormMain is shown and the steps run on it.
        /// Closing FormMain ends the program; a failed step is raised here.
        /// </summary>
        public static void RunProgram(Action<FormMain> steps)
        {
            FreshDatabase();
            Exception failure = null;
            Timer start = new Timer { Interval = 50 };
            start.Tick += delegate
            {
                start.Dispose();
                LogIn();
                FormMain main = new FormMain();
                try
                {
                    main.Show();
                    Application.DoEvents();
                    steps(main);
                }
                catch (Exception err)
                {
                    failure = err;
                }
                main.Close();
            };
            start.Start();
            typeof(FormMain).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            if (failure != null) throw failure;
        }

        /// <summary>The first value of the query's first row, as text.</summary>
        public static string Value(string sql)
        {
            return Convert.ToString(DbHelperOleDb.GetSingle(sql));
        }

        /// <summary>Clicks the menu entry with this text.</summary>
        public static void Menu(FormMain main, string text)
        {
            MenuStrip menu = main.Controls.OfType<MenuStrip>().Single();
            ToolStripMenuItem item = menu.Items.Cast<ToolStripMenuItem>().SelectMany(g => g.DropDownItems.Cast<ToolStripItem>()).OfType<ToolStripMenuItem>().Single(i => i.Text == text);
            item.PerformClick();
            Application.DoEvents();
        }

        /// <summary>The control of this type and name inside parent.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
