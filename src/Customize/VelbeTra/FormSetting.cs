/*
 * Settings dialog that shows the values of the shared TeltaRio instance in its controls and writes
 * them back. On load, each option is copied into its text box or check box. Save copies every
 * control back, converts the port and sync interval with BaseTypeExt.ToInt32, then calls
 * SaveDBOptions and reports the outcome. A third button calls InitUI on the same instance and
 * shows whether it returned true, or the exception message if it threw.
 */
using System;
using System.Windows.Forms;
using Weighing;

namespace Customize.VelbeTra;

public partial class FormSetting : Form
{
    /// <summary>
    /// Holds the shared TeltaRio instance, so edits made here change the live settings before any
    /// save.
    /// </summary>
    private readonly TeltaRio options = TeltaRio.Instance;

    public FormSetting()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Numeric options are turned into text with ToString so they can be edited; the Save handler
    /// parses them back.
    /// </summary>
    private void FormSetting_Load(object sender, EventArgs e)
    {
        cbxAppointmentVeryfy.Checked = options.IsAppointmentVeryfy;
        cbxAppointmentChecked.Checked = options.IsAppointmentChecked;
        tbxSecureCenterIP.Text = options.SecureCenterIP;
        tbxSecureCenterPort.Text = options.SecureCenterPort.ToString();
        cbxSecureCenterIsHttps.Checked = options.SecureCenterIsHttps;
        tbxHikAppKey.Text = options.HikAppKey;
        tbxHikAppSecret.Text = options.HikAppSecret;
        cbxIsSyncAppointment.Checked = options.IsSyncAppointment;
        cbxSignOffState.Checked = options.IsSignOffState;
        tbxAppointmentSyncInterval.Text = options.AppointmentSyncInterval.ToString();
        tbxApiOauthToken.Text = options.ApiOauthToken;
        tbxAppointmentRecordsUrl.Text = options.ApiAppointmentRecords;
        tbxSignOffApiUrl.Text = options.ApiSignOffPath;
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Every option is assigned before SaveDBOptions runs, so the shared instance holds the new
    /// values even when the save reports failure.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
        options.IsAppointmentVeryfy = cbxAppointmentVeryfy.Checked;
        options.IsAppointmentChecked = cbxAppointmentChecked.Checked;
        // Only the IP is trimmed; the key, secret, token and URLs are stored exactly as typed.
        options.SecureCenterIP = tbxSecureCenterIP.Text.Trim();
        options.SecureCenterPort = BaseTypeExt.ToInt32(tbxSecureCenterPort.Text);
        options.SecureCenterIsHttps = cbxSecureCenterIsHttps.Checked;
        options.HikAppKey = tbxHikAppKey.Text;
        options.HikAppSecret = tbxHikAppSecret.Text;
        options.IsSyncAppointment = cbxIsSyncAppointment.Checked;
        options.IsSignOffState = cbxSignOffState.Checked;
        options.AppointmentSyncInterval = BaseTypeExt.ToInt32(tbxAppointmentSyncInterval.Text);
        options.ApiOauthToken = tbxApiOauthToken.Text;
        options.ApiAppointmentRecords = tbxAppointmentRecordsUrl.Text;
        options.ApiSignOffPath = tbxSignOffApiUrl.Text;
        // A return value above zero counts as success; zero or a negative value shows the failure
        // message.
        if (options.SaveDBOptions() > 0)
            MessageBox.Show("保存成功");
        else MessageBox.Show("保存失败");
    }

    private void btnInitSDK_Click(object sender, EventArgs e)
    {
        try
        {
            // Any exception from InitUI is caught and its message shown, so a failed
            // initialisation leaves the dialog open.
            MessageBox.Show(options.InitUI() ? "支付宝SDK初始化成功" : "支付宝SDK初始化失败");
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
}
