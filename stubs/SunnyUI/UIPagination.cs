// Stands in for Sunny.UI (not served by any registry): UIPagination.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// A pager: first/previous/next/last buttons and the page number. Moving to another page raises
    /// PageChanged with the new page (from 1) and the page size.
    /// </summary>
    public class UIPagination : UserControl
    {
        public delegate void OnPageChangeEventHandler(object sender, object pagingSource, int pageIndex, int count);

        public event OnPageChangeEventHandler PageChanged;

        private readonly Label info = new Label();
        private int totalCount;
        private int pageSize = 20;
        private int activePage = 1;

        public UIPagination()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            bar.Controls.Add(NewButton("<<", () => GoTo(1)));
            bar.Controls.Add(NewButton("<", () => GoTo(activePage - 1)));
            info.AutoSize = true;
            info.Margin = new Padding(8, 8, 8, 0);
            bar.Controls.Add(info);
            bar.Controls.Add(NewButton(">", () => GoTo(activePage + 1)));
            bar.Controls.Add(NewButton(">>", () => GoTo(PageCount)));
            Controls.Add(bar);
            ShowInfo();
        }

        public Rectangle ZoomScaleRect { get; set; }
        public ToolStripStatusLabelBorderSides RectSides { get; set; }
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public int TotalCount
        {
            get { return totalCount; }
            set
            {
                totalCount = Math.Max(value, 0);
                activePage = Math.Min(activePage, PageCount);
                ShowInfo();
            }
        }

        public int PageSize
        {
            get { return pageSize; }
            set
            {
                pageSize = Math.Max(value, 1);
                activePage = Math.Min(activePage, PageCount);
                ShowInfo();
            }
        }

        private int PageCount
        {
            get { return Math.Max(1, (totalCount + pageSize - 1) / pageSize); }
        }

        private Button NewButton(string text, Action click)
        {
            var button = new Button { Text = text, Width = 40, Height = 28 };
            button.Click += (s, e) => click();
            return button;
        }

        private void GoTo(int page)
        {
            page = Math.Max(1, Math.Min(page, PageCount));
            if (page == activePage)
                return;
            activePage = page;
            ShowInfo();
            PageChanged?.Invoke(this, null, activePage, pageSize);
        }

        private void ShowInfo()
        {
            info.Text = activePage + " / " + PageCount + "  (" + totalCount + ")";
        }
    }
}
