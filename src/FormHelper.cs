using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Opens the tool forms of the WeighingMainForm version and of the customizations: one open
/// instance per form type, brought to the front when it is already open.
/// </summary>
public static partial class FormHelper
{
    /// <summary>The open form of type T, or null.</summary>
    public static T FindOpenedForm<T>() where T : Form
    {
        return Application.OpenForms.OfType<T>().FirstOrDefault();
    }

    /// <summary>Brings the open form of type T to the front; false when none is open.</summary>
    public static bool ActivateForm<T>() where T : Form
    {
        T form = FindOpenedForm<T>();
        if (form == null)
        {
            return false;
        }
        if (form.WindowState == FormWindowState.Minimized)
        {
            form.WindowState = FormWindowState.Normal;
        }
        form.Activate();
        return true;
    }

    /// <summary>Brings the open form of type T to the front, or opens a new one (see Open).</summary>
    public static T ActivateOrCreateForm<T>(bool hasOpen = false, params object[] args) where T : Form
    {
        T form = FindOpenedForm<T>();
        if (form != null)
        {
            ActivateForm<T>();
            return form;
        }
        return Open<T>(hasOpen, args);
    }

    /// <summary>
    /// Creates a form of type T with the constructor that takes args and shows it: as a dialog
    /// when hasOpen is true (the caller reads its result after it closes), otherwise modeless.
    /// </summary>
    public static T Open<T>(bool hasOpen = false, params object[] args) where T : Form
    {
        T form = (T)Activator.CreateInstance(typeof(T), args);
        if (hasOpen)
        {
            form.ShowDialog();
        }
        else
        {
            form.Show();
        }
        return form;
    }

    /// <summary>Sizes the form to the given share of its screen's working area and centres it.</summary>
    public static void FormZooming(Form form, double widthRatio, double heightRatio)
    {
        Rectangle area = Screen.FromControl(form).WorkingArea;
        form.Size = new Size((int)(area.Width * widthRatio), (int)(area.Height * heightRatio));
        form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
    }
}
