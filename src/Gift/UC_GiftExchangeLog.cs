/*
 * Shows a filterable, paged log in a grid and exports the matching rows to a spreadsheet file. The
 * query button, the pager's page change and the control's Load all call BindData. BindData builds
 * a filter with GetCondition, loads every matching row into ExcelData, then fetches only the
 * current page for the grid. The export button writes whatever ExcelData holds from the last
 * BindData, so changes to the filter fields reach the export only after a new query.
 */
namespace JiGuang.PersonalEdition.UC.Gift
{
    using JaevZ7RT04ha5rZ13I;
    using JiGuangPE.DBUtility;
    using Paway.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using WHC.Pager.WinControl;

    public class UC_GiftExchangeLog : UserControl
    {
        private IContainer components;
        private Label lblKeyword;
        private Label lblStartDate;
        private Panel panelQuery;
        private QQButton btnQuery;
        private DateTimePicker dtpStart;
        private QQTextBoxEx txtKeyword;
        private DateTimePicker dtpEnd;
        private Label lblEndDate;
        private QQButton btnExport;
        private Pager pager;
        private DataGridView dgvLog;
        private Panel panelPager;
        private Panel panelGrid;
        /// <summary>
        /// Holds every row matching the last filter, not only the visible page, projected to five
        /// columns; btnExport_Click reads it and BindData replaces it on each call.
        /// </summary>
        private DataTable excelData;
        private SaveFileDialog saveFileDialog;
        /// <summary>
        /// Hidden and given no DataPropertyName, so the shown code never fills it from the bound
        /// table.
        /// </summary>
        private DataGridViewTextBoxColumn colKey;
        private DataGridViewTextBoxColumn colData1;
        private DataGridViewTextBoxColumn colData2;
        private DataGridViewTextBoxColumn colData3;
        private DataGridViewTextBoxColumn colData4;
        private DataGridViewTextBoxColumn colData5;

