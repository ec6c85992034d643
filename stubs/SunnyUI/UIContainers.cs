// Stands in for Sunny.UI (not served by any registry): UITableLayoutPanel, UIGroupBox, UITabControl,
// UINavMenu and NavMenuItem.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITableLayoutPanel : TableLayoutPanel
    {
        public string TagString { get; set; }
    }

    public class UIGroupBox : GroupBox
    {
        public Rectangle ZoomScaleRect { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
    }

    public class UITabControl : TabControl
    {
        public Rectangle ZoomScaleRect { get; set; }
        public Font TipsFont { get; set; }
        public string MainPage { get; set; }
        public object Frame { get; set; }
        public bool StyleCustomMode { get; set; }
    }

    /// <summary>The menu item behind a node; the stand-in builds none, so handlers get null.</summary>
    public class NavMenuItem
    {
    }

    /// <summary>A tree used as a side menu: selecting a node raises MenuItemClick.</summary>
    public class UINavMenu : TreeView
    {
        public delegate void OnMenuItemClick(TreeNode node, NavMenuItem item, int pageIndex);

        public event OnMenuItemClick MenuItemClick;

        public Rectangle ZoomScaleRect { get; set; }
        public Font TipsFont { get; set; }
        public UIMenuStyle MenuStyle { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }

        /// <summary>Selects the first node, which raises MenuItemClick for it.</summary>
        public void SelectFirst()
        {
            if (Nodes.Count > 0)
            {
                if (SelectedNode == Nodes[0])
                    MenuItemClick?.Invoke(Nodes[0], null, -1);
                else
                    SelectedNode = Nodes[0];
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (e.Node != null)
                MenuItemClick?.Invoke(e.Node, null, -1);
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // The designer sets DrawMode = OwnerDrawAll; draw each node as a full-width row.
            if (e.Node == null || e.Bounds.IsEmpty)
                return;
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Rectangle row = new Rectangle(0, e.Bounds.Top, ClientSize.Width, e.Bounds.Height);
            using (var back = new SolidBrush(selected ? SystemColors.Highlight : BackColor))
                e.Graphics.FillRectangle(back, row);
            TextRenderer.DrawText(e.Graphics, e.Node.Text, Font, new Rectangle(row.Left + 16, row.Top, row.Width - 16, row.Height),
                selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
