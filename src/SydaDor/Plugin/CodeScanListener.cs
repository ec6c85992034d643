using System;
using System.Text;
using System.Windows.Forms;

namespace SydaDor.Plugin
{
    /// <summary>
    /// Listens for a keyboard-wedge code scanner while started: the characters that reach the
    /// application's message loop in quick succession (less than 100 ms apart) and end with Enter
    /// are one code, raised with ScanerEvent.
    /// </summary>
    public class CodeScanListener : IMessageFilter
    {
        private const int WM_CHAR = 0x0102;
        private readonly StringBuilder buffer = new StringBuilder();
        private DateTime lastChar = DateTime.MinValue;

        public delegate void ScanerHandle(CodeScanEventArgs codes);

        public event ScanerHandle ScanerEvent;

        public class CodeScanEventArgs : EventArgs
        {
            public string Code { get; set; }
        }

        public void Start()
        {
            buffer.Clear();
            Application.AddMessageFilter(this);
        }

        public void Stop()
        {
            Application.RemoveMessageFilter(this);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_CHAR)
                return false;
            char c = (char)m.WParam.ToInt32();
            DateTime now = DateTime.Now;
            if ((now - lastChar).TotalMilliseconds > 100)
                buffer.Clear();
            lastChar = now;
            if (c == '\r')
            {
                if (buffer.Length > 0)
                {
                    string code = buffer.ToString();
                    buffer.Clear();
                    ScanerEvent?.Invoke(new CodeScanEventArgs { Code = code });
                }
                return false;
            }
            buffer.Append(c);
            return false;
        }
    }
}
