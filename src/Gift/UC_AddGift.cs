/*
 * A WinForms user control that lists gifts from the gift table in a grid and lets the user add,
 * edit and delete them. BindData runs the query and binds its rows to the designer's columns, and
 * it runs on load, after every successful delete and whenever a child form calls back through
 * ThisRefresh. The top menu and the grid's right-click menu both open Form_GiftAddEdit as a modal
 * dialog, in Add or Edit mode, with ThisRefresh attached as its refresh callback. Deletes ask for
 * confirmation, call the BLL Gift class, write a system log entry on success and then rebind the
 * grid.
 */
using JiGuangPE.BLL;
using JiGuangPE.Common;
using JiGuangPE.DBUtility;
using JiGuangPE.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace JiGuang.PersonalEdition.UC.Gift
{
    public partial class UC_AddGift : UserControl
    {
        /// <summary>
        /// Title handed to UCHelper.SetMainFormCurrentPosition on load.
        /// </summary>
        public string CurrentText
        {
            get
            {
                return "礼品列表";
            }
        }

        public UC_AddGift()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 刷新数据及关闭子窗体
        /// </summary>
        /// <param name="child">子窗体对象</param>
        protected void ThisRefresh(Form child)
        {
            // The grid is rebound before the child closes, so the changes show as soon as the
            // dialog is gone.
            BindData();
            child.Close();
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        protected void BindData()
        {
            // Turning off auto-generation keeps only the designer's columns. Each one is filled by
            // matching its DataPropertyName to a column alias in the query below, so renaming an
            // alias leaves that grid column empty.
            pDataGrid.AutoGenerateColumns = false;
            string sql = @"SELECT ID,GiftName as 礼品名,GiftCode as 礼品编号,Number as 库存,ConvertInteger as 兑换积分 FROM gift";
            DataTable dtBind = DbHelperOleDb.Query(sql).Tables[0];
            pDataGrid.DataSource = dtBind;
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UC_AddGift_Load(object sender, EventArgs e)
        {
            // Docking fills the host container; the grid is styled before the first bind.
            this.Dock = DockStyle.Fill;
            this.ForeColor = Color.Black;
            mnuFunction.BackColor = Color.Transparent;
            UCHelper helper = new UCHelper();
            helper.SetMainFormCurrentPosition(this, CurrentText);

            // 设置多种默认样式
            Dictionary<string, string> columnDicDate = new Dictionary<string, string>();
            // Keys are grid column names and values are type hints for
            // UCHelper.DefaultDataGridViewStyle.
            columnDicDate.Add("兑换积分", "int");
            columnDicDate.Add("礼品名", "string");
            columnDicDate.Add("库存", "int");
            columnDicDate.Add("礼品编号", "string");
            columnDicDate.Add("备注", "string");
            UCHelper.DefaultDataGridViewStyle(pDataGrid, columnDicDate);
            BindData();
        }

        /// <summary>
        /// 工具栏响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuFunction_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Menu items are matched by their designer Name, not their displayed Text.
            string menuItemText = e.ClickedItem.Name;
            switch (menuItemText)
            {
                case "mnuAdd":
                    Form_GiftAddEdit addform = new Form_GiftAddEdit();
                    addform.RefreshHandle += new UCHelper.ParentFormRefreshHandle(ThisRefresh);
                    addform.CurrentMode = Form_GiftAddEdit.ActionMode.Add;
                    addform.Text = "新增礼品";
                    // ShowDialog blocks until the dialog closes, so any refresh through
                    // ThisRefresh finishes before this handler returns.
                    addform.ShowDialog();
                    break;

                case "mnuModify":
                    // Editing only goes ahead when exactly one row is selected. Zero or several
                    // selected rows do nothing.
                    if (pDataGrid.SelectedRows.Count == 1)
                    {
                        DataRowView rowSelected = pDataGrid.SelectedRows[0].DataBoundItem as DataRowView;
                        Form_GiftAddEdit modifyform = new Form_GiftAddEdit();
                        modifyform.RefreshHandle += new UCHelper.ParentFormRefreshHandle(ThisRefresh);
                        modifyform.CurrentMode = Form_GiftAddEdit.ActionMode.Edit;
                        // The ID comes from the hidden ID column of the bound DataRowView.
                        modifyform.EditID = int.Parse(rowSelected["ID"].ToString());
                        modifyform.Text = "编辑礼品";
                        modifyform.ShowDialog();
                    }
                    break;

                case "mnuDelete":
                    List<string> idsChecked = new List<string>();
                    StringBuilder sbNames = new StringBuilder();
                    for (int i = 0; i < pDataGrid.Rows.Count; i++)
                    {
                        // The designer names the checkbox column "disable". EditedFormattedValue
                        // also picks up a box that was just ticked but not yet committed.
                        // bool.Parse reads the "True" or "False" text of that value.
                        if (pDataGrid.Rows[i].Cells["disable"].EditedFormattedValue != null &&
                            bool.Parse(pDataGrid.Rows[i].Cells["disable"].EditedFormattedValue.ToString()))
                        {
                            // For example, ticked rows with IDs 3 and 7 and names A and B give
                            // idsChecked {"3","7"} and sbNames "A;B;".
                            idsChecked.Add(pDataGrid.Rows[i].Cells["ID"].Value.ToString());
                            sbNames.Append(pDataGrid.Rows[i].Cells["礼品名"].Value.ToString()).Append(";");
                        }
                    }
                    if (idsChecked.Count > 0)
                    {
                        // The confirmation lists every ticked name, taken from sbNames.
                        if (MessageBox.Show(string.Format("确定要删除选中的礼品记录吗?\n记录名称：{0}", sbNames),
                                        "操作提示",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button1)
                            == DialogResult.Yes)
                        {
                            // The IDs are joined with a comma separator and removed with a single
                            // DeleteList call.
                            string ids = StringPlus.GetArrayStr(idsChecked, ",");
                            if (new JiGuangPE.BLL.Gift().DeleteList(ids))
                            {
                                #region 系统日志
                                // The list passed to AddSysLog starts out empty.
                                ArrayList al = new ArrayList();
                                JiGuangPE.Model.SysLog log = new JiGuangPE.Model.SysLog();
                                log.MasterID = JiGuangPE.Common.MasterInfo.MasterID;
                                // The log entry records the current master and shop from
                                // MasterInfo and a timestamp formatted yyyy-MM-dd HH:mm:ss.
                                log.KeyWord = CommonEnumHelper.SysLogKeyWord.TMP_TongFan.ToString();
                                log.Content = string.Format("删除礼品成功！礼品名称：【{0}】。", sbNames.ToString());
                                log.ShopID = JiGuangPE.Common.MasterInfo.ShopID;
                                log.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                JiGuangPE.BLL.SysLog.AddSysLog(al, log);
                                #endregion
                                MessageBox.Show("删除成功！");
                                // Rebinding reloads the table, which also clears every ticked
                                // checkbox.
                                BindData();
                            }
                            else
                            {
                                MessageBox.Show("删除失败！");
                            }
                        }
                    }
                    else
                    {
                        // Shown when no checkbox is ticked; row selection alone does not count for
                        // this delete.
                        MessageBox.Show("请选中您要删除的记录！");
                    }
                    break;
            }
        }

        /// <summary>
        /// 右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextForm_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu is hidden before any dialog opens.
            contextForm.Hide();
            if (pDataGrid.SelectedRows.Count == 0)
            {
                // With no selected row there is nothing to act on, so neither menu item does
                // anything.
                return;
            }
            // Both cases below use the first selected row.
            DataRowView rowSelected = pDataGrid.SelectedRows[0].DataBoundItem as DataRowView;

            string menuItemText = e.ClickedItem.Name;
            switch (menuItemText)
            {
                case "mnuListEditor":
                    // Editing needs exactly one selected row, while delete below uses the first
                    // selected row even when several are selected.
                    if (pDataGrid.SelectedRows.Count == 1)
                    {
                        Form_GiftAddEdit modifyform = new Form_GiftAddEdit();
                        modifyform.RefreshHandle += new UCHelper.ParentFormRefreshHandle(ThisRefresh);
                        modifyform.CurrentMode = Form_GiftAddEdit.ActionMode.Edit;
                        modifyform.EditID = int.Parse(rowSelected["ID"].ToString());
                        modifyform.Text = "编辑礼品";
                        modifyform.ShowDialog();
                    }
                    break;

                case "mnuListDelete":
                    if (MessageBox.Show(string.Format("确定要删除礼品【{0}】记录吗?",
                                                            rowSelected["礼品名"]),
                                        "操作提示",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button1)
                            == DialogResult.Yes)
                    {
                        // Deletes a single gift by its parsed ID, unlike DeleteList in the toolbar
                        // handler.
                        if (new JiGuangPE.BLL.Gift().Delete(int.Parse(rowSelected["ID"].ToString())))
                        {
                            #region 系统日志
                            ArrayList al = new ArrayList();
                            JiGuangPE.Model.SysLog log = new JiGuangPE.Model.SysLog();
                            log.MasterID = JiGuangPE.Common.MasterInfo.MasterID;
                            log.KeyWord = CommonEnumHelper.SysLogKeyWord.TMP_TongFan.ToString();
                            // Logs the same message as the toolbar delete, with the single row's
                            // gift name.
                            log.Content = string.Format("删除礼品成功！礼品名称：【{0}】。", rowSelected["礼品名"].ToString());
                            log.ShopID = JiGuangPE.Common.MasterInfo.ShopID;
                            log.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            JiGuangPE.BLL.SysLog.AddSysLog(al, log);
                            #endregion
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
    }
}
