using System;
using System.Windows.Forms;

namespace SydaDor.Controls
{
    /// <summary>
    /// Counts the user's clicks and key presses on the kiosk pages (once added with
    /// Application.AddMessageFilter); each one raises OnReset, which refills the CountDownControl
    /// countdowns.
    /// </summary>
    public class HandleFilter : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_LBUTTONDOWN = 0x0201;

        /// <summary>Clicks and key presses seen since the last reset.</summary>
        public static int ClickedTimes { get; set; }

        public static event EventHandler OnReset;

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_KEYDOWN)
            {
                ClickedTimes++;
                OnReset?.Invoke(null, EventArgs.Empty);
            }
            return false;
        }

        /// <summary>Starts the count again and refills the countdowns.</summary>
        public static void Reset()
        {
            ClickedTimes = 0;
            OnReset?.Invoke(null, EventArgs.Empty);
        }
    }
}
