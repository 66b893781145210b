namespace JiGuang.PersonalEdition.UC.Gift
{
    partial class UC_AddGift
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.pDataGrid = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGiftName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGiftCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConvertInteger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuListEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.mnuFunction = new System.Windows.Forms.MenuStrip();
            this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModify = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pDataGrid)).BeginInit();
            this.contextForm.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.mnuFunction.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pDataGrid
            // 
            this.pDataGrid.AllowUserToAddRows = false;
            this.pDataGrid.AllowUserToDeleteRows = false;
            this.pDataGrid.BackgroundColor = System.Drawing.Color.White;
            this.pDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colID,
            this.colGiftName,
            this.colGiftCode,
            this.colStock,
            this.colConvertInteger,
            this.colRemark});
            this.pDataGrid.ContextMenuStrip = this.contextForm;
            this.pDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDataGrid.Location = new System.Drawing.Point(0, 0);
            this.pDataGrid.Name = "pDataGrid";
            this.pDataGrid.RowHeadersVisible = false;
            this.pDataGrid.RowTemplate.Height = 23;
            this.pDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.pDataGrid.Size = new System.Drawing.Size(640, 350);
            this.pDataGrid.TabIndex = 0;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "";
            this.colCheck.MinimumWidth = 20;
            this.colCheck.Name = "disable";
            this.colCheck.TrueValue = "";
            this.colCheck.Width = 20;
            // 
            // colID
            // 
            this.colID.DataPropertyName = "ID";
            this.colID.HeaderText = "ID";
            this.colID.Name = "ID";
            this.colID.Visible = false;
            // 
            // colGiftName
            // 
            this.colGiftName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGiftName.DataPropertyName = "礼品名";
            this.colGiftName.HeaderText = "礼品名";
            this.colGiftName.Name = "礼品名";
            this.colGiftName.ReadOnly = true;
            // 
            // colGiftCode
            // 
            this.colGiftCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGiftCode.DataPropertyName = "礼品编号";
            this.colGiftCode.HeaderText = "礼品编号";
            this.colGiftCode.Name = "礼品编号";
            this.colGiftCode.ReadOnly = true;
            // 
            // colStock
            // 
            this.colStock.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStock.DataPropertyName = "库存";
            this.colStock.HeaderText = "库存";
            this.colStock.Name = "库存";
            this.colStock.ReadOnly = true;
            // 
            // colConvertInteger
            // 
            this.colConvertInteger.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colConvertInteger.DataPropertyName = "兑换积分";
            this.colConvertInteger.HeaderText = "兑换积分";
            this.colConvertInteger.Name = "兑换积分";
            this.colConvertInteger.ReadOnly = true;
            // 
            // colRemark
            // 
            this.colRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRemark.DataPropertyName = "备注";
            this.colRemark.HeaderText = "备注";
            this.colRemark.Name = "备注";
            this.colRemark.ReadOnly = true;
            // 
            // contextForm
            // 
            this.contextForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuListEditor,
            this.mnuListDelete});
            this.contextForm.Name = "contextForm";
            this.contextForm.Size = new System.Drawing.Size(153, 70);
            this.contextForm.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextForm_ItemClicked);
            // 
            // mnuListEditor
            // 
            this.mnuListEditor.Name = "mnuListEditor";
            this.mnuListEditor.Size = new System.Drawing.Size(152, 22);
            this.mnuListEditor.Text = "编辑";
            // 
            // mnuListDelete
            // 
            this.mnuListDelete.Name = "mnuListDelete";
            this.mnuListDelete.Size = new System.Drawing.Size(152, 22);
            this.mnuListDelete.Text = "删除";
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.mnuFunction);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(640, 50);
            this.pnlTop.TabIndex = 1;
            // 
            // mnuFunction
            // 
            this.mnuFunction.Dock = System.Windows.Forms.DockStyle.None;
            this.mnuFunction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAdd,
            this.mnuModify,
            this.mnuDelete});
            this.mnuFunction.Location = new System.Drawing.Point(4, 13);
            this.mnuFunction.Name = "mnuFunction";
            this.mnuFunction.Size = new System.Drawing.Size(131, 24);
            this.mnuFunction.TabIndex = 3;
            this.mnuFunction.Text = "mnuFunction";
            this.mnuFunction.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuFunction_ItemClicked);
            // 
            // mnuAdd
            // 
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.Size = new System.Drawing.Size(41, 20);
            this.mnuAdd.Text = "新增";
            // 
            // mnuModify
            // 
            this.mnuModify.Name = "mnuModify";
            this.mnuModify.Size = new System.Drawing.Size(41, 20);
            this.mnuModify.Text = "修改";
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(41, 20);
            this.mnuDelete.Text = "删除";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pDataGrid);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 50);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(640, 350);
            this.pnlMain.TabIndex = 2;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 350);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(640, 50);
            this.pnlBottom.TabIndex = 3;
            // 
            // UC_AddGift
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTop);
            this.Name = "UC_AddGift";
            this.Size = new System.Drawing.Size(640, 400);
            this.Load += new System.EventHandler(this.UC_AddGift_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pDataGrid)).EndInit();
            this.contextForm.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.mnuFunction.ResumeLayout(false);
            this.mnuFunction.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView pDataGrid;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.MenuStrip mnuFunction;
        private System.Windows.Forms.ToolStripMenuItem mnuAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuModify;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ContextMenuStrip contextForm;
        private System.Windows.Forms.ToolStripMenuItem mnuListEditor;
        private System.Windows.Forms.ToolStripMenuItem mnuListDelete;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGiftName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGiftCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertInteger;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
    }
}
