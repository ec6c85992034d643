/*
 * Top banner that shows the support phone, a clock and an embedded CountDownControl over a
 * background image. Its own one-second timer rewrites the clock label, while the countdown runs on
 * its own timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydaDor.BLL;

namespace SydaDor.Controls
{
    public class HeaderControl : UserControl
    {
        private IContainer components;
        private Label lblTel;
        private Label lblTime;
        private Timer timer1;
        private CountDownControl count;

        public HeaderControl()
        {
            InitializeComponent();
            // Filled here so the clock is not empty for the first second before the first tick.
            // The format shows only minutes, so most ticks write the same text.
            lblTime.Text = DateTime.Now.ToString("yyyy-MM-dd   HH:mm");
            lblTel.Text = "技术支持:" + OptionsHelper.Options.SupportPhone;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            lblTime.Text = DateTime.Now.ToString("yyyy-MM-dd   HH:mm");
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
            this.lblTel = new Label();
            this.lblTime = new Label();
            this.timer1 = new Timer(this.components);
            this.count = new CountDownControl();
            this.SuspendLayout();
            // 
            // lblTel
            // 
            this.lblTel.AutoSize = true;
            this.lblTel.BackColor = Color.Transparent;
            this.lblTel.Font = new Font(DefaultFont.FontFamily, 18F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblTel.ForeColor = Color.White;
            this.lblTel.Location = new Point(523, 40);
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new Size(310, 24);
            this.lblTel.TabIndex = 0;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.BackColor = Color.Transparent;
            this.lblTime.Font = new Font(DefaultFont.FontFamily, 42F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblTime.ForeColor = Color.White;
            this.lblTime.Location = new Point(994, 17);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(248, 56);
            this.lblTime.TabIndex = 1;
            this.lblTime.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // count
            // 
            this.count.BackColor = Color.Transparent;
            this.count.Location = new Point(855, 17);
            this.count.Margin = new Padding(0);
            this.count.Name = "count";
            this.count.Size = new Size(115, 60);
            this.count.TabIndex = 2;
            // 
            // HeaderControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.HeaderBackground;
            this.Controls.Add(this.count);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblTel);
            this.Name = "HeaderControl";
            this.Size = new Size(1280, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
