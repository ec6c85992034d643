using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Weighing
{
    public static partial class Utils
    {
        /// <summary>Ticks of the kiosk start page's one-second timer since the program started.</summary>
        public static int iCount_Timer;

        /// <summary>Puts the focus in the text box with the caret after its text.</summary>
        public static void SetButtonSelected(TextBox txt)
        {
            txt.Focus();
            txt.SelectionStart = txt.Text.Length;
            txt.SelectionLength = 0;
        }

        /// <summary>Runs action, waiting at most this many seconds for it; false when it has not finished by then.</summary>
        public static bool TimeOutOption(this int seconds, Action action)
        {
            return Task.Run(action).Wait(TimeSpan.FromSeconds(seconds));
        }
    }
}
