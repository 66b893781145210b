/*
 * A user control that, when loaded outside the designer, downloads an XML ad list on a background
 * thread and then rotates through its child elements every five seconds in a link label. The
 * worker parses the reply into the shared _document and, only when that has child elements and the
 * control's handle exists, marshals DataBind onto the UI thread to start the timer. Each tick
 * shows the next element's text, color and url attributes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using JiGuangPE.Common;
using System.Drawing;
using System.Diagnostics;

namespace JiGuang.PersonalEdition.UC.UCControl
{
    public class ScorllAd : UserControl
    {
        public delegate void FormMessageHandler(string str);

        private IContainer components = null;
        private LinkLabel llbContent;
        private System.Windows.Forms.Timer _scorllTimer;
        /// <summary>
        /// Index of the next element to show; it wraps to 0 at the element count, so three ads
        /// display as 0, 1, 2, 0, and so on.
        /// </summary>
        private int _indexTemp = 0;
        private XmlDocument _document = new XmlDocument();

        #region 构造函数

        /// <summary>
        /// 无参构造
        /// </summary>
        public ScorllAd()
        {
            InitializeComponent();
        }
        #endregion
        #region 组件设计器生成的代码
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
            this.components = new Container();
            this.llbContent = new LinkLabel();
            this._scorllTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // llbContent
            // 
            this.llbContent.ActiveLinkColor = Color.Black;
            this.llbContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.llbContent.ForeColor = Color.Black;
            this.llbContent.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llbContent.LinkColor = Color.Black;
            this.llbContent.Location = new Point(0, 4);
            this.llbContent.Name = "llbContent";
            this.llbContent.Size = new Size(300, 12);
            this.llbContent.TabIndex = 0;
            this.llbContent.TextAlign = ContentAlignment.MiddleRight;
            this.llbContent.VisitedLinkColor = Color.Black;
            this.llbContent.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llbContent_LinkClicked);
            // 
            // _scorllTimer
            // 
            this._scorllTimer.Interval = 5000;
            this._scorllTimer.Tick += new EventHandler(this._scorllTimer_Tick);
            // 
            // ScorllAd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.llbContent);
            this.Name = "ScorllAd";
            this.Size = new Size(300, 20);
            this.Load += new EventHandler(this.ScorllAd_Load);
            this.ResumeLayout(false);
        }
        #endregion
        #region 加载广告信息
        private void LoadData()
        {
            // A background thread keeps a slow download off the UI thread and does not keep the
            // process alive on exit.
            Thread getDataThread = new Thread(new ThreadStart(GetAdDataThreadStart));
            getDataThread.IsBackground = true;
            getDataThread.Start();
        }

        /// <summary>
        /// 获取数据委托实例
        /// </summary>
        private void GetAdDataThreadStart()
        {
            Thread.Sleep(200);
            string xmlString = "";
            try
            {
                WebClient client = new WebClient();
                client.Encoding = Encoding.GetEncoding("GBK");
                // A new Guid in the query string makes every request URL different.
                string url = String.Format(" http://ads.example/Ads/ads.xml?random={0}", Guid.NewGuid());
                xmlString = client.GetHtml(url);
            }
            catch
            {
            }
            // If the download failed, xmlString stays empty, LoadXml throws, and _document becomes
            // null, so the timer is never started.
            try
            {
                _document.LoadXml(xmlString);
            }
            catch
            {
                _document = null;
            }
            if (_document != null && _document.DocumentElement.SelectNodes("*").Count > 0)
            {
                FormMessageHandler messageHandler = DataBind;
                // BeginInvoke needs a window handle; without one the ads are silently never shown.
                if (this.IsHandleCreated)
                {
                    this.BeginInvoke(messageHandler, "");
                }
            }
        }
        /// <summary>
        /// 绑定每一页的数据
        /// </summary>
        /// <param name="str"></param>
        private void DataBind(string str)
        {
            _scorllTimer.Enabled = true;
            _scorllTimer.Start();
        }

        /// <summary>
        /// 加载广告信息
        /// </summary>
        private void ScorllAd_Load(object sender, EventArgs e)
        {
            if (DesignMode == false)
            {
                LoadData();
            }
        }
        #endregion
        #region 计数器
        private void _scorllTimer_Tick(object sender, EventArgs e)
        {
            // The index is checked against the current element count before indexing.
            if (_indexTemp >= _document.DocumentElement.SelectNodes("*").Count)
                _indexTemp = 0;
            XmlNode node = _document.DocumentElement.SelectNodes("*")[_indexTemp];
            llbContent.Text = (node.Attributes["text"] != null) ? node.Attributes["text"].Value : "";
            // Color.FromName takes a known color name such as "Red".
            llbContent.LinkColor = (node.Attributes["color"] != null) ? Color.FromName(node.Attributes["color"].Value) : Color.Black;
            // The decoded url is kept in Tag for the click handler; a missing url gives an empty
            // string, which fails the scheme check below.
            llbContent.Tag = (node.Attributes["url"] != null) ? HttpUtility.UrlDecode(node.Attributes["url"].Value) : "";
            _indexTemp++;
        }
        #endregion
        #region 连接文本被点击
        /// <summary>
        /// 连接内容被点击
        /// </summary>
        private void llbContent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Lowercasing makes the scheme check case-insensitive; only the prefix is tested
            // before the url is handed to the shell.
            if (Regex.IsMatch((llbContent.Tag as string).ToLower(), @"^(http://|https://|ftp://)"))
            {
                Process.Start(llbContent.Tag as string);
            }
        }
        #endregion
    }
}
