/*
 * Shows a countdown that starts from the configured LockTimesWaiting value and steps down once a
 * second, but only while HandleFilter.ClickedTimes is above 1. The label text is the only store of
 * the remaining count: each tick parses it, decrements it and writes it back. HandleFilter.OnReset
 * puts the starting value back. At zero the admin password form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydaDor.BLL;
using SydaDor.Common;

namespace SydaDor.Controls
{
    public class CountDownControl : UserControl
    {
        private IContainer components;
        private Timer timer1;
        private Label lblCount;

        public CountDownControl()
        {
            InitializeComponent();
            lblCount.Text = OptionsHelper.Options.LockTimesWaiting.ToString();
            HandleFilter.OnReset += HandleFilter_OnReset;
        }

        private void HandleFilter_OnReset(object sender, EventArgs e)
        {
            lblCount.Text = OptionsHelper.Options.LockTimesWaiting.ToString();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (HandleFilter.ClickedTimes > 1)
                {
                    // The count is read back from the label text, and text that does not parse
                    // falls back to 0, which sends this tick to the zero branch.
                    var time = Utils.StrToInt(lblCount.Text.Trim(), 0);
                    if (time > 0)
                    {
                        time--;
                        lblCount.Text = time.ToString();
                    }
                    else
                    {
                        // At 0 this branch runs again on every tick while ClickedTimes stays above
                        // 1. For example, with a start of 30 the form is first shown on tick 31.
                        FrmAdminPasswordSet.SetTips("等待超时");
                        FrmAdminPasswordSet.GetInstance().Show();
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.Debug("CountDownControl.timer1_Tick", exception);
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
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.lblCount = new Label();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // lblCount
            // 
            this.lblCount.BackColor = Color.Transparent;
            this.lblCount.Font = new Font(DefaultFont.FontFamily, 45F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblCount.ForeColor = Color.Coral;
            this.lblCount.Location = new Point(0, 0);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(115, 60);
            this.lblCount.TabIndex = 2;
            this.lblCount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // CountDownControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblCount);
            this.Margin = new Padding(0);
            this.Name = "CountDownControl";
            this.Size = new Size(115, 60);
            this.ResumeLayout(false);
        }
    }
}
