/*
 * A WinForms control that shows records in a grid, filtered by a table-number drop-down and two
 * optional date pickers. On load it fills the drop-down from a database query with a blank first
 * entry, unticks both dates and runs the first query. BindData turns the chosen filters into three
 * SQL fragments, joins them into one query, binds the whole result to the grid and keeps four
 * columns of it in ExcelData. The export button writes ExcelData to a file through an XML template
 * node, so it reflects the last query run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using JiGuangPE.BLL;
using System.Windows;
using Paway.Windows.Forms;

namespace JiGuang.PersonalEdition.UC.Report
{
    /// <summary>
    /// 营业流水用户组件
    /// </summary>
    public class UC_TurnoverLog : UserControl
    {
        /// <summary>
        /// 设计器变量
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_TurnoverLog()
        {
            // The field is set to null again before InitializeComponent, and Dispose only disposes
            // it when it is not null.
            components = null;
            InitializeComponent();
        }

        private Panel panel1;
        private DataGridView dgv;
        private Panel panel2;
        private QQButton btn_Query;
        private Label lab_ControlNo;
        private Label lab_conforyNo;
        private DateTimePicker dtp_StartTime;
        private DateTimePicker dtp_endTime;
        private Label lab_EndTime;
        private DataGridViewTextBoxColumn Column17;
        private DataGridViewTextBoxColumn 桌号;
        private DataGridViewTextBoxColumn 操作人;
        private DataGridViewTextBoxColumn 操作时间;
        private SaveFileDialog dlg_SaveFile;
        private Panel panel3;
        private QQButton QQButton1;
        private ComboBox cmb_TableNo;
        private System.Data.DataTable excelData;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为true；否则为false</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit dispose; the base call
            // always runs so the control's own resources go too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器支持所需的方法 - 不要
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_TurnoverLog));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmb_TableNo = new System.Windows.Forms.ComboBox();
            this.QQButton1 = new Paway.Windows.Forms.QQButton();
            this.btn_Query = new Paway.Windows.Forms.QQButton();
            this.lab_ControlNo = new System.Windows.Forms.Label();
            this.lab_conforyNo = new System.Windows.Forms.Label();
            this.dtp_StartTime = new System.Windows.Forms.DateTimePicker();
            this.dtp_endTime = new System.Windows.Forms.DateTimePicker();
            this.lab_EndTime = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.桌号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.操作人 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.操作时间 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dlg_SaveFile = new System.Windows.Forms.SaveFileDialog();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmb_TableNo);
            this.panel1.Controls.Add(this.QQButton1);
            this.panel1.Controls.Add(this.btn_Query);
            this.panel1.Controls.Add(this.lab_ControlNo);
            this.panel1.Controls.Add(this.lab_conforyNo);
            this.panel1.Controls.Add(this.dtp_StartTime);
            this.panel1.Controls.Add(this.dtp_endTime);
            this.panel1.Controls.Add(this.lab_EndTime);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "jpqXjpuPk5CGgZK7kZeG";
            this.panel1.Size = new System.Drawing.Size(681, 100);
            this.panel1.TabIndex = 0;
            // 
            // cmb_TableNo
            // 
            this.cmb_TableNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_TableNo.FormattingEnabled = true;
            this.cmb_TableNo.Items.AddRange(new object[] {
            "1"});
            this.cmb_TableNo.Location = new System.Drawing.Point(99, 22);
            this.cmb_TableNo.Name = "jpqXjpuPk5CchpKWkMyQxKXjpuPk5Dmcn4uPkA==";
            this.cmb_TableNo.Size = new System.Drawing.Size(121, 20);
            this.cmb_TableNo.TabIndex = 47;
            // 
            // QQButton1
            // 
            this.QQButton1.BackColor = System.Drawing.Color.Transparent;
            this.QQButton1.DownImage = ((System.Drawing.Image)(resources.GetObject("QQButton1.DownImage")));
            this.QQButton1.Image = null;
            this.QQButton1.IsShowBorder = true;
            this.QQButton1.Location = new System.Drawing.Point(592, 58);
            this.QQButton1.MoveImage = ((System.Drawing.Image)(resources.GetObject("QQButton1.MoveImage")));
            this.QQButton1.Name = "jpqXjpuPk5C/gZa7ypeYmceXjpuPk5DGmIaZipeX";
            this.QQButton1.NormalImage = ((System.Drawing.Image)(resources.GetObject("QQButton1.NormalImage")));
            this.QQButton1.Size = new System.Drawing.Size(75, 28);
            this.QQButton1.TabIndex = 46;
            this.QQButton1.Text = "导出列表";
            this.QQButton1.UseVisualStyleBackColor = false;
            this.QQButton1.Click += new System.EventHandler(this.Button_Export_Click);
            // 
            // btn_Query
            // 
            this.btn_Query.BackColor = System.Drawing.Color.Transparent;
            this.btn_Query.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_Query.DownImage")));
            this.btn_Query.Image = null;
            this.btn_Query.IsShowBorder = true;
            this.btn_Query.Location = new System.Drawing.Point(502, 58);
            this.btn_Query.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_Query.MoveImage")));
            this.btn_Query.Name = "jpqXjpuPk5Db5f15kZeG";
            this.btn_Query.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_Query.NormalImage")));
            this.btn_Query.Size = new System.Drawing.Size(75, 28);
            this.btn_Query.TabIndex = 36;
            this.btn_Query.Text = "查询";
            this.btn_Query.UseVisualStyleBackColor = false;
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // lab_ControlNo
            // 
            this.lab_ControlNo.AutoSize = true;
            this.lab_ControlNo.Location = new System.Drawing.Point(51, 28);
            this.lab_ControlNo.Name = "jpqXjpuPk5C5k5SEiIrOlLPmk5SXkbjljpCaj4idgNuIlyfjk5ecnY7jj7= = jc = = jpqXjpuPk5C5k5SEiIrOlLPmk5SXkbjljpCaj4idgNuImCjjgYWbhpebiNWOmNipiJHogZDjk5uRkNuImyfjkZWD";
            this.lab_ControlNo.Size = new System.Drawing.Size(41, 12);
            this.lab_ControlNo.TabIndex = 30;
            this.lab_ControlNo.Text = "台号：";
            // 
            // lab_conforyNo
            // 
            this.lab_conforyNo.AutoSize = true;
            this.lab_conforyNo.Location = new System.Drawing.Point(15, 69);
            this.lab_conforyNo.Name = "jpqXjpuPk5C5kpizsZKpj5Ox445l";
            this.lab_conforyNo.Size = new System.Drawing.Size(65, 12);
            this.lab_conforyNo.TabIndex = 32;
            this.lab_conforyNo.Text = "开始日期：";
            // 
            // dtp_StartTime
            // 
            this.dtp_StartTime.Location = new System.Drawing.Point(98, 64);
            this.dtp_StartTime.Name = "jpqXjpuPk5CllZGJkJWXj446l5SXjbLCjJaZjZi6jaOHjsGEnY6WUEZHiZGclaSckKid";
            this.dtp_StartTime.ShowCheckBox = true;
            this.dtp_StartTime.Size = new System.Drawing.Size(150, 21);
            this.dtp_StartTime.TabIndex = 33;
            this.dtp_StartTime.Value = new System.DateTime(2014, 2, 27, 16, 3, 31, 0);
            // 
            // dtp_endTime
            // 
            this.dtp_endTime.Location = new System.Drawing.Point(336, 64);
            this.dtp_endTime.Name = "jpqXjpuPk5C7kICLgLDGmJGbj5iUsZKpj5Ox445l";
            this.dtp_endTime.ShowCheckBox = true;
            this.dtp_endTime.Size = new System.Drawing.Size(150, 21);
            this.dtp_endTime.TabIndex = 34;
            this.dtp_endTime.Value = new System.DateTime(2014, 2, 27, 16, 3, 43, 0);
            // 
            // lab_EndTime
            // 
            this.lab_EndTime.AutoSize = true;
            this.lab_EndTime.Location = new System.Drawing.Point(304, 69);
            this.lab_EndTime.Name = "jpqXjpuPk5CykpSXsZKpj5Ox445l";
            this.lab_EndTime.Size = new System.Drawing.Size(29, 12);
            this.lab_EndTime.TabIndex = 35;
            this.lab_EndTime.Text = "至：";
            // 
            // dgv
            // 
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column17,
            this.桌号,
            this.操作人,
            this.操作时间});
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.Name = "jpqXjpuPk5DHkJ2Sxpec";
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(681, 241);
            this.dgv.TabIndex = 0;
            // 
            // Column17
            // 
            this.Column17.DataPropertyName = "k8yHk5A=";
            this.Column17.HeaderText = "5a+a546O";
            this.Column17.Name = "k8yHk5Cb5aen546O";
            // 
            // 桌号
            // 
            this.桌号.DataPropertyName = "k8yHk5CN";
            this.桌号.HeaderText = "5bOH546O";
            this.桌号.Name = "k8yHk5CN5bOH546O";
            // 
            // 操作人
            // 
            this.操作人.DataPropertyName = "mJSPiJCI";
            this.操作人.HeaderText = "5oSe55iwkZ2N";
            this.操作人.Name = "mJSPiJCI5oSe55iw";
            // 
            // 操作时间
            // 
            this.操作时间.DataPropertyName = "mZWPiJCI556C76k=";
            this.操作时间.HeaderText = "5oVo88yj091Q25r=";
            this.操作时间.Name = "mZWPiJCI556C7645";
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 341);
            this.panel3.Name = "jpqXjpuPk5DHlpmY";
            this.panel3.Size = new System.Drawing.Size(681, 50);
            this.panel3.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgv);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 100);
            this.panel2.Name = "jpqXjpuPk5DHnIaW";
            this.panel2.Size = new System.Drawing.Size(681, 241);
            this.panel2.TabIndex = 3;
            // 
            // UC_TurnoverLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "jpqXjpuPk5CVi42KkZSB6IS86IW96IqB5pmR6ZGt";
            this.Size = new System.Drawing.Size(681, 391);
            this.Load += new System.EventHandler(this.OnLoadUCPage);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 获取组件当前路径
        /// </summary>
        public string CurrentText
        {
            // This fixed string is handed to the main form on load as the position of this page.
            get
            {
                return "Cl6Cl4aIm5KElpqYlQ==";
            }
        }

        /// <summary>
        /// 获取和设置当前DataTable
        /// </summary>
        public System.Data.DataTable ExcelData
        {
            // Replaced on every BindData run and read by the export button, so an export always
            // writes the result of the most recent query.
            get
            {
                return excelData;
            }
            set
            {
                excelData = value;
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        protected void BindData()
        {
            
            // Each filter below appends to these three builders, and all three are then put into
            // the outer query template in this order.
            StringBuilder sb = new StringBuilder("jpqXjpuPk5ACnIaWQKOauKe0pIbcqq6fl42bsA==");
            StringBuilder sqlwhere=new StringBuilder("jpqXjpuPk5Coq66vtYbwppehp4enpZKrjUKOjZ2b");
            StringBuilder sqlwhere1=new StringBuilder("jpqXjpuPk5AxnLWhu6bmpY6zqIObpp6nj7evmrqbmKg=");
            // The table filter applies whenever the selected value has text, so the blank entry
            // added on load means no table filter.
            if (!string.IsNullOrEmpty(cmb_TableNo.SelectedValue.ToString()))
            {
                // Single quotes are doubled so that the value stays inside a SQL string literal;
                // for example a'b becomes a''b.
                string tableNo = cmb_TableNo.SelectedValue.ToString().Replace("'", "''");
                sb.AppendFormat("", tableNo);
                sqlwhere.AppendFormat("jpqXjpuPk5Coq66vtYbwppehp4enpZKrjUKOjZ2bp5qYp4Kqq6uchpKWQO+4uI6YjQ==", tableNo);
                sqlwhere1.AppendFormat("jpqXjpuPk5Coq66vtYbwppehp4enpZKrjUKOjZ2bp5qYp4Kqq6uchpKWQO+4uI6YjQ==", tableNo);
               
            }
            // A date bound is added only when the picker's checkbox is ticked, and the picker's
            // displayed Text goes into the query, so the date format follows the picker's Format
            // setting.
            if (dtp_StartTime.Checked)
            {
                sb.AppendFormat("", dtp_StartTime.Text);

                sqlwhere.AppendFormat("jpqXjpuPk5Coq66vtYbwppehp4enpZKrjUKOjZ2rpamtpIaYq6Oh74OhpqasnYaHlKaYnoufnqasnafvo6ajqrGn72apqYWop7ef746b", dtp_StartTime.Text);


                sqlwhere1.AppendFormat("jpqXjpuPk5Coq66vtYbwppehp4enpZKrjUKOjZ2rpamtpIaZqKqppKemlZSas6adqayMr56dqayMqIaWpoWmm6ujloeoQumcq9u/rfaqvKw=", dtp_StartTime.Text);

            }
            if (dtp_endTime.Checked)
            {
                sb.AppendFormat("", dtp_endTime.Text);

                sqlwhere.AppendFormat("jpqXjpuPk5Coq66vtYbwppehp4enpZKrjUKOjZ2rpamtpIaYq6Oh74OhpqasnYaHlKaYnoufnqasnafvo6ajqrGn72uoqoenqKWerL4=", dtp_endTime.Text);

                sqlwhere1.AppendFormat("jpqXjpuPk5Coq66vtYbwppehp4enpZKrjUKOjZ2rpamtpIaZqKqppKemlZSas6adqayMj46oqYqmqIeqp6aZpq6wQuqwj5eHnd+mnzmrmYuZp7ej746b", dtp_endTime.Text);
            }

            // The placeholders are filled with sb, sqlwhere and sqlwhere1, in that order.
            string sql = string.Format("jpqXjpuPk5DHjbWbi5/ar5/ntquK7ai4jLWbireDi4yMgLD3iaWvt6Caq6iVqp/bmY2MmoDa7LDZ4YODiIG05ZqIrLzdi7fs6KmIk6Kju/Dvt5Olra/prqi3rKmJqLetuu6HhJGUup69prk=", sb, sqlwhere, sqlwhere1);
            DataSet ds = JiGuangPE.DBUtility.DbHelperOleDb.Query(sql);
            System.Data.DataTable dt = ds.Tables[0];
            ExcelData = new System.Data.DataTable();
            // ToTable(false, ...) keeps only the four named columns and keeps duplicate rows,
            // while the grid gets the full table with all its columns.
            ExcelData = dt.DefaultView.ToTable(false, "k8yHk5A=", "k8yHk5CN", "mJSPiJCI", "mZWPiJCI556C76k=");
            dgv.DataSource = dt;


        }

        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoadUCPage(object sender, EventArgs e)
        {
            // The control fills its parent and reports its position to the main form before any
            // data is loaded.
            this.Dock = DockStyle.Fill;
            this.ForeColor = Color.Black;
            UCHelper pageAccessor = new UCHelper();
            pageAccessor.SetMainFormCurrentPosition(this, CurrentText);

            // Both pickers are unticked so that the first query on load has no date bounds.
            dtp_StartTime.Checked = false;
            dtp_endTime.Checked = false;

            // Maps column keys to the header text applied by DefaultDataGridViewStyle.
            Dictionary<string, string> columnsSettings = new Dictionary<string, string>();
            columnsSettings.Add("k8yHk5A=", "5a+a");
            columnsSettings.Add("k8yHk5CN", "5bOH");
            columnsSettings.Add("mJSPiJCI", "5oSe55iw");
            columnsSettings.Add("mZWPiJCI556C7645", "5oVo88yj091Q25r=");
            UCHelper.DefaultDataGridViewStyle(dgv, columnsSettings);

            System.Data.DataTable dt1 = JiGuangPE.DBUtility.DbHelperOleDb.Query("kJyRrLCth7GRt7e1jqi4tt3tro2IkYeWh7evlruMsZFVRnGHjLKXkImFhJGEqKm+qKqLfg==").Tables[0];
            // A new row is inserted at index 0 so that it becomes the first, blank choice in the
            // drop-down.
            DataRow dr = dt1.NewRow();
            dr["mY2WjIY="] = "";
            dt1.Rows.InsertAt(dr, 0);
            if (dt1.Rows.Count > 0)
                new UCHelper().FillDropDownList(cmb_TableNo, dt1, "mY2WjIY=", "lZKClYmA");
            // The grid is filled once on load with the default filters.
            BindData();
        }

        
        
        private void btn_Query_Click(object sender, EventArgs e)
        {
            // The query reruns with whatever filters are selected at the moment of the click.
            BindData();
        }

        private void Button_Export_Click(object sender, EventArgs e)
        {
            // FilterIndex 1 selects the first filter, and RestoreDirectory puts the working
            // directory back after the dialog closes.
            dlg_SaveFile.Filter = "uKOHt5OSubmEvrcgucmuvriu";
            dlg_SaveFile.RestoreDirectory = true;
            dlg_SaveFile.FilterIndex = 1;
            // The suggested file name contains the current time formatted with the given pattern.
            dlg_SaveFile.FileName = string.Format("s4KVib+wwb+wwq2CmrBGk7mino2wdQ==", System.DateTime.Now.ToString("uKOHt5OSTEdHZzy/wps="));

            if (dlg_SaveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = dlg_SaveFile.FileName;
                if (!string.IsNullOrEmpty(fileName))
                {
                    try
                    {
                        #region 导出Excel方式1

                        XmlDocument doc = new XmlDocument();
                        // With no resolver, external DTDs and entities are not fetched while the
                        // template loads.
                        doc.XmlResolver = null;
                        doc.Load(ExportTemplateHelper.TemplatePath);
                        // The selected template node tells NPOIHelper.Export how to lay out
                        // ExcelData in the chosen file.
                        XmlNode exportConfigurationNode = doc.DocumentElement.SelectSingleNode("kJyRrLCth7GRt7e1jqi4tt3tro2And21kaawqJPfk6avjNqblseqp4ig5JuntsL9yZmak9zrjba+gbU=");
                        NPOIHelper.Export(ExcelData, exportConfigurationNode, fileName);
                        System.Windows.Forms.MessageBox.Show("uKOwtp2Ln4iPpLear7esmqabsbWHlbK3j4+Bg5S6hB1CAE6Kqo2JjA==");
                        #endregion
                    }
                    catch
                    {
                        // Any exception from loading the template or writing the file ends here
                        // with a single message, and it does not propagate.
                        System.Windows.Forms.MessageBox.Show("uKOwtp2Ln4iPpLear7esmqabsbWHlbK3j4+Bg5S6hB1TXa+WpqCLuA==");
                    }
                }
            }
        }
    }
}
