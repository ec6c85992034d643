// Stand-in for the FastReport preview and designer controls: plain WinForms user controls that
// hold the report they are given; they draw nothing.
using System.Drawing;
using System.Windows.Forms;
using FastReport.Utils;

namespace FastReport.Preview
{
    public class PreviewControl : UserControl
    {
        public Report Report { get; set; }
        public Point PageOffset { get; set; }
        public FastReport.DevComponents.DotNetBar.Bar ToolBar { get; } = new FastReport.DevComponents.DotNetBar.Bar();
        public UIStyle UIStyle { get; set; }
        public void Clear() { Report = null; }
    }
}

namespace FastReport.Design.StandardDesigner
{
    public class DesignerControl : UserControl, System.ComponentModel.ISupportInitialize
    {
        public Report Report { get; set; }
        public bool AskSave { get; set; }
        public string LayoutState { get; set; }
        public bool ShowMainMenu { get; set; }
        public UIStyle UIStyle { get; set; }
        public void RefreshLayout() { }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
