using Weighing.UserControls;

namespace Weighing
{
    partial class Comm_Scanner
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Comm_Scanner));
            this.viewer = new WeightViewer();
            this.footer = new SydaDor.Controls.FooterControl();
            this.header = new SydaDor.Controls.HeaderControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtPlateNumber = new Sunny.UI.UITextBox();
            this.txtSender = new Sunny.UI.UITextBox();
            this.txtReceiver = new Sunny.UI.UITextBox();
            this.txtVariety = new Sunny.UI.UITextBox();
            this.txtSpec = new Sunny.UI.UITextBox();
            this.txtFirstWeight = new Sunny.UI.UITextBox();
            this.txtSecondWeight = new Sunny.UI.UITextBox();
            this.txtNetWeight = new Sunny.UI.UITextBox();
            this.txtRemark = new Sunny.UI.UITextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.prevHome = new SydaDor.Controls.PrevHomeControl();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // viewer
            // 
            this.viewer.Value = null;
            this.viewer.Location = new System.Drawing.Point(140, 0);
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(1000, 190);
            this.viewer.TabIndex = 3;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.FromArgb(5, 31, 76);
            this.footer.Location = new System.Drawing.Point(0, 999);
            this.footer.Margin = new System.Windows.Forms.Padding(0);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(1280, 25);
            this.footer.TabIndex = 2;
            // 
            // header
            // 
            this.header.BackgroundImage = global::SydaDor.Properties.Resources.HeaderBackground;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Margin = new System.Windows.Forms.Padding(0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(1280, 100);
            this.header.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(5, 31, 76);
            this.panel1.Controls.Add(this.viewer);
            this.panel1.Location = new System.Drawing.Point(0, 100);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1280, 190);
            this.panel1.TabIndex = 10;
            // 
            // txtPlateNumber
            // 
            this.txtPlateNumber.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPlateNumber.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F);
            this.txtPlateNumber.Location = new System.Drawing.Point(204, 29);
            this.txtPlateNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPlateNumber.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPlateNumber.Name = "txtPlateNumber";
            this.txtPlateNumber.ShowText = false;
            this.txtPlateNumber.Size = new System.Drawing.Size(200, 35);
            this.txtPlateNumber.TabIndex = 1;
            this.txtPlateNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPlateNumber.Watermark = string.Empty;
            this.txtPlateNumber.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtSender
            // 
            this.txtSender.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSender.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F);
            this.txtSender.Location = new System.Drawing.Point(204, 77);
            this.txtSender.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSender.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSender.Name = "txtSender";
            this.txtSender.ShowText = false;
            this.txtSender.Size = new System.Drawing.Size(650, 35);
            this.txtSender.TabIndex = 1;
            this.txtSender.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSender.Watermark = string.Empty;
            this.txtSender.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtReceiver
            // 
            this.txtReceiver.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtReceiver.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F);
            this.txtReceiver.Location = new System.Drawing.Point(204, 125);
            this.txtReceiver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtReceiver.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.ShowText = false;
            this.txtReceiver.Size = new System.Drawing.Size(650, 35);
            this.txtReceiver.TabIndex = 1;
            this.txtReceiver.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtReceiver.Watermark = string.Empty;
            this.txtReceiver.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtVariety
            // 
            this.txtVariety.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtVariety.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F);
            this.txtVariety.Location = new System.Drawing.Point(204, 173);
            this.txtVariety.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtVariety.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtVariety.Name = "txtVariety";
            this.txtVariety.ShowText = false;
            this.txtVariety.Size = new System.Drawing.Size(650, 35);
            this.txtVariety.TabIndex = 1;
            this.txtVariety.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtVariety.Watermark = string.Empty;
            this.txtVariety.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtSpec
            // 
            this.txtSpec.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSpec.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F);
            this.txtSpec.Location = new System.Drawing.Point(204, 221);
            this.txtSpec.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSpec.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSpec.Name = "txtSpec";
            this.txtSpec.ShowText = false;
            this.txtSpec.Size = new System.Drawing.Size(650, 35);
            this.txtSpec.TabIndex = 1;
            this.txtSpec.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSpec.Watermark = string.Empty;
            this.txtSpec.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtFirstWeight
            // 
            this.txtFirstWeight.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFirstWeight.Enabled = false;
            this.txtFirstWeight.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F);
            this.txtFirstWeight.Location = new System.Drawing.Point(204, 269);
            this.txtFirstWeight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtFirstWeight.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtFirstWeight.Name = "txtFirstWeight";
            this.txtFirstWeight.ShowText = false;
            this.txtFirstWeight.Size = new System.Drawing.Size(650, 35);
            this.txtFirstWeight.TabIndex = 1;
            this.txtFirstWeight.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtFirstWeight.Watermark = string.Empty;
            this.txtFirstWeight.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtSecondWeight
            // 
            this.txtSecondWeight.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSecondWeight.Enabled = false;
            this.txtSecondWeight.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F);
            this.txtSecondWeight.Location = new System.Drawing.Point(204, 317);
            this.txtSecondWeight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSecondWeight.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSecondWeight.Name = "txtSecondWeight";
            this.txtSecondWeight.ShowText = false;
            this.txtSecondWeight.Size = new System.Drawing.Size(650, 35);
            this.txtSecondWeight.TabIndex = 1;
            this.txtSecondWeight.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSecondWeight.Watermark = string.Empty;
            this.txtSecondWeight.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtNetWeight
            // 
            this.txtNetWeight.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNetWeight.Enabled = false;
            this.txtNetWeight.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F);
            this.txtNetWeight.Location = new System.Drawing.Point(204, 365);
            this.txtNetWeight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNetWeight.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtNetWeight.Name = "txtNetWeight";
            this.txtNetWeight.ShowText = false;
            this.txtNetWeight.Size = new System.Drawing.Size(650, 35);
            this.txtNetWeight.TabIndex = 1;
            this.txtNetWeight.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtNetWeight.Watermark = string.Empty;
            this.txtNetWeight.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // txtRemark
            // 
            this.txtRemark.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRemark.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 12F);
            this.txtRemark.Location = new System.Drawing.Point(204, 413);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRemark.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ShowText = false;
            this.txtRemark.Size = new System.Drawing.Size(650, 35);
            this.txtRemark.TabIndex = 1;
            this.txtRemark.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtRemark.Watermark = string.Empty;
            this.txtRemark.ZoomScaleRect = new System.Drawing.Rectangle(0, 0, 0, 0);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(93, 321);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(294, 532);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // prevHome
            // 
            this.prevHome.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.prevHome.Location = new System.Drawing.Point(99, 903);
            this.prevHome.Name = "prevHome";
            this.prevHome.Size = new System.Drawing.Size(220, 60);
            this.prevHome.TabIndex = 12;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.ForeColor = System.Drawing.Color.White;
            this.lblMessage.Location = new System.Drawing.Point(436, 650);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(131, 37);
            this.lblMessage.TabIndex = 13;
            this.lblMessage.Text = string.Empty;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.Aqua;
            this.lblTitle.Location = new System.Drawing.Point(436, 368);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(587, 37);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = string.Empty;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Aqua;
            this.label1.Location = new System.Drawing.Point(436, 501);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(511, 37);
            this.label1.TabIndex = 14;
            this.label1.Text = string.Empty;
            // 
            // Comm_Scanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.prevHome);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Comm_Scanner";
            this.Text = string.Empty;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Comm_Scanner_FormClosing);
            this.Load += new System.EventHandler(this.Comm_Scanner_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SydaDor.Controls.HeaderControl header;
        private SydaDor.Controls.FooterControl footer;
        private WeightViewer viewer;
        private System.Windows.Forms.Panel panel1;
        private Sunny.UI.UITextBox txtPlateNumber;
        private Sunny.UI.UITextBox txtSender;
        private Sunny.UI.UITextBox txtReceiver;
        private Sunny.UI.UITextBox txtVariety;
        private Sunny.UI.UITextBox txtSpec;
        private Sunny.UI.UITextBox txtFirstWeight;
        private Sunny.UI.UITextBox txtSecondWeight;
        private Sunny.UI.UITextBox txtNetWeight;
        private Sunny.UI.UITextBox txtRemark;
        private System.Windows.Forms.PictureBox pictureBox1;
        private SydaDor.Controls.PrevHomeControl prevHome;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
    }
}
