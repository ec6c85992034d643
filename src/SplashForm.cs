using System;
using System.ComponentModel;
using System.Windows.Forms;
using Weighing;
using Weighing.Comm;

/// <summary>
/// 维护程序启动画面.
/// </summary>
public sealed class SplashForm : Form
{
	private int step;

	private int completed;

	private int total;

	private IContainer components;

	private ProgressBar progressBar;

	private Label descriptionLabel;

	private Timer fadeTimer;

	/// <summary>
	/// Gets the current progress value.
	/// </summary>
	public int GetStep()
	{
		return step;
	}

	/// <summary>
	/// Sets the current progress value.
	/// </summary>
	public void SetStep(int value)
	{
		step = value;
	}

	/// <summary>
	/// Gets the number of completed steps.
	/// </summary>
	public int GetCompleted()
	{
		return completed;
	}

	/// <summary>
	/// Sets the number of completed steps.
	/// </summary>
	public void SetCompleted(int value)
	{
		completed = value;
	}

	/// <summary>
	/// Gets the expected number of steps.
	/// </summary>
	public int GetTotal()
	{
		return total;
	}

	/// <summary>
	/// Sets the expected number of steps.
	/// </summary>
	public void SetTotal(int value)
	{
		total = value;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="SplashForm"/> class.
	/// </summary>
	public SplashForm()
	{
		InitializeComponent();
		base.Text = OptionsHelper.Options.MainFormTitle;
		LoadBackgroundImage();
		base.Size = new System.Drawing.Size(600, 400);
		descriptionLabel.BackColor = System.Drawing.Color.Transparent;
		descriptionLabel.Text = string.Empty;
		// Starts almost transparent; the fade timer raises opacity by 0.05 per tick until it
		// reaches 1.
		base.Opacity = 0.1;
		// The saved value is the number of progress calls counted in the last run, used as this
		// run's expected total; with none saved the bar advances 5 per call instead.
		string text = RegUtils.ReadRegSetting("MainSplashScreen");
		SetTotal((text == string.Empty) ? 0 : System.Convert.ToInt32(text));
		descriptionLabel.Text = string.Empty;
		base.Icon = GlobalVars.AppIcon;
	}

	/// <summary>
	/// Sets the progress value.
	/// </summary>
	/// <param name="description">Description.</param>
	public void AdvanceProgress(string description)
	{
		// With a total of 8 and 3 completed, the value is 100 * 4 / 8 = 50; anything above 100 is
		// held at 99 so the bar never looks finished before close.
		int num = ((GetTotal() > 0) ? ((int)(100.0 * (GetCompleted() + 1) / GetTotal())) : (GetStep() + 5));
		SetStep((num > 100) ? 99 : num);
		UpdateProgress(GetStep(), description);
	}

	/// <summary>
	/// Updates the progress.
	/// </summary>
	/// <param name="value">Value.</param>
	/// <param name="description">Description.</param>
	public void UpdateProgress(int value, string description)
	{
		if (base.InvokeRequired)
		{
			System.Action<int, string> method = UpdateProgress;
			Invoke(method, value, description);
			return;
		}
		descriptionLabel.SetText(description);
		// Values wrap modulo 101 to stay inside the bar's 0 to 100 range.
		SetProgressValue(progressBar, value % 101);
		// Each update counts one completed step; this count is saved at close and becomes the
		// next run's total.
		int num = GetCompleted();
		SetCompleted(num + 1);
	}

	/// <summary>
	/// Sets the progress bar.
	/// </summary>
	/// <param name="progress">Progress.</param>
	/// <param name="value">Value.</param>
	public static void SetProgressValue(ProgressBar progress, int value)
	{
		if (progress.InvokeRequired)
		{
			progress.Invoke(new System.Action<ProgressBar, int>(SetProgressValue), new object[2] { progress, value });
		}
		else
		{
			progress.Value = value;
		}
	}

	/// <summary>
	/// Finish this instance.
	/// </summary>
	public void FinishAndClose()
	{
		if (base.InvokeRequired)
		{
			System.Action method = FinishAndClose;
			Invoke(method);
		}
		else
		{
			// Counts the final step before saving, so the saved total includes the close.
			int num = GetCompleted();
			SetCompleted(num + 1);
			string text = "MainSplashScreen";
			num = GetCompleted();
			RegUtils.SaveSettingToReg(text, num.ToString());
			Close();
		}
	}

	/// <summary>
	/// Setups the background.
	/// </summary>
	public void LoadBackgroundImage()
	{
		if (base.InvokeRequired)
		{
			System.Action method = LoadBackgroundImage;
			Invoke(method);
			return;
		}
		try
		{
			string fullPath = System.IO.Path.GetFullPath("Resources/Images/SplashScreen/SplashCover.jpg");
			if (!System.IO.File.Exists(fullPath))
			{
				return;
			}
			// The first image is only a check that the file loads and is disposed at once; the
			// shown image comes from an in-memory copy so the file is not held locked.
			System.Drawing.Image image = System.Drawing.Image.FromFile(fullPath);
			if (image != null)
			{
				image.Dispose();
				base.BackgroundImage = System.Drawing.Image.FromStream(ReadFileToStream(fullPath));
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// 窗体拖动.
	/// </summary>
	/// <param name="sender">Sender.</param>
	/// <param name="e">Event args.</param>
	private void SplashForm_MouseMove(object sender, MouseEventArgs e)
	{
		WinAPI.ReleaseCapture();
		// Releasing capture and sending the system-command message lets the borderless window be
		// dragged with the mouse.
		WinAPI.SendMessage(base.Handle, 274, 61458, 0);
	}

	private void FadeTimer_Tick(object sender, EventArgs e)
	{
		base.Opacity += 0.05;
		(sender as Timer).Enabled = base.Opacity < 1.0;
	}

	private System.IO.MemoryStream ReadFileToStream(string filepath)
	{
		if (System.IO.File.Exists(filepath))
		{
			using (System.IO.FileStream fileStream = new System.IO.FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
			{
				byte[] buffer = new byte[fileStream.Length];
				// A single Read may return fewer bytes than asked for; the rest of the buffer then
				// stays zero.
				fileStream.Read(buffer, 0, buffer.Length);
				return new System.IO.MemoryStream(buffer);
			}
		}
		return null;
	}

	private void SplashForm_Shown(object sender, EventArgs e)
	{
		this.BringToFront();
	}

	/// <summary>
	/// Dispose the specified disposing.
	/// </summary>
	/// <param name="disposing">If set to <c>true</c> disposing.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	///  not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
		this.progressBar = new System.Windows.Forms.ProgressBar();
		this.descriptionLabel = new System.Windows.Forms.Label();
		this.fadeTimer = new System.Windows.Forms.Timer(this.components);
		base.SuspendLayout();
		this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.progressBar.Location = new System.Drawing.Point(0, 386);
		this.progressBar.Name = "_progress";
		this.progressBar.Size = new System.Drawing.Size(600, 14);
		this.progressBar.TabIndex = 1;
		this.descriptionLabel.AutoSize = true;
		this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
		this.descriptionLabel.Font = new System.Drawing.Font("华文中宋", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
		this.descriptionLabel.ForeColor = System.Drawing.SystemColors.ControlLight;
		this.descriptionLabel.Location = new System.Drawing.Point(12, 354);
		this.descriptionLabel.Name = "label1";
		this.descriptionLabel.Size = new System.Drawing.Size(38, 20);
		this.descriptionLabel.TabIndex = 2;
		this.descriptionLabel.Text = "label1";
		this.fadeTimer.Enabled = true;
		this.fadeTimer.Tick += new System.EventHandler(FadeTimer_Tick);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.BackgroundImage = ImageResources.GetBitmap12();
		base.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		base.ClientSize = new System.Drawing.Size(600, 400);
		base.Controls.Add(this.descriptionLabel);
		base.Controls.Add(this.progressBar);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		base.Name = "_splash";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		base.Text = "_splash";
		base.Shown += new System.EventHandler(SplashForm_Shown);
		base.MouseMove += new System.Windows.Forms.MouseEventHandler(SplashForm_MouseMove);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
