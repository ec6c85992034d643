using System;
using System.Linq;
using System.Windows.Forms;

namespace Weighing
{
    /// <summary>
    /// Opens the settings and selector forms of the customizations: one instance per form type
    /// for ActivateOrCreateForm, a new one each time for Open. Constructor arguments are passed
    /// through to the form.
    /// </summary>
    public static class FormHelper
    {
        /// <summary>
        /// Brings an open form of type T to the front when hasOpen is true; otherwise (or when
        /// none is open) the open one is closed and a new form is created with args and shown.
        /// </summary>
        public static T ActivateOrCreateForm<T>(bool hasOpen = true, params object[] args) where T : Form
        {
            var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => !f.IsDisposed);
            if (form != null)
            {
                if (hasOpen)
                {
                    if (form.WindowState == FormWindowState.Minimized)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }
                    form.Activate();
                    return form;
                }
                form.Close();
            }
            form = (T)Activator.CreateInstance(typeof(T), args);
            form.Show();
            return form;
        }

        /// <summary>
        /// Creates a new form of type T with args; shows it modally when showDialog is true (the
        /// call returns once it is closed), otherwise shows it and returns at once.
        /// </summary>
        public static T Open<T>(bool showDialog = true, params object[] args) where T : Form
        {
            var form = (T)Activator.CreateInstance(typeof(T), args);
            if (showDialog)
            {
                form.ShowDialog();
            }
            else
            {
                form.Show();
            }
            return form;
        }

        /// <summary>
        /// Shows the form whose class is named name (in this program) as ActivateOrCreateForm does: an
        /// open one is brought to the front, else a new one is created and shown. A name that no form
        /// class has shows nothing.
        /// </summary>
        public static void ShowForm(string name)
        {
            var type = typeof(FormHelper).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Form).IsAssignableFrom(t) && !t.IsAbstract);
            if (type == null)
            {
                return;
            }
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == type && !f.IsDisposed);
            if (form == null)
            {
                form = (Form)Activator.CreateInstance(type);
                form.Show();
            }
            form.Activate();
        }
    }
}
