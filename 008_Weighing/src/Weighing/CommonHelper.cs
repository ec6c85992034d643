using System;
using System.Windows.Forms;
using SydaDor.Plugin;

namespace Weighing
{
    /// <summary>
    /// Helpers shared by the kiosk pages.
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>The kiosk start page (Home, an IMainForm, found the plug-in way).</summary>
        public static Form GetHomeForm()
        {
            return App.GetForm("Weighing.Home");
        }

        /// <summary>
        /// The kiosk page whose class (in namespace Weighing) has this name; the start page when
        /// there is no such page.
        /// </summary>
        public static Form CreatForm(string name)
        {
            Type type = typeof(CommonHelper).Assembly.GetType("Weighing." + name);
            if (type == null || !typeof(Form).IsAssignableFrom(type))
                return GetHomeForm();
            return (Form)Activator.CreateInstance(type);
        }

        /// <summary>
        /// Puts the text of the pressed key (the FontControl's Tag) into the text box: at the caret,
        /// or in place of the whole text when replace is true.
        /// </summary>
        public static void InsertBlock(TextBox txt, object sender, bool replace)
        {
            string text = (sender as Control)?.Tag as string;
            if (string.IsNullOrEmpty(text))
                return;
            if (replace)
            {
                txt.Text = text;
                txt.SelectionStart = txt.Text.Length;
                return;
            }
            int start = txt.SelectionStart;
            txt.Text = txt.Text.Remove(start, txt.SelectionLength).Insert(start, text);
            txt.SelectionStart = start + text.Length;
            txt.Focus();
        }
    }
}
