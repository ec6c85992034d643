/*
 * Edits the listener settings of the LanreLix singleton. The combo box is filled with local IP
 * addresses when the form is built, Load copies the current values into the fields, and Save
 * writes them back and stores them. The form closes only when SaveDBOptions reports more than
 * zero.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Weighing;

namespace Customize.LanreLix
{
    public partial class FrmLanreLixOptions : Form
    {
        private LanreLix _hy = LanreLix.Instance;
        public FrmLanreLixOptions()
        {
            InitializeComponent();

            cbxSocketHost.Items.AddRange(NetworkHelper.GetLocalIPList().ToArray());
        }

        private void FrmLanreLixOptions_Load(object sender, EventArgs e)
        {
            cbxSocketHost.Text = _hy.SocketHost;
            txtSocketPort.Text = _hy.SocketPort.ToString();
            txtQueryInterval.Text = _hy.QueryInterval.ToString();
            txtSendingInterval.Text = _hy.SendingInterval.ToString();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Save_Click(object sender, EventArgs e)
        {
            _hy.SocketHost = cbxSocketHost.Text;
            _hy.SocketPort = txtSocketPort.Text.ToInt32();
            _hy.QueryInterval = txtQueryInterval.Text.ToInt32(60);
            // The fallbacks 60 and 3 match the component's field defaults; the port has none. A
            // new host or port does not reach the listener, which binds only from the LanreLix
            // constructor.
            _hy.SendingInterval = txtSendingInterval.Text.ToInt32(3);

            if (_hy.SaveDBOptions() > 0)
            {
                MessageBox.Show("保存成功");
                Close();
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }
    }
}
