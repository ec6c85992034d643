// Stand-in for the Windows Media Player ActiveX control (no COM here): a plain control that keeps
// the URL it is asked to play.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public string URL { get; set; }
        public AxHost.State OcxState { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace WMPLib
{
    public interface _WMPOCXEvents { }
}
