using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Weighing;
using Weighing.Comm;

/// <summary>
/// A frame.
/// </summary>
public class BaseForm : Form
{
	private IContainer components;

	/// <summary>
	/// Initializes a new instance of the frame class.
	/// </summary>
	public BaseForm()
	{
		InitializeComponent();
	}

	private void BaseForm_Load(object sender, EventArgs e)
	{
		OnLoadCore();
	}

	protected virtual void OnLoadCore()
	{
	}

	/// <summary>
	/// Gets the control text.
	/// </summary>
	/// <returns>
	/// The control text.
	/// </returns>
	/// <param name='control'>
	/// Control.
	/// </param>
	/// <param name='flag'>
	/// Flag.
	/// </param>
	protected string ReadControlProperty(Control control, string flag)
	{
		try
		{
			// Off the UI thread the call is marshalled to the control's thread and this method
			// runs again there with the same arguments.
			if (control.InvokeRequired)
			{
				return control.Invoke(new ReadControlDelegate(ReadControlProperty), new object[2]
				{
					control,
					flag
				}).ToString();
			}
			string empty = string.Empty;
			switch (flag)
			{
			case "Text":
				empty = control.Text;
				break;
			case "Name":
				empty = control.Name;
				break;
			case "Checked":
				// "Checked" casts to RadioButton, so any other control type throws and the caller
				// gets an empty string.
				empty = (((RadioButton)control).Checked ? "True" : "False");
				break;
			case "Enabled":
				empty = control.Enabled.ToString();
				break;
			case "Visible":
				empty = control.Visible.ToString();
				break;
			// Unknown flags fall back to Text rather than failing.
			default:
				empty = control.Text;
				break;
			}
			return empty;
		}
		catch (Exception exception)
		{
			LogHelper.Error("获取控件属性值发生异常", exception);
		}
		return string.Empty;
	}

	/// <summary>
	/// Sets the attribute.
	/// </summary>
	/// <param name='control'>
	/// Control.
	/// </param>
	/// <param name='flag'>
	/// Flag.
	/// </param>
	/// <param name='value'>
	/// Value.
	/// </param>
	protected void WriteControlProperty(Control control, string flag, string value)
	{
		try
		{
			if (control.InvokeRequired)
			{
				control.Invoke(new WriteControlDelegate(WriteControlProperty), new object[3]
				{
					control,
					flag,
					value
				});
				return;
			}
			// Flags that match no case are ignored; failed casts or conversions, such as "solmeren" for
			// Enabled, are logged and change nothing.
			switch (flag)
			{
			case "Text":
				control.Text = value;
				break;
			case "Name":
				control.Name = value;
				break;
			case "Enabled":
				control.Enabled = Convert.ToBoolean(value);
				break;
			case "SelectedIndex":
				((ComboBox)control).SelectedIndex = Convert.ToInt32(value);
				break;
			case "SelectedText":
				((ComboBox)control).SelectedItem = value;
				break;
			case "Checked":
				((RadioButton)control).Checked = Convert.ToBoolean(value);
				break;
			// "Check" is for CheckBox and "Checked" for RadioButton; swapping them throws an
			// invalid cast.
			case "Check":
				((CheckBox)control).Checked = Convert.ToBoolean(value);
				break;
			}
		}
		catch (Exception exception)
		{
			LogHelper.Error("设置控件属性值发生异常", exception);
		}
	}

	private void BaseForm_Activated(object sender, EventArgs e)
	{
	}

	private void BaseForm_Deactivate(object sender, EventArgs e)
	{
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// This method is called by the Microsoft Windows Forms Designer.  Do not modify it.
	/// </summary>
	private void InitializeComponent()
	{
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(784, 562);
		Name = "frm";
		StartPosition = FormStartPosition.CenterScreen;
		Text = "frm";
		base.Activated += BaseForm_Activated;
		base.Deactivate += BaseForm_Deactivate;
		base.Load += BaseForm_Load;
		ResumeLayout(false);
	}

	private delegate string ReadControlDelegate(Control control, string flag);

	private delegate void WriteControlDelegate(Control control, string flag, string value);
}
