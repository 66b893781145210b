// Stand-in for the outside UI library Paway.Windows.Forms, which can't be had here.
// Only the members that the program uses, written from its designer code: plain
// Windows Forms controls that show the normal/hover/pressed images, password char
// and watermark text the designers set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Paway.Windows.Forms
{
    /// <summary>窗体右上角的系统按钮</summary>
    public enum ESysButton
    {
        Normal,
        Close,
        Close_Mini
    }

    /// <summary>对话框窗体</summary>
    public class QQForm : Form
    {
        private ESysButton sysButton = ESysButton.Normal;
        private bool isResize = true;

        public ESysButton SysButton
        {
            get { return sysButton; }
            set
            {
                sysButton = value;
                MaximizeBox = value == ESysButton.Normal;
                MinimizeBox = value != ESysButton.Close;
            }
        }

        public bool IsResize
        {
            get { return isResize; }
            set
            {
                isResize = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
            }
        }
    }

    /// <summary>图片按钮：常态、鼠标移上、按下各一张图</summary>
    public class QQButton : Button
    {
        private Image normalImage;
        private bool isShowBorder = true;

        public QQButton()
        {
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; BackgroundImage = value; }
        }

        public Image MoveImage { get; set; }

        public Image DownImage { get; set; }

        public bool IsShowBorder
        {
            get { return isShowBorder; }
            set { isShowBorder = value; FlatAppearance.BorderSize = value ? 1 : 0; }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            BackgroundImage = MoveImage ?? normalImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            BackgroundImage = normalImage;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            BackgroundImage = DownImage ?? normalImage;
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            BackgroundImage = MoveImage ?? normalImage;
            base.OnMouseUp(mevent);
        }
    }

    /// <summary>平面按钮</summary>
    public class SkbButton : Button
    {
    }

    public class QQCheckBox : CheckBox
    {
    }

    public class QQRadioButton : RadioButton
    {
    }

    /// <summary>文本框：水印文字、密码字符</summary>
    public class QQTextBoxEx : TextBox
    {
        private readonly Label water = new Label();

        public QQTextBoxEx()
        {
            water.AutoSize = true;
            water.BackColor = SystemColors.Window;
            water.ForeColor = Color.DarkGray;
            water.Location = new Point(1, 1);
            water.Visible = false;
            water.Click += delegate { Focus(); };
            Controls.Add(water);
        }

        /// <summary>透明背景按窗口底色显示</summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 ? SystemColors.Window : value; }
        }

        public Image Icon { get; set; }

        public bool IconIsButton { get; set; }

        public char IsPasswordChat
        {
            get { return PasswordChar; }
            set { PasswordChar = value; }
        }

        public bool IsSystemPasswordChar
        {
            get { return UseSystemPasswordChar; }
            set { UseSystemPasswordChar = value; }
        }

        public Color WaterColor
        {
            get { return water.ForeColor; }
            set { water.ForeColor = value; }
        }

        public string WaterText
        {
            get { return water.Text; }
            set { water.Text = value; ShowWater(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            ShowWater();
            base.OnTextChanged(e);
        }

        private void ShowWater()
        {
            water.Visible = Text.Length == 0 && water.Text.Length > 0;
        }
    }

    /// <summary>选项卡：底色、边框色、页面色</summary>
    public class QQTabControl : TabControl
    {
        public QQTabControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BaseColor { get; set; }

        public Color BorderColor { get; set; }

        public Color PageColor { get; set; }
    }
}
