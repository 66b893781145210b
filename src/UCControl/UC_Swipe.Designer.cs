namespace JiGuang.PersonalEdition.UC.UCControl
{
    partial class UC_Swipe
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Swipe));
            this.lblSwipeCardCode = new System.Windows.Forms.Label();
            this.txtSwipeCardCode = new Paway.Windows.Forms.QQTextBoxEx();
            this.chkCashConsume = new Paway.Windows.Forms.QQCheckBox();
            this.groupBoxMemberInfo = new System.Windows.Forms.GroupBox();
            this.LabelShopName = new System.Windows.Forms.Label();
            this.LabelTime = new System.Windows.Forms.Label();
            this.LabelDiscount = new System.Windows.Forms.Label();
            this.LabelBirth = new System.Windows.Forms.Label();
            this.LabelTelephone = new System.Windows.Forms.Label();
            this.LabelSex = new System.Windows.Forms.Label();
            this.LabelIsTimes = new System.Windows.Forms.Label();
            this.LabelIntegra = new System.Windows.Forms.Label();
            this.LabelBalance = new System.Windows.Forms.Label();
            this.LabelCardLevel = new System.Windows.Forms.Label();
            this.LabelCardCode = new System.Windows.Forms.Label();
            this.LabelName = new System.Windows.Forms.Label();
            this.lblShopNameCaption = new System.Windows.Forms.Label();
            this.lblTimeCaption = new System.Windows.Forms.Label();
            this.lblDiscountCaption = new System.Windows.Forms.Label();
            this.lblTelephoneCaption = new System.Windows.Forms.Label();
            this.lblBirthCaption = new System.Windows.Forms.Label();
            this.lblSexCaption = new System.Windows.Forms.Label();
            this.lblIsTimesCaption = new System.Windows.Forms.Label();
            this.lblCardLevelCaption = new System.Windows.Forms.Label();
            this.lblIntegraCaption = new System.Windows.Forms.Label();
            this.lblBalanceCaption = new System.Windows.Forms.Label();
            this.lblCardCodeCaption = new System.Windows.Forms.Label();
            this.lblNameCaption = new System.Windows.Forms.Label();
            this.BtnAdvanceSearch = new Paway.Windows.Forms.QQButton();
            this.BtnSwipeCard = new Paway.Windows.Forms.QQButton();
            this.groupBoxMemberInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSwipeCardCode
            // 
            this.lblSwipeCardCode.AutoSize = true;
            this.lblSwipeCardCode.Location = new System.Drawing.Point(8, 20);
            this.lblSwipeCardCode.Name = "lblSwipeCardCode";
            this.lblSwipeCardCode.Size = new System.Drawing.Size(71, 12);
            this.lblSwipeCardCode.TabIndex = 0;
            // 
            // txtSwipeCardCode
            // 
            this.txtSwipeCardCode.BackColor = System.Drawing.Color.Transparent;
            this.txtSwipeCardCode.Icon = null;
            this.txtSwipeCardCode.IconIsButton = false;
            this.txtSwipeCardCode.IsPasswordChat = '\0';
            this.txtSwipeCardCode.IsSystemPasswordChar = false;
            this.txtSwipeCardCode.Lines = new string[0];
            this.txtSwipeCardCode.Location = new System.Drawing.Point(86, 10);
            this.txtSwipeCardCode.MaxLength = 32767;
            this.txtSwipeCardCode.MinimumSize = new System.Drawing.Size(20, 24);
            this.txtSwipeCardCode.Multiline = false;
            this.txtSwipeCardCode.Name = "txtSwipeCardCode";
            this.txtSwipeCardCode.ReadOnly = false;
            this.txtSwipeCardCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSwipeCardCode.Size = new System.Drawing.Size(256, 24);
            this.txtSwipeCardCode.TabIndex = 2;
            this.txtSwipeCardCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtSwipeCardCode.WaterColor = System.Drawing.Color.DarkGray;
            this.txtSwipeCardCode.WaterText = "";
            this.txtSwipeCardCode.WordWrap = true;
            this.txtSwipeCardCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSwipeCardCode_KeyPress);
            // 
            // chkCashConsume
            // 
            this.chkCashConsume.AutoSize = true;
            this.chkCashConsume.BackColor = System.Drawing.Color.Transparent;
            this.chkCashConsume.Location = new System.Drawing.Point(344, 15);
            this.chkCashConsume.Name = "chkCashConsume";
            this.chkCashConsume.Size = new System.Drawing.Size(48, 16);
            this.chkCashConsume.TabIndex = 3;
            this.chkCashConsume.UseVisualStyleBackColor = false;
            this.chkCashConsume.Click += new System.EventHandler(this.chkCashConsume_Click);
            // 
            // groupBoxMemberInfo
            // 
            this.groupBoxMemberInfo.Controls.Add(this.LabelShopName);
            this.groupBoxMemberInfo.Controls.Add(this.LabelTime);
            this.groupBoxMemberInfo.Controls.Add(this.LabelDiscount);
            this.groupBoxMemberInfo.Controls.Add(this.LabelBirth);
            this.groupBoxMemberInfo.Controls.Add(this.LabelTelephone);
            this.groupBoxMemberInfo.Controls.Add(this.LabelSex);
            this.groupBoxMemberInfo.Controls.Add(this.LabelIsTimes);
            this.groupBoxMemberInfo.Controls.Add(this.LabelIntegra);
            this.groupBoxMemberInfo.Controls.Add(this.LabelBalance);
            this.groupBoxMemberInfo.Controls.Add(this.LabelCardLevel);
            this.groupBoxMemberInfo.Controls.Add(this.LabelCardCode);
            this.groupBoxMemberInfo.Controls.Add(this.LabelName);
            this.groupBoxMemberInfo.Controls.Add(this.lblShopNameCaption);
            this.groupBoxMemberInfo.Controls.Add(this.lblTimeCaption);
            this.groupBoxMemberInfo.Controls.Add(this.lblDiscountCaption);
            this.groupBoxMemberInfo.Controls.Add(this.lblTelephoneCaption);
            this.groupBoxMemberInfo.Controls.Add(this.lblBirthCaption);
            this.groupBoxMemberInfo.Controls.Add(this.lblSexCaption);
            this.groupBoxMemberInfo.Controls.Add(this.lblIsTimesCaption);
            this.groupBoxMemberInfo.Controls.Add(this.lblCardLevelCaption);
            this.groupBoxMemberInfo.Controls.Add(this.lblIntegraCaption);
            this.groupBoxMemberInfo.Controls.Add(this.lblBalanceCaption);
            this.groupBoxMemberInfo.Controls.Add(this.lblCardCodeCaption);
            this.groupBoxMemberInfo.Controls.Add(this.lblNameCaption);
            this.groupBoxMemberInfo.Location = new System.Drawing.Point(10, 40);
            this.groupBoxMemberInfo.Name = "groupBoxMemberInfo";
            this.groupBoxMemberInfo.Size = new System.Drawing.Size(529, 166);
            this.groupBoxMemberInfo.TabIndex = 4;
            this.groupBoxMemberInfo.TabStop = false;
            // 
            // LabelShopName
            // 
            this.LabelShopName.AutoSize = true;
            this.LabelShopName.Location = new System.Drawing.Point(442, 137);
            this.LabelShopName.Name = "LabelShopName";
            this.LabelShopName.Size = new System.Drawing.Size(0, 12);
            this.LabelShopName.TabIndex = 30;
            // 
            // LabelTime
            // 
            this.LabelTime.AutoSize = true;
            this.LabelTime.Location = new System.Drawing.Point(275, 137);
            this.LabelTime.Name = "LabelTime";
            this.LabelTime.Size = new System.Drawing.Size(0, 12);
            this.LabelTime.TabIndex = 29;
            // 
            // LabelDiscount
            // 
            this.LabelDiscount.AutoSize = true;
            this.LabelDiscount.Location = new System.Drawing.Point(110, 137);
            this.LabelDiscount.Name = "LabelDiscount";
            this.LabelDiscount.Size = new System.Drawing.Size(0, 12);
            this.LabelDiscount.TabIndex = 28;
            // 
            // LabelBirth
            // 
            this.LabelBirth.AutoSize = true;
            this.LabelBirth.Location = new System.Drawing.Point(442, 99);
            this.LabelBirth.Name = "LabelBirth";
            this.LabelBirth.Size = new System.Drawing.Size(0, 12);
            this.LabelBirth.TabIndex = 27;
            // 
            // LabelTelephone
            // 
            this.LabelTelephone.AutoSize = true;
            this.LabelTelephone.Location = new System.Drawing.Point(275, 99);
            this.LabelTelephone.Name = "LabelTelephone";
            this.LabelTelephone.Size = new System.Drawing.Size(0, 12);
            this.LabelTelephone.TabIndex = 26;
            // 
            // LabelSex
            // 
            this.LabelSex.AutoSize = true;
            this.LabelSex.Location = new System.Drawing.Point(110, 99);
            this.LabelSex.Name = "LabelSex";
            this.LabelSex.Size = new System.Drawing.Size(0, 12);
            this.LabelSex.TabIndex = 25;
            // 
            // LabelIsTimes
            // 
            this.LabelIsTimes.AutoSize = true;
            this.LabelIsTimes.Location = new System.Drawing.Point(442, 62);
            this.LabelIsTimes.Name = "LabelIsTimes";
            this.LabelIsTimes.Size = new System.Drawing.Size(0, 12);
            this.LabelIsTimes.TabIndex = 24;
            // 
            // LabelIntegra
            // 
            this.LabelIntegra.AutoSize = true;
            this.LabelIntegra.Location = new System.Drawing.Point(275, 62);
            this.LabelIntegra.Name = "LabelIntegra";
            this.LabelIntegra.Size = new System.Drawing.Size(0, 12);
            this.LabelIntegra.TabIndex = 23;
            // 
            // LabelBalance
            // 
            this.LabelBalance.AutoSize = true;
            this.LabelBalance.Location = new System.Drawing.Point(110, 62);
            this.LabelBalance.Name = "LabelBalance";
            this.LabelBalance.Size = new System.Drawing.Size(0, 12);
            this.LabelBalance.TabIndex = 22;
            // 
            // LabelCardLevel
            // 
            this.LabelCardLevel.AutoSize = true;
            this.LabelCardLevel.Location = new System.Drawing.Point(442, 28);
            this.LabelCardLevel.Name = "LabelCardLevel";
            this.LabelCardLevel.Size = new System.Drawing.Size(0, 12);
            this.LabelCardLevel.TabIndex = 21;
            // 
            // LabelCardCode
            // 
            this.LabelCardCode.AutoSize = true;
            this.LabelCardCode.Location = new System.Drawing.Point(275, 28);
            this.LabelCardCode.Name = "LabelCardCode";
            this.LabelCardCode.Size = new System.Drawing.Size(0, 12);
            this.LabelCardCode.TabIndex = 20;
            // 
            // LabelName
            // 
            this.LabelName.AutoSize = true;
            this.LabelName.Location = new System.Drawing.Point(110, 28);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(0, 12);
            this.LabelName.TabIndex = 19;
            // 
            // lblShopNameCaption
            // 
            this.lblShopNameCaption.AutoSize = true;
            this.lblShopNameCaption.Location = new System.Drawing.Point(371, 137);
            this.lblShopNameCaption.Name = "lblShopNameCaption";
            this.lblShopNameCaption.Size = new System.Drawing.Size(65, 12);
            this.lblShopNameCaption.TabIndex = 18;
            // 
            // lblTimeCaption
            // 
            this.lblTimeCaption.AutoSize = true;
            this.lblTimeCaption.Location = new System.Drawing.Point(204, 137);
            this.lblTimeCaption.Name = "lblTimeCaption";
            this.lblTimeCaption.Size = new System.Drawing.Size(65, 12);
            this.lblTimeCaption.TabIndex = 17;
            // 
            // lblDiscountCaption
            // 
            this.lblDiscountCaption.AutoSize = true;
            this.lblDiscountCaption.Location = new System.Drawing.Point(39, 137);
            this.lblDiscountCaption.Name = "lblDiscountCaption";
            this.lblDiscountCaption.Size = new System.Drawing.Size(65, 12);
            this.lblDiscountCaption.TabIndex = 16;
            // 
            // lblTelephoneCaption
            // 
            this.lblTelephoneCaption.AutoSize = true;
            this.lblTelephoneCaption.Location = new System.Drawing.Point(216, 99);
            this.lblTelephoneCaption.Name = "lblTelephoneCaption";
            this.lblTelephoneCaption.Size = new System.Drawing.Size(53, 12);
            this.lblTelephoneCaption.TabIndex = 15;
            // 
            // lblBirthCaption
            // 
            this.lblBirthCaption.AutoSize = true;
            this.lblBirthCaption.Location = new System.Drawing.Point(371, 99);
            this.lblBirthCaption.Name = "lblBirthCaption";
            this.lblBirthCaption.Size = new System.Drawing.Size(65, 12);
            this.lblBirthCaption.TabIndex = 14;
            // 
            // lblSexCaption
            // 
            this.lblSexCaption.AutoSize = true;
            this.lblSexCaption.Location = new System.Drawing.Point(63, 99);
            this.lblSexCaption.Name = "lblSexCaption";
            this.lblSexCaption.Size = new System.Drawing.Size(41, 12);
            this.lblSexCaption.TabIndex = 13;
            // 
            // lblIsTimesCaption
            // 
            this.lblIsTimesCaption.AutoSize = true;
            this.lblIsTimesCaption.Location = new System.Drawing.Point(371, 62);
            this.lblIsTimesCaption.Name = "lblIsTimesCaption";
            this.lblIsTimesCaption.Size = new System.Drawing.Size(65, 12);
            this.lblIsTimesCaption.TabIndex = 10;
            // 
            // lblCardLevelCaption
            // 
            this.lblCardLevelCaption.AutoSize = true;
            this.lblCardLevelCaption.Location = new System.Drawing.Point(371, 28);
            this.lblCardLevelCaption.Name = "lblCardLevelCaption";
            this.lblCardLevelCaption.Size = new System.Drawing.Size(65, 12);
            this.lblCardLevelCaption.TabIndex = 9;
            // 
            // lblIntegraCaption
            // 
            this.lblIntegraCaption.AutoSize = true;
            this.lblIntegraCaption.Location = new System.Drawing.Point(204, 62);
            this.lblIntegraCaption.Name = "lblIntegraCaption";
            this.lblIntegraCaption.Size = new System.Drawing.Size(65, 12);
            this.lblIntegraCaption.TabIndex = 8;
            // 
            // lblBalanceCaption
            // 
            this.lblBalanceCaption.AutoSize = true;
            this.lblBalanceCaption.Location = new System.Drawing.Point(39, 62);
            this.lblBalanceCaption.Name = "lblBalanceCaption";
            this.lblBalanceCaption.Size = new System.Drawing.Size(65, 12);
            this.lblBalanceCaption.TabIndex = 7;
            // 
            // lblCardCodeCaption
            // 
            this.lblCardCodeCaption.AutoSize = true;
            this.lblCardCodeCaption.Location = new System.Drawing.Point(204, 28);
            this.lblCardCodeCaption.Name = "lblCardCodeCaption";
            this.lblCardCodeCaption.Size = new System.Drawing.Size(65, 12);
            this.lblCardCodeCaption.TabIndex = 6;
            // 
            // lblNameCaption
            // 
            this.lblNameCaption.AutoSize = true;
            this.lblNameCaption.Location = new System.Drawing.Point(39, 28);
            this.lblNameCaption.Name = "lblNameCaption";
            this.lblNameCaption.Size = new System.Drawing.Size(65, 12);
            this.lblNameCaption.TabIndex = 5;
            // 
            // BtnAdvanceSearch
            // 
            this.BtnAdvanceSearch.BackColor = System.Drawing.Color.Transparent;
            this.BtnAdvanceSearch.DownImage = ((System.Drawing.Image)(resources.GetObject("BtnAdvanceSearch.DownImage")));
            this.BtnAdvanceSearch.Image = null;
            this.BtnAdvanceSearch.IsShowBorder = true;
            this.BtnAdvanceSearch.Location = new System.Drawing.Point(472, 6);
            this.BtnAdvanceSearch.MoveImage = ((System.Drawing.Image)(resources.GetObject("BtnAdvanceSearch.MoveImage")));
            this.BtnAdvanceSearch.Name = "BtnAdvanceSearch";
            this.BtnAdvanceSearch.NormalImage = ((System.Drawing.Image)(resources.GetObject("BtnAdvanceSearch.NormalImage")));
            this.BtnAdvanceSearch.Size = new System.Drawing.Size(75, 28);
            this.BtnAdvanceSearch.TabIndex = 5;
            this.BtnAdvanceSearch.UseVisualStyleBackColor = false;
            this.BtnAdvanceSearch.Click += new System.EventHandler(this.BtnAdvanceSearch_Click);
            // 
            // BtnSwipeCard
            // 
            this.BtnSwipeCard.BackColor = System.Drawing.Color.Transparent;
            this.BtnSwipeCard.DownImage = ((System.Drawing.Image)(resources.GetObject("BtnSwipeCard.DownImage")));
            this.BtnSwipeCard.Image = null;
            this.BtnSwipeCard.IsShowBorder = true;
            this.BtnSwipeCard.Location = new System.Drawing.Point(395, 6);
            this.BtnSwipeCard.MoveImage = ((System.Drawing.Image)(resources.GetObject("BtnSwipeCard.MoveImage")));
            this.BtnSwipeCard.Name = "BtnSwipeCard";
            this.BtnSwipeCard.NormalImage = ((System.Drawing.Image)(resources.GetObject("BtnSwipeCard.NormalImage")));
            this.BtnSwipeCard.Size = new System.Drawing.Size(75, 28);
            this.BtnSwipeCard.TabIndex = 1;
            this.BtnSwipeCard.UseVisualStyleBackColor = false;
            this.BtnSwipeCard.Click += new System.EventHandler(this.BtnSwipeCard_Click);
            // 
            // UC_Swipe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnAdvanceSearch);
            this.Controls.Add(this.groupBoxMemberInfo);
            this.Controls.Add(this.chkCashConsume);
            this.Controls.Add(this.txtSwipeCardCode);
            this.Controls.Add(this.BtnSwipeCard);
            this.Controls.Add(this.lblSwipeCardCode);
            this.Name = "UC_Swipe";
            this.Size = new System.Drawing.Size(550, 218);
            this.Load += new System.EventHandler(this.uc_Swipe_Load);
            this.groupBoxMemberInfo.ResumeLayout(false);
            this.groupBoxMemberInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSwipeCardCode;
        private Paway.Windows.Forms.QQButton BtnSwipeCard;
        private Paway.Windows.Forms.QQTextBoxEx txtSwipeCardCode;
        private Paway.Windows.Forms.QQCheckBox chkCashConsume;
        private System.Windows.Forms.GroupBox groupBoxMemberInfo;
        private System.Windows.Forms.Label LabelShopName;
        private System.Windows.Forms.Label LabelTime;
        private System.Windows.Forms.Label LabelDiscount;
        private System.Windows.Forms.Label LabelBirth;
        private System.Windows.Forms.Label LabelTelephone;
        private System.Windows.Forms.Label LabelSex;
        private System.Windows.Forms.Label LabelIsTimes;
        private System.Windows.Forms.Label LabelIntegra;
        private System.Windows.Forms.Label LabelBalance;
        private System.Windows.Forms.Label LabelCardLevel;
        private System.Windows.Forms.Label LabelCardCode;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.Label lblShopNameCaption;
        private System.Windows.Forms.Label lblTimeCaption;
        private System.Windows.Forms.Label lblDiscountCaption;
        private System.Windows.Forms.Label lblTelephoneCaption;
        private System.Windows.Forms.Label lblBirthCaption;
        private System.Windows.Forms.Label lblSexCaption;
        private System.Windows.Forms.Label lblIsTimesCaption;
        private System.Windows.Forms.Label lblCardLevelCaption;
        private System.Windows.Forms.Label lblIntegraCaption;
        private System.Windows.Forms.Label lblBalanceCaption;
        private System.Windows.Forms.Label lblCardCodeCaption;
        private System.Windows.Forms.Label lblNameCaption;
        private Paway.Windows.Forms.QQButton BtnAdvanceSearch;
    }
}
