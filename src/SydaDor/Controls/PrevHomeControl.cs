/*
 * A pair of picture buttons, Prev and Home, that pass their clicks on as the PrevClick and
 * HomeClick events to the page hosting the control. The host can hide either button through the
 * write-only DisplayPrev and DisplayHome setters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SydaDor.Common;

namespace SydaDor.Controls
{
    public class PrevHomeControl : UserControl
    {
        private IContainer components;
        private PictureBox picPrev;
        private PictureBox picHome;

        public PrevHomeControl()
        {
            InitializeComponent();
        }

        public event ClickHandle PrevClick;
        public event ClickHandle HomeClick;

        /// <summary>
        /// Write-only, with no getter, so callers cannot read back whether the button is currently
        /// visible.
        /// </summary>
        public bool DisplayHome
        {
            set => picHome.Visible = value;
        }

        public bool DisplayPrev
        {
            set => picPrev.Visible = value;
        }

        private void picPrev_Click(object sender, EventArgs e)
        {
            if (PrevClick != null)
            {
                // The sender passed on is the clicked PictureBox, not this control, and a new
                // EventArgs is created for each click.
                PrevClick(sender, new EventArgs());
            }
            else
            {
                // With no subscriber, the click shows a message box rather than doing nothing.
                MessageBox.Show("代码已删除");
            }
        }

        private void picHome_Click(object sender, EventArgs e)
        {
            if (HomeClick != null)
            {
                HomeClick(sender, new EventArgs());
            }
            else
            {
                MessageBox.Show("代码已删除");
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrevHomeControl));
            this.picHome = new PictureBox();
            this.picPrev = new PictureBox();
            ((ISupportInitialize)this.picHome).BeginInit();
            ((ISupportInitialize)this.picPrev).BeginInit();
            this.SuspendLayout();
            // 
            // picHome
            // 
            this.picHome.Image = (Image)resources.GetObject("picHome.Image");
            this.picHome.Location = new Point(120, 0);
            this.picHome.Margin = new Padding(0);
            this.picHome.Name = "picHome";
            this.picHome.Size = new Size(100, 60);
            this.picHome.TabIndex = 0;
            this.picHome.TabStop = false;
            this.picHome.Click += new EventHandler(this.picHome_Click);
            // 
            // picPrev
            // 
            this.picPrev.Image = (Image)resources.GetObject("picPrev.Image");
            this.picPrev.Location = new Point(0, 0);
            this.picPrev.Margin = new Padding(0);
            this.picPrev.Name = "picPrev";
            this.picPrev.Size = new Size(100, 60);
            this.picPrev.TabIndex = 0;
            this.picPrev.TabStop = false;
            this.picPrev.Click += new EventHandler(this.picPrev_Click);
            // 
            // PrevHomeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0, 9, 40);
            this.Controls.Add(this.picHome);
            this.Controls.Add(this.picPrev);
            this.Name = "PrevHomeControl";
            this.Size = new Size(220, 60);
            ((ISupportInitialize)this.picHome).EndInit();
            ((ISupportInitialize)this.picPrev).EndInit();
            this.ResumeLayout(false);
        }
    }
}
