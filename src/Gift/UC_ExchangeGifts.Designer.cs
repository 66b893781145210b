namespace JiGuang.PersonalEdition.UC.Gift
{
    partial class UC_ExchangeGifts
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_ExchangeGifts));
            this.dgv_exchange = new System.Windows.Forms.DataGridView();
            this.col_GiftID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_IsChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_GiftName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_session = new System.Windows.Forms.Panel();
            this.panel_main = new System.Windows.Forms.Panel();
            this.btn_confirm = new Paway.Windows.Forms.QQButton();
            this.btn_batchDelete = new Paway.Windows.Forms.QQButton();
            this.btn_chooseGift = new Paway.Windows.Forms.QQButton();
            this.groupBox_gift = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_exchange)).BeginInit();
            this.panel_main.SuspendLayout();
            this.groupBox_gift.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_exchange
            // 
            this.dgv_exchange.AllowUserToAddRows = false;
            this.dgv_exchange.AllowUserToDeleteRows = false;
            this.dgv_exchange.BackgroundColor = System.Drawing.Color.White;
            this.dgv_exchange.ColumnHeadersHeight = 30;
            this.dgv_exchange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_GiftID,
            this.col_IsChecked,
            this.col_GiftName,
            this.col_Number,
            this.col_Point});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(200)))), ((int)(((byte)(36)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_exchange.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_exchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_exchange.Location = new System.Drawing.Point(3, 17);
            this.dgv_exchange.MultiSelect = false;
            this.dgv_exchange.Name = "dgv_exchange";
            this.dgv_exchange.RowHeadersVisible = false;
            this.dgv_exchange.RowTemplate.Height = 23;
            this.dgv_exchange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_exchange.Size = new System.Drawing.Size(523, 204);
            this.dgv_exchange.TabIndex = 7;
            this.dgv_exchange.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_exchange_CellEndEdit);
            this.dgv_exchange.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_exchange_EditingControlShowing);
            // 
            // col_GiftID
            // 
            this.col_GiftID.DataPropertyName = "GiftID";
            this.col_GiftID.HeaderText = "编号";
            this.col_GiftID.Name = "GiftID1";
            this.col_GiftID.Visible = false;
            // 
            // col_IsChecked
            // 
            this.col_IsChecked.HeaderText = "";
            this.col_IsChecked.Name = "IsChecked";
            this.col_IsChecked.Width = 25;
            // 
            // col_GiftName
            // 
            this.col_GiftName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_GiftName.DataPropertyName = "GiftName";
            this.col_GiftName.HeaderText = "赠品名称";
            this.col_GiftName.Name = "GiftName";
            this.col_GiftName.ReadOnly = true;
            // 
            // col_Number
            // 
            this.col_Number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Number.DataPropertyName = "Number";
            this.col_Number.HeaderText = "兑换数量";
            this.col_Number.Name = "Number";
            // 
            // col_Point
            // 
            this.col_Point.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_Point.DataPropertyName = "Point";
            this.col_Point.HeaderText = "所需积分";
            this.col_Point.Name = "Point";
            this.col_Point.ReadOnly = true;
            // 
            // panel_session
            // 
            this.panel_session.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_session.Location = new System.Drawing.Point(0, 0);
            this.panel_session.Name = "panel_session";
            this.panel_session.Size = new System.Drawing.Size(798, 220);
            this.panel_session.TabIndex = 8;
            // 
            // panel_main
            // 
            this.panel_main.Controls.Add(this.btn_confirm);
            this.panel_main.Controls.Add(this.btn_batchDelete);
            this.panel_main.Controls.Add(this.btn_chooseGift);
            this.panel_main.Controls.Add(this.groupBox_gift);
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(0, 220);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(798, 275);
            this.panel_main.TabIndex = 9;
            // 
            // btn_confirm
            // 
            this.btn_confirm.BackColor = System.Drawing.Color.Transparent;
            this.btn_confirm.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_confirm.DownImage")));
            this.btn_confirm.Image = null;
            this.btn_confirm.IsShowBorder = true;
            this.btn_confirm.Location = new System.Drawing.Point(171, 6);
            this.btn_confirm.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_confirm.MoveImage")));
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_confirm.NormalImage")));
            this.btn_confirm.Size = new System.Drawing.Size(75, 28);
            this.btn_confirm.TabIndex = 12;
            this.btn_confirm.Text = "确认兑换";
            this.btn_confirm.UseVisualStyleBackColor = false;
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // btn_batchDelete
            // 
            this.btn_batchDelete.BackColor = System.Drawing.Color.Transparent;
            this.btn_batchDelete.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_batchDelete.DownImage")));
            this.btn_batchDelete.Image = null;
            this.btn_batchDelete.IsShowBorder = true;
            this.btn_batchDelete.Location = new System.Drawing.Point(90, 6);
            this.btn_batchDelete.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_batchDelete.MoveImage")));
            this.btn_batchDelete.Name = "btn_batchDelete";
            this.btn_batchDelete.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_batchDelete.NormalImage")));
            this.btn_batchDelete.Size = new System.Drawing.Size(75, 28);
            this.btn_batchDelete.TabIndex = 11;
            this.btn_batchDelete.Text = "批量删除";
            this.btn_batchDelete.UseVisualStyleBackColor = false;
            this.btn_batchDelete.Click += new System.EventHandler(this.btn_batchDelete_Click);
            // 
            // btn_chooseGift
            // 
            this.btn_chooseGift.BackColor = System.Drawing.Color.Transparent;
            this.btn_chooseGift.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_chooseGift.DownImage")));
            this.btn_chooseGift.Image = null;
            this.btn_chooseGift.IsShowBorder = true;
            this.btn_chooseGift.Location = new System.Drawing.Point(9, 6);
            this.btn_chooseGift.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_chooseGift.MoveImage")));
            this.btn_chooseGift.Name = "btn_chooseGift";
            this.btn_chooseGift.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_chooseGift.NormalImage")));
            this.btn_chooseGift.Size = new System.Drawing.Size(75, 28);
            this.btn_chooseGift.TabIndex = 10;
            this.btn_chooseGift.Text = "选择赠品";
            this.btn_chooseGift.UseVisualStyleBackColor = false;
            this.btn_chooseGift.Click += new System.EventHandler(this.btn_chooseGift_Click);
            // 
            // groupBox_gift
            // 
            this.groupBox_gift.Controls.Add(this.dgv_exchange);
            this.groupBox_gift.Location = new System.Drawing.Point(9, 40);
            this.groupBox_gift.Name = "groupBox_gift";
            this.groupBox_gift.Size = new System.Drawing.Size(529, 224);
            this.groupBox_gift.TabIndex = 9;
            this.groupBox_gift.TabStop = false;
            this.groupBox_gift.Text = "兑换赠品";
            // 
            // UC_ExchangeGifts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_main);
            this.Controls.Add(this.panel_session);
            this.Name = "UC_ExchangeGifts";
            this.Size = new System.Drawing.Size(798, 495);
            this.Load += new System.EventHandler(this.UC_ExchangeGifts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_exchange)).EndInit();
            this.panel_main.ResumeLayout(false);
            this.groupBox_gift.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgv_exchange;
        private System.Windows.Forms.Panel panel_session;
        private System.Windows.Forms.Panel panel_main;
        private System.Windows.Forms.GroupBox groupBox_gift;
        private Paway.Windows.Forms.QQButton btn_chooseGift;
        private Paway.Windows.Forms.QQButton btn_confirm;
        private Paway.Windows.Forms.QQButton btn_batchDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_GiftID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_IsChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_GiftName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Point;
    }
}
