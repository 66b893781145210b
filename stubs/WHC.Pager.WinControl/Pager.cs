// Stand-in for the outside paging control WHC.Pager.WinControl, which can't be had here.
// Only the members that the program uses: page index, page size, record count,
// first/previous/next/last and the PageChanged event.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WHC.Pager.WinControl
{
    public delegate void PageChangedEventHandler(object sender, EventArgs e);

    /// <summary>分页控件</summary>
    public class Pager : UserControl
    {
        private readonly Label lblInfo = new Label();
        private readonly Button btnFirst = new Button();
        private readonly Button btnPrev = new Button();
        private readonly Button btnNext = new Button();
        private readonly Button btnLast = new Button();

        public event PageChangedEventHandler PageChanged;

        public Pager()
        {
            CurrentPageIndex = 1;
            PageSize = 20;
            lblInfo.AutoSize = true;
            lblInfo.Location = new Point(3, 9);
            int x = 190;
            foreach (Button b in new[] { btnFirst, btnPrev, btnNext, btnLast })
            {
                b.Size = new Size(60, 25);
                b.Location = new Point(x, 3);
                x += 64;
                Controls.Add(b);
            }
            btnFirst.Text = "首页";
            btnPrev.Text = "上一页";
            btnNext.Text = "下一页";
            btnLast.Text = "末页";
            btnFirst.Click += delegate { GoTo(1); };
            btnPrev.Click += delegate { GoTo(CurrentPageIndex - 1); };
            btnNext.Click += delegate { GoTo(CurrentPageIndex + 1); };
            btnLast.Click += delegate { GoTo(PageCount); };
            Controls.Add(lblInfo);
            InitPageInfo();
        }

        /// <summary>当前页（从1开始）</summary>
        public int CurrentPageIndex { get; set; }

        public int PageSize { get; set; }

        public int RecordCount { get; set; }

        public int PageCount
        {
            get { return PageSize <= 0 || RecordCount <= 0 ? 1 : (RecordCount + PageSize - 1) / PageSize; }
        }

        /// <summary>按记录数刷新页码和按钮</summary>
        public void InitPageInfo()
        {
            if (CurrentPageIndex > PageCount) CurrentPageIndex = PageCount;
            if (CurrentPageIndex < 1) CurrentPageIndex = 1;
            lblInfo.Text = string.Format("共{0}条 第{1}/{2}页", RecordCount, CurrentPageIndex, PageCount);
            btnFirst.Enabled = btnPrev.Enabled = CurrentPageIndex > 1;
            btnNext.Enabled = btnLast.Enabled = CurrentPageIndex < PageCount;
        }

        private void GoTo(int page)
        {
            CurrentPageIndex = Math.Max(1, Math.Min(page, PageCount));
            InitPageInfo();
            if (PageChanged != null) PageChanged(this, EventArgs.Empty);
        }
    }
}
