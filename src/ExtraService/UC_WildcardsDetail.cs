/*
 * Shows a read-only grid of wildcard entries read from the database. InitializeComponent builds a
 * group box that holds the grid and its three columns. The Load handler then styles the grid and
 * binds it to a query result whose column names match those columns' DataPropertyName values.
 */
namespace JiGuang.PersonalEdition.UC.ExtraService
{
    using JiGuangPE.DBUtility;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class UC_WildcardsDetail : UserControl
    {
        #region Constructors

        public UC_WildcardsDetail()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        #region NearCenter & NearRight

        #region 窗口加载

        private void UC_WildcardsDetail_Load(object sender, EventArgs e)
        {
            this.Dock = DockStyle.Fill;
            this.ForeColor = Color.Black;
            UCHelper.DefaultDataGridViewStyle(this.dataGridView1);
            // Only rows that are not flagged deleted and have ReplaceType 0 are listed;
            // ReplaceValue is fetched, but its grid column is hidden.
            string strSqlTemplate = "SELECT ReplaceStr,ReplaceValue,Remark FROM TB_SysWildcard WHERE IsDel=0 AND ReplaceType=0";
            // The query returns a DataSet, and its first table is bound directly.
            DataTable dt = DbHelperOleDb.Query(strSqlTemplate).Tables[0];
            this.dataGridView1.DataSource = dt;
        }

        #endregion 窗口加载

        #endregion NearCenter & NearRight

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.dataGridView1 = new DataGridView();
            this.col_ReplaceValue = new DataGridViewTextBoxColumn();
            this.col_ReplaceStr = new DataGridViewTextBoxColumn();
            this.col_Remark = new DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Location = new Point(3, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(503, 150);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "通配符说明";
            //
            // dataGridView1
            //
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.col_ReplaceValue,
                this.col_ReplaceStr,
                this.col_Remark});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(3, 17);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.ScrollBars = ScrollBars.Vertical;
            this.dataGridView1.Size = new Size(497, 130);
            this.dataGridView1.TabIndex = 0;
            //
            // col_ReplaceValue
            //
            this.col_ReplaceValue.DataPropertyName = "ReplaceValue";
            this.col_ReplaceValue.HeaderText = "替换值";
            this.col_ReplaceValue.Name = "col_ReplaceValue";
            this.col_ReplaceValue.ReadOnly = true;
            this.col_ReplaceValue.Visible = false;
            //
            // col_ReplaceStr
            //
            this.col_ReplaceStr.DataPropertyName = "ReplaceStr";
            this.col_ReplaceStr.HeaderText = "通配符";
            this.col_ReplaceStr.Name = "col_ReplaceStr";
            this.col_ReplaceStr.ReadOnly = true;
            //
            // col_Remark
            //
            this.col_Remark.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col_Remark.DataPropertyName = "Remark";
            this.col_Remark.HeaderText = "说明";
            this.col_Remark.Name = "col_Remark";
            this.col_Remark.ReadOnly = true;
            //
            // UC_WildcardsDetail
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "UC_WildcardsDetail";
            this.Size = new Size(509, 170);
            this.Load += new EventHandler(this.UC_WildcardsDetail_Load);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Methods

        #region Fields

        private IContainer components = null;
        private GroupBox groupBox1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn col_ReplaceValue;
        private DataGridViewTextBoxColumn col_ReplaceStr;
        private DataGridViewTextBoxColumn col_Remark;

        #endregion Fields
    }
}
