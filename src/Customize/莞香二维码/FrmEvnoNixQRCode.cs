/*
 * Shows a borderless, maximized window with a bitmap that QRCodeHelper.Make builds from a URL,
 * placed on the second display when more than one exists. The constructor only stores the URL. The
 * Load handler draws the first image and sizes the picture box. Later calls to RefreshPic or
 * CloseForm may come from other threads and are passed to the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weighing.Comm;

namespace Customize.莞香二维码
{
    public class FrmEvnoNixQRCode : Form
    {
        public event RefreshPictrue RefreshEvent;
        private IContainer components;
        private PictureBox picUrl;

        private string _Url;

        public FrmEvnoNixQRCode(string url) 
        {
            InitializeComponent();
            _Url = url;

        }

        private void FrmEvnoNixQRCode_Load(object sender, EventArgs e)
        {
            // Passing isFirstGet as true makes the first draw also lay out the window, and it runs
            // on the UI thread during Load.
            RefreshPic(_Url, true);
        }

        public void CloseForm()
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action(CloseF));
                return;
            }
            this.Close();
           
        }

        public void RefreshPic(string url,bool isFirstGet=false)
        {
            Bitmap bmp = QRCodeHelper.Make(url, 800, 560);
            if (isFirstGet)
            {
                
                SetForm(bmp);
                return; 
            }
            else
            {
                // Later refreshes go through Invoke so the image is set on the UI thread, which
                // needs the control's handle to exist, so Load must already have run.
                picUrl.Invoke(new Action(()=> {
                    picUrl.Image = bmp;
                }));
            }          
        }

        private void SetForm(Bitmap bmp)
        {
            picUrl.Image = bmp;
            this.FormBorderStyle = FormBorderStyle.None;
            if (Screen.AllScreens.Count() > 1)
            {
                this.DesktopBounds = Screen.AllScreens[1].Bounds;
            }
            else
            {
                this.DesktopBounds = Screen.AllScreens[0].Bounds;
            }
            this.WindowState = FormWindowState.Maximized;
            Rectangle rect = Screen.GetWorkingArea(this);
            picUrl.Margin = new Padding(80, 80, 80, 80);

          
            // Example: a 1920x1040 working area gives a 1728x936 box at Left 96 and Top 52, with
            // equal gaps on each side.
            int targetWidth = (int)(rect.Width * 0.9); 
            int targetHeight = (int)(rect.Height * 0.9);

            picUrl.Left = (rect.Width - targetWidth) / 2; 
            picUrl.Top = (rect.Height - targetHeight) / 2; 

            picUrl.ClientSize = new Size(targetWidth, targetHeight);
            picUrl.BringToFront(); 

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picUrl = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picUrl)).BeginInit();
            this.SuspendLayout();
            // 
            // picUrl
            // 
            this.picUrl.Location = new System.Drawing.Point(1, 0);
            this.picUrl.Margin = new System.Windows.Forms.Padding(30);
            this.picUrl.Name = "picUrl";
            this.picUrl.Padding = new System.Windows.Forms.Padding(20);
            this.picUrl.Size = new System.Drawing.Size(534, 258);
            this.picUrl.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picUrl.TabIndex = 0;
            this.picUrl.TabStop = false;
            // 
            // FrmEvnoNixQRCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 263);
            this.Controls.Add(this.picUrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmEvnoNixQRCode";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmEvnoNixQRCode";
            this.Load += new System.EventHandler(this.FrmEvnoNixQRCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picUrl)).EndInit();
            this.ResumeLayout(false);

        }

        private void CloseF()
        {
            this.Close();
        }
        public delegate void RefreshPictrue(string url);
    }
}
