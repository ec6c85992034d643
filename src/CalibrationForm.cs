/*
 * Runs a two-step calibration dialog against one of the main window's two axle channels. On load
 * it sets the caption to TitleText and takes the left channel when Channel is 1, or the right one
 * otherwise. The first Next press resets the device and shows two number fields. Each later press
 * derives a factor from those fields, sends it, queries the device and closes the form only when
 * the value read back matches. TitleText and Channel must be set before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Weighing;

public sealed class CalibrationForm : Form
{
	/// <summary>
	/// Stays 0 until the reset is sent, then becomes 1 and never goes higher, so every later press
	/// of Next runs the factor step again.
	/// </summary>
	public int step;

	public string TitleText = string.Empty;

	public int Channel = 1;

	public ScaleProtocolParser scale;

	/// <summary>
	/// Found among the open forms by name when the form is constructed; the as-cast leaves it null
	/// if no matching form is open.
	/// </summary>
	private readonly WeighingMainForm mainForm = Application.OpenForms[StringResources.Get(1031706480)] as WeighingMainForm;

	private IContainer components;

	private Label lblMessage;

	private Button btnNext;

	private Label lblFirstValue;

	private Label lblSecondValue;

	private TextBox txtFirstValue;

	private TextBox txtSecondValue;

	public CalibrationForm()
	{
		InitializeComponent();
		SkinManager.ApplySkin(this, true);
	}

	private void CalibrationForm_Load(object sender, EventArgs e)
	{
		MultiLanguage.Translate(Name, this, selfIncluded: true);
		Text = TitleText;
		// The device channel is only looked up when a title was supplied; otherwise scale stays
		// null.
		if (TitleText != string.Empty)
		{
			try
			{
				if (Channel == 1)
				{
					scale = (ScaleProtocolParser)(object)mainForm.LeftAxleChannel;
				}
				else
				{
					scale = (ScaleProtocolParser)(object)mainForm.RightAxleChannel;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}

	private void btnNext_Click(object sender, EventArgs e)
	{
		switch (step)
		{
		// Step 0 resets the device and then shows the two input fields.
		case 0:
			scale.SendReset();
			step++;
			lblFirstValue.Visible = true;
			txtFirstValue.Visible = true;
			lblSecondValue.Visible = true;
			txtSecondValue.Visible = true;
			lblMessage.Text = StringResources.Get(1031706477);
			break;
		case 1:
			// Rejects the input unless both fields parse, the first is positive and the factor
			// fits 0–65535; for example, 1 and 4000 give 80000, which is refused.
			if (float.TryParse(txtFirstValue.Text, out var result) && float.TryParse(txtSecondValue.Text, out var result2) && result > 0f && result2 * 20f / result >= 0f && result2 * 20f / result <= ushort.MaxValue)
			{
				// Factor = second value × 20 ÷ first value, e.g. 50 and 1000 give 400; the result
				// is truncated to ushort.
				ushort num = (ushort)(result2 * 20f / result);
				scale.SendDeviceId(num);
				// The pauses give the device time to apply the value and then reply to the query.
				Thread.Sleep(500);
				scale.SendQuery();
				Thread.Sleep(500);
				// Success requires the factor read back from the device to equal the one sent.
				if (scale.Interval == num)
				{
					MessageBox.Show(MultiLanguage.Translate(StringResources.Get(1031706410), string.Empty));
					Close();
				}
				else
				{
					// A mismatch leaves step at 1, so the user can press Next again to retry.
					MessageBox.Show(MultiLanguage.Translate(StringResources.Get(1031706380), string.Empty));
				}
			}
			else
			{
				MessageBox.Show(MultiLanguage.Translate(StringResources.Get(1031706606), string.Empty));
			}
			break;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.lblMessage = new System.Windows.Forms.Label();
		this.btnNext = new System.Windows.Forms.Button();
		this.lblFirstValue = new System.Windows.Forms.Label();
		this.lblSecondValue = new System.Windows.Forms.Label();
		this.txtFirstValue = new System.Windows.Forms.TextBox();
		this.txtSecondValue = new System.Windows.Forms.TextBox();
		this.SuspendLayout();
		this.lblMessage.Font = new System.Drawing.Font(StringResources.Get(1031706560), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
		this.lblMessage.ForeColor = System.Drawing.Color.White;
		this.lblMessage.Location = new System.Drawing.Point(15, 30);
		this.lblMessage.Name = StringResources.Get(1031706557);
		this.lblMessage.Size = new System.Drawing.Size(369, 54);
		this.lblMessage.TabIndex = 0;
		this.lblMessage.Text = StringResources.Get(1031706543);
		this.btnNext.Location = new System.Drawing.Point(290, 168);
		this.btnNext.Name = StringResources.Get(1031706232);
		this.btnNext.Size = new System.Drawing.Size(75, 23);
		this.btnNext.TabIndex = 1;
		this.btnNext.Text = StringResources.Get(1031706217);
		this.btnNext.UseVisualStyleBackColor = true;
		this.btnNext.Click += new System.EventHandler(btnNext_Click);
		this.lblFirstValue.AutoSize = true;
		this.lblFirstValue.ForeColor = System.Drawing.Color.White;
		this.lblFirstValue.Location = new System.Drawing.Point(25, 106);
		this.lblFirstValue.Name = StringResources.Get(1031706212);
		this.lblFirstValue.Size = new System.Drawing.Size(77, 12);
		this.lblFirstValue.TabIndex = 2;
		this.lblFirstValue.Text = StringResources.Get(1031706188);
		this.lblFirstValue.Visible = false;
		this.lblSecondValue.AutoSize = true;
		this.lblSecondValue.ForeColor = System.Drawing.Color.White;
		this.lblSecondValue.Location = new System.Drawing.Point(208, 106);
		this.lblSecondValue.Name = StringResources.Get(1031706161);
		this.lblSecondValue.Size = new System.Drawing.Size(53, 12);
		this.lblSecondValue.TabIndex = 3;
		this.lblSecondValue.Text = StringResources.Get(1031706150);
		this.lblSecondValue.Visible = false;
		this.txtFirstValue.Location = new System.Drawing.Point(105, 102);
		this.txtFirstValue.Name = StringResources.Get(1031706135);
		this.txtFirstValue.Size = new System.Drawing.Size(100, 21);
		this.txtFirstValue.TabIndex = 4;
		this.txtFirstValue.Visible = false;
		this.txtSecondValue.Location = new System.Drawing.Point(264, 102);
		this.txtSecondValue.Name = StringResources.Get(1031706367);
		this.txtSecondValue.Size = new System.Drawing.Size(100, 21);
		this.txtSecondValue.TabIndex = 5;
		this.txtSecondValue.Visible = false;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
		this.ClientSize = new System.Drawing.Size(396, 213);
		this.Controls.Add(this.txtSecondValue);
		this.Controls.Add(this.txtFirstValue);
		this.Controls.Add(this.lblSecondValue);
		this.Controls.Add(this.lblFirstValue);
		this.Controls.Add(this.btnNext);
		this.Controls.Add(this.lblMessage);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		this.Name = StringResources.Get(1031706340);
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringResources.Get(1031706340);
		base.Load += new System.EventHandler(CalibrationForm_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
