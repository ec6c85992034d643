using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Weighing
{
    /// <summary>
    /// Wraps the user32 MessageBoxTimeout export so the box closes itself after the timeout.
    /// </summary>
    public class TimeoutMessageBox
    {
        // Constructors -----------------------------------------

        public TimeoutMessageBox() { }

        /// <summary>
        /// The default caption used when none is given.
        /// </summary>
        private static readonly string EntryPointName;

        /// <summary>
        /// Win32 error code for an invalid handle, used when the owner is not a live window.
        /// </summary>
        private const int ErrorInvalidHandle = 6;

        // P/Invoke Declarations -----------------------------------------

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern int MessageBoxTimeout(
            IntPtr hwnd,
            String text,
            String title,
            int type,
            int wLanguageId,
            int milliseconds
        );

        /// <summary>
        /// Sets the default caption once per process.
        /// </summary>
        static TimeoutMessageBox()
        {

            // GetUserName yields the entry assembly's title, or the entry file name taken from
            // CodeBase.
            string user = GetUserName();
            if (!string.IsNullOrEmpty(user))
            {
                EntryPointName = user;
            }
            else
            {
                EntryPointName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            }
        }


        /// <summary>Gets the handle of the currently active window</summary>
        /// <returns>The active windows handle</returns>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        static extern IntPtr GetActiveWindow();

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        static extern bool IsWindow(HandleRef hwnd);

        // Public Methods -----------------------------------------

        /// <summary>
        /// Shows a Message Box for a specified amount of time before timing out and 
        /// closing itself.
        /// </summary>
        /// <param name="text">The text to display in the message box</param>
        /// <param name="caption">The caption for the message box</param>
        /// <param name="buttons">The buttons to display on the message box</param>
        /// <param name="icon">The icon to display on the message box</param>
        /// <param name="defaultButton">The default button for the message box</param>
        /// <param name="timeout">The timeout in milliseconds (until the message box
        /// is automatically dismissed)</param> 

        public static DialogResult Show(
            string text,
            string caption = null,
            MessageBoxButtons buttons = MessageBoxButtons.OK,
            MessageBoxIcon icon = MessageBoxIcon.None,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1,
            int timeout = 5000)
        {
            // timeout is in milliseconds; the default of 5000 closes the box after five seconds.
            return ShowCore(null, text, caption, buttons, icon, defaultButton, timeout);
        }

        /// <summary>
        /// Shows a Message Box for a specified amount of time before timing out and 
        /// closing itself.
        /// </summary>
        /// <param name="owner">The window the message box should be owned by.</param>        
        /// <param name="text">The text to display in the message box</param>
        /// <param name="caption">The caption for the message box</param>
        /// <param name="buttons">The buttons to display on the message box</param>
        /// <param name="icon">The icon to display on the message box</param>
        /// <param name="defaultButton">The default button for the message box</param>
        /// <param name="timeout">The timeout in milliseconds (until the message box
        /// is automatically dismissed)</param>        

        public static DialogResult Show(
            IWin32Window owner,
            string text,
            string caption = null,
            MessageBoxButtons buttons = MessageBoxButtons.OK,
            MessageBoxIcon icon = MessageBoxIcon.None,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1,
            int timeout = 5000)
        {
            return ShowCore(owner, text, caption, buttons, icon, defaultButton, timeout);
        }

        // Private static Methods -----------------------------------------

        /// <summary>
        /// Main helper method that uses MessageBoxTimeout under the covers.
        /// </summary>
        /// <param name="owner">The window the message box should be owned by.</param>        
        /// <param name="text">The text to display in the message box</param>
        /// <param name="caption">The caption for the message box</param>
        /// <param name="buttons">The buttons to display on the message box</param>
        /// <param name="icon">The icon to display on the message box</param>
        /// <param name="defaultButton">The default button for the message box</param>
        /// <param name="timeout">The timeout in milliseconds (until the message box
        /// is automatically dismissed)</param>        

        static DialogResult ShowCore(IWin32Window owner,
            string text,
            string caption,
            MessageBoxButtons buttons,
            MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton,
            int timeout)
        {
            // Stays None when the handle lookup or the native call throws, so None signals a
            // failure.
            DialogResult result = DialogResult.None;
            try
            {

                // With no owner, the active window of the calling thread becomes the owner.
                IntPtr ownerWindowHandle = IntPtr.Zero;
                //不能直接使用owner.Handle，获取到的Handle是错误的，需要判断该句柄是否有效
                ownerWindowHandle = owner != null ? GetOwnerWindowHandle(owner) : GetActiveWindow();
                // A null or empty caption falls back to EntryPointName.
                if (string.IsNullOrEmpty(caption))
                    caption = EntryPointName;
                // The WinForms button, icon and default-button values equal the Win32 MB_ flags,
                // so OR-ing them forms the native style.
                var type = (int)buttons | (int)icon | (int)defaultButton;

                // Native return codes such as IDOK and IDCANCEL share values with DialogResult
                // members. Language 0 asks for the default language.
                result =
                    (DialogResult)
                        MessageBoxTimeout(ownerWindowHandle, text, caption, type, 0, timeout);
            }
            catch
            {
                // Ignore Exceptions...
            }

            return result;
        }

        /// <summary>
        /// 获取有效的父窗口句柄
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        static IntPtr GetOwnerWindowHandle(IWin32Window owner)
        {
            IntPtr ownerWindowHandle = IntPtr.Zero;
            Control ctl = owner as Control;
            if (ctl != null)
            {
                // Reading Handle creates the control's window if it does not exist yet.
                return ctl.Handle;
            }
            else
            {
                // A nonzero handle that is not a live window throws. ShowCore swallows this, so no
                // box appears and None is returned.
                ownerWindowHandle = owner.Handle;
                if (ownerWindowHandle != IntPtr.Zero && !IsWindow(new HandleRef(null, ownerWindowHandle)))
                    throw new System.ComponentModel.Win32Exception(ErrorInvalidHandle);

            }
            return ownerWindowHandle;
        }

        #region 获取EntryName

        /// <summary>获取入口程序集的标题</summary>
        private static string GetUserName()
        {
            try
            {
                // Only the first AssemblyTitleAttribute is used.
                object[] customAttributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (customAttributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)customAttributes[0];
                    // An empty title falls through to the file name.
                    if (titleAttribute.Title != string.Empty)
                    {
                        return titleAttribute.Title;
                    }
                }
            }
            catch
            {

            }
            // CodeBase is a file URI, so ".../Weighing.exe" gives "Weighing".
            return Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().CodeBase);
        }
        #endregion
    }
}
