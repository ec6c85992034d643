using System;
using System.Drawing;
using System.Windows.Forms;
using SydaDor.BLL;
using SydaDor.Entity;

namespace SydaDor.Controls
{
    /// <summary>
    /// The admin password window that locks the kiosk when a CountDownControl runs out: it shows
    /// the reason (SetTips) and closes only on the password of the "admin" user (stored encoded, as
    /// Weighing.Core.Init writes it), which also restarts the countdowns.
    /// </summary>
    public class FrmAdminPasswordSet : Form
    {
        private static FrmAdminPasswordSet _instance;
        private static string _tips = string.Empty;
        private readonly Label lblTips = new Label();
        private readonly TextBox txtPassword = new TextBox();
        private readonly Button btnOk = new Button();

        public static FrmAdminPasswordSet GetInstance()
        {
            if (_instance == null || _instance.IsDisposed)
                _instance = new FrmAdminPasswordSet();
            _instance.lblTips.Text = _tips;
            return _instance;
        }

        public static void SetTips(string tips)
        {
            _tips = tips;
            if (_instance != null && !_instance.IsDisposed)
                _instance.lblTips.Text = tips;
        }

        private FrmAdminPasswordSet()
        {
            Text = "管理员密码";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            TopMost = true;
            ClientSize = new Size(360, 150);
            lblTips.SetBounds(20, 15, 320, 30);
            lblTips.ForeColor = Color.Red;
            txtPassword.SetBounds(20, 55, 320, 25);
            txtPassword.UseSystemPasswordChar = true;
            btnOk.SetBounds(240, 100, 100, 30);
            btnOk.Text = "确定";
            btnOk.Click += btnOk_Click;
            AcceptButton = btnOk;
            Controls.AddRange(new Control[] { lblTips, txtPassword, btnOk });
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Users admin = UserBLL.Instance.Select.Where(it => it.UserName == "admin").ToOne();
            if (admin == null || admin.Password != Weighing.LicenseManage.Encode(txtPassword.Text))
            {
                lblTips.Text = "密码错误";
                return;
            }
            txtPassword.Clear();
            HandleFilter.Reset();
            Hide();
        }
    }
}
