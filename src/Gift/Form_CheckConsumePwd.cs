/*
 * Asks for a member's consume password and compares its MD5.md5_upper digest with the Secret
 * stored for CustomerID. It reports true or false through CheckPwd and then closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JiGuangPE.Common.DEncrypt;
using JiGuangPE.DBUtility;
using Mono.Data.Sqlite;
using Paway.Windows.Forms;

namespace JiGuang.PersonalEdition.UC.Gift
{
    /// <summary>
    /// 验证会员的消费密码，结果（true/false）通过 CheckPwd 返回
    /// </summary>
    public class Form_CheckConsumePwd : QQForm
    {
        /// <summary>验证结果</summary>
        public UCHelper.ReturnObjectToParentForm CheckPwd;

        /// <summary>会员编号</summary>
        public int CustomerID { get; set; }

        private QQTextBoxEx txtPwd;
        private QQButton btnOk;

        public Form_CheckConsumePwd()
        {
            InitializeComponent();
            UCHelper.DefaultQQFormStyle(this);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Empty input keeps the dialog open and does not call CheckPwd.
            if (string.IsNullOrEmpty(txtPwd.Text))
            {
                MessageBox.Show("请输入消费密码");
                txtPwd.Focus();
                return;
            }
            object secret = DbHelperOleDb.GetSingle("SELECT Secret FROM Member WHERE MemberID = @MemberID",
                new SqliteParameter("@MemberID", CustomerID));
            // A missing member row or a null Secret makes the check fail.
            bool pass = secret != null && secret.ToString() == MD5.md5_upper(txtPwd.Text, 16);
            if (!pass) MessageBox.Show("消费密码错误");
            // CheckPwd receives the result both on success and on failure. With no handler
            // attached, the result is lost when the form closes.
            if (CheckPwd != null) CheckPwd(pass);
            Close();
        }

        /// <summary>
        /// AcceptButton lets Enter submit the password.
        /// </summary>
        private void InitializeComponent()
        {
            Label lblPwd = new Label { Text = "消费密码：", AutoSize = true, Location = new Point(20, 48) };
            txtPwd = new QQTextBoxEx { Location = new Point(95, 44), Size = new Size(160, 24), IsPasswordChat = '*' };
            btnOk = new QQButton { Location = new Point(165, 85), Size = new Size(90, 30), Text = "确定" };
            btnOk.Click += btnOk_Click;
            AcceptButton = btnOk;
            ClientSize = new Size(280, 130);
            Controls.Add(lblPwd);
            Controls.Add(txtPwd);
            Controls.Add(btnOk);
            Text = "消费密码验证";
        }
    }
}
