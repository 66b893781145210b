/*
 * Builds the main window and its two-level menu. Every menu item's Tag carries a numeric id, which
 * ApplyPermission checks against the operator's authority each time the window becomes visible.
 * Most items replace the content panel through ShowScreen, disposing the previous screen. Member
 * actions first pick a member with Form_MemberQuickSearch and then open a modal editor with that
 * row. Closing the main window ends the application.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JiGuangPE.Common;
using JiGuangPE.DBUtility;
using JiGuang.PersonalEdition.UC;
using JiGuang.PersonalEdition.UC.UCControl;

namespace JiGuang.PersonalEdition
{
    /// <summary>
    /// 主窗体：菜单打开各功能界面，界面停靠在 SplitContainer_Main.Panel2 的内容面板中，
    /// 标题显示在 p_Caption 的 lb_Caption 上
    /// </summary>
    public class FormMain : Form
    {
        private MenuStrip menuMain;
        private SplitContainer SplitContainer_Main;
        private Panel p_Caption;
        private Label lb_Caption;
        private Panel p_Content;
        private Label lb_Operator;
        private ProgressBar pBarImport;
        private Label lb_ImportMsg;

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>登录窗体（重新登录时显示）</summary>
        public Form_LoginNew CurrentLogin { get; set; }

        #region 菜单

        /// <summary>菜单项：编号（即权限表 line 的 cid）、名称、打开的界面</summary>
        private void BuildMenu()
        {
            // Groups are numbered 1 to 6, and each item id is its group number followed by two
            // digits, for example 104 under 1. Each item id is the value passed to
            // UCHelper.IsPermission.
            ToolStripMenuItem member = Group(1, "会员管理");
            Item(member, 101, "会员等级", delegate { ShowScreen(new UC.Member.UC_MemberLevel()); });
            Item(member, 102, "会员自定义字段", delegate { ShowScreen(new UC.Member.UC_MemberCustomField()); });
            Item(member, 103, "会员充值记录", delegate { ShowScreen(new UC.Member.UC_MemberRechargeLog()); });
            // The recharge dialog opens only if a member was actually chosen in the search.
            Item(member, 104, "会员充值", delegate { PickMember(row => ShowMemberDialog(new UC.Member.Form_Recharge { CurrentDataRow = row, Text = "会员充值" })); });
            Item(member, 105, "调整余额积分", delegate { PickMember(row => ShowMemberDialog(new UC.Member.Form_BalancePointChange { CurrentDataRow = row })); });
            Item(member, 106, "修改会员资料", delegate { PickMember(row => ShowMemberDialog(new UC.Member.Form_MemberEdit { CurrentDataRow = row })); });
            Item(member, 107, "导入会员", delegate { ImportMember(); });
            ToolStripMenuItem consume = Group(2, "消费管理");
            Item(consume, 201, "快捷消费", delegate { ShowScreen(new UC.Consume.UC_RapidCosume()); });
            Item(consume, 202, "消费记录", delegate { ShowScreen(new UC.Consume.UC_ConsumeLog()); });
            ToolStripMenuItem gift = Group(3, "礼品管理");
            Item(gift, 301, "礼品列表", delegate { ShowScreen(new UC.Gift.UC_AddGift()); });
            Item(gift, 302, "礼品兑换", delegate { ShowScreen(new UC.Gift.UC_ExchangeGifts()); });
            Item(gift, 303, "礼品兑换记录", delegate { ShowScreen(new UC.Gift.UC_GiftExchangeLog()); });
            ToolStripMenuItem report = Group(4, "报表查询");
            Item(report, 401, "会员充值交易", delegate { ShowScreen(new UC.Report.UC_MemberRegisterLog()); });
            Item(report, 402, "系统日志", delegate { ShowScreen(new UC.Report.UC_SysLog()); });
            Item(report, 403, "营业流水", delegate { ShowScreen(new UC.Report.UC_TurnoverLog()); });
            ToolStripMenuItem config = Group(5, "系统设置");
            Item(config, 501, "系统配置", delegate { ShowScreen(new UC.SysConfig.UC_GlobalConfig()); });
            Item(config, 502, "商家管理", delegate { ShowScreen(new UC.SysConfig.UC_MasterConfig()); });
            // Opens as a modal dialog rather than in the content panel, so the current screen
            // stays.
            Item(config, 503, "权限列表", delegate { new Form_AuthorityList().ShowDialog(); });
            ToolStripMenuItem sms = Group(6, "短信管理");
            Item(sms, 601, "发送短信", delegate { ShowScreen(new UC.ExtraService.UC_SendSms()); });
            Item(sms, 602, "添加短信模板", delegate { ShowTemplet(null); });
            Item(sms, 603, "修改短信模板", delegate { ChooseTemplet(); });
            // Only this screen receives a caption from the menu. The others start with an empty
            // caption.
            Item(sms, 604, "通配符说明", delegate { ShowScreen(new UC.ExtraService.UC_WildcardsDetail(), "通配符说明"); });
        }

        private ToolStripMenuItem Group(int id, string text)
        {
            // The id is stored as a string because ApplyPermission reads it with Tag.ToString().
            ToolStripMenuItem group = new ToolStripMenuItem(text) { Tag = id.ToString() };
            menuMain.Items.Add(group);
            return group;
        }

        private void Item(ToolStripMenuItem group, int id, string text, EventHandler click)
        {
            group.DropDownItems.Add(new ToolStripMenuItem(text, null, click) { Tag = id.ToString() });
        }

        /// <summary>非超级管理员只显示有权限的菜单</summary>
        private void ApplyPermission()
        {
            // The loop casts every top-level item to ToolStripMenuItem, which holds because only
            // Group adds items to menuMain.
            foreach (ToolStripMenuItem group in menuMain.Items)
            {
                bool any = false;
                foreach (ToolStripItem item in group.DropDownItems)
                {
                    // Super users see every item. For everyone else the decision is delegated to
                    // UCHelper.IsPermission with the item's id.
                    item.Available = MasterInfo.IsSuper || UCHelper.IsPermission(MasterInfo.Authority, item.Tag.ToString());
                    any |= item.Available;
                }
                // A group is hidden when none of its items is available, so no empty dropdown ever
                // shows.
                group.Available = any;
            }
        }

        #endregion

        #region 界面和对话框

        /// <summary>在内容面板中显示界面（界面在 Load 中设置标题）</summary>
        public void ShowScreen(UserControl screen, string caption = null)
        {
            // Disposes the previous screen before clearing, so its resources are released as well
            // as detached.
            foreach (Control old in p_Content.Controls) old.Dispose();
            p_Content.Controls.Clear();
            // Any caption left by the previous screen is cleared when none is given.
            lb_Caption.Text = caption ?? string.Empty;
            screen.Dock = DockStyle.Fill;
            p_Content.Controls.Add(screen);
        }

        /// <summary>先查询选择一个会员，再对这个会员操作</summary>
        private void PickMember(Action<DataRowView> open)
        {
            DataRowView selected = null;
            Form_MemberQuickSearch search = new Form_MemberQuickSearch();
            // The search dialog reports its choice through this handler. Closing it without a
            // choice leaves selected null and nothing opens.
            search.GetMemberHandle += value => selected = (DataRowView)value;
            search.ShowDialog(this);
            if (selected != null) open(selected);
        }

        /// <summary>会员对话框保存后由 RefreshHandle 关闭</summary>
        private void ShowMemberDialog(Form dialog)
        {
            // Attached only to the three dialog types listed, so each closes itself after saving.
            // Any other form would be shown without this hookup.
            UCHelper.ParentFormRefreshHandle close = child => child.Close();
            if (dialog is UC.Member.Form_Recharge) ((UC.Member.Form_Recharge)dialog).RefreshHandle += close;
            if (dialog is UC.Member.Form_BalancePointChange) ((UC.Member.Form_BalancePointChange)dialog).RefreshHandle += close;
            if (dialog is UC.Member.Form_MemberEdit) ((UC.Member.Form_MemberEdit)dialog).RefreshHandle += close;
            dialog.ShowDialog(this);
        }

        /// <summary>从 Excel 导入会员</summary>
        private void ImportMember()
        {
            // Only .xls files are offered.
            using (OpenFileDialog open = new OpenFileDialog { Filter = "Excel文件(*.xls)|*.xls", Title = "导入会员" })
            {
                if (open.ShowDialog(this) != DialogResult.OK) return;
                DataTable dt;
                try
                {
                    // A read failure is reported and nothing is imported.
                    dt = NPOIHelper.Import(open.FileName);
                }
                catch (Exception err)
                {
                    MessageBox.Show("读取Excel文件失败：" + err.Message);
                    return;
                }
                // The status label is made visible before UCHelper.ImportMember, which receives
                // the progress bar and label to update.
                lb_ImportMsg.Visible = true;
                new UCHelper().ImportMember(dt, pBarImport, lb_ImportMsg);
            }
        }

        /// <summary>添加（row 为空）或修改短信模板</summary>
        private void ShowTemplet(DataRowView row)
        {
            UC.ExtraService.Form_TempletAddEdit form = new UC.ExtraService.Form_TempletAddEdit();
            form.CurrentTempletType = UC.ExtraService.Form_TempletAddEdit.TempletType.Custom;
            // A null row means add mode; a row means edit that template. Either way the type is
            // Custom.
            form.CurrentMode = row == null ? UC.ExtraService.Form_TempletAddEdit.ActionMode.Add : UC.ExtraService.Form_TempletAddEdit.ActionMode.Edit;
            form.SmsTempletDataRowView = row;
            // The template form closes itself once it signals a refresh.
            form.RefreshHandle += child => child.Close();
            form.ShowDialog(this);
        }

        /// <summary>选择一个短信模板修改</summary>
        private void ChooseTemplet()
        {
            DataTable dt = DbHelperOleDb.Query("SELECT Id, TempletName FROM SmsTemplet ORDER BY Id").Tables[0];
            using (Form choose = new Form { Text = "选择短信模板", ClientSize = new Size(300, 260), StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill, DataSource = dt.DefaultView, DisplayMember = "TempletName" };
                // Double-clicking sets DialogResult OK, which closes the modal picker.
                list.DoubleClick += delegate { choose.DialogResult = DialogResult.OK; };
                choose.Controls.Add(list);
                // The editor opens only when the picker returned OK with an item selected.
                if (choose.ShowDialog(this) == DialogResult.OK && list.SelectedItem != null) ShowTemplet((DataRowView)list.SelectedItem);
            }
        }

        #endregion

        #region 窗体事件

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Auto backup runs only when EnableAutoBackup is 1. The version check runs on every
            // load.
            if (AppParameter.EnableAutoBackup == 1) new UCHelper().AutoBackup();
            new UCHelper().CheckVersion();
        }

        /// <summary>每次显示（包括重新登录后）刷新与操作员有关的内容</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible) return;
            lb_Operator.Text = string.Format("门店：{0}    操作员：{1}", MasterInfo.ShopName, MasterInfo.Name);
            // Permissions are recomputed from the current MasterInfo, so a different operator gets
            // a different menu.
            ApplyPermission();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Closing the main window exits the whole application, not just this form.
            Application.Exit();
        }

        #endregion

        /// <summary>
        /// BuildMenu runs here, so the menu exists before the first OnVisibleChanged applies
        /// permissions. The top panel is fixed at 50 pixels and holds the operator label, the
        /// scrolling ad and the import progress controls.
        /// </summary>
        private void InitializeComponent()
        {
            menuMain = new MenuStrip();
            SplitContainer_Main = new SplitContainer();
            p_Caption = new Panel();
            lb_Caption = new Label();
            p_Content = new Panel();
            lb_Operator = new Label();
            pBarImport = new ProgressBar();
            lb_ImportMsg = new Label();
            ScorllAd ad = new ScorllAd();
            SplitContainer_Main.SuspendLayout();
            SuspendLayout();
            SplitContainer_Main.Name = "SplitContainer_Main";
            SplitContainer_Main.Dock = DockStyle.Fill;
            SplitContainer_Main.Orientation = Orientation.Horizontal;
            SplitContainer_Main.FixedPanel = FixedPanel.Panel1;
            SplitContainer_Main.IsSplitterFixed = true;
            SplitContainer_Main.Panel1.BackColor = Color.FromArgb(235, 243, 251);
            lb_Operator.AutoSize = true;
            lb_Operator.Location = new Point(8, 10);
            ad.Location = new Point(330, 6);
            pBarImport.Location = new Point(640, 6);
            pBarImport.Size = new Size(150, 20);
            pBarImport.Visible = false;
            lb_ImportMsg.Name = "lb_ImportMsg";
            lb_ImportMsg.AutoSize = true;
            lb_ImportMsg.Location = new Point(640, 30);
            lb_ImportMsg.Visible = false;
            SplitContainer_Main.Panel1.Controls.AddRange(new Control[] { lb_Operator, ad, pBarImport, lb_ImportMsg });
            p_Caption.Name = "p_Caption";
            p_Caption.Dock = DockStyle.Top;
            p_Caption.Height = 30;
            p_Caption.BackColor = Color.FromArgb(44, 89, 150);
            lb_Caption.Name = "lb_Caption";
            lb_Caption.AutoSize = true;
            lb_Caption.ForeColor = Color.White;
            lb_Caption.Font = new Font("微软雅黑", 10f, FontStyle.Bold);
            lb_Caption.Location = new Point(8, 6);
            p_Caption.Controls.Add(lb_Caption);
            p_Content.Name = "p_Content";
            p_Content.Dock = DockStyle.Fill;
            SplitContainer_Main.Panel2.Controls.Add(p_Content);
            SplitContainer_Main.Panel2.Controls.Add(p_Caption);
            menuMain.Dock = DockStyle.Top;
            ClientSize = new Size(1000, 680);
            Controls.Add(SplitContainer_Main);
            Controls.Add(menuMain);
            MainMenuStrip = menuMain;
            SplitContainer_Main.SplitterDistance = 50;
            StartPosition = FormStartPosition.CenterScreen;
            Text = AppInfo.SystemName;
            Load += FormMain_Load;
            BuildMenu();
            SplitContainer_Main.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
