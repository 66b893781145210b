/*
 * Dialog that adds a new gift record or edits an existing one. The caller sets CurrentMode, sets
 * EditID for edits, and assigns RefreshHandle before showing the dialog. In Edit mode, loading
 * fills the text boxes from the stored record. The OK button validates and parses the four fields,
 * then either inserts a new model or updates the reloaded record through the gift BLL. On success
 * it writes a SysLog entry; it then shows a result message and finally calls RefreshHandle.
 */
namespace JiGuang.PersonalEdition.UC.Gift
{
    #region using

    using JiGuangPE.Common;
    using Paway.Windows.Forms;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion using

    /// <summary>
    /// 添加编辑礼品信息窗口
    /// </summary>
    public class Form_GiftAddEdit : QQForm
    {
        #region Constructors

        public Form_GiftAddEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            UCHelper.DefaultQQFormStyle(this);
            // Replaces the panel's designer White background after the shared styling has been
            // applied.
            this.mPanel.ForeColor = Color.Black;
            this.mPanel.BackColor = Color.FromArgb(248, 253, 255);
        }

        #endregion Constructors

        #region Fields

        /// <summary>
        /// Defaults to Add, the enum's first value, when the caller does not set it.
        /// </summary>
        public ActionMode CurrentMode { get; set; }

        /// <summary>
        /// The record key is read only in Edit mode, both when loading and when saving.
        /// </summary>
        public int EditID { get; set; }
        /// <summary>
        /// Invoked with this form after every save attempt, successful or not; there is no null
        /// check, so it must be assigned before OK is clicked.
        /// </summary>
        public UCHelper.ParentFormRefreshHandle RefreshHandle;

        private IContainer components = null;
        private Panel mPanel;
        private QQButton btn_Ok;
        private QQTextBoxEx txt_Number;
        private Label lbl_Number;
        private QQTextBoxEx txt_Point;
        private Label lbl_Point;
        private QQTextBoxEx txt_GiftName;
        private Label lbl_GiftName;
        private QQTextBoxEx txt_GiftCode;
        private Label lbl_GiftCode;

        #endregion Fields

        public enum ActionMode
        {
            Add,
            Edit
        }

        /// <summary>
        /// In Add mode nothing is loaded and the boxes stay empty.
        /// </summary>
        private void Form_GiftAddEdit_Load(object sender, EventArgs e)
        {
            if (CurrentMode == ActionMode.Edit)
            {
                JiGuangPE.Model.Gift gift;
                // The BLL object is disposed as soon as the record is fetched.
                using (JiGuangPE.BLL.Gift bll = new JiGuangPE.BLL.Gift()) gift = bll.GetModel(EditID);
                this.txt_GiftName.Text = gift.GiftName;
                this.txt_GiftCode.Text = gift.GiftCode;
                this.txt_Point.Text = gift.Point.ToString();
                this.txt_Number.Text = gift.Number.ToString();
            }
        }

