/*
 * Dialog that adds a merchant account or edits an existing one in SysMaster. Callers set
 * CurrentMode, and EditID for an edit, before showing it; in edit mode, loading fills the fields
 * from the stored row. Saving checks the required fields and rejects an account name that another
 * row already uses. It then passes one insert or update command, plus a log entry, to
 * SysLog.AddSysLog and calls RefreshHandle on success.
 */
using System;
using System.Collections;
using System.Data;
using Mono.Data.Sqlite;
using System.Drawing;
using System.Windows.Forms;
using JiGuangPE.Common;
using JiGuangPE.DBUtility;
using Paway.Windows.Forms;

namespace JiGuang.PersonalEdition.UC.SysConfig
{
    /// <summary>
    /// 添加/修改商家（SysMaster），保存后调用 RefreshHandle
    /// </summary>
    public class Form_MasterAddEdit : QQForm
    {
        /// <summary>
        /// This is a public delegate field, not an event; it receives this form after a successful
        /// save.
        /// </summary>
        public UCHelper.ParentFormRefreshHandle RefreshHandle;

        /// <summary>修改时的商家编号</summary>
        public int EditID { get; set; }

        public UCHelper.ActionMode CurrentMode { get; set; }

        private QQTextBoxEx txtAccount;
        private QQTextBoxEx txtPassword;
        private QQTextBoxEx txtMasterName;
        private QQTextBoxEx txtCompName;
        private QQTextBoxEx txtAbbreviate;
        private QQTextBoxEx txtWebSite;
        private QQTextBoxEx txtEmail;
        private QQButton btnSave;

        public Form_MasterAddEdit()
        {
            InitializeComponent();
            UCHelper.DefaultQQFormStyle(this);
        }

        private void Form_MasterAddEdit_Load(object sender, EventArgs e)
        {
            Text = CurrentMode == UCHelper.ActionMode.Add ? "添加商家" : "修改商家";
            // Only edit mode loads data. The password box is never filled, so an edit starts with
            // it empty.
            if (CurrentMode != UCHelper.ActionMode.Edit) return;
            DataTable dt = DbHelperOleDb.Query("SELECT * FROM SysMaster WHERE MasterID = @MasterID", new SqliteParameter("@MasterID", EditID)).Tables[0];
            // If no row has this ID, the fields simply stay empty.
            if (dt.Rows.Count == 0) return;
            DataRow row = dt.Rows[0];
            txtAccount.Text = row["Account"].ToString();
            txtMasterName.Text = row["MasterName"].ToString();
            txtCompName.Text = row["CompName"].ToString();
            txtAbbreviate.Text = row["Abbreviate"].ToString();
            txtWebSite.Text = row["WebSite"].ToString();
            txtEmail.Text = row["EMAIL"].ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtAccount.Text.Trim().Length == 0 || txtMasterName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入账号和商家名称!");
                return;
            }
            // A password is required only when adding. When editing, an empty box means the
            // current password is kept, through the CASE in the update.
            if (CurrentMode == UCHelper.ActionMode.Add && txtPassword.Text.Length == 0)
            {
                MessageBox.Show("请输入密码!");
                return;
            }
            // Excluding this row's own ID lets an edit keep its account name unchanged; when
            // adding, 0 is passed as the excluded ID.
            object other = DbHelperOleDb.GetSingle("SELECT MasterID FROM SysMaster WHERE Account = @Account AND MasterID <> @MasterID",
                new SqliteParameter("@Account", txtAccount.Text.Trim()), new SqliteParameter("@MasterID", CurrentMode == UCHelper.ActionMode.Edit ? EditID : 0));
            if (other != null)
            {
                MessageBox.Show("该账号已存在!");
                return;
            }
            // The update's CASE keeps the stored password when @Password is the empty string,
            // which is what an empty password box sends. The insert always writes an empty
            // Authority.
            string sql = CurrentMode == UCHelper.ActionMode.Add
                ? "INSERT INTO SysMaster (Account, Password, MasterName, CompName, Abbreviate, WebSite, EMAIL, ShopID, Authority, CreateTime) VALUES (@Account, @Password, @MasterName, @CompName, @Abbreviate, @WebSite, @EMAIL, @ShopID, '', @CreateTime)"
                : "UPDATE SysMaster SET Account = @Account, Password = CASE WHEN @Password = '' THEN Password ELSE @Password END, MasterName = @MasterName, CompName = @CompName, Abbreviate = @Abbreviate, WebSite = @WebSite, EMAIL = @EMAIL WHERE MasterID = @MasterID";
            ArrayList sqlList = new ArrayList();
            // One parameter array serves both statements: the insert does not reference @MasterID,
            // and the update does not reference @ShopID or @CreateTime.
            sqlList.Add(new CommandInfo(sql, new SqliteParameter[] {
                new SqliteParameter("@Account", txtAccount.Text.Trim()),
                new SqliteParameter("@Password", txtPassword.Text.Length == 0 ? "" : JiGuangPE.Common.DEncrypt.MD5.md5_upper(txtPassword.Text.Trim(), 16)),
                new SqliteParameter("@MasterName", txtMasterName.Text.Trim()),
                new SqliteParameter("@CompName", txtCompName.Text.Trim()),
                new SqliteParameter("@Abbreviate", txtAbbreviate.Text.Trim()),
                new SqliteParameter("@WebSite", txtWebSite.Text.Trim()),
                new SqliteParameter("@EMAIL", txtEmail.Text.Trim()),
                new SqliteParameter("@ShopID", MasterInfo.ShopID),
                new SqliteParameter("@CreateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                new SqliteParameter("@MasterID", EditID) }));
            JiGuangPE.Model.SysLog syslog = new JiGuangPE.Model.SysLog();
            syslog.MasterID = MasterInfo.MasterID;
            // Text was set on load to the add or edit title, so the log keyword records which
            // action ran.
            syslog.KeyWord = Text;
            syslog.Content = string.Format("{0}[{1}]", Text, txtMasterName.Text.Trim());
            syslog.ShopID = MasterInfo.ShopID;
            syslog.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (!JiGuangPE.BLL.SysLog.AddSysLog(sqlList, syslog))
            {
                MessageBox.Show("保存失败！");
                return;
            }
            MessageBox.Show("保存成功");
            // The form does not close itself here; it stays open after the handler is called.
            if (RefreshHandle != null) RefreshHandle(this);
        }

        private void InitializeComponent()
        {
            string[] captions = { "账号：", "密码：", "商家名称：", "公司名称：", "简称：", "网址：", "邮箱：" };
            QQTextBoxEx[] boxes = new QQTextBoxEx[captions.Length];
            for (int i = 0; i < captions.Length; i++)
            {
                Controls.Add(new Label { AutoSize = true, Location = new Point(20, 44 + i * 34), Text = captions[i] });
                boxes[i] = new QQTextBoxEx { Location = new Point(100, 40 + i * 34), Size = new Size(200, 24) };
                Controls.Add(boxes[i]);
            }
            txtAccount = boxes[0];
            txtPassword = boxes[1];
            txtPassword.IsPasswordChat = '*';
            txtMasterName = boxes[2];
            txtCompName = boxes[3];
            txtAbbreviate = boxes[4];
            txtWebSite = boxes[5];
            txtEmail = boxes[6];
            btnSave = new QQButton { Location = new Point(210, 282), Size = new Size(90, 30), Text = "保存" };
            btnSave.Click += btnSave_Click;
            Load += Form_MasterAddEdit_Load;
            ClientSize = new Size(320, 325);
            Controls.Add(btnSave);
        }
    }
}
