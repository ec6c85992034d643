// Stand-in for FastReport's bundled DotNetBar toolbar (FastReport.DevComponents.DotNetBar), the
// toolbar of the preview control: a plain control whose items are kept by name; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FastReport.DevComponents.DotNetBar
{
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }

    public class BaseItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string Tooltip { get; set; }
        public event EventHandler Click;
    }

    public class ButtonItem : BaseItem
    {
        public eButtonStyle ButtonStyle { get; set; }
    }

    public class SubItemsCollection : List<BaseItem>
    {
        public BaseItem this[string name] { get { return Find(i => i.Name == name); } }
        public void Remove(string name) { RemoveAll(i => i.Name == name); }
    }

    public class Bar : Control
    {
        public SubItemsCollection Items { get; } = new SubItemsCollection();
    }
}
