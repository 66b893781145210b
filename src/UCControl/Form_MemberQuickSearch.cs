/*
 * Lets the operator search for members who are not deleted and hands the chosen row to the
 * GetMemberHandle subscribers. The query button fills the grid from one SQL statement, and the
 * confirm button or a double-click then takes the grid's current row, closes the form and raises
 * the event with that row. Enter runs the query.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;
using System.Drawing;
using System.Windows.Forms;
using JiGuangPE.DBUtility;
using Paway.Windows.Forms;

namespace JiGuang.PersonalEdition.UC.UCControl
{
    /// <summary>
    /// 会员查询：按卡号、姓名或手机查找，双击或确定后通过 GetMemberHandle 返回选中会员的 DataRowView
    /// （含刷卡、充值、余额积分调整和修改会员所读的各列）
    /// </summary>
    public class Form_MemberQuickSearch : QQForm
    {
        /// <summary>返回选中的会员</summary>
        public event UCHelper.ReturnObjectToParentForm GetMemberHandle;

        /// <summary>
        /// The LEFT JOINs keep members who have no level or staff, and for those the joined columns
        /// come back null. IsForever is the text 'True' unless IsExpiry is 1. OpenDiscount is
        /// always 0.
        /// </summary>
        private const string MemberSql = "SELECT m.MemberID AS ID, m.MemberID, m.CardID, m.CardID AS Code, m.CardID AS ShowID, m.Name, m.Name AS MemberName, "
            + "m.Birthday AS Birth, m.Birthday AS BirthDay, m.LevelID, m.Mobile, m.Mobile AS MobilePhone, m.Mobile AS MemberPhone, m.Address, m.PaperType, m.PaperNumber, "
            + "CASE WHEN m.IsExpiry = 1 THEN 'False' ELSE 'True' END AS IsForever, m.IsDel, m.MasterID, m.MasterID AS CreateuID, m.RemainingSum AS Money, "
            + "m.RemainingSum AS Balance, m.VipBalance, m.Secret AS Password, m.InfoFrom, m.ExpiryDate AS PastTime, m.Photo, m.Point, m.RootID AS RefererID, m.Sex, "
            + "m.ShopID, m.StaffID, m.Status AS State, m.TotalMoney, m.TotalPoint, m.OpenTime, 0 AS OpenDiscount, m.CardFee, b.LevelName AS LevelCaption, "
            + "b.Discount AS LevelDiscount, b.GetPoint AS PointScale, b.SpendType, b.Depreciate, c.MasterName AS StaffName "
            + "FROM Member m LEFT JOIN MemberLevel b ON m.LevelID = b.Tid LEFT JOIN SysMaster c ON m.StaffID = c.MasterID "
            + "WHERE m.IsDel = 0 AND (m.CardID LIKE @Key OR m.Name LIKE @Key OR m.Mobile LIKE @Key) ORDER BY m.MemberID";

        private QQTextBoxEx txtKey;
        private QQButton btnQuery;
        private QQButton btnOk;
        private DataGridView dgvMember;

        public Form_MemberQuickSearch()
        {
            InitializeComponent();
            UCHelper.DefaultQQFormStyle(this);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Wrapping the trimmed key in % lets LIKE match it anywhere. An empty box gives '%%',
            // which matches every member whose card, name or mobile is not null.
            DataTable dt = DbHelperOleDb.Query(MemberSql, new SqliteParameter("@Key", "%" + txtKey.Text.Trim() + "%")).Tables[0];
            dgvMember.DataSource = dt.DefaultView;
            // Setting the first cell makes row 0 the CurrentRow that btnOk_Click reads. With no
            // rows, CurrentRow stays null and confirm asks for a search first.
            if (dt.Rows.Count == 0) MessageBox.Show("没有找到符合条件的会员");
            else dgvMember.CurrentCell = dgvMember.Rows[0].Cells[0];
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (dgvMember.CurrentRow == null)
            {
                MessageBox.Show("请先查询并选择一个会员");
                return;
            }
            // The grid is bound to a DataView, so each bound item is a DataRowView.
            DataRowView row = (DataRowView)dgvMember.CurrentRow.DataBoundItem;
            // The form closes before the event is raised, so subscribers get the row after this
            // dialog is gone.
            Close();
            if (GetMemberHandle != null) GetMemberHandle(row);
        }

        /// <summary>
        /// With AutoGenerateColumns off, only these five of the query's many columns are shown. The
        /// RowIndex check ignores double-clicks on the header row.
        /// </summary>
        private void InitializeComponent()
        {
            Label lblKey = new Label { AutoSize = true, Location = new Point(12, 42), Text = "卡号/姓名/手机：" };
            txtKey = new QQTextBoxEx { Location = new Point(120, 38), Size = new Size(200, 24) };
            btnQuery = new QQButton { Location = new Point(330, 35), Size = new Size(70, 30), Text = "查询" };
            btnOk = new QQButton { Location = new Point(410, 35), Size = new Size(70, 30), Text = "确定" };
            dgvMember = new DataGridView { Location = new Point(12, 75), Size = new Size(468, 260), AutoGenerateColumns = false,
                AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            dgvMember.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CardID", HeaderText = "卡号", Width = 110 });
            dgvMember.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "姓名", Width = 90 });
            dgvMember.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Mobile", HeaderText = "手机", Width = 110 });
            dgvMember.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "LevelCaption", HeaderText = "等级", Width = 80 });
            dgvMember.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Money", HeaderText = "余额", Width = 70 });
            btnQuery.Click += btnQuery_Click;
            btnOk.Click += btnOk_Click;
            dgvMember.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) btnOk_Click(s, e); };
            AcceptButton = btnQuery;
            ClientSize = new Size(492, 348);
            Controls.AddRange(new Control[] { lblKey, txtKey, btnQuery, btnOk, dgvMember });
            Text = "会员查询";
        }
    }
}
