/*
 * A local settings dialog that shows the socket host, the socket port and two interval values from
 * the shared LanreLix instance, and writes edited values back. The constructor fills the host list
 * with local IP addresses. On load the controls are filled from Options, and the confirm button
 * copies them back and saves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Weighing;

namespace Customize.welvovio
{
    public partial class FormSetting : Form
    {
        private readonly LanreLix Options = LanreLix.Instance;

        public FormSetting()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates comboHost.
            comboHost.Items.AddRange(NetworkHelper.GetLocalIPList().ToArray());
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            comboHost.Text = Options.SocketHost;
            textPort.Text = Options.SocketPort.ToString();
            textQuery.Text = Options.QueryInterval.ToString();
            textInterval.Text = Options.SendingInterval.ToString();
        }

        private void buttonConfirm_Click(object sender, EventArgs e)
        {
            Options.SocketHost = comboHost.Text;
            Options.SocketPort = textPort.Text.ToInt32();
            Options.QueryInterval = textQuery.Text.ToInt32();
            Options.SendingInterval = textInterval.Text.ToInt32();
            // The dialog closes only when the save returns a positive result; otherwise it stays
            // open so the user can retry.
            if (Options.SaveDBOptions() > 0)
            {
                MessageBox.Show("设置保存成功，绑定端口[2210]手动[重启]服务！");
                Close();
            }
            else
            {
                MessageBox.Show("设置保存失败！");
            }
        }
    }
}