        public UC_GiftExchangeLog()
        {
            sZA2iBpOw9sYJnhOIa.ko7aoQ8z7wBsZ();
            this.components = null;
            this.InitializeComponent();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.BindData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(UC_GiftExchangeLog));
            this.panelQuery = new Panel();
            this.btnExport = new QQButton();
            this.btnQuery = new QQButton();
            this.lblStartDate = new Label();
            this.lblKeyword = new Label();
            this.dtpStart = new DateTimePicker();
            this.txtKeyword = new QQTextBoxEx();
            this.dtpEnd = new DateTimePicker();
            this.lblEndDate = new Label();
            this.dgvLog = new DataGridView();
            this.colKey = new DataGridViewTextBoxColumn();
            this.colData1 = new DataGridViewTextBoxColumn();
            this.colData2 = new DataGridViewTextBoxColumn();
            this.colData3 = new DataGridViewTextBoxColumn();
            this.colData4 = new DataGridViewTextBoxColumn();
            this.colData5 = new DataGridViewTextBoxColumn();
            this.pager = new Pager();
            this.panelPager = new Panel();
            this.panelGrid = new Panel();
            this.saveFileDialog = new SaveFileDialog();
            this.panelQuery.SuspendLayout();
            ((ISupportInitialize) this.dgvLog).BeginInit();
            this.panelPager.SuspendLayout();
            this.panelGrid.SuspendLayout();
            base.SuspendLayout();
            this.panelQuery.Controls.Add(this.btnExport);
            this.panelQuery.Controls.Add(this.btnQuery);
            this.panelQuery.Controls.Add(this.lblStartDate);
            this.panelQuery.Controls.Add(this.lblKeyword);
            this.panelQuery.Controls.Add(this.dtpStart);
            this.panelQuery.Controls.Add(this.txtKeyword);
            this.panelQuery.Controls.Add(this.dtpEnd);
            this.panelQuery.Controls.Add(this.lblEndDate);
            this.panelQuery.Dock = DockStyle.Top;
            this.panelQuery.Location = new Point(0, 0);
            this.panelQuery.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62398);
            this.panelQuery.Size = new Size(0x2c1, 100);
            this.panelQuery.TabIndex = 0;
            this.btnExport.BackColor = Color.Transparent;
            this.btnExport.DownImage = (Image) manager.GetObject(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62426));
            this.btnExport.Image = null;
            this.btnExport.IsShowBorder = true;
            this.btnExport.Location = new Point(0x192, 12);
            this.btnExport.MoveImage = (Image) manager.GetObject(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62478));
            this.btnExport.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62530);
            this.btnExport.NormalImage = (Image) manager.GetObject(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62562));
            this.btnExport.Size = new Size(0x4b, 0x1c);
            this.btnExport.TabIndex = 0x2c;
            this.btnExport.Text = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62618);
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.btnQuery.BackColor = Color.Transparent;
            this.btnQuery.DownImage = (Image) manager.GetObject(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62636));
            this.btnQuery.Image = null;
            this.btnQuery.IsShowBorder = true;
            this.btnQuery.Location = new Point(0x135, 12);
            this.btnQuery.MoveImage = (Image) manager.GetObject(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62690));
            this.btnQuery.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62744);
            this.btnQuery.NormalImage = (Image) manager.GetObject(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62778));
            this.btnQuery.Size = new Size(0x4b, 0x1c);
            this.btnQuery.TabIndex = 0x1d;
            this.btnQuery.Text = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62836);
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new Point(8, 0x3f);
            this.lblStartDate.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62844);
            this.lblStartDate.Size = new Size(0x41, 12);
            this.lblStartDate.TabIndex = 0x19;
            this.lblStartDate.Text = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62860);
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Location = new Point(0x20, 0x18);
            this.lblKeyword.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62874);
            this.lblKeyword.Size = new Size(0x29, 12);
            this.lblKeyword.TabIndex = 0x17;
            this.lblKeyword.Text = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62890);
            this.dtpStart.Checked = false;
            this.dtpStart.Location = new Point(0x5b, 0x39);
            this.dtpStart.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62900);
            this.dtpStart.ShowCheckBox = true;
            this.dtpStart.Size = new Size(150, 0x15);
            this.dtpStart.TabIndex = 0x1a;
            this.dtpStart.Value = new DateTime(0x7de, 2, 0x1b, 0x10, 3, 0x1f, 0);
            this.txtKeyword.BackColor = Color.Transparent;
            this.txtKeyword.Icon = null;
            this.txtKeyword.IconIsButton = false;
            this.txtKeyword.IsPasswordChat = '\0';
            this.txtKeyword.IsSystemPasswordChar = false;
            this.txtKeyword.Lines = new string[0];
            this.txtKeyword.Location = new Point(0x5b, 15);
            this.txtKeyword.MaxLength = 0x7fff;
            this.txtKeyword.MinimumSize = new Size(20, 0x18);
            this.txtKeyword.Multiline = false;
            this.txtKeyword.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62944);
            this.txtKeyword.ReadOnly = false;
            this.txtKeyword.ScrollBars = ScrollBars.None;
            this.txtKeyword.Size = new Size(150, 0x18);
            this.txtKeyword.TabIndex = 0x18;
            this.txtKeyword.TextAlign = HorizontalAlignment.Left;
            this.txtKeyword.WaterColor = Color.DarkGray;
            this.txtKeyword.WaterText = "";
            this.txtKeyword.WordWrap = true;
            this.dtpEnd.Checked = false;
            this.dtpEnd.Location = new Point(0x135, 0x39);
            this.dtpEnd.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(62984);
            this.dtpEnd.ShowCheckBox = true;
            this.dtpEnd.Size = new Size(150, 0x15);
            this.dtpEnd.TabIndex = 0x1b;
            this.dtpEnd.Value = new DateTime(0x7de, 2, 0x1b, 0x10, 3, 0x2b, 0);
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new Point(0x115, 0x3f);
            this.lblEndDate.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63024);
            this.lblEndDate.Size = new Size(0x1d, 12);
            this.lblEndDate.TabIndex = 0x1c;
            this.lblEndDate.Text = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63040);
            this.dgvLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewColumnCollection columns = this.dgvLog.Columns;
            DataGridViewColumn[] columnArray1 = new DataGridViewColumn[] { this.colKey, this.colData1, this.colData2, this.colData3, this.colData4, this.colData5 };
            columns.AddRange(columnArray1);
            this.dgvLog.Dock = DockStyle.Fill;
            this.dgvLog.Location = new Point(0, 0);
            this.dgvLog.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63048);
            this.dgvLog.RowTemplate.Height = 0x17;
            this.dgvLog.Size = new Size(0x2c1, 0x13c);
            this.dgvLog.TabIndex = 0;
            this.colKey.HeaderText = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63084);
            this.colKey.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63092);
            this.colKey.Visible = false;
            this.colData1.DataPropertyName = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63100);
            this.colData1.HeaderText = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63116);
            this.colData1.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63128);
            this.colData2.DataPropertyName = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63144);
            this.colData2.HeaderText = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63164);
            this.colData2.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63176);
            this.colData3.DataPropertyName = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63196);
            this.colData3.HeaderText = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63212);
            this.colData3.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63224);
            this.colData4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colData4.DataPropertyName = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63250);
            this.colData4.HeaderText = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63274);
            this.colData4.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63286);
            this.colData5.DataPropertyName = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63310);
            this.colData5.HeaderText = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63334);
            this.colData5.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63344);
            this.pager.CurrentPageIndex = 1;
            this.pager.Cursor = Cursors.Hand;
            this.pager.Location = new Point(0x4a, 8);
            this.pager.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63360);
            this.pager.PageSize = 12;
            this.pager.RecordCount = 0;
            this.pager.Size = new Size(0x1cb, 0x23);
            this.pager.TabIndex = 1;
            this.pager.PageChanged += new PageChangedEventHandler(this.pager_PageChanged);
            this.panelPager.Controls.Add(this.pager);
            this.panelPager.Dock = DockStyle.Bottom;
            this.panelPager.Location = new Point(0, 0x1a0);
            this.panelPager.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63376);
            this.panelPager.Size = new Size(0x2c1, 50);
            this.panelPager.TabIndex = 2;
            this.panelGrid.Controls.Add(this.dgvLog);
            this.panelGrid.Dock = DockStyle.Fill;
            this.panelGrid.Location = new Point(0, 100);
            this.panelGrid.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63392);
            this.panelGrid.Size = new Size(0x2c1, 0x13c);
            this.panelGrid.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panelGrid);
            base.Controls.Add(this.panelPager);
            base.Controls.Add(this.panelQuery);
            base.Name = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63408);
            base.Size = new Size(0x2c1, 0x1d2);
            base.Load += new EventHandler(this.UC_GiftExchangeLog_Load);
            this.panelQuery.ResumeLayout(false);
            this.panelQuery.PerformLayout();
            ((ISupportInitialize) this.dgvLog).EndInit();
            this.panelPager.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Starts from a fixed prefix and appends one fragment per active filter. The trimmed
        /// keyword is added when the box is not empty, and each date is added only when its
        /// picker's check box is ticked. Both pickers start unchecked, so with an empty keyword
        /// only the prefix is returned.
        /// </summary>
        protected string GetCondition()
        {
            StringBuilder builder = new StringBuilder(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63492));
            if (!string.IsNullOrEmpty(this.txtKeyword.Text))
            {
                // Single quotes in the keyword are doubled before it is formatted into the
                // condition text.
                builder.AppendFormat(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63502), this.txtKeyword.Text.Trim().Replace("'", "''"));
            }
            if (this.dtpStart.Checked)
            {
                // The picker's displayed Text, in whatever format the picker uses, is inserted as
                // it stands.
                builder.AppendFormat(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63568), this.dtpStart.Text);
            }
            if (this.dtpEnd.Checked)
            {
                builder.AppendFormat(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63670), this.dtpEnd.Text);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Docks the control, reports CurrentText to the main form through UCHelper and styles the
        /// grid from five string pairs. It then loads the first page, so the grid is filled before
        /// any click.
        /// </summary>
        private void UC_GiftExchangeLog_Load(object sender, EventArgs e)
        {
            this.Dock = DockStyle.Fill;
            this.ForeColor = Color.Black;
            new UCHelper().SetMainFormCurrentPosition(this, this.CurrentText);
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65138), kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65154));
            dictionary.Add(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65166), kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65186));
            dictionary.Add(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65198), kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65224));
            dictionary.Add(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65236), kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65260));
            dictionary.Add(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65272), kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65288));
            UCHelper.DefaultDataGridViewStyle(this.dgvLog, dictionary);
            this.BindData();
        }

        /// <summary>
        /// Runs the filtered query twice: once in full to count rows and fill ExcelData, and once
        /// through FastPaging for just the current page shown in the grid.
        /// </summary>
        protected void BindData()
        {
            string condition = this.GetCondition();
            this.ExcelData = new DataTable();
            DataView defaultView = DbHelperOleDb.Query(string.Format(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63772), condition)).Tables[0].DefaultView;
            this.ExcelData = defaultView.ToTable(false, new string[] { kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(64416), kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(64432), kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(64452), kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(64468), kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(64492) });
            // RecordCount is set before InitPageInfo and before Paging reads it, so the page query
            // uses the fresh count. For example, 30 matching rows make RecordCount 30.
            int count = this.ExcelData.Rows.Count;
            this.pager.RecordCount = count;
            this.pager.InitPageInfo();
            // Asks for one page of PageSize rows (12, set in InitializeComponent) at
            // CurrentPageIndex. It reuses the same condition, so the grid page and ExcelData share
            // one filter.
            string query = FastPaging.Paging(this.pager.PageSize, this.pager.CurrentPageIndex, this.pager.RecordCount, kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(64516), kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(64974), kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65098), false, condition);
            DataTable table2 = DbHelperOleDb.Query(query).Tables[0];
            this.dgvLog.DataSource = table2;
        }

        /// <summary>
        /// Each page change repeats the full query and count as well as the page query.
        /// </summary>
        private void pager_PageChanged(object sender, EventArgs e)
        {
            this.BindData();
        }

        /// <summary>
        /// Prompts for a target file whose default name is formatted from the current time. It then
        /// loads the export template XML, selects one node from it and passes that node with
        /// ExcelData to NPOIHelper.Export.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            this.saveFileDialog.Filter = kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65300);
            this.saveFileDialog.RestoreDirectory = true;
            this.saveFileDialog.FilterIndex = 1;
            this.saveFileDialog.FileName = string.Format(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65338), DateTime.Now.ToString(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65370)));
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog.FileName;
                // An empty name from the dialog skips the export with no message.
                if (!string.IsNullOrEmpty(fileName))
                {
                    try
                    {
                        XmlDocument document = new XmlDocument();
                        document.Load(ExportTemplateHelper.TemplatePath);
                        XmlNode node = document.DocumentElement.SelectSingleNode(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65402));
                        NPOIHelper.Export(this.ExcelData, node, fileName);
                        MessageBox.Show(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65494));
                    }
                    catch
                    {
                        MessageBox.Show(kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(65506));
                    }
                }
            }
        }

        /// <summary>
        /// Supplied to UCHelper on Load as the text for the main form's current position.
        /// </summary>
        public string CurrentText
        {
            get
            {
                return kYobYTgEroD7NJysDF.DQv9DuoMxRJ1SSYsMJ.V8NOgbkf5Q(63448);
            }
        }

        public DataTable ExcelData
        {
            get
            {
                return this.excelData;
            }
            set
            {
                this.excelData = value;
            }
        }
    }
}
