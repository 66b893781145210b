/*
 * Manages member level tiers through a paged grid of MemberLevel rows and an input panel that adds
 * or edits one tier. Two fields hold the shared state: curOpMode chooses whether Save inserts or
 * updates, and iEditID names the tier being edited (0 when none). The context menu's edit item
 * loads a row into the inputs and switches to Edit, and ClearValue switches back to Add. Save runs
 * CheckValue first, writes through the BLL, logs the action and rebinds the grid. Single and bulk
 * deletes both refuse any tier whose Tid appears as a MemberLevelId in ViewMember.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JiGuangPE.DBUtility;
using JiGuangPE.BLL;
using WHC.Pager.WinControl;
using JiGuangPE.Common;
using JiGuangPE.Model;

namespace JiGuang.PersonalEdition.UC.Member
{
    public partial class UC_MemberLevel : UserControl
    {

        /// <summary>
        /// 保存当前选定的ID
        /// </summary>
        int iEditID;
        /// <summary>
        /// 保存当前的模式
        /// </summary>
        OperateMode curOpMode;
        public UC_MemberLevel()
        {
            InitializeComponent();
        }
        #region 界面
        /// <summary>
        /// Docks the control, publishes CurrentText to the main form, applies the grid style and
        /// headers, binds the first page, and starts in Add mode with EditID still at its default
        /// 0.
        /// </summary>
        void UC_MemberLevel_Load(object sender, EventArgs e)
        {
            this.Dock = DockStyle.Fill;
            this.ForeColor = Color.Black;
            UCHelper easyHelper = new UCHelper();
            easyHelper.SetMainFormCurrentPosition(this, CurrentText);

            // Keys are the columns' DataPropertyName values, so each header text is matched to its
            // bound column.
            Dictionary<string, string> dicDGVInfo = new Dictionary<string, string>();
            dicDGVInfo.Add("LevelName", "会员等级名称");
            dicDGVInfo.Add("LevelPoint", "等级所需积分");
            dicDGVInfo.Add("LevelMoney", "等级所需累计消费金额");
            dicDGVInfo.Add("GetPoint", "每消费1元可获得的积分");
            dicDGVInfo.Add("Discount", "消费折扣");
            dicDGVInfo.Add("AllowAuto", "是否允许自动续费");
            dicDGVInfo.Add("CreateTime", "创建时间");
            UCHelper.DefaultDataGridViewStyle(dgvData, dicDGVInfo);

            BindData();
            CurrentMode = OperateMode.Add;
        }
        /// <summary>
        /// 当前操作模块
        /// </summary>
        public string CurrentText
        {
            get
            {
                return "会员等级设置";
            }
        }
        /// <summary>
        /// Holds the Tid of the tier loaded for editing. CheckValue and CheckExists skip the row
        /// with this Tid, so a tier being edited does not clash with its own stored values.
        /// ClearValue resets it to 0.
        /// </summary>
        public int EditID
        {
            get { return iEditID; }
            set { iEditID = value; }
        }
        public OperateMode CurrentMode
        {
            get { return curOpMode; }
            set { curOpMode = value; }
        }

        /// <summary>
        /// Counts every matching row to size the pager, then queries only the current page. With
        /// PageSize 12 and 30 records, page 3 would hold the last 6 rows.
        /// </summary>
        protected void BindData()
        {
            using (JiGuangPE.BLL.MemberLevel level = new JiGuangPE.BLL.MemberLevel())
            {
                // Prevents automatic columns, so only the designer's columns show, each bound
                // through its DataPropertyName.
                dgvData.AutoGenerateColumns = false;
                int iAllCount = level.GetList(GetCondition()).Tables[0].Rows.Count;
                pager1.RecordCount = iAllCount;
                pager1.InitPageInfo();
                // Both the count and the page query use GetCondition, so RecordCount stays
                // consistent with the rows the paging SQL can return.
                string StrSql = FastPaging.Paging(pager1.PageSize, pager1.CurrentPageIndex, pager1.RecordCount, "*",
                               "Tid", "MemberLevel", true, GetCondition());

                DataTable data = DbHelperOleDb.Query(StrSql).Tables[0];
                dgvData.DataSource = data;
            }
        }
        /// <summary>
        /// An empty condition makes both the count and the paging query cover every tier.
        /// </summary>
        protected string GetCondition()
        {
            string strCondition = "";
            return strCondition;
        }
        /// <summary>
        /// 对输入的内容有效性进行验证
        /// </summary>
        protected bool CheckValue()
        {
            // The checks run in a fixed order. The first failure shows a message, focuses the
            // offending box and returns false, so later fields are not checked.
            bool blCheck = true;
            DataTable tb;
            // All tiers are loaded once and reused both for the name lookup and for the numeric
            // duplicate checks.
            using (JiGuangPE.BLL.MemberLevel bll = new JiGuangPE.BLL.MemberLevel()) tb = bll.GetList("").Tables[0];
            Hashtable hashTableStation = new Hashtable();
            foreach (DataRow dr in tb.Rows)
            {
                // Builds a map from tier name to Tid. If two rows share a name, the first Tid is
                // kept.
                if (!hashTableStation.ContainsKey(dr["LevelName"].ToString()))
                {
                    hashTableStation.Add(dr["LevelName"].ToString(), dr["Tid"].ToString());
                }
            }
            if (string.IsNullOrEmpty(txtLevelName.Text))
            {
                blCheck = false;
                MessageBox.Show("请输入要会员等级名称");
                txtLevelName.Focus();
                return blCheck;
            }
            else
            {
                if (hashTableStation.ContainsKey(txtLevelName.Text))
                {
                    // A name held by a different tier is rejected. For example, while editing Tid
                    // 3 named "Gold", the map gives 3 and the name passes. In Add mode EditID is
                    // 0, so the same name is rejected.
                    if (EditID != int.Parse(hashTableStation[txtLevelName.Text].ToString()))
                    {
                        blCheck = false;
                        MessageBox.Show("会员等级名称重复，请更换别的等级");
                        txtLevelName.Focus();
                        return blCheck;
                    }
                }
            }
            decimal dec;
            if (string.IsNullOrEmpty(txtLevelMoney.Text))
            {
                blCheck = false;
                MessageBox.Show("请输入要等级所需累计消费金额");
                txtLevelMoney.Focus();
                return blCheck;
            }
            // LevelMoney is required, must parse as a decimal, and must differ from every other
            // tier's LevelMoney.
            if (decimal.TryParse(txtLevelMoney.Text,out dec)==true)
            {
                if (CheckExists(tb, "LevelMoney", dec))
                {
                    blCheck = false;
                    MessageBox.Show("所需累计消费金额值重复，请更换别的值");
                    txtLevelMoney.Focus();
                    return blCheck;
                }
            }
            else
            {
                blCheck = false;
                MessageBox.Show("所需累计金额不是有效数值");
                txtLevelMoney.Focus();
                return blCheck;
            }
            // LevelPoint is optional. A blank value skips both the parse and the uniqueness check,
            // and Save stores it as 0.
            if (!string.IsNullOrEmpty(txtLevelPoint.Text))
            {
                if (decimal.TryParse(txtLevelPoint.Text, out dec))
                {
                    if (CheckExists(tb, "LevelPoint", dec))
                    {
                        blCheck = false;
                        MessageBox.Show("所需累计积分值重复，请更换别的值");
                        txtLevelPoint.Focus();
                        return blCheck;
                    }
                }
                else
                {
                    blCheck = false;
                    MessageBox.Show("所需累计积分不是有效数值");
                    txtLevelPoint.Focus();
                    return blCheck;
                }
            }
            if (string.IsNullOrEmpty(txtGetPoint.Text))
            {
                blCheck = false;
                MessageBox.Show("请输入要每消费1元可获得的积分");
                txtGetPoint.Focus();
                return blCheck;
            }
            // GetPoint only has to be present and numeric. No range or uniqueness rule applies to
            // it.
            if (decimal.TryParse(txtGetPoint.Text, out dec) == false)
            {
                blCheck = false;
                MessageBox.Show("每消费1元可获得的积分不是有效数值");
                txtGetPoint.Focus();
                return blCheck;
            }
            if (string.IsNullOrEmpty(txtDiscount.Text))
            {
                blCheck = false;
                MessageBox.Show("请输入要会员优惠折扣");
                txtDiscount.Focus();
                return blCheck;
            }
            if (decimal.TryParse(txtDiscount.Text, out dec) == false)
            {
                blCheck = false;
                MessageBox.Show("会员优惠折扣不是有效数值");
                txtDiscount.Focus();
                return blCheck;
            }
            // The discount must satisfy 0 < value ≤ 1, so 0.9 and 1 pass while 0 and 1.5 fail.
            // Parse cannot throw here because TryParse already succeeded.
            if (decimal.Parse(txtDiscount.Text) > 1 ||decimal.Parse(txtDiscount.Text) <= 0)
            {
                blCheck = false;
                MessageBox.Show("会员优惠折扣不是有效数值，值介于0~1之间");
                txtDiscount.Focus();
                return blCheck;
            }
            return blCheck;
        }
        /// <summary>
        /// 检查记录是否存在
        /// </summary>
        protected bool CheckExists(DataTable dt, string ColumnName, decimal Value)
        {
            // Returns true if any tier other than EditID holds an equal value. The comparison is
            // done on decimals, so stored "100.00" matches input 100.
            bool blException = false;
            foreach (DataRow dr in dt.Rows)
            {
                // Every row's value is parsed as a decimal. An empty or non-numeric cell in the
                // column throws FormatException instead of returning false. The tier being edited
                // may keep its own value.
                if (dr["Tid"].ToString() != EditID.ToString() && decimal.Parse(dr[ColumnName].ToString()) == Value)
                {
                    blException = true;
                    break;
                }
            }
            return blException;
        }
        /// <summary>
        /// 设置界面上的值
        /// </summary>
        protected void SetValue(DataRowView drv)
        {
            // Copies the selected row's fields into the input boxes as text.
            txtLevelName.Text =drv["LevelName"].ToString();
            txtLevelPoint.Text = drv["LevelPoint"].ToString();
            txtLevelMoney.Text = drv["LevelMoney"].ToString();
            txtGetPoint.Text = drv["GetPoint"].ToString();
            txtDiscount.Text = drv["Discount"].ToString();
            // The box is checked only when the stored text is exactly "1". Any other value leaves
            // it unchecked.
            chkAllowAuto.Checked =drv["AllowAuto"].ToString()== "1" ? true : false;
        }
        /// <summary>
        /// 清楚界面上的值
        /// </summary>
        protected void ClearValue()
        {
            // Besides emptying the inputs, this returns the control to Add mode with EditID 0, so
            // the next save inserts a new tier. The checkbox goes back to checked, matching its
            // designer default.
            txtLevelName.Text = string.Empty;
            txtLevelPoint.Text = string.Empty;
            txtLevelMoney.Text = string.Empty;
            txtGetPoint.Text = string.Empty;
            txtDiscount.Text = string.Empty;
            chkAllowAuto.Checked = true;
            CurrentMode = OperateMode.Add;
            EditID = 0;
        }
        /// <summary>
        /// 返回已经被会员使用的等级编号
        /// </summary>
        protected Hashtable GetUsedLevelIDS()
        {
            // The indexer assignment lets repeated MemberLevelId values collapse into one key
            // without throwing. Keys are text so they can be compared against Tid strings from the
            // grid.
            DataTable dt = DbHelperOleDb.Query("select MemberLevelId from ViewMember").Tables[0];
            Hashtable ht = new Hashtable();
            foreach (DataRow dr in dt.Rows)
            {
                ht[dr["MemberLevelId"].ToString()] = dr["MemberLevelId"].ToString();
            }
            return ht;
        }
        #endregion
        #region 事件
        /// <summary>
        /// Also serves as the pager's PageChanged handler, rebinding the grid for the new page
        /// index.
        /// </summary>
        void btnQuery_Click(object sender, System.EventArgs e)
        {
            BindData();
        }


        void btnSave_Click(object sender, System.EventArgs e)
        {
            // Nothing is written unless every validation passes.
            if(CheckValue())
            {
                using (JiGuangPE.BLL.MemberLevel bll = new JiGuangPE.BLL.MemberLevel())
                {
                    ArrayList list = new ArrayList();
                    // CreateTime is stored as a formatted string. It is set only when adding a
                    // tier.
                    string stCurrentTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    if(CurrentMode == OperateMode.Add)
                    {
                        JiGuangPE.Model.MemberLevel model = new JiGuangPE.Model.MemberLevel();
                        model.LevelName = txtLevelName.Text;
                        // A blank LevelPoint becomes 0, matching the optional check in CheckValue.
                        model.LevelPoint = txtLevelPoint.Text.Length == 0 ? 0 : decimal.Parse(txtLevelPoint.Text);
                        model.LevelMoney = decimal.Parse(txtLevelMoney.Text);
                        model.GetPoint = decimal.Parse(txtGetPoint.Text);
                        model.Discount = decimal.Parse(txtDiscount.Text);
                        model.AllowAuto = chkAllowAuto.Checked?1:0;
                        model.CreateTime = stCurrentTime;
                        // A log entry is recorded only when the insert reports success. After an
                        // add, the inputs stay filled and the control stays in Add mode.
                        if(bll.Add(model))
                        {
                            //操作日志
                            JiGuangPE.Model.SysLog sysLog = new JiGuangPE.Model.SysLog();
                            sysLog.MasterID = MasterInfo.MasterID;
                            sysLog.KeyWord = CommonEnumHelper.SysLogKeyWord.AddMemberLevel.ToString();
                            sysLog.Content = string.Format("添加会员等级:{0}", model.LevelName);
                            sysLog.ShopID = MasterInfo.ShopID;
                            sysLog.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            JiGuangPE.BLL.SysLog.AddSysLog(list, sysLog); 
                            MessageBox.Show("添加成功！");
                        }
                        else
                            MessageBox.Show("添加失败！");
                    }
                    else if(CurrentMode == OperateMode.Edit)
                    {
                        // The existing model is loaded by EditID, so fields not assigned below,
                        // such as CreateTime, keep their stored values.
                        JiGuangPE.Model.MemberLevel model = bll.GetModel(EditID);
                        model.LevelName = txtLevelName.Text;
                        model.LevelPoint = txtLevelPoint.Text.Length == 0 ? 0 : decimal.Parse(txtLevelPoint.Text);
                        model.LevelMoney = decimal.Parse(txtLevelMoney.Text);
                        model.GetPoint = decimal.Parse(txtGetPoint.Text);
                        model.Discount = decimal.Parse(txtDiscount.Text);
                        model.AllowAuto = chkAllowAuto.Checked?1:0;
                        if(bll.Update(model))
                        {
                            //操作日志
                            JiGuangPE.Model.SysLog sysLog = new JiGuangPE.Model.SysLog();
                            sysLog.MasterID = MasterInfo.MasterID;
                            sysLog.KeyWord = CommonEnumHelper.SysLogKeyWord.EditMemberLevel.ToString();
                            sysLog.Content = string.Format("编辑会员等级:{0}", model.LevelName);
                            sysLog.ShopID = MasterInfo.ShopID;
                            sysLog.CreateTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            JiGuangPE.BLL.SysLog.AddSysLog(list, sysLog); 
                            MessageBox.Show("修改成功！");
                        }
                        else
                            MessageBox.Show("修改失败！");
                        // Runs whether the update succeeded or failed, so the form always returns
                        // to Add mode after an edit attempt.
                        ClearValue();
                    }
                    // Rebinds after both branches so the grid shows the result.
                    BindData();
                }
            }
        }


        private void dgvData_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click selects the row under the pointer so the context menu acts on it.
            // Header clicks report RowIndex -1 and are ignored.
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex < 0)
                    return;

                dgvData.ClearSelection();
                dgvData.Rows[e.RowIndex].Selected = true;
                dgvData.CurrentCell = dgvData.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
        }

        private void DataContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            //点击右键一次就把右键点击菜单隐藏了，保证改右键菜单只能弹出一次
            DataContextMenu.Visible = false;
            // The row is read before the switch; reset needs none, edit and delete act on the selected row.
            DataRowView drv = dgvData.SelectedRows.Count > 0 ? dgvData.SelectedRows[0].DataBoundItem as DataRowView : null;
            // Menu items are matched by their Name, not by their display text.
            switch (e.ClickedItem.Name)
            {
                case "ReturnMenuStrip":
                    ClearValue();
                    break;
                case "EditMenuStrip":
                    // Editing requires exactly one selected row. Loading the row, setting EditID
                    // and switching to Edit together make the next save an update.
                    if (dgvData.SelectedRows.Count == 1)
                    {
                        SetValue(drv);
                        EditID = int.Parse(drv["Tid"].ToString());
                        CurrentMode = OperateMode.Edit;
                    }
                    break;
                case "DeleteMenuStrip":
                    // Delete needs a selected row that is bound to data.
                    if (drv == null)
                        break;
                    Hashtable ht = GetUsedLevelIDS();
                    // A tier still referenced by any member is refused before the delete call is
                    // made.
                    if (ht.ContainsKey(drv["Tid"].ToString()))
                    {
                        MessageBox.Show("编号为：" + drv["Tid"].ToString() + "的会员等级正在被使用，不能删除！");
                        return;
                    }
                    using (JiGuangPE.BLL.MemberLevel bll = new JiGuangPE.BLL.MemberLevel())
                    {
                        if (bll.Delete(int.Parse(drv["Tid"].ToString())))
                        {
                            MessageBox.Show("删除成功！");
                            BindData();
                        }
                        else
                        {
                            MessageBox.Show("删除失败！");
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Sets every row's checkbox cell to the header checkbox's state, including rows the user
        /// ticked by hand.
        /// </summary>
        private void chkAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in dgvData.Rows)
            {
                dr.Cells["EditCol"].Value = chkAll.Checked;
            }
        }
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            List<string> arr = new List<string>();
            Hashtable ht = GetUsedLevelIDS();
            foreach (DataGridViewRow dr in dgvData.Rows)
            {
                // EditedFormattedValue also catches a checkbox toggled but not yet committed. Its
                // text is parsed as a bool.
                if (dr.Cells["EditCol"].EditedFormattedValue!=null&&bool.Parse(dr.Cells["EditCol"].EditedFormattedValue.ToString()) == true)
                {
                    // A single tier in use stops the whole batch before anything is deleted or
                    // confirmed.
                    if (ht.ContainsKey(dr.Cells["ID"].Value.ToString()))
                    {
                        MessageBox.Show("编号为：" + dr.Cells["ID"].Value + "的会员等级正在被使用，不能删除！");
                        return;
                    }
                    arr.Add(dr.Cells["ID"].Value.ToString());
                }
            }
            if (arr.Count > 0)
            {
                // The batch is deleted only after the user answers Yes.
                if (MessageBox.Show("是否要删除选中的记录？", "消息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    using (JiGuangPE.BLL.MemberLevel bll = new JiGuangPE.BLL.MemberLevel())
                    {
                        // The Tids are joined with commas, for example "2,5,7", and deleted in one
                        // DeleteList call.
                        string strDel = JiGuangPE.Common.StringPlus.GetArrayStr(arr, ",");
                        if (bll.DeleteList(strDel))
                        {
                            MessageBox.Show("删除成功！");
                            BindData();
                        }
                        else
                        {
                            MessageBox.Show("删除失败！");
                        }

                    }
                }
            }
            else
            {
                MessageBox.Show("请勾选需要删除的会员等级！");
            }
        }
        #endregion
        #region 属性




       /// <summary>
       /// Add makes Save insert a new tier, and Edit makes it update the tier whose Tid is in
       /// EditID.
       /// </summary>
       public enum OperateMode
       {
           Add,
           Edit
       }
        #endregion
    }
}
