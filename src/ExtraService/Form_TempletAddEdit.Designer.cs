namespace JiGuang.PersonalEdition.UC.ExtraService
{
    partial class Form_TempletAddEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_TempletAddEdit));
            this.panel_Container = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.qqButton_Save = new Paway.Windows.Forms.QQButton();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Content = new System.Windows.Forms.TextBox();
            this.groupBox_Wildcard = new System.Windows.Forms.GroupBox();
            this.panel_Container.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Container
            // 
            this.panel_Container.BackColor = System.Drawing.Color.White;
            this.panel_Container.Controls.Add(this.panel1);
            this.panel_Container.Controls.Add(this.groupBox_Wildcard);
            this.panel_Container.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Container.Location = new System.Drawing.Point(3, 26);
            this.panel_Container.Name = "panel_Container";
            this.panel_Container.Size = new System.Drawing.Size(576, 347);
            this.panel_Container.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.qqButton_Save);
            this.panel1.Controls.Add(this.textBox_Name);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBox_Content);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 147);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(576, 200);
            this.panel1.TabIndex = 2;
            // 
            // qqButton_Save
            // 
            this.qqButton_Save.BackColor = System.Drawing.Color.Transparent;
            this.qqButton_Save.DownImage = ((System.Drawing.Image)(resources.GetObject("qqButton_Save.DownImage")));
            this.qqButton_Save.Image = null;
            this.qqButton_Save.IsShowBorder = true;
            this.qqButton_Save.Location = new System.Drawing.Point(246, 153);
            this.qqButton_Save.MoveImage = ((System.Drawing.Image)(resources.GetObject("qqButton_Save.MoveImage")));
            this.qqButton_Save.Name = "qqButton_Save";
            this.qqButton_Save.NormalImage = ((System.Drawing.Image)(resources.GetObject("qqButton_Save.NormalImage")));
            this.qqButton_Save.Size = new System.Drawing.Size(75, 28);
            this.qqButton_Save.TabIndex = 5;
            this.qqButton_Save.Text = "保存";
            this.qqButton_Save.UseVisualStyleBackColor = false;
            this.qqButton_Save.Click += new System.EventHandler(this.qqButton_Save_Click);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(110, 27);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(150, 21);
            this.textBox_Name.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "模板内容：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "模板名称：";
            // 
            // textBox_Content
            // 
            this.textBox_Content.Location = new System.Drawing.Point(110, 56);
            this.textBox_Content.Multiline = true;
            this.textBox_Content.Name = "textBox_Content";
            this.textBox_Content.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Content.Size = new System.Drawing.Size(400, 80);
            this.textBox_Content.TabIndex = 1;
            // 
            // groupBox_Wildcard
            // 
            this.groupBox_Wildcard.Location = new System.Drawing.Point(5, 7);
            this.groupBox_Wildcard.Name = "groupBox_Wildcard";
            this.groupBox_Wildcard.Size = new System.Drawing.Size(567, 100);
            this.groupBox_Wildcard.TabIndex = 0;
            this.groupBox_Wildcard.TabStop = false;
            this.groupBox_Wildcard.Text = "通配符";
            // 
            // Form_TempletAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 376);
            this.Controls.Add(this.panel_Container);
            this.Name = "Form_TempletAddEdit";
            this.Padding = new System.Windows.Forms.Padding(3, 26, 3, 3);
            this.Text = "短信模板";
            this.Load += new System.EventHandler(this.Form_TempletAddEdit_Load);
            this.panel_Container.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Container;
        private System.Windows.Forms.GroupBox groupBox_Wildcard;
        private System.Windows.Forms.TextBox textBox_Content;
        private System.Windows.Forms.Panel panel1;
        private Paway.Windows.Forms.QQButton qqButton_Save;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
    }
}
