/*
 * Shows a lock screen over part of the main window and unlocks only for the account already logged
 * in. After wires up the events on Load. OptionsChanged picks the lock and login images from
 * options whenever visibility changes. LoadByVisible switches between the locked view (an image
 * plus an unlock button) and the credential view. The unlock button opens the credential view and
 * cancel returns to the locked view. The login button, or Enter in the password box, calls UnLock,
 * which closes the form when the account matches. AttachToNavigationBar sizes and places the form
 * beside the navigation bar and rescales its child controls.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using NavigationBar;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

public sealed class LoginForm2 : Form
{
    /// <summary>
    /// Background images for the locked view and the credential view; OptionsChanged sets them and
    /// LoadByVisible shows them.
    /// </summary>
    Image imageLock;
    Image imageUnlock;

    /// <summary>
    /// Looked up once, when this form is constructed; AttachToNavigationBar reads its Width, so the
    /// main form must already be open under that name.
    /// </summary>
    readonly WeighingMainForm mainForm = Application.OpenForms["FormMainForm"] as WeighingMainForm;

    public LoginForm2()
    {
        InitializeComponent();
        Load += After;
    }

    void After(object sender, EventArgs e)
    {
        // MultiLanguage.Translate receives this.Name, which InitializeComponent sets to
        // "FormLogin".
        MultiLanguage.Translate(this.Name, this, true);
        LoadByVisible(true);

        txtPassword.KeyPress += KeyPress;
        btnLogin.Click += BtnLogin_Click;
        btnCancelLogin.Click += BtnCancel_Click;
        btnUnlock.Click += BtnLock_Click;
        // Added after the first LoadByVisible call, so each later visibility change re-reads the
        // image choice from options.
        this.VisibleChanged += OptionsChanged;

        // The buttons draw nothing of their own, and making pictureBox1 their parent lets the
        // Transparent colors show the picture behind them, so the visible button artwork comes
        // from the background image.
        btnCancelLogin.Text = string.Empty;
        btnCancelLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnCancelLogin.ForeColor = System.Drawing.Color.Transparent;
        btnCancelLogin.BackColor = System.Drawing.Color.Transparent;
        btnCancelLogin.FlatAppearance.BorderSize = 0;
        btnCancelLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
        btnCancelLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        btnCancelLogin.Parent = pictureBox1;

        btnLogin.Text = string.Empty;
        btnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnLogin.ForeColor = System.Drawing.Color.Transparent;
        btnLogin.BackColor = System.Drawing.Color.Transparent;
        btnLogin.FlatAppearance.BorderSize = 0;
        btnLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
        btnLogin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        btnLogin.Parent = pictureBox1;

        btnUnlock.Text = string.Empty;
        btnUnlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnUnlock.ForeColor = System.Drawing.Color.Transparent;
        btnUnlock.BackColor = System.Drawing.Color.Transparent;
        btnUnlock.FlatAppearance.BorderSize = 0;
        btnUnlock.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
        btnUnlock.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
        btnUnlock.Parent = pictureBox1;

        // txtAccount is read-only, so the account is fixed to the logged-in user and only the
        // password is typed.
        txtAccount.Text = UserLoginManager.UserName;
        txtAccount.BackColor = Color.White;
    }

    void OptionsChanged(object sender, EventArgs e)
    {
        // Only indexes 1 to 4 assign images; any other value keeps the previous images, which are
        // null before the first match.
        switch (OptionsHelper.Options.LockImageIndex)
        {
            case 1:
                imageLock = ImageProvider.GetLock();
                imageUnlock = ImageProvider.GetLogin();
                break;
            case 2:
                imageLock = ImageProvider.GetLockRed();
                imageUnlock = ImageProvider.GetLogin();
                break;
            case 3:
                imageLock = ImageProvider.GetLockYellow();
                imageUnlock = ImageProvider.GetLogin();
                break;
            case 4:
                imageLock = ImageProvider.GetLockImage3();
                imageUnlock = ImageProvider.GetLoginImage3();
                break;
        }

        // Showing the form again always resets it to the locked view; hiding it leaves the
        // controls as they were.
        if (this.Visible)
        {
            LoadByVisible(this.Visible);
        }
    }

    /// <summary>
    /// true selects the locked view: the lock image and the unlock button only. false selects the
    /// credential view with account, password, login and cancel, and clears and focuses the
    /// password so an earlier entry is not reused.
    /// </summary>
    void LoadByVisible(bool visible)
    {
        if (visible)
        {
            pictureBox1.Image = imageLock;
            this.txtAccount.Visible = false;
            this.txtPassword.Visible = false;
            btnCancelLogin.Visible = false;
            btnLogin.Visible = false;
            btnUnlock.Visible = true;
        }
        else
        {
            pictureBox1.Image = imageUnlock;
            this.txtAccount.Visible = true;
            this.txtPassword.Visible = true;
            btnCancelLogin.Visible = true;
            btnLogin.Visible = true;
            btnUnlock.Visible = false;

            this.txtPassword.Text = string.Empty;
            this.txtPassword.Focus();
        }
    }

    void BtnLock_Click(object sender, EventArgs e)
    {
        LoadByVisible(false);
    }

    void BtnCancel_Click(object sender, EventArgs e)
    {
        LoadByVisible(true);
    }

    void BtnLogin_Click(object sender, EventArgs e)
    {
        UnLock();
    }

    public void AttachToNavigationBar(NavigationBar.NavigationBar navigationBar)
    {
        int originalMainBodyWidth = Width;
        int originalHeight = Height;

        // Width is the main form's width minus the bar and a margin of 55 per 1920 pixels, in
        // integer math: a main form of 1920 and a bar of 200 give 1920 - 200 - 55 = 1665. Height
        // and top are fixed values.
        Size = new Size(mainForm.Width - navigationBar.Width - (mainForm.Width * 55 / 1920), 341);
        Location = new Point(navigationBar.Right + 10, 381);

        // Reduces to the new width divided by the old width, for example 1665 / 1127 ≈ 1.48; the
        // vertical factor passed is 1, so heights and tops stay as designed.
        float dpiXscale = Width / ((float)(Width) * originalMainBodyWidth / Width);
        pictureBox1.Size = new Size(Width, Height);
        SetControls(dpiXscale, 1f, this);
    }

    /// <summary>
    /// Recurses through every descendant, scaling each one's size and position by the given
    /// factors.
    /// </summary>
    void SetControls(float newX, float newY, Control currentControl)
    {
        foreach (Control ctl in currentControl.Controls)
        {
            if (ctl is Label)
            {
                ctl.Size = new System.Drawing.Size(Convert.ToInt32(ctl.Width * newX), Convert.ToInt32(ctl.Height * newY));
                // Size is set first, so ctl.Width here is already the scaled width: X 100, width
                // 50 and newX 2 give width 100 and X (100 + 100) * 2 - 100 = 300, where other
                // controls would get X 200.
                ctl.Location = new System.Drawing.Point(Convert.ToInt32(((ctl.Location.X + ctl.Width) * newX) - ctl.Width),
                    Convert.ToInt32(ctl.Location.Y * newY));
            }
            else
            {
                ctl.Size = new System.Drawing.Size(Convert.ToInt32(ctl.Width * newX), Convert.ToInt32(ctl.Height * newY));
                ctl.Location = new System.Drawing.Point(Convert.ToInt32(ctl.Location.X * newX), Convert.ToInt32(ctl.Location.Y * newY));
            }

            SetControls(newX, newY, ctl);
        }
    }

    void KeyPress(object sender, KeyPressEventArgs e)
    {
        // '\r' is the Enter key, so Enter in the password box acts like the login button.
        if (e.KeyChar == '\r')
        {
            UnLock();
        }
    }

    void UnLock()
    {
        var account = txtAccount.Text;
        // The typed password is encoded before the lookup, so the query compares encoded values.
        var password = LicenseManage.Encode(txtPassword.Text);

        // Matches on both account and encoded password; null means no such user exists.
        UsersEntity userEntity = UsersBLL.Instance.Get(s => s.UserName == account && s.Password == password);

        if (userEntity == null)
        {
            LogHelper.Error("账号或者密码错误，请重新输入");
            MessageBox.Show(MultiLanguage.Translate("账号或者密码错误，请重新输入", string.Empty));
        }
        else
        {
            LogHelper.Trace("解锁成功");
            // On success the form logs the unlock and closes itself.
            this.Close();
        }
    }

    private System.ComponentModel.IContainer components = null;
    private TextBox txtPassword;
    private PictureBox pictureBox1;
    private TextBox txtAccount;
    private Button btnCancelLogin;
    private Button btnLogin;
    private Button btnUnlock;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout at a base size of 1127 by 303; After gives the buttons their final look.
    /// </summary>
    private void InitializeComponent()
    {
        this.txtPassword = new TextBox();
        this.pictureBox1 = new PictureBox();
        this.txtAccount = new TextBox();
        this.btnCancelLogin = new Button();
        this.btnLogin = new Button();
        this.btnUnlock = new Button();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();

        this.txtPassword.BackColor = Color.White;
        this.txtPassword.BorderStyle = BorderStyle.None;
        this.txtPassword.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.txtPassword.Location = new Point(390, 154);
        this.txtPassword.Name = "txtPassword";
        this.txtPassword.PasswordChar = '*';
        this.txtPassword.Size = new Size(425, 34);
        this.txtPassword.TabIndex = 6;

        this.pictureBox1.Dock = DockStyle.Fill;
        this.pictureBox1.Image = ImageResources.GetBitmap08();
        this.pictureBox1.Location = new Point(0, 0);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new Size(1127, 303);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 5;
        this.pictureBox1.TabStop = false;

        this.txtAccount.BorderStyle = BorderStyle.None;
        this.txtAccount.Font = new Font("Microsoft Sans Serif", 21.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.txtAccount.Location = new Point(390, 65);
        this.txtAccount.Name = "txtAccount";
        this.txtAccount.ReadOnly = true;
        this.txtAccount.Size = new Size(425, 34);
        this.txtAccount.TabIndex = 7;

        this.btnCancelLogin.FlatAppearance.BorderSize = 0;
        this.btnCancelLogin.FlatStyle = FlatStyle.Flat;
        this.btnCancelLogin.Location = new Point(600, 232);
        this.btnCancelLogin.Name = "btnCancelLogin";
        this.btnCancelLogin.Size = new Size(242, 64);
        this.btnCancelLogin.TabIndex = 8;
        this.btnCancelLogin.Text = "btnCancelLogin";
        this.btnCancelLogin.UseVisualStyleBackColor = true;

        this.btnLogin.BackColor = Color.Transparent;
        this.btnLogin.FlatAppearance.BorderSize = 0;
        this.btnLogin.FlatStyle = FlatStyle.Flat;
        this.btnLogin.Location = new Point(308, 232);
        this.btnLogin.Name = "btnLogin";
        this.btnLogin.Size = new Size(232, 64);
        this.btnLogin.TabIndex = 9;
        this.btnLogin.Text = "btnLogin";
        this.btnLogin.UseVisualStyleBackColor = false;

        this.btnUnlock.FlatAppearance.BorderSize = 0;
        this.btnUnlock.FlatStyle = FlatStyle.Flat;
        this.btnUnlock.Location = new Point(614, 255);
        this.btnUnlock.Name = "btnUnlock";
        this.btnUnlock.Size = new Size(406, 56);
        this.btnUnlock.TabIndex = 10;
        this.btnUnlock.Text = "btnUnlock";
        this.btnUnlock.UseVisualStyleBackColor = true;

        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.ClientSize = new Size(1127, 303);
        this.Controls.Add(this.btnUnlock);
        this.Controls.Add(this.btnLogin);
        this.Controls.Add(this.btnCancelLogin);
        this.Controls.Add(this.txtAccount);
        this.Controls.Add(this.txtPassword);
        this.Controls.Add(this.pictureBox1);
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "FormLogin";
        this.StartPosition = FormStartPosition.Manual;
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
