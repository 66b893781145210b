/*
 * Lists the gifts that are not deleted, in a grid with a checkbox column. Double-clicking a row
 * returns that row through SelectedGift. Ticking rows and pressing OK returns them as a list
 * through MultiSelectedGift. Each time the form becomes visible it rebuilds the table and the
 * GiftExchangePoint lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JiGuangPE.DBUtility;
using Paway.Windows.Forms;

namespace JiGuang.PersonalEdition.UC.Gift
{
    /// <summary>
    /// 选择赠品：双击一行选中一个礼品，勾选多行后确定选中多个礼品
    /// </summary>
    public class Form_ChooseGift : QQForm
    {
        /// <summary>选中一个礼品（参数为 DataRow：ID、GiftName、Point）</summary>
        public UCHelper.ReturnObjectToParentForm SelectedGift;
        /// <summary>选中多个礼品（参数为 List&lt;DataRow&gt;）</summary>
        public UCHelper.ReturnObjectToParentForm MultiSelectedGift;
        /// <summary>礼品编号 → 兑换一个所需的积分</summary>
        public Dictionary<string, double> GiftExchangePoint = new Dictionary<string, double>();

        private DataGridView dgvGift;
        private QQButton btnOk;
        /// <summary>
        /// Rebuilt on every show, so rows handed out earlier belong to the previous table.
        /// </summary>
        private DataTable gifts;

        public Form_ChooseGift()
        {
            InitializeComponent();
            UCHelper.DefaultQQFormStyle(this);
        }

        /// <summary>每次显示时重新读取礼品</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Hiding the form does not reload anything.
            if (!Visible) return;
            gifts = new DataTable();
            // IsChecked is local to this table and starts false, so ticks never carry over between
            // shows.
            gifts.Columns.Add("IsChecked", typeof(bool));
            gifts.Columns.Add("ID", typeof(int));
            gifts.Columns.Add("GiftName", typeof(string));
            gifts.Columns.Add("Point", typeof(double));
            gifts.Columns.Add("Number", typeof(int));
            // The map is cleared before refilling, so deleted gifts drop out. Keys are the ID in
            // string form.
            GiftExchangePoint.Clear();
            foreach (DataRow row in DbHelperOleDb.Query("SELECT ID, GiftName, Point, Number FROM Gift WHERE IsDel = 0 ORDER BY ID").Tables[0].Rows)
            {
                double point = double.Parse(row["Point"].ToString());
                gifts.Rows.Add(false, int.Parse(row["ID"].ToString()), row["GiftName"].ToString(), point, int.Parse(row["Number"].ToString()));
                // A duplicate ID would overwrite the earlier entry in the map but still add a
                // second grid row.
                GiftExchangePoint[row["ID"].ToString()] = point;
            }
            dgvGift.DataSource = gifts;
        }

        private void dgvGift_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report row -1 and are ignored.
            if (e.RowIndex < 0) return;
            // Passes gifts.Rows at the grid's row index.
            if (SelectedGift != null) SelectedGift(gifts.Rows[e.RowIndex]);
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Commits a pending checkbox edit so that the last click is counted.
            dgvGift.EndEdit();
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in gifts.Rows)
            {
                if ((bool)row["IsChecked"]) rows.Add(row);
            }
            // With nothing ticked the dialog stays open.
            if (rows.Count == 0)
            {
                MessageBox.Show("请勾选要兑换的礼品");
                return;
            }
            if (MultiSelectedGift != null) MultiSelectedGift(rows);
            Close();
        }

        private void InitializeComponent()
        {
            dgvGift = new DataGridView();
            btnOk = new QQButton();
            dgvGift.Location = new Point(10, 35);
            dgvGift.Size = new Size(460, 280);
            dgvGift.AutoGenerateColumns = false;
            dgvGift.AllowUserToAddRows = false;
            dgvGift.RowHeadersVisible = false;
            dgvGift.Columns.Add(new DataGridViewCheckBoxColumn { Name = "IsChecked", DataPropertyName = "IsChecked", HeaderText = "选择", Width = 50 });
            dgvGift.Columns.Add(new DataGridViewTextBoxColumn { Name = "GiftName", DataPropertyName = "GiftName", HeaderText = "礼品名称", ReadOnly = true, Width = 200 });
            dgvGift.Columns.Add(new DataGridViewTextBoxColumn { Name = "Point", DataPropertyName = "Point", HeaderText = "所需积分", ReadOnly = true });
            dgvGift.Columns.Add(new DataGridViewTextBoxColumn { Name = "Number", DataPropertyName = "Number", HeaderText = "库存", ReadOnly = true });
            dgvGift.CellDoubleClick += dgvGift_CellDoubleClick;
            btnOk.Location = new Point(380, 325);
            btnOk.Size = new Size(90, 30);
            btnOk.Text = "确定";
            btnOk.Click += btnOk_Click;
            ClientSize = new Size(480, 365);
            Controls.Add(dgvGift);
            Controls.Add(btnOk);
            Text = "选择赠品";
        }
    }
}
