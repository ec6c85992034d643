/*
 * Dialog that changes a networked device's encryption password. On a button click, OnApplyClick
 * reads the address and three password boxes, pings the address, and checks the new password
 * against the old one and the confirmation. It then opens the device through ipcsdk, swaps the old
 * password hash for the new one, and turns encryption on with the new hash. Failures are shown in
 * message boxes and exceptions are logged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using NLog;
using Weighing;

public sealed class EncryptionPasswordForm : Form
{
    private IContainer components = null;
    private TextBox tbxNetNo;
    private Label label1;
    private TextBox tbxSamilitude;
    private Label label2;
    private Button BtnLogin;
    private TextBox tbxpassword;
    private Label label3;
    private TextBox textBox1;
    private Label label4;
    public EncryptionPasswordForm()
    {
        this.InitializeComponent();
        // Only the TextBox controls among ControlExt.SubControls(this, true) are passed to
        // SkinManager.ApplySkin.
        SkinManager.ApplySkin(ControlExt.SubControls(this, true).Where<Control>(delegate (Control c) {
            return c is TextBox;
        }));
    }

    public void OnApplyClick(object sender, EventArgs e)
    {
        string address = tbxNetNo.Text.Trim();
        string oldPassword = tbxpassword.Text.Trim();
        string newPassword = textBox1.Text.Trim();
        string confirmPassword = tbxSamilitude.Text.Trim();
        IntPtr device = IntPtr.Zero;
        try
        {
            Ping ping = new Ping();
            // An empty address, or a ping whose status is not Success, ends the click with no
            // message. Ping.Send throws on an unresolvable address, which lands in the catch
            // block.
            if (address.Length < 1)
            {
                return;
            }
            if (ping.Send(address).Status != IPStatus.Success)
            {
                return;
            }
            if (newPassword == oldPassword)
            {
                MessageBox.Show(StringResources.gwx(1031785580));
                return;
            }
            if (newPassword != confirmPassword)
            {
                MessageBox.Show(StringResources.gwx(1031785557));
                return;
            }

            device = ipcsdk.ICE_IPCSDK_OpenDevice(address);
            if (device == IntPtr.Zero)
            {
                MessageBox.Show(StringResources.gwx(1031785530));
                return;
            }

            string newHash = LicenseManage.MD5(newPassword);
            string oldHash = LicenseManage.MD5(oldPassword);
            // Both passwords are sent as the ASCII bytes of their MD5 strings, except an old
            // password equal to LicenseManage.KdInitPwd, which is sent as typed.
            if (oldPassword == LicenseManage.KdInitPwd)
            {
                oldHash = oldPassword;
            }

            byte[] newHashBytes = Encoding.ASCII.GetBytes(newHash);
            // The SDK reports success as 1. Encryption is enabled only after the password change
            // succeeds, and the form closes only when both calls return 1.
            if (ipcsdk.ICE_IPCSDK_ModifyEncPwd(device, Encoding.ASCII.GetBytes(oldHash), newHashBytes) != 1u)
            {
                MessageBox.Show(StringResources.gwx(1031785717));
            }
            else if (ipcsdk.ICE_IPCSDK_EnableEnc(device, 1u, Encoding.ASCII.GetBytes(newHash)) == 1u)
            {
                MessageBox.Show(StringResources.gwx(1031785489));
                Close();
            }
            else
            {
                MessageBox.Show(StringResources.gwx(1031785474));
            }
        }
        catch (Exception ex)
        {
            LogManager.GetLogger(StringResources.gwx(1031709473)).Error(address + StringResources.gwx(1031785700) + ex.Message);
        }
        finally
        {
            // The opened camera is closed whether the change succeeded, failed or threw.
            if (device != IntPtr.Zero)
            {
                ipcsdk.ICE_IPCSDK_Close(device);
            }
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
        ComponentResourceManager resources = new ComponentResourceManager(typeof(EncryptionPasswordForm));
        this.tbxNetNo = new TextBox();
        this.label1 = new Label();
        this.tbxSamilitude = new TextBox();
        this.label2 = new Label();
        this.BtnLogin = new Button();
        this.tbxpassword = new TextBox();
        this.label3 = new Label();
        this.textBox1 = new TextBox();
        this.label4 = new Label();
        this.SuspendLayout();
        // 
        // tbxNetNo
        // 
        this.tbxNetNo.Location = new Point(93, 42);
        this.tbxNetNo.Name = StringResources.gwx(1031680978);
        this.tbxNetNo.Size = new Size(217, 21);
        this.tbxNetNo.TabIndex = 0;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.BackColor = Color.Transparent;
        this.label1.ForeColor = Color.Black;
        this.label1.Location = new Point(64, 45);
        this.label1.Name = StringResources.gwx(1031680840);
        this.label1.Size = new Size(17, 12);
        this.label1.TabIndex = 54;
        this.label1.Text = StringResources.gwx(1031723038);
        // 
        // tbxSamilitude
        // 
        this.tbxSamilitude.Location = new Point(93, 123);
        this.tbxSamilitude.Name = StringResources.gwx(1031785675);
        this.tbxSamilitude.PasswordChar = '*';
        this.tbxSamilitude.Size = new Size(217, 21);
        this.tbxSamilitude.TabIndex = 3;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.BackColor = Color.Transparent;
        this.label2.ForeColor = Color.Black;
        this.label2.Location = new Point(40, 126);
        this.label2.Name = StringResources.gwx(1031785660);
        this.label2.Size = new Size(53, 12);
        this.label2.TabIndex = 56;
        this.label2.Text = StringResources.gwx(1031785642);
        // 
        // BtnLogin
        // 
        this.BtnLogin.Location = new Point(235, 161);
        this.BtnLogin.Name = StringResources.gwx(1031726357);
        this.BtnLogin.Size = new Size(75, 23);
        this.BtnLogin.TabIndex = 58;
        this.BtnLogin.Text = StringResources.gwx(1031722614);
        this.BtnLogin.UseVisualStyleBackColor = true;
        this.BtnLogin.Click += new EventHandler(this.OnApplyClick);
        // 
        // tbxpassword
        // 
        this.tbxpassword.Location = new Point(93, 69);
        this.tbxpassword.Name = StringResources.gwx(1031785627);
        this.tbxpassword.PasswordChar = '*';
        this.tbxpassword.Size = new Size(217, 21);
        this.tbxpassword.TabIndex = 1;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.BackColor = Color.Transparent;
        this.label3.ForeColor = Color.Black;
        this.label3.Location = new Point(40, 72);
        this.label3.Name = StringResources.gwx(1031708921);
        this.label3.Size = new Size(41, 12);
        this.label3.TabIndex = 59;
        this.label3.Text = StringResources.gwx(1031785610);
        // 
        // textBox1
        // 
        this.textBox1.Location = new Point(93, 96);
        this.textBox1.Name = StringResources.gwx(1031785337);
        this.textBox1.PasswordChar = '*';
        this.textBox1.Size = new Size(217, 21);
        this.textBox1.TabIndex = 2;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.BackColor = Color.Transparent;
        this.label4.ForeColor = Color.Black;
        this.label4.Location = new Point(40, 99);
        this.label4.Name = StringResources.gwx(1031708899);
        this.label4.Size = new Size(41, 12);
        this.label4.TabIndex = 61;
        this.label4.Text = StringResources.gwx(1031785320);
        // 
        // EncryptionPasswordForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(374, 197);
        this.Controls.Add(this.textBox1);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.tbxpassword);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.BtnLogin);
        this.Controls.Add(this.tbxSamilitude);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.tbxNetNo);
        this.Controls.Add(this.label1);
        this.Icon = (Icon)resources.GetObject(StringResources.gwx(1031702691));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringResources.gwx(1031785319);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringResources.gwx(1031785319);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
