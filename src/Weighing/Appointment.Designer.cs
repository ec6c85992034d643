namespace Weighing
{
    partial class Appointment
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Appointment));
            this.viewer = new UserControls.WeightViewer();
            this.footer = new SydaDor.Controls.FooterControl();
            this.header = new SydaDor.Controls.HeaderControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRecognition = new Sunny.UI.UIButton();
            this.btnPay = new Sunny.UI.UISymbolButton();
            this.btnPrint = new Sunny.UI.UISymbolButton();
            this.btnSave = new Sunny.UI.UISymbolButton();
            this.txtRemark = new Sunny.UI.UITextBox();
            this.txtNetWeight = new Sunny.UI.UITextBox();
            this.txtSecondWeight = new Sunny.UI.UITextBox();
            this.txtFirstWeight = new Sunny.UI.UITextBox();
            this.txtSpec = new Sunny.UI.UITextBox();
            this.txtVariety = new Sunny.UI.UITextBox();
            this.txtReceiver = new Sunny.UI.UITextBox();
            this.txtSender = new Sunny.UI.UITextBox();
            this.txtPlateNumber = new Sunny.UI.UITextBox();
            this.lblRemark = new Sunny.UI.UILabel();
            this.lblNetWeight = new Sunny.UI.UILabel();
            this.lblSecondWeight = new Sunny.UI.UILabel();
            this.lblFirstWeight = new Sunny.UI.UILabel();
            this.lblSpec = new Sunny.UI.UILabel();
            this.lblVariety = new Sunny.UI.UILabel();
            this.lblReceiver = new Sunny.UI.UILabel();
            this.lblSender = new Sunny.UI.UILabel();
            this.lblPlateNumber = new Sunny.UI.UILabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewer
            // 
            this.viewer.ShowMessage(null);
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
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnRecognition);
            this.panel2.Controls.Add(this.btnPay);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.txtRemark);
            this.panel2.Controls.Add(this.txtNetWeight);
            this.panel2.Controls.Add(this.txtSecondWeight);
            this.panel2.Controls.Add(this.txtFirstWeight);
            this.panel2.Controls.Add(this.txtSpec);
            this.panel2.Controls.Add(this.txtVariety);
            this.panel2.Controls.Add(this.txtReceiver);
            this.panel2.Controls.Add(this.txtSender);
            this.panel2.Controls.Add(this.txtPlateNumber);
            this.panel2.Controls.Add(this.lblRemark);
            this.panel2.Controls.Add(this.lblNetWeight);
            this.panel2.Controls.Add(this.lblSecondWeight);
            this.panel2.Controls.Add(this.lblFirstWeight);
            this.panel2.Controls.Add(this.lblSpec);
            this.panel2.Controls.Add(this.lblVariety);
            this.panel2.Controls.Add(this.lblReceiver);
            this.panel2.Controls.Add(this.lblSender);
            this.panel2.Controls.Add(this.lblPlateNumber);
            this.panel2.Location = new System.Drawing.Point(40, 324);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1200, 643);
            this.panel2.TabIndex = 11;
            // 
            // btnRecognition
            // 
            this.btnRecognition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecognition.Font = new System.Drawing.Font("", 12F);
            this.btnRecognition.Location = new System.Drawing.Point(429, 29);
            this.btnRecognition.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRecognition.Name = "btnRecognition";
            this.btnRecognition.Size = new System.Drawing.Size(100, 35);
            this.btnRecognition.TabIndex = 3;
            this.btnRecognition.Text = "";
            // 
            // btnPay
            // 
            this.btnPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPay.Font = new System.Drawing.Font("", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPay.Location = new System.Drawing.Point(890, 173);
            this.btnPay.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPay.Name = "btnPay";
            this.btnPay.Size = new System.Drawing.Size(250, 79);
            this.btnPay.Symbol = 61783;
            this.btnPay.SymbolOffset = new System.Drawing.Point(0, 5);
            this.btnPay.SymbolSize = 72;
            this.btnPay.TabIndex = 2;
            this.btnPay.Text = "";
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Font = new System.Drawing.Font("", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Location = new System.Drawing.Point(890, 269);
            this.btnPrint.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(250, 79);
            this.btnPrint.Symbol = 61487;
            this.btnPrint.SymbolOffset = new System.Drawing.Point(0, 2);
            this.btnPrint.SymbolSize = 72;
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(890, 77);
            this.btnSave.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(250, 79);
            this.btnSave.Symbol = 62030;
            this.btnSave.SymbolSize = 72;
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtRemark.FillColor = System.Drawing.Color.White;
            this.txtRemark.Font = new System.Drawing.Font("", 12F);
            this.txtRemark.Location = new System.Drawing.Point(204, 413);
            this.txtRemark.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRemark.Maximum = 2147483647D;
            this.txtRemark.Minimum = -2147483648D;
            this.txtRemark.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(650, 35);
            this.txtRemark.TabIndex = 1;
            this.txtRemark.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNetWeight
            // 
            this.txtNetWeight.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNetWeight.Enabled = false;
            this.txtNetWeight.FillColor = System.Drawing.Color.White;
            this.txtNetWeight.Font = new System.Drawing.Font("", 12F);
            this.txtNetWeight.Location = new System.Drawing.Point(204, 365);
            this.txtNetWeight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNetWeight.Maximum = 2147483647D;
            this.txtNetWeight.Minimum = -2147483648D;
            this.txtNetWeight.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtNetWeight.Name = "txtNetWeight";
            this.txtNetWeight.Size = new System.Drawing.Size(650, 35);
            this.txtNetWeight.TabIndex = 1;
            this.txtNetWeight.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSecondWeight
            // 
            this.txtSecondWeight.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSecondWeight.Enabled = false;
            this.txtSecondWeight.FillColor = System.Drawing.Color.White;
            this.txtSecondWeight.Font = new System.Drawing.Font("", 12F);
            this.txtSecondWeight.Location = new System.Drawing.Point(204, 317);
            this.txtSecondWeight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSecondWeight.Maximum = 2147483647D;
            this.txtSecondWeight.Minimum = -2147483648D;
            this.txtSecondWeight.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSecondWeight.Name = "txtSecondWeight";
            this.txtSecondWeight.Size = new System.Drawing.Size(650, 35);
            this.txtSecondWeight.TabIndex = 1;
            this.txtSecondWeight.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFirstWeight
            // 
            this.txtFirstWeight.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtFirstWeight.Enabled = false;
            this.txtFirstWeight.FillColor = System.Drawing.Color.White;
            this.txtFirstWeight.Font = new System.Drawing.Font("", 12F);
            this.txtFirstWeight.Location = new System.Drawing.Point(204, 269);
            this.txtFirstWeight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtFirstWeight.Maximum = 2147483647D;
            this.txtFirstWeight.Minimum = -2147483648D;
            this.txtFirstWeight.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtFirstWeight.Name = "txtFirstWeight";
            this.txtFirstWeight.Size = new System.Drawing.Size(650, 35);
            this.txtFirstWeight.TabIndex = 1;
            this.txtFirstWeight.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSpec
            // 
            this.txtSpec.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSpec.FillColor = System.Drawing.Color.White;
            this.txtSpec.Font = new System.Drawing.Font("", 12F);
            this.txtSpec.Location = new System.Drawing.Point(204, 221);
            this.txtSpec.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSpec.Maximum = 2147483647D;
            this.txtSpec.Minimum = -2147483648D;
            this.txtSpec.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSpec.Name = "txtSpec";
            this.txtSpec.Size = new System.Drawing.Size(650, 35);
            this.txtSpec.TabIndex = 1;
            this.txtSpec.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtVariety
            // 
            this.txtVariety.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtVariety.FillColor = System.Drawing.Color.White;
            this.txtVariety.Font = new System.Drawing.Font("", 12F);
            this.txtVariety.Location = new System.Drawing.Point(204, 173);
            this.txtVariety.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtVariety.Maximum = 2147483647D;
            this.txtVariety.Minimum = -2147483648D;
            this.txtVariety.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtVariety.Name = "txtVariety";
            this.txtVariety.Size = new System.Drawing.Size(650, 35);
            this.txtVariety.TabIndex = 1;
            this.txtVariety.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtReceiver
            // 
            this.txtReceiver.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtReceiver.FillColor = System.Drawing.Color.White;
            this.txtReceiver.Font = new System.Drawing.Font("", 12F);
            this.txtReceiver.Location = new System.Drawing.Point(204, 125);
            this.txtReceiver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtReceiver.Maximum = 2147483647D;
            this.txtReceiver.Minimum = -2147483648D;
            this.txtReceiver.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtReceiver.Name = "txtReceiver";
            this.txtReceiver.Size = new System.Drawing.Size(650, 35);
            this.txtReceiver.TabIndex = 1;
            this.txtReceiver.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSender
            // 
            this.txtSender.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSender.FillColor = System.Drawing.Color.White;
            this.txtSender.Font = new System.Drawing.Font("", 12F);
            this.txtSender.Location = new System.Drawing.Point(204, 77);
            this.txtSender.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSender.Maximum = 2147483647D;
            this.txtSender.Minimum = -2147483648D;
            this.txtSender.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSender.Name = "txtSender";
            this.txtSender.Size = new System.Drawing.Size(650, 35);
            this.txtSender.TabIndex = 1;
            this.txtSender.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPlateNumber
            // 
            this.txtPlateNumber.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPlateNumber.FillColor = System.Drawing.Color.White;
            this.txtPlateNumber.Font = new System.Drawing.Font("", 12F);
            this.txtPlateNumber.Location = new System.Drawing.Point(204, 29);
            this.txtPlateNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPlateNumber.Maximum = 2147483647D;
            this.txtPlateNumber.Minimum = -2147483648D;
            this.txtPlateNumber.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPlateNumber.Name = "txtPlateNumber";
            this.txtPlateNumber.Size = new System.Drawing.Size(200, 35);
            this.txtPlateNumber.TabIndex = 1;
            this.txtPlateNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRemark
            // 
            this.lblRemark.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.lblRemark.Font = new System.Drawing.Font("", 12F);
            this.lblRemark.Location = new System.Drawing.Point(83, 413);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(100, 35);
            this.lblRemark.TabIndex = 0;
            this.lblRemark.Text = "";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNetWeight
            // 
            this.lblNetWeight.Font = new System.Drawing.Font("", 12F);
            this.lblNetWeight.Location = new System.Drawing.Point(83, 365);
            this.lblNetWeight.Name = "lblNetWeight";
            this.lblNetWeight.Size = new System.Drawing.Size(100, 35);
            this.lblNetWeight.TabIndex = 0;
            this.lblNetWeight.Text = "";
            this.lblNetWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSecondWeight
            // 
            this.lblSecondWeight.Font = new System.Drawing.Font("", 12F);
            this.lblSecondWeight.Location = new System.Drawing.Point(83, 317);
            this.lblSecondWeight.Name = "lblSecondWeight";
            this.lblSecondWeight.Size = new System.Drawing.Size(100, 35);
            this.lblSecondWeight.TabIndex = 0;
            this.lblSecondWeight.Text = "";
            this.lblSecondWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFirstWeight
            // 
            this.lblFirstWeight.Font = new System.Drawing.Font("", 12F);
            this.lblFirstWeight.Location = new System.Drawing.Point(83, 269);
            this.lblFirstWeight.Name = "lblFirstWeight";
            this.lblFirstWeight.Size = new System.Drawing.Size(100, 35);
            this.lblFirstWeight.TabIndex = 0;
            this.lblFirstWeight.Text = "";
            this.lblFirstWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSpec
            // 
            this.lblSpec.Font = new System.Drawing.Font("", 12F);
            this.lblSpec.Location = new System.Drawing.Point(83, 221);
            this.lblSpec.Name = "lblSpec";
            this.lblSpec.Size = new System.Drawing.Size(100, 35);
            this.lblSpec.TabIndex = 0;
            this.lblSpec.Text = "";
            this.lblSpec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVariety
            // 
            this.lblVariety.Font = new System.Drawing.Font("", 12F);
            this.lblVariety.Location = new System.Drawing.Point(83, 173);
            this.lblVariety.Name = "lblVariety";
            this.lblVariety.Size = new System.Drawing.Size(100, 35);
            this.lblVariety.TabIndex = 0;
            this.lblVariety.Text = "";
            this.lblVariety.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReceiver
            // 
            this.lblReceiver.Font = new System.Drawing.Font("", 12F);
            this.lblReceiver.Location = new System.Drawing.Point(83, 125);
            this.lblReceiver.Name = "lblReceiver";
            this.lblReceiver.Size = new System.Drawing.Size(100, 35);
            this.lblReceiver.TabIndex = 0;
            this.lblReceiver.Text = "";
            this.lblReceiver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSender
            // 
            this.lblSender.Font = new System.Drawing.Font("", 12F);
            this.lblSender.Location = new System.Drawing.Point(83, 77);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(100, 35);
            this.lblSender.TabIndex = 0;
            this.lblSender.Text = "";
            this.lblSender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPlateNumber
            // 
            this.lblPlateNumber.Font = new System.Drawing.Font("", 12F);
            this.lblPlateNumber.Location = new System.Drawing.Point(83, 29);
            this.lblPlateNumber.Name = "lblPlateNumber";
            this.lblPlateNumber.Size = new System.Drawing.Size(100, 35);
            this.lblPlateNumber.TabIndex = 0;
            this.lblPlateNumber.Text = "";
            this.lblPlateNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Appointment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.footer);
            this.Controls.Add(this.header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Appointment";
            this.Text = "";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private SydaDor.Controls.HeaderControl header;
        private SydaDor.Controls.FooterControl footer;
        private UserControls.WeightViewer viewer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Sunny.UI.UITextBox txtPlateNumber;
        private Sunny.UI.UILabel lblPlateNumber;
        private Sunny.UI.UITextBox txtNetWeight;
        private Sunny.UI.UITextBox txtSecondWeight;
        private Sunny.UI.UITextBox txtFirstWeight;
        private Sunny.UI.UITextBox txtSpec;
        private Sunny.UI.UITextBox txtVariety;
        private Sunny.UI.UITextBox txtReceiver;
        private Sunny.UI.UITextBox txtSender;
        private Sunny.UI.UILabel lblNetWeight;
        private Sunny.UI.UILabel lblSecondWeight;
        private Sunny.UI.UILabel lblFirstWeight;
        private Sunny.UI.UILabel lblSpec;
        private Sunny.UI.UILabel lblVariety;
        private Sunny.UI.UILabel lblReceiver;
        private Sunny.UI.UILabel lblSender;
        private Sunny.UI.UIButton btnRecognition;
        private Sunny.UI.UISymbolButton btnSave;
        private Sunny.UI.UITextBox txtRemark;
        private Sunny.UI.UILabel lblRemark;
        private Sunny.UI.UISymbolButton btnPay;
        private Sunny.UI.UISymbolButton btnPrint;
    }
}
