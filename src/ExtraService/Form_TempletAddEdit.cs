/*
 * A dialog for adding or editing one SMS template. On load it queries the MBBL table for wildcard
 * rows and lays them out as clickable labels inside the given group box, then sizes the form
 * around them. If a row view is set, it also fills the name and content boxes from the stored
 * record. Clicking a label inserts a "{#...}" token at the caret. Saving inserts or updates the
 * template through the SmsTemplet BLL, writes a SysLog entry on success, clears the row view and
 * calls RefreshHandle. Callers set CurrentMode, CurrentTempletType, SmsTempletDataRowView and
 * RefreshHandle before the form loads.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using JiGuangPE.Common;
using Paway.Windows.Forms;


namespace JiGuang.PersonalEdition.UC.ExtraService
{
    public partial class Form_TempletAddEdit : QQForm
    {
        /// <summary>
        /// Invoked with this form at the end of every save that passes validation, whether the save
        /// succeeded or not. There is no null check, so it must be assigned before Save is clicked.
        /// </summary>
        public UCHelper.ParentFormRefreshHandle RefreshHandle;

        /// <summary>
        /// 操作方式
        /// </summary>
        public enum ActionMode
        {
            /// <summary>
            /// Add inserts a new record. Edit updates the record whose Id is read from
            /// SmsTempletDataRowView.
            /// </summary>
            Add, Edit
        }

        /// <summary>
        /// 短信模板所属类型
        /// </summary>
        public enum TempletType
        {
            /// <summary>
            /// System loads every wildcard row and locks the name box. Custom loads only the rows
            /// whose ParentColumnName is 'BD_HYXX'.
            /// </summary>
            System,     //系统
            Custom      //自定义
        }

        public Form_TempletAddEdit()
        {
            InitializeComponent();
            UCHelper.DefaultQQFormStyle(this);
            // These colors are set after InitializeComponent, so they replace the designer's white
            // background.
            panel_Container.ForeColor = Color.Black;

            panel1.ForeColor = Color.Black;

            panel_Container.BackColor = Color.FromArgb(248, 253, 255);
            panel1.BackColor = Color.FromArgb(248, 253, 255);
        }

        private ActionMode _currentMode = ActionMode.Add;
        public ActionMode CurrentMode
        {
            get { return _currentMode; }
            set { _currentMode = value; }
        }

        /// <summary>
        /// Defaults to System, so the name box stays disabled unless the caller switches to Custom.
        /// </summary>
        private TempletType _currentTempletType = TempletType.System;

        public TempletType CurrentTempletType
        {
            get { return _currentTempletType; }

            set { _currentTempletType = value; }
        }

        /// <summary>
        /// A non-null value makes Load fill the text boxes. Edit mode reads its Id column. Save
        /// resets it to null.
        /// </summary>
        private DataRowView _dataRowView;

        public DataRowView SmsTempletDataRowView
        {
            get { return _dataRowView; }

            set { _dataRowView = value; }
        }

        /// <summary>
        /// 绑定变量， 动态添加到控件
        /// </summary>
        protected void BindWildcards( Control Container)
        {
            string TempletTypeFilter = "SELECT * FROM [MBBL]";   // 所有的变量
            if (this.CurrentTempletType == TempletType.Custom)
            {
                TempletTypeFilter = "SELECT * FROM [MBBL] Where ParentColumnName='BD_HYXX'";//查询自定义的
            }
            // Only the first table of the result set is used.
            System.Data.DataTable ds = JiGuangPE.DBUtility.DbHelperOleDb.Query(TempletTypeFilter).Tables[0];

            // With no rows, the container keeps its existing children and its designer height.
            if (ds.Rows.Count > 0)
            {
               // 通配符按钮的集合
                List<Control> controlList = new List<Control>();
                foreach (DataRow dr in ds.Rows)
                {
                    ToolTip toopTip = new ToolTip();
                    Label label = new Label();
                    // The ColumnName is carried in the label's Name, so lbl_Click can recover it
                    // by stripping this prefix.
                    label.Name = string.Format("label_Wildcard_{0}",dr["ColumnName"]); 
                    // Shows only the alias, so an alias of "abc" displays as "<<abc>>".
                    label.Text = string.Format("<<{0}>>", dr["ColumnNameAlias"], dr["Symbol"]);
                    label.Width = 150;
                    label.Cursor = Cursors.Hand;
                    label.Click += new EventHandler(lbl_Click);
                    toopTip.SetToolTip(label, dr["Description"].ToString());
                    controlList.Add(label);
                }

                // Any existing children are removed before the new labels are placed.
                Container.Controls.Clear();
                int i=0;
                foreach (Label label in controlList)
                {
                    // Every entry was created as a plain Label, so each one is positioned and
                    // counted.
                    if(label.GetType().ToString()=="System.Windows.Forms.Label")
                    {
                        // Three columns 180 px apart and rows 35 px apart. For example, i = 4
                        // gives column 1, row 1, so the label goes at (190, 55). The container
                        // height then becomes 35 * (count / 3) + 50, so 4 labels give 85.
                        label.Location = new Point(180 * (i % 3) + 10, 35 * (i / 3) + 20);
                        i++;
                    }
                    Container.Controls.Add(label);
                }
                // 高度 = 35 * (i / 3) + 20 + 30
                Container.Height=35 * (i / 3) + 20 + 30;
            }

        }

        /// <summary>
        /// 绑定 groupbox 与各个通配符按钮
        /// </summary>
        private void Form_TempletAddEdit_Load(object sender, EventArgs e)
        {
            this.BindWildcards(this.groupBox_Wildcard);
            // The form grows with the wildcard box, plus a fixed 240 px for the 200 px bottom
            // panel and the padding.
            this.Height = this.groupBox_Wildcard.Height + 240;

            // Whether fields are filled depends on the row view, not on CurrentMode. The record is
            // re-read from the BLL by its Id, and int.Parse throws if Id is not an integer.
            if (this.SmsTempletDataRowView != null) //编辑
            {
                int id = int.Parse(this.SmsTempletDataRowView["Id"].ToString());
                JiGuangPE.BLL.SmsTemplet bll = new JiGuangPE.BLL.SmsTemplet();
                JiGuangPE.Model.SmsTemplet model = bll.GetModel(id);

                this.textBox_Name.Text = model.TempletName;
                this.textBox_Content.Text = model.TempletContent;
               
                // The caret starts at 0, so a wildcard clicked first is inserted at the beginning.
                this.textBox_Content.SelectionStart = 0;
            }
            else
            {
                this.textBox_Name.Text = string.Empty;
                this.textBox_Content.Text = string.Empty;
                
            }

            if (this.CurrentTempletType == TempletType.System)
            {
                this.textBox_Name.Enabled = false;    //则模板名称不可编辑
            }
            else
            {
                this.textBox_Name.Enabled = true;
            }
        }

        private void lbl_Click(object sender, EventArgs e)
        {
            Label btn = (Label)sender;

            // A label for ColumnName "abc" inserts "{#abc}".
            string strAdd = "{#" + btn.Name.Replace("label_Wildcard_", "") + "}";

            // The caret is saved first because the next line replaces the whole Text.
            int index = this.textBox_Content.SelectionStart;
            this.textBox_Content.Text = this.textBox_Content.Text.Insert(this.textBox_Content.SelectionStart, strAdd);

            // The caret is moved past the token. For example, caret 5 plus a 6-character token
            // gives 11.
            this.textBox_Content.SelectionStart = index + strAdd.Length;
        }

        private void qqButton_Save_Click(object sender, EventArgs e)
        {
            // IsNullOrEmpty lets whitespace-only input through.
            if (string.IsNullOrEmpty(this.textBox_Name.Text))
            {
                MessageBox.Show("请输入名称!");
                this.textBox_Name.Focus();
                return;
            }

            if (string.IsNullOrEmpty(this.textBox_Content.Text))
            {
                MessageBox.Show("请输入内容!");
                this.textBox_Content.Focus();
                return;
            }

            // A single timestamp is shared by the template and its log entry.
            string curDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            JiGuangPE.Model.SmsTemplet model = new JiGuangPE.Model.SmsTemplet();
            ArrayList SysLogArray = new ArrayList();
            if (this.CurrentMode == ActionMode.Add)
            {    //自定义
                // A new template is always stored as type 1 with an empty key, whatever
                // CurrentTempletType is.
                model.TempletType = (short)1;    //自定义模板
                model.TempletKey = string.Empty;
                model.TempletName = this.textBox_Name.Text;
                model.TempletContent = this.textBox_Content.Text;
                model.CreateTime = curDateTime;

                JiGuangPE.BLL.SmsTemplet bll = new JiGuangPE.BLL.SmsTemplet();
                if (bll.Add(model))
                {
                    // 增加日志到数据库
                    JiGuangPE.Model.SysLog sysLog = new JiGuangPE.Model.SysLog();
                    sysLog.MasterID = MasterInfo.MasterID;
                    sysLog.KeyWord = CommonEnumHelper.SysLogKeyWord.ShopSmsModule.ToString();
                    sysLog.Content = string.Format("通讯模板  增加模板: {0} ", model.TempletName);
                    sysLog.ShopID = JiGuangPE.Common.MasterInfo.ShopID;
                    sysLog.CreateTime = curDateTime;
                    // A log entry is written only after a successful insert. It is passed together
                    // with a freshly created, empty ArrayList.
                    JiGuangPE.BLL.SysLog.AddSysLog(SysLogArray, sysLog);

                    MessageBox.Show("操作成功!");
                }
                else
                {
                    MessageBox.Show("操作失败!");
                }
            }
            else if (this.CurrentMode == ActionMode.Edit)
            {  //编辑
                // In Edit mode with no row view, nothing is saved, but the refresh below still
                // runs.
                if (this.SmsTempletDataRowView != null)
                {
                    int id = int.Parse(this.SmsTempletDataRowView["Id"].ToString());
                    JiGuangPE.BLL.SmsTemplet bll = new JiGuangPE.BLL.SmsTemplet();
                    // The stored record is reloaded, so only the name and content change and its
                    // other fields are kept.
                    model = bll.GetModel(id);

                    model.TempletName = this.textBox_Name.Text;
                    model.TempletContent = this.textBox_Content.Text;
                    if (bll.Update(model))
                    {
                        // 增加日志到数据库
                        JiGuangPE.Model.SysLog sysLog = new JiGuangPE.Model.SysLog();
                        sysLog.MasterID = MasterInfo.MasterID;
                        sysLog.KeyWord = CommonEnumHelper.SysLogKeyWord.ShopSmsTempletEdit.ToString();
                        sysLog.Content = string.Format("通讯模板  修改模板: {0} ", model.TempletName);
                        sysLog.ShopID = JiGuangPE.Common.MasterInfo.ShopID;
                        sysLog.CreateTime = curDateTime;
                        JiGuangPE.BLL.SysLog.AddSysLog(SysLogArray, sysLog);

                        MessageBox.Show("操作成功!");
                    }
                    else
                    {
                        MessageBox.Show("操作失败!");
                    }
                }
            }

            // 清空模板数据集
            this.SmsTempletDataRowView = null;
            // The row view is cleared before this call, and the form is not closed here.
            RefreshHandle(this);
        }
    }
}
