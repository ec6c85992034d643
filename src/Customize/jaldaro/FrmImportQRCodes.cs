using System;
using System.Linq;
using System.Windows.Forms;
using Weighing;

namespace Customize.jaldaro
{
    /// <summary>
    /// Import of QR codes for FrmQRCodeList: one code per line is saved as an unused record of
    /// QRCodeBLL's table, and the form closes with OK when any was saved.
    /// </summary>
    public class FrmImportQRCodes : Form
    {
        private readonly TextBox txtCodes = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private readonly Button btnOK = new Button { Text = "导入", Dock = DockStyle.Bottom };

        public FrmImportQRCodes()
        {
            Text = "导入二维码";
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(txtCodes);
            Controls.Add(btnOK);
            btnOK.Click += btnOK_Click;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                var now = DateTime.Now.ToString(Weighing.Comm.DateTimeHelper.FullDateTimeFormatString);
                var codes = txtCodes.Lines.Select(l => l.Trim()).Where(l => l.Length > 0).Distinct();
                int num = 0;
                foreach (var code in codes)
                {
                    var entity = new QRCodeEntity
                    {
                        KeyId = Guid.NewGuid().ToString("N"),
                        car_number = code,
                        is_used = 0,
                        created_person = UserLoginManager.UserName,
                        created_time = now
                    };
                    num += QRCodeBLL.Instance.Dapper.Insert(entity) > 0 ? 1 : 0;
                }
                if (num > 0)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
