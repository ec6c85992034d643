/*
 * The form pages the main grid, fits label fonts inside panels, draws panel borders and rescales
 * its layout on resize, and it also runs a timer-driven background refresh. Resizing goes from
 * OnFormResize to UpdateLayout, then ScaleLayout, then ScaleChildControls. UpdateLayout reads
 * mainFrame's size before changing it, so the new size divided by the old one becomes the scale
 * factor. The timer tick and the refresh callbacks share isCaptureEnabled and lastActivityTime. A
 * tick that finds the flag set clears it and starts RunCycle, and a successful completion sets the
 * flag again, so one cycle runs at a time.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using NLog;
using Weighing;
using Weighing.BLL.Process;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
	#region 上一页、下一页
	/// <summary>
	/// Works out the page count from the digits in amountLabel and the page size, clamps the typed
	/// page number, and hands the zero-based page index to MainGridLoader.RunSave on a background
	/// thread. With 45 records and a page size of 20, 45/20=2 and the remainder of 5 adds a page,
	/// giving 3. Typing 5 resets the box to 3 and sends "2", and typing 2 sends "1".
	/// </summary>
	private void ChangePage(object b, EventArgs c)
	{
		MainGridLoader a = new MainGridLoader();
		a.Owner = this;
		TextBox textBox = pageNumberBox;
		_ = pageSizeBox.Text;
		a.SaveText = StringResources.gwx(1031705540);
		// Strips every run of non-digits, so a label reading "Total: 45" gives 45. If the label
		// has no digits, the empty result makes Convert.ToInt32 throw.
		int recordCount = System.Convert.ToInt32(Regex.Replace(this.amountLabel.Text, "\\D+", string.Empty));
		double num2 = recordCount;
		int dataNum = Convert.ToInt32(pageSizeBox.Text);

		int pageCount = (int)(num2) / dataNum;
		if (recordCount % dataNum != 0)
		{
			pageCount++;
		}
		int lastPage = pageCount;
		if (Convert.ToInt32(pageNumberBox.Text) > lastPage)
		{
			string pageIndexText = (lastPage - 1).ToString();
			textBox.Text = lastPage.ToString();
			a.SaveText = pageIndexText;
		}
		else if (Convert.ToInt32(pageNumberBox.Text) < 1)
		{
			a.SaveText = StringResources.gwx(1031705540);
			textBox.Text = "1";
		}
		else
		{
			a.SaveText = (Convert.ToInt32(pageNumberBox.Text) - 1).ToString();
		}
		new Thread(new ThreadStart(a.RunSave))
		{
			IsBackground = true
		}.Start();
	}
	#endregion
	#region 面板自适应大小
	/// <summary>
	/// Paint handler that matches only child names containing "Label" or "Weight" after their first
	/// character, since IndexOf must be greater than 0. It tries font sizes from 100 down to 1 and
	/// keeps the first one whose measured text is narrower than the parent and shorter than 40% of
	/// its height.
	/// </summary>
	private void FitPanelLabels(object b, PaintEventArgs c)
	{
		Panel panel = (Panel)b;
		Control[] panelControls = new Control[panel.Controls.Count];
		panel.Controls.CopyTo(panelControls, 0);
		Control[] array2 = panelControls;
		foreach (Control control in array2)
		{
			string name = "Label";
			if (control.Name.IndexOf(name) > 0)
			{
				for (int i = 0; i < 100; i++)
				{
					Font font = new Font("微软雅黑", 100 - i);
					Size size = TextRenderer.MeasureText(control.Text, font);
					if (size.Width < control.Parent.Width && size.Height < control.Parent.Height / 2 * 0.8)
					{
						control.Font = font;
						font.Dispose();
						break;
					}
				}
				// Centers the label on three quarters of the panel height, in the lower half. With
				// height 200 and a control 40 high, Y=(300-40)/2=130.
				control.Location = new Point((panel.Width - control.Width) / 2, (panel.Height * 3 / 2 - control.Height) / 2);
			}
			name = "Weight";
			if (control.Name.IndexOf(name) <= 0)
			{
				continue;
			}
			for (int j = 0; j < 100; j++)
			{
				Font font2 = new Font("微软雅黑", 100 - j);
				Size size2 = TextRenderer.MeasureText(control.Text, font2);
				if (size2.Width < control.Parent.Width && size2.Height < control.Parent.Height / 2 * 0.8)
				{
					control.Font = font2;
					font2.Dispose();
					break;
				}
			}
			// Centers on one quarter of the height, in the upper half. With the same numbers,
			// Y=(100-40)/2=30.
			control.Location = new Point((panel.Width - control.Width) / 2, (panel.Height / 2 - control.Height) / 2);
		}
	}
	#endregion

	#region 减小窗口
	/// <summary>
	/// Leaves the maximized or minimized state first so that the new size and the top-left
	/// placement apply to a normal window.
	/// </summary>
	public void ResizeWindow(int _width, int _height)
	{
		WindowState = FormWindowState.Normal;
		Size = new Size(_width, _height);
		Location = new Point(0, 0);
	}
	#endregion

	#region 绘制面板边框
	/// <summary>
	/// Draws a 2-pixel solid border in one color on all four sides of the client area.
	/// </summary>
	private void DrawPanelBorder(object b, PaintEventArgs c)
	{
		Panel panel = (Panel)b;
		ControlPaint.DrawBorder(c.Graphics, panel.ClientRectangle, Color.FromArgb(30, 64, 155), 2, ButtonBorderStyle.Solid, Color.FromArgb(30, 64, 155), 2, ButtonBorderStyle.Solid, Color.FromArgb(30, 64, 155), 2, ButtonBorderStyle.Solid, Color.FromArgb(30, 64, 155), 2, ButtonBorderStyle.Solid);
	}
	#endregion

	#region 调整面板大小
	/// <summary>
	/// Multiplies the content panel, its direct children and one level of children inside panels by
	/// the given factors. Weighbridge controls are not scaled: they get the frame size, less 300
	/// pixels when the log box is shown. The detail panel is scaled through its whole subtree.
	/// </summary>
	public void ScaleLayout(float width, float height)
	{
		// 调整中间布局的大小  
		mainFrame.pictureBox1.Size = mainFrame.Size;
		contentPanel.Size = new Size(Convert.ToInt32(contentPanel.Width * width), Convert.ToInt32(contentPanel.Height * height));
		contentPanel.Location = new Point(Convert.ToInt32(contentPanel.Location.X * width), Convert.ToInt32(contentPanel.Location.Y * height));
		foreach (Control control in contentPanel.Controls)
		{
			if (control is Weighbridge.Weighbridge)
			{
				int logBoxWidth = 0;
				if (sysOptions.ShowLogTextBox)
				{
					logBoxWidth = 300;
				}
				Size size = new Size(mainFrame.Width - logBoxWidth, mainFrame.Height);
				// Weighbridge controls with any other name are left unchanged.
				switch (control.Name)
				{
					case "weighbridge1":
						weighbridgeOne.PanelSize = size;
						break;
					case "weighbridge2":
						weighbridgeTwo.PanelSize = size;
						break;
					case "weighbridge3":
						weighbridgeThree.PanelSize = size;
						break;
					case "weighbridge4":
						weighbridgeFour.PanelSize = size;
						break;
					default:
						break;
				}
			}
			else
			{
				control.Size = new Size(Convert.ToInt32(control.Width * width), Convert.ToInt32(control.Height * height));
				control.Location = new Point(Convert.ToInt32(control.Location.X * width), Convert.ToInt32(control.Location.Y * height));
				if (control is Panel)
				{
					foreach (Control control2 in control.Controls)
					{
						if (control2 is Label)
						{
							// Location is set first, so this scales the right edge and subtracts the
							// new width, which keeps labels right-aligned. With X=100, old width
							// 50 and scale 1.2, the width becomes 60 and X becomes
							// (100+50)*1.2-60=120.
							control2.Location = new Point(Convert.ToInt32((control2.Location.X + control2.Width) * width) - Convert.ToInt32(control2.Width * width), Convert.ToInt32(control2.Location.Y * height));
							control2.Size = new Size(Convert.ToInt32(control2.Width * width), Convert.ToInt32(control2.Height * height));
						}
						else
						{
							control2.Size = new Size(Convert.ToInt32(control2.Width * width), Convert.ToInt32(control2.Height * height));
							control2.Location = new Point(Convert.ToInt32(control2.Location.X * width), Convert.ToInt32(control2.Location.Y * height));
						}
					}
				}
			}
		}
		if (detailPanel != null)
		{
			detailPanel.Size = new Size(Convert.ToInt32(detailPanel.Width * width), Convert.ToInt32(detailPanel.Height * height));
			ScaleChildControls(width, height, detailPanel);
		}
	}
	#endregion

	#region 调整大小辅助
	/// <summary>
	/// Recurses through every descendant and applies the same right-edge rule to labels as
	/// ScaleLayout.
	/// </summary>
	private void ScaleChildControls(float b, float c, Control d)
	{
		foreach (Control control in d.Controls)
		{
			if (control is Label)
			{
				control.Location = new Point(Convert.ToInt32((control.Location.X + control.Width) * b) - Convert.ToInt32(control.Width * b), Convert.ToInt32(control.Location.Y * c));
				control.Size = new Size(Convert.ToInt32(control.Width * b), Convert.ToInt32(control.Height * c));
			}
			else
			{
				control.Size = new Size(Convert.ToInt32(control.Width * b), Convert.ToInt32(control.Height * c));
				control.Location = new Point(Convert.ToInt32(control.Location.X * b), Convert.ToInt32(control.Location.Y * c));
			}
			ScaleChildControls(b, c, control);
		}
	}
	#endregion

	#region 调整大小
	/// <summary>
	/// Skips relayout while the call stack contains DoDataBinding, and while minimized, where the
	/// tiny window size would produce scale factors near zero.
	/// </summary>
	private void OnFormResize(object b, EventArgs c)
	{
		string stackTrace = new StackTrace().ToString();
		string name = "DoDataBinding";
		if (stackTrace.IndexOf(name) == -1 && WindowState != FormWindowState.Minimized)
		{
			UpdateLayout();
		}
	}
	/// <summary>
	/// Fits the menu and frame to proportions of a 1920×1080 design, then scales the inner controls
	/// by the new frame size over the old one. At 1920 wide with the left menu shown, the frame is
	/// 1632 wide; at 960 wide it becomes 816, a factor of 0.5.
	/// </summary>
	public void UpdateLayout()
	{
		if (mainFrame == null)
		{
			return;
		}

		LoadSettingsAndDevices(Size.Width, Size.Height, false);
		int designWidth = 1632;
		// With the left menu hidden, the navigation bar shrinks to 23/1920 of the width and the
		// content gets 1898/1920.
		if (!sysOptions.IsLeftMenuDispaly)
		{
			NavigationBar.NavigationBar obj = navigationBar;
			obj.Size = new Size((Size.Width * 23) / 1920, Height);
			designWidth = 1898;
		}
		float width = mainFrame.Width;
		float height = mainFrame.Height;
		menuStrip.Size = new Size(Width * designWidth / 1920, Height * 142 / 1080);
		menuStrip.SoftSize = Size;
		menuStrip.Location = new Point(navigationBar.Right, menuStrip.Location.Y);
		mainFrame.Size = new Size(Width * designWidth / 1920, Height * 938 / 1080);
		mainFrame.SoftSize = Size;
		mainFrame.Location = new Point(navigationBar.Right, mainFrame.Location.Y);
		// The old width is a float, so this ratio is not truncated to an integer.
		float width2 = mainFrame.Width / width;
		float height2 = mainFrame.Height / height;
		ScaleLayout(width2, height2);
		if (titleLabel2 != null)
		{
			titleLabel2.Location = new Point(0, 0);
		}
	}

	#endregion

	private void OnTimerTick(object b, EventArgs c)
	{
		try
		{
			if (this.isCaptureEnabled)
			{
				this.lastActivityTime = DateTime.Now;
				ClearRefreshPending();
				BeginRefreshAsync();
			}

			// If no cycle has started within a minute, the flag is set again, so a failed cycle
			// does not stop refreshing for good.
			if (this.lastActivityTime.AddMinutes(1.0) < DateTime.Now)
			{
				LogManager.GetLogger(StringResources.gwx(1031702616)).Trace(StringResources.gwx(1031575061));
				this.SetRefreshPending();
			}
		}
		catch (Exception ex)
		{
			LogHelper.Error(StringResources.gwx(1031575278) + ex.ToString());
		}
	}

	#region 双向通讯
	private void SetRefreshPending()
	{
		isCaptureEnabled = true;
	}

	private void ClearRefreshPending()
	{
		isCaptureEnabled = false;
	}
	/// <summary>
	/// Runs RunCycle through the delegate's BeginInvoke and passes the delegate as state so that
	/// the callback can call EndInvoke.
	/// </summary>
	private void BeginRefreshAsync()
	{
		NoArgHandler handler = new NoArgHandler(RunCycle);
		handler.BeginInvoke(new AsyncCallback(OnRefreshCompleted), handler);
	}
	/// <summary>
	/// EndInvoke rethrows anything RunCycle threw. In that case the flag stays cleared until the
	/// one-minute check in OnTimerTick sets it again.
	/// </summary>
	private void OnRefreshCompleted(IAsyncResult b)
	{
		try
		{
			((NoArgHandler)b.AsyncState).EndInvoke(b);
			SetRefreshPending();
		}
		catch (Exception ex)
		{
			LogHelper.Error(StringResources.gwx(1031575235) + ex.ToString());
		}
	}
	#endregion

    private delegate void NoArgHandler();

}
