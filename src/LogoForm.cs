/*
 * A fixed dialog that shows one picture box on a dark background and closes on Escape. On Load it
 * passes a resource stream, a string, the form and the event arguments to ResourceStore's source.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 图像展示窗体
/// </summary>
public sealed class LogoForm : System.Windows.Forms.Form
{
    private IContainer components;

    private PictureBox pictureBox;

    public LogoForm()
    {            
        InitializeComponent();
        Weighing.FormExt.EscapeToQuit(this);
    }

    private void LogoForm_Load(object sender, System.EventArgs e)
    {
        ResourceStore.GetSource().mhz(ResourceStore.GetResourceStream(),
                             "]!RX2^;%=o",
                     this, sender, e);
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoForm));
        pictureBox = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
        SuspendLayout();
        // 
        // pictureBox1
        // 
        pictureBox.Location = new System.Drawing.Point(5, 5);
        pictureBox.Name = StringResources.gwx(1031702707);
        pictureBox.Size = new System.Drawing.Size(560, 450);
        pictureBox.TabIndex = 0;
        pictureBox.TabStop = false;
        // 
        // ImageShowForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
        ClientSize = new System.Drawing.Size(569, 461);
        Controls.Add(pictureBox);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        Icon = (System.Drawing.Icon) resources.GetObject(StringResources.gwx(1031702691));
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringResources.gwx(1031702674);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = StringResources.gwx(1031702663);
        Load += new System.EventHandler(LogoForm_Load);
        ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
        ResumeLayout(false);
    }
}
