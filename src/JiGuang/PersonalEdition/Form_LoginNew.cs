/*
 * A borderless login window checks an account and password against the stored operator records,
 * then loads shop-wide settings and opens the main window. The constructor may delete a file named
 * by its first startup argument, then always runs UCHelper.DoSql. A successful login fills the
 * static MasterInfo and AppParameter holders before anything else runs. It also writes a log entry
 * and shows or reuses the main form, then hides this form rather than closing it.
 */
using Paway.Windows.Forms;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using JiGuangPE.Common;
using DEncrypt = JiGuangPE.Common.DEncrypt;
using JiGuangPE.DBUtility;
using JiGuang.PersonalEdition.Properties;
using JiGuang.PersonalEdition.UC;
namespace JiGuang.PersonalEdition
{
    public class Form_LoginNew : Form
    {
        public Form_LoginNew()
        {
            this.components = null;
            this.InitializeComponent();
        }
        public Form_LoginNew(String[] args)
        {
            this.components = null;
            this.InitializeComponent();
            this.startupArgs = args;
            try
            {
                bool flag = args != null;
                if (flag)
                {
                    bool flag2 = args.Length > 0;
                    if (flag2)
                    {
                        bool flag3 = args[0] == StringTable.Get(43984);
                        if (flag3)
                        {
                            String path = string.Format(StringTable.Get(44002), AppDomain.CurrentDomain.BaseDirectory);
                            bool flag4 = File.Exists(path);
                            if (flag4)
                            {
                                File.Delete(path);
                            }
                        }
                    }
                }
            }
            catch { }
            UCHelper ucHelper = new UCHelper();
            ucHelper.DoSql();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds 0x02000000 (WS_EX_COMPOSITED) so Windows paints the form and its children
                // in one composited pass. This works alongside DoubleBuffered to cut flicker over
                // the transparent controls.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }
        /// <summary>
        /// Holds the main window after the first login. A later login through this same instance
        /// shows that window again instead of building a new one.
        /// </summary>
        public Form MainForm
        {
            get
            {
                return this.currentMainForm;
            }
            set
            {
                this.currentMainForm = value;
            }
        }
        private void Form_LoginNew_Load(object sender, EventArgs e)
        {
            UInt32 result = 0u;
            // 8192 is SPI_GETFOREGROUNDLOCKTIMEOUT, which reads the current timeout in
            // milliseconds into result.
            Form_LoginNew.SystemParametersInfo(8192u, 0u, ref result, 0u);
            if (result >= 100u)
            {
                // 8193 is SPI_SETFOREGROUNDLOCKTIMEOUT. It sets the timeout to 0, and fWinIni 3
                // (update profile plus broadcast change) makes the change persist and notifies
                // other windows. Values below 100 are left untouched.
                Form_LoginNew.SystemParametersInfo(8193u, 0u, 0u, 3u);
            }
        }
        private void Form_LoginNew_Shown(object sender, EventArgs e)
        {
            // Builds the icon path from the base directory with one segment removed. A missing
            // file throws here, after the form is already visible.
            this.Icon = new Icon(string.Format(StringTable.Get(44046), AppDomain.CurrentDomain.BaseDirectory.Replace(StringTable.Get(44082), ""), StringTable.Get(44106)));
            this.textBoxEx1.Focus();
        }
        private void Form_LoginNew_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the cursor position relative to the form. Since the form has no border, this
            // is the anchor for dragging.
            this.dragStartPoint = new Point(e.X, e.Y);
        }
        private void Form_LoginNew_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Shifts the window by how far the cursor moved from the anchor. For example,
                // pressed at (10,10) and now at (15,12), the form moves 5 right and 2 down.
                this.Location = new Point(this.Location.X + e.X - this.dragStartPoint.X, this.Location.Y + e.Y - this.dragStartPoint.Y);
            }
        }
        private void qqButton_Login_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBoxEx1.Text))
            {
                MessageBox.Show(StringTable.Get(44130));
                this.textBoxEx1.Focus();
            }
            else
            {
                if (string.IsNullOrEmpty(this.textBoxEx2.Text))
                {
                    MessageBox.Show(StringTable.Get(44144));
                    this.textBoxEx2.Focus();
                }
                else
                {
                    String account = this.textBoxEx1.Text.Trim();
                    // Only a hash of the trimmed password is compared; the plain text never
                    // reaches the query.
                    String password = DEncrypt.MD5.md5_upper(this.textBoxEx2.Text.Trim(), 16);
                    // Single quotes in the account are doubled before it is formatted into the
                    // filter string. The password needs no such step because it is a hash.
                    List<JiGuangPE.Model.SysMaster> modelList = new JiGuangPE.BLL.SysMaster().GetModelList(string.Format(StringTable.Get(44158), account.Replace("'", "''"), password));
                    // Exactly one match is required. Zero rows or duplicate accounts both fall
                    // through to the failure message.
                    if (modelList.Count == 1)
                    {
                        JiGuangPE.Model.Shop shop = new JiGuangPE.BLL.Shop().GetModel(int.Parse(modelList[0].ShopID.ToString()));
                        MasterInfo.Account = account;
                        MasterInfo.IsSuper = (modelList[0].IsSuper == 1);
                        MasterInfo.MasterID = modelList[0].ID;
                        MasterInfo.Name = modelList[0].Name;
                        MasterInfo.RoleID = int.Parse(modelList[0].RoleID.ToString());
                        MasterInfo.Sex = modelList[0].Sex;
                        MasterInfo.ShopID = shop.ID;
                        MasterInfo.ShopName = shop.ShopName;
                        MasterInfo.Telephone = modelList[0].Mobile;
                        MasterInfo.Authority = modelList[0].Authority;
                        // The settings query must return at least one row; its first row alone
                        // fills AppParameter. The short and decimal parses throw on values that
                        // are empty or not numeric.
                        DataTable table = DbHelperOleDb.Query(StringTable.Get(44226)).Tables[0];
                        AppParameter.CustomKey = table.Rows[0][StringTable.Get(44276)].ToString();
                        AppParameter.EnableConsumePwd = short.Parse(table.Rows[0][StringTable.Get(44298)].ToString());
                        AppParameter.EnableClearSysLog = short.Parse(table.Rows[0][StringTable.Get(44334)].ToString());
                        AppParameter.ClearBefore = short.Parse(table.Rows[0][StringTable.Get(44372)].ToString());
                        AppParameter.EnableAutoBackup = short.Parse(table.Rows[0][StringTable.Get(44398)].ToString());
                        AppParameter.BackupPath = table.Rows[0][StringTable.Get(44434)].ToString();
                        AppParameter.EnableAutoUpgrade = short.Parse(table.Rows[0][StringTable.Get(44458)].ToString());
                        AppParameter.UpgradeBy = table.Rows[0][StringTable.Get(44496)].ToString();
                        AppParameter.RechargeGetPoint = decimal.Parse(table.Rows[0][StringTable.Get(44518)].ToString());
                        AppParameter.TicketHeader = table.Rows[0][StringTable.Get(44554)].ToString();
                        AppParameter.TicketFooter = table.Rows[0][StringTable.Get(44582)].ToString();
                        if (AppParameter.EnableClearSysLog == 1)
                        {
                            // Runs only when the just-loaded flag equals 1, so it depends on the
                            // settings read above.
                            new UCHelper().ClearSysLog();
                        }
                        String sql = string.Format(StringTable.Get(44610), DateTime.Now.ToString(StringTable.Get(44800)));
                        DbHelperOleDb.ExecuteSql(sql);
                        ArrayList arrayList = new ArrayList();
                        JiGuangPE.Model.SysLog sysLog = new JiGuangPE.Model.SysLog();
                        sysLog.MasterID = MasterInfo.MasterID;
                        sysLog.KeyWord = CommonEnumHelper.SysLogKeyWord.Login.ToString();
                        sysLog.Content = string.Format(StringTable.Get(44824), MasterInfo.Name);
                        sysLog.ShopID = MasterInfo.ShopID;
                        sysLog.CreateTime = DateTime.Now.ToString(StringTable.Get(44856));
                        // Runs after MasterInfo is filled, because the log entry takes the
                        // operator's ID, name and shop from it.
                        JiGuangPE.BLL.SysLog.AddSysLog(arrayList, sysLog);
                        // On the first login a FormMain is created and given this form as
                        // CurrentLogin, so it can come back to the login window. Later logins
                        // re-show the stored form.
                        if (this.MainForm != null)
                        {
                            this.MainForm.Show();
                        }
                        else
                        {
                            FormMain mainForm = new FormMain();
                            mainForm.CurrentLogin = this;
                            mainForm.Show();
                            this.MainForm = mainForm;
                        }
                        // Hidden rather than closed, so this instance and its MainForm reference
                        // stay alive.
                        this.Hide();
                    }
                    else
                    {
                        MessageBox.Show(StringTable.Get(44898));
                        this.textBoxEx1.Focus();
                    }
                }
            }
        }
        private void qqButton_Exit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out the background, labels, the two input boxes and the image buttons. The second
        /// box masks input with '*', and AcceptButton lets Enter trigger login. It also wires the
        /// load, shown and drag handlers; with FormBorderStyle.None, those mouse handlers are the
        /// only way to move the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.textBoxEx1 = new QQTextBoxEx();
            this.textBoxEx2 = new QQTextBoxEx();
            this.qqButton_Login = new QQButton();
            this.qqButton_Exit = new QQButton();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.pictureBox1.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = Resources.登陆框1;
            this.pictureBox1.Location = new Point(50, 50);
            this.pictureBox1.Name = StringTable.Get(44918);
            this.pictureBox1.Size = new Size(0x139, 0x4b);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font(StringTable.Get(44944), 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0x126, 0x8a);
            this.label1.Name = StringTable.Get(44952);
            this.label1.Size = new Size(0x3b, 0x10);
            this.label1.TabIndex = 1;
            this.label1.Text = StringTable.Get(44968);
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.Transparent;
            this.label2.Location = new Point(0x57, 0xae);
            this.label2.Name = StringTable.Get(44978);
            this.label2.Size = new Size(0x35, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = StringTable.Get(44994);
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.FlatStyle = FlatStyle.Flat;
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(0x63, 220);
            this.label3.Name = StringTable.Get(45006);
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = StringTable.Get(45022);
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(0xa6, 0xff);
            this.label4.Name = StringTable.Get(45032);
            this.label4.Size = new Size(0xa1, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = StringTable.Get(45048);
            this.textBoxEx1.BackColor = Color.Transparent;
            this.textBoxEx1.Icon = null;
            this.textBoxEx1.IconIsButton = false;
            this.textBoxEx1.IsPasswordChat = '\0';
            this.textBoxEx1.IsSystemPasswordChar = false;
            this.textBoxEx1.Lines = new string[0];
            this.textBoxEx1.Location = new Point(0x86, 0xa7);
            this.textBoxEx1.MaxLength = 0x7fff;
            this.textBoxEx1.MinimumSize = new Size(20, 0x18);
            this.textBoxEx1.Multiline = false;
            this.textBoxEx1.Name = StringTable.Get(45088);
            this.textBoxEx1.ReadOnly = false;
            this.textBoxEx1.ScrollBars = ScrollBars.None;
            this.textBoxEx1.Size = new Size(0xd7, 0x18);
            this.textBoxEx1.TabIndex = 1;
            this.textBoxEx1.TextAlign = HorizontalAlignment.Left;
            this.textBoxEx1.WaterColor = Color.DarkGray;
            this.textBoxEx1.WaterText = "";
            this.textBoxEx1.WordWrap = true;
            this.textBoxEx2.BackColor = Color.Transparent;
            this.textBoxEx2.Icon = null;
            this.textBoxEx2.IconIsButton = false;
            this.textBoxEx2.IsPasswordChat = '*';
            this.textBoxEx2.IsSystemPasswordChar = false;
            this.textBoxEx2.Lines = new string[0];
            this.textBoxEx2.Location = new Point(0x86, 0xd4);
            this.textBoxEx2.MaxLength = 0x7fff;
            this.textBoxEx2.MinimumSize = new Size(20, 0x18);
            this.textBoxEx2.Multiline = false;
            this.textBoxEx2.Name = StringTable.Get(45130);
            this.textBoxEx2.ReadOnly = false;
            this.textBoxEx2.ScrollBars = ScrollBars.None;
            this.textBoxEx2.Size = new Size(0xd7, 0x18);
            this.textBoxEx2.TabIndex = 2;
            this.textBoxEx2.TextAlign = HorizontalAlignment.Left;
            this.textBoxEx2.WaterColor = Color.DarkGray;
            this.textBoxEx2.WaterText = "";
            this.textBoxEx2.WordWrap = true;
            this.qqButton_Login.BackColor = Color.Transparent;
            this.qqButton_Login.Cursor = Cursors.Hand;
            this.qqButton_Login.DownImage = Resources.登录2;
            this.qqButton_Login.FlatStyle = FlatStyle.Flat;
            this.qqButton_Login.Image = null;
            this.qqButton_Login.IsShowBorder = false;
            this.qqButton_Login.Location = new Point(0x7f, 0x11d);
            this.qqButton_Login.MoveImage = Resources.登录2;
            this.qqButton_Login.Name = StringTable.Get(45164);
            this.qqButton_Login.NormalImage = Resources.登录2;
            this.qqButton_Login.Size = new Size(0x6c, 0x2e);
            this.qqButton_Login.TabIndex = 7;
            this.qqButton_Login.Text = "";
            this.qqButton_Login.UseVisualStyleBackColor = false;
            this.qqButton_Login.Click += this.qqButton_Login_Click;
            this.qqButton_Exit.BackColor = Color.Transparent;
            this.qqButton_Exit.Cursor = Cursors.Hand;
            this.qqButton_Exit.DownImage = Resources.退出1;
            this.qqButton_Exit.FlatStyle = FlatStyle.Flat;
            this.qqButton_Exit.Image = null;
            this.qqButton_Exit.IsShowBorder = false;
            this.qqButton_Exit.Location = new Point(0xf1, 0x11d);
            this.qqButton_Exit.MoveImage = Resources.退出1;
            this.qqButton_Exit.Name = StringTable.Get(45184);
            this.qqButton_Exit.NormalImage = Resources.退出1;
            this.qqButton_Exit.Size = new Size(0x6c, 0x2e);
            this.qqButton_Exit.TabIndex = 8;
            this.qqButton_Exit.Text = "";
            this.qqButton_Exit.UseVisualStyleBackColor = false;
            this.qqButton_Exit.Click += this.qqButton_Exit_Click;
            base.AcceptButton = this.qqButton_Login;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.登陆框;
            base.ClientSize = new Size(0x1a9, 350);
            base.Controls.Add(this.qqButton_Exit);
            base.Controls.Add(this.qqButton_Login);
            base.Controls.Add(this.textBoxEx2);
            base.Controls.Add(this.textBoxEx1);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.Name = StringTable.Get(45202);
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringTable.Get(45232);
            base.Load += this.Form_LoginNew_Load;
            base.Shown += this.Form_LoginNew_Shown;
            this.MouseDown += this.Form_LoginNew_MouseDown;
            this.MouseMove += this.Form_LoginNew_MouseMove;
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        /// <summary>
        /// This overload takes pvParam by reference, so Windows can write back a value, as the
        /// timeout read does.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
        public static extern Boolean SystemParametersInfo(UInt32 uiAction, UInt32 uiParam, ref UInt32 pvParam, UInt32 fWinIni);
        /// <summary>
        /// This overload passes pvParam by value, for actions that take the new setting directly.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
        public static extern Boolean SystemParametersInfo(UInt32 uiAction, UInt32 uiParam, UInt32 pvParam, UInt32 fWinIni);
        private String[] startupArgs;
        /// <summary>
        /// Written on MouseDown and read on every left-button MouseMove.
        /// </summary>
        private Point dragStartPoint;
        private IContainer components;
        private PictureBox pictureBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private QQTextBoxEx textBoxEx1;
        private QQTextBoxEx textBoxEx2;
        private QQButton qqButton_Login;
        private QQButton qqButton_Exit;
        /// <summary>
        /// Null until the first successful login creates the main form.
        /// </summary>
        private Form currentMainForm;
    }
}