        #region 确定

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // Checks run top to bottom; the first failure shows a message, focuses that box and
            // returns without saving. IsNullOrEmpty lets whitespace-only text through.
            if (string.IsNullOrEmpty(this.txt_GiftName.Text))
            {
                MessageBox.Show("礼品名称不能为空！");
                this.txt_GiftName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txt_GiftCode.Text))
            {
                MessageBox.Show("礼品编码不能为空！");
                this.txt_GiftCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txt_Point.Text))
            {
                MessageBox.Show("礼品积分不能为空！");
                this.txt_Point.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txt_Number.Text))
            {
                MessageBox.Show("礼品库存不能为空！");
                this.txt_Number.Focus();
                return;
            }
            decimal point;
            // Parsed with the current culture, so "12.5" passes and "abc" is rejected.
            if (!decimal.TryParse(this.txt_Point.Text, out point))
            {
                MessageBox.Show("礼品积分必须为数字！");
                this.txt_Point.Focus();
                return;
            }
            short number;
            // The value must fit a short, so "40000" fails while negative values such as "-5"
            // pass.
            if (!short.TryParse(this.txt_Number.Text, out number))
            {
                MessageBox.Show("礼品库存必须为不大于32767的整数！");
                this.txt_Number.Focus();
                return;
            }
            using (JiGuangPE.BLL.Gift gift = new JiGuangPE.BLL.Gift())
            {
                // Built in both modes; in Edit mode only its GiftName and CreateTime are read, for
                // the log entry.
                JiGuangPE.Model.Gift model = new JiGuangPE.Model.Gift()
                {
                    GiftName = this.txt_GiftName.Text,
                    GiftCode = this.txt_GiftCode.Text,
                    Number = number,
                    Point = point,
                    CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    ShopID = MasterInfo.ShopID,
                    Photo = string.Empty,
                    IsDel = 0
                };
                System.Collections.ArrayList list = new ArrayList();
                if (CurrentMode == ActionMode.Add)
                {
                    if (gift.Add(model))
                    {
                        JiGuangPE.Model.SysLog sLog = new JiGuangPE.Model.SysLog()
                        {
                            MasterID = MasterInfo.MasterID,
                            KeyWord = CommonEnumHelper.SysLogKeyWord.微信SysLog内容_添加礼品.ToString(),
                            Content = string.Format("操作了添加礼品:{0}", model.GiftName),
                            ShopID = MasterInfo.ShopID,
                            CreateTime = model.CreateTime
                        };
                        // The log entry is written only after the insert reports success.
                        JiGuangPE.BLL.SysLog.AddSysLog(list, sLog);
                        MessageBox.Show("添加礼品成功！");
                    }
                    else
                    {
                        MessageBox.Show("添加礼品失败！");
                    }
                }
                else if(CurrentMode == ActionMode.Edit)
                {
                    JiGuangPE.Model.Gift updataModel = new JiGuangPE.Model.Gift();
                    // Reloads the stored record so that only the four edited fields change, while
                    // its other values, such as CreateTime and ShopID, are passed back to Update
                    // as loaded.
                    updataModel = gift.GetModel(EditID);
                    updataModel.GiftName = this.txt_GiftName.Text;
                    updataModel.GiftCode = this.txt_GiftCode.Text;
                    updataModel.Number = number;
                    updataModel.Point = point;
                    if (gift.Update(updataModel))
                    {
                        JiGuangPE.Model.SysLog sLog = new JiGuangPE.Model.SysLog()
                        {
                            MasterID = MasterInfo.MasterID,
                            KeyWord = CommonEnumHelper.SysLogKeyWord.微信SysLog内容_修改礼品.ToString(),
                            Content = string.Format("操作了修改礼品:{0}", model.GiftName),
                            ShopID = MasterInfo.ShopID,
                            CreateTime = model.CreateTime
                        };
                        JiGuangPE.BLL.SysLog.AddSysLog(list, sLog);
                        MessageBox.Show("修改礼品成功！");
                    }
                    else
                    {
                        MessageBox.Show("修改礼品失败！");
                    }
                }
                // Runs after success and failure alike; the form itself is not closed here.
                RefreshHandle(this);
            }
        }

        #endregion 确定

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Button images come from the form's resources. Tab order runs name, points, stock, the OK
        /// button, then code.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_GiftAddEdit));
            this.mPanel = new Panel();
            this.txt_GiftCode = new QQTextBoxEx();
            this.lbl_GiftCode = new Label();
            this.btn_Ok = new QQButton();
            this.txt_Number = new QQTextBoxEx();
            this.lbl_Number = new Label();
            this.txt_Point = new QQTextBoxEx();
            this.lbl_Point = new Label();
            this.txt_GiftName = new QQTextBoxEx();
            this.lbl_GiftName = new Label();
            this.mPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // mPanel
            //
            this.mPanel.BackColor = Color.White;
            this.mPanel.Controls.Add(this.txt_GiftCode);
            this.mPanel.Controls.Add(this.lbl_GiftCode);
            this.mPanel.Controls.Add(this.btn_Ok);
            this.mPanel.Controls.Add(this.txt_Number);
            this.mPanel.Controls.Add(this.lbl_Number);
            this.mPanel.Controls.Add(this.txt_Point);
            this.mPanel.Controls.Add(this.lbl_Point);
            this.mPanel.Controls.Add(this.txt_GiftName);
            this.mPanel.Controls.Add(this.lbl_GiftName);
            this.mPanel.Dock = DockStyle.Fill;
            this.mPanel.Location = new Point(3, 26);
            this.mPanel.Name = "mPanel";
            this.mPanel.Size = new Size(290, 219);
            this.mPanel.TabIndex = 0;
            //
            // txt_GiftCode
            //
            this.txt_GiftCode.BackColor = Color.Transparent;
            this.txt_GiftCode.Icon = null;
            this.txt_GiftCode.IconIsButton = false;
            this.txt_GiftCode.IsPasswordChat = '\0';
            this.txt_GiftCode.IsSystemPasswordChar = false;
            this.txt_GiftCode.Lines = new string[0];
            this.txt_GiftCode.Location = new Point(90, 59);
            this.txt_GiftCode.MaxLength = 32767;
            this.txt_GiftCode.MinimumSize = new Size(20, 24);
            this.txt_GiftCode.Multiline = false;
            this.txt_GiftCode.Name = "txt_GiftCode";
            this.txt_GiftCode.ReadOnly = false;
            this.txt_GiftCode.ScrollBars = ScrollBars.None;
            this.txt_GiftCode.Size = new Size(178, 24);
            this.txt_GiftCode.TabIndex = 8;
            this.txt_GiftCode.TextAlign = HorizontalAlignment.Left;
            this.txt_GiftCode.WaterColor = Color.DarkGray;
            this.txt_GiftCode.WaterText = "";
            this.txt_GiftCode.WordWrap = true;
            //
            // lbl_GiftCode
            //
            this.lbl_GiftCode.AutoSize = true;
            this.lbl_GiftCode.Location = new Point(19, 67);
            this.lbl_GiftCode.Name = "lbl_GiftCode";
            this.lbl_GiftCode.Size = new Size(65, 12);
            this.lbl_GiftCode.TabIndex = 7;
            this.lbl_GiftCode.Text = "礼品编码：";
            //
            // btn_Ok
            //
            this.btn_Ok.BackColor = Color.Transparent;
            this.btn_Ok.DownImage = (Image)resources.GetObject("btn_Ok.DownImage");
            this.btn_Ok.Image = null;
            this.btn_Ok.IsShowBorder = true;
            this.btn_Ok.Location = new Point(108, 175);
            this.btn_Ok.MoveImage = (Image)resources.GetObject("btn_Ok.MoveImage");
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.NormalImage = (Image)resources.GetObject("btn_Ok.NormalImage");
            this.btn_Ok.Size = new Size(75, 28);
            this.btn_Ok.TabIndex = 6;
            this.btn_Ok.Text = "确定";
            this.btn_Ok.UseVisualStyleBackColor = false;
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            //
            // txt_Number
            //
            this.txt_Number.BackColor = Color.Transparent;
            this.txt_Number.Icon = null;
            this.txt_Number.IconIsButton = false;
            this.txt_Number.IsPasswordChat = '\0';
            this.txt_Number.IsSystemPasswordChar = false;
            this.txt_Number.Lines = new string[0];
            this.txt_Number.Location = new Point(90, 139);
            this.txt_Number.MaxLength = 32767;
            this.txt_Number.MinimumSize = new Size(20, 24);
            this.txt_Number.Multiline = false;
            this.txt_Number.Name = "txt_Number";
            this.txt_Number.ReadOnly = false;
            this.txt_Number.ScrollBars = ScrollBars.None;
            this.txt_Number.Size = new Size(178, 24);
            this.txt_Number.TabIndex = 5;
            this.txt_Number.TextAlign = HorizontalAlignment.Left;
            this.txt_Number.WaterColor = Color.DarkGray;
            this.txt_Number.WaterText = "";
            this.txt_Number.WordWrap = true;
            //
            // lbl_Number
            //
            this.lbl_Number.AutoSize = true;
            this.lbl_Number.Location = new Point(19, 147);
            this.lbl_Number.Name = "lbl_Number";
            this.lbl_Number.Size = new Size(65, 12);
            this.lbl_Number.TabIndex = 4;
            this.lbl_Number.Text = "礼品库存：";
            //
            // txt_Point
            //
            this.txt_Point.BackColor = Color.Transparent;
            this.txt_Point.Icon = null;
            this.txt_Point.IconIsButton = false;
            this.txt_Point.IsPasswordChat = '\0';
            this.txt_Point.IsSystemPasswordChar = false;
            this.txt_Point.Lines = new string[0];
            this.txt_Point.Location = new Point(90, 99);
            this.txt_Point.MaxLength = 32767;
            this.txt_Point.MinimumSize = new Size(20, 24);
            this.txt_Point.Multiline = false;
            this.txt_Point.Name = "txt_Point";
            this.txt_Point.ReadOnly = false;
            this.txt_Point.ScrollBars = ScrollBars.None;
            this.txt_Point.Size = new Size(178, 24);
            this.txt_Point.TabIndex = 3;
            this.txt_Point.TextAlign = HorizontalAlignment.Left;
            this.txt_Point.WaterColor = Color.DarkGray;
            this.txt_Point.WaterText = "";
            this.txt_Point.WordWrap = true;
            //
            // lbl_Point
            //
            this.lbl_Point.AutoSize = true;
            this.lbl_Point.Location = new Point(19, 107);
            this.lbl_Point.Name = "lbl_Point";
            this.lbl_Point.Size = new Size(65, 12);
            this.lbl_Point.TabIndex = 2;
            this.lbl_Point.Text = "礼品积分：";
            //
            // txt_GiftName
            //
            this.txt_GiftName.BackColor = Color.Transparent;
            this.txt_GiftName.Icon = null;
            this.txt_GiftName.IconIsButton = false;
            this.txt_GiftName.IsPasswordChat = '\0';
            this.txt_GiftName.IsSystemPasswordChar = false;
            this.txt_GiftName.Lines = new string[0];
            this.txt_GiftName.Location = new Point(90, 20);
            this.txt_GiftName.MaxLength = 32767;
            this.txt_GiftName.MinimumSize = new Size(20, 24);
            this.txt_GiftName.Multiline = false;
            this.txt_GiftName.Name = "txt_GiftName";
            this.txt_GiftName.ReadOnly = false;
            this.txt_GiftName.ScrollBars = ScrollBars.None;
            this.txt_GiftName.Size = new Size(178, 24);
            this.txt_GiftName.TabIndex = 1;
            this.txt_GiftName.TextAlign = HorizontalAlignment.Left;
            this.txt_GiftName.WaterColor = Color.DarkGray;
            this.txt_GiftName.WaterText = "";
            this.txt_GiftName.WordWrap = true;
            //
            // lbl_GiftName
            //
            this.lbl_GiftName.AutoSize = true;
            this.lbl_GiftName.Location = new Point(19, 28);
            this.lbl_GiftName.Name = "lbl_GiftName";
            this.lbl_GiftName.Size = new Size(65, 12);
            this.lbl_GiftName.TabIndex = 0;
            this.lbl_GiftName.Text = "礼品名称：";
            //
            // Form_GiftAddEdit
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(296, 248);
            this.Controls.Add(this.mPanel);
            this.Name = "Form_GiftAddEdit";
            this.Padding = new Padding(3, 26, 3, 3);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.SysButton = ESysButton.Close;
            this.Load += new EventHandler(this.Form_GiftAddEdit_Load);
            this.mPanel.ResumeLayout(false);
            this.mPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
