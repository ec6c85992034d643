/*
 * Runs a four-tab settings dialog for station details and media folders, the overload-limit
 * database connection, payment terminal settings, and an optional customizer plug-in. On load,
 * labels are translated and every input is filled from the SysOptions object taken from
 * OptionsHelper. Each tab's save button copies only its own inputs back into that object and
 * persists it through OptionsHelper. Folder buttons find their target text box through the Tag set
 * in BindFolderButtons, and the four path boxes are normalized as their text changes. Activation
 * and check-in call payment helpers and use LastCheckIn to decide when to ask before a repeat
 * check-in on the same day.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Customize;
using Weighing.BLL;

namespace Weighing
{
    public sealed class StationSettingsForm : Form
    {
        public Control LastControl;

        /// <summary>
        /// Caret position of the last text box passed to RecordSelectionStart; it is overwritten on
        /// each call.
        /// </summary>
        public int LastSelectionStart;

        public string[] ExtraItems;

        private IContainer components;

        private TabControl tabControl;

        private TabPage tabPageSystem;

        private TextBox txtStationId;

        private TextBox txtStationName;

        private Label lblStationId;

        private Label lblStationName;

        private Button btnSaveSystem;

        private TextBox txtVideoPath;

        private TextBox txtPicturePath;

        private Label lblVideoPath;

        private Label lblPicturePath;

        private Button btnVideoPath;

        private Button btnPicturePath;

        private TextBox txtLaneNum;

        private TextBox txtStationSite;

        private Label lblLaneNum;

        private Label lblStationSite;

        /// <summary>
        /// Read once from OptionsHelper.Options when the form is created; Load reads from this
        /// object and every save handler writes into it before asking OptionsHelper to persist.
        /// </summary>
        private readonly SysOptions options = OptionsHelper.Options;

        private TabPage tabPageOverload;

        private TextBox txtDbPassword;

        private Label lblDbPassword;

        private TextBox txtDbUser;

        private Label lblDbUser;

        private TextBox txtDbName;

        private Label lblDbName;

        private TextBox txtDbIp;

        private Label lblDbIp;

        private Button btnTestDbConnection;

        private Button btnSaveDb;

        private TabPage tabPagePayment;

        private TextBox txtApiSN;

        private Label lblApiSN;

        private TextBox txtApiSecret;

        private Label lblApiSecret;

        private TextBox txtPaymentCode;

        private Label lblYuan;

        private TextBox txtMinPaymentAmount;

        private Label lblMinPaymentAmount;

        private TextBox txtPaymentPrice;

        private CheckBox chkPaymentEnabled;

        private Button btnSavePayment;

        private Button btnEFVideoPath;

        private Button btnEFPicturePath;

        private TextBox txtEFVideoPath;

        private TextBox txtEFPicturePath;

        private Label lblEFVideoPath;

        private Label lblEFPicturePath;

        private TableLayoutPanel tableLayoutOverload;

        private TableLayoutPanel tableLayoutPayment;

        private TableLayoutPanel tableLayoutSystem;

        private TextBox txtDeviceId;

        private Label lblDeviceId;

        private TextBox txtTerminalName;

        private Label lblTerminalName;

        private Button btnCheckIn;

        private Label lblPaymentCode;

        private Label lblTerminalSN;

        private TextBox txtTerminalSN;

        private Button btnActivate;

        private Label lblDbType;

        private ComboBox cmbDbType;
        private TabPage tabPageCustomize;
        private TableLayoutPanel tableLayoutCustomize;
        private Label lblCustomizer;
        private ComboBox cmbCustomizer;
        private Button btnSaveCustomize;
        private Button btnCustomizeSetting;
        private Label lblCustomizeInfo;
        private Label lblLaneVariety;
        private ComboBox cmbLaneVariety;

        /// <summary>
        /// Looked up by name among the open forms when this form is created; the as-cast leaves it
        /// null if no form has that name or the form is not a WeighingMainForm. Only the customizer
        /// save handler uses it.
        /// </summary>
        private WeighingMainForm mainForm = Application.OpenForms[StringResources.gwx(1031706480)] as WeighingMainForm;

        /// <summary>
        /// Supplies the lane-variety list bound in LoadLaneVarieties, created for
        /// PresetType.Station.
        /// </summary>
        private PresetInfoBLL presetInfoBll = new PresetInfoBLL(PresetType.Station);

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base Form
        /// release its handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// InitializeComponent has to run first because BindFolderButtons and the skinning both use
        /// controls it creates.
        /// </summary>
        public StationSettingsForm()
        {
            InitializeComponent();
            this.EscapeToQuit();
            BindFolderButtons();
            SkinManager.ApplySkin(this, true, Array.Empty<Control>());
        }

        /// <summary>
        /// Each folder button carries its target text box in Tag, so the single handler
        /// btnSelectFolder_Click can serve all four buttons.
        /// </summary>
        private void BindFolderButtons()
        {
            btnPicturePath.Tag = txtPicturePath;
            btnVideoPath.Tag = txtVideoPath;
            btnEFPicturePath.Tag = txtEFPicturePath;
            btnEFVideoPath.Tag = txtEFVideoPath;
        }

        /// <summary>
        /// Labels get their translated text first; then each input is filled from options, so the
        /// inputs show the last saved values rather than the designer defaults.
        /// </summary>
        private void StationSettingsForm_Load(object sender, EventArgs e)
        {
            btnSaveSystem.Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031732262), string.Empty);
            tabPageSystem.Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031558973), string.Empty);
            lblStationId.Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031708834), string.Empty);
            lblStationName.Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031708848), string.Empty);
            lblStationSite.Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031558954), string.Empty);
            lblLaneNum.Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031708818), string.Empty);
            lblPicturePath.Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031558940), string.Empty);
            lblVideoPath.Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031558926), string.Empty);
            lblEFPicturePath.Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031559166), string.Empty);
            lblEFVideoPath.Text = Weighing.MultiLanguage.Translate(StringResources.gwx(1031559138), string.Empty);
            // The list is bound before the saved value is put into cmbLaneVariety.Text, because
            // binding a DataSource selects the first item and would otherwise replace the saved
            // text.
            LoadLaneVarieties();
            txtStationId.Text = options.stationid;
            txtStationName.Text = options.StationName;
            txtStationSite.Text = options.StationSite;
            txtLaneNum.Text = options.LaneNum;
            cmbLaneVariety.Text = options.LaneVariety;
            txtPicturePath.Text = options.PicturePath;
            txtVideoPath.Text = options.VideoPath;
            txtEFPicturePath.Text = options.EFPicturePath;
            txtEFVideoPath.Text = options.EFVideoPath;
            txtDbIp.Text = options.OverloadLimitDbIp;
            txtDbName.Text = options.OverloadLimitDbName;
            txtDbUser.Text = options.OverloadLimitDbUserId;
            txtDbPassword.Text = options.OverloadLimitDbPwd;
            cmbDbType.Text = options.OverloadLimitDbType;
            // 收费相关
            chkPaymentEnabled.Checked = options.PaymentEnabled;
            // The two amounts are decimals in options and are shown through their default
            // ToString; btnSavePayment_Click parses them back from this text.
            txtPaymentPrice.Text = options.PaymentPrice.ToString();
            txtMinPaymentAmount.Text = options.MinPaymentAmount.ToString();
            txtPaymentCode.Text = options.PaymentCode;
            txtDeviceId.Text = options.PaymentDeviceId;
            txtTerminalSN.Text = options.PaymentTerminalSN;
            txtTerminalName.Text = options.PaymentTerminalName;
            string paymentApiSecret = options.PaymentApiSecret;
            string paymentApiSn = options.PaymentApiSN;
            txtApiSecret.Text = paymentApiSecret;
            txtApiSN.Text = paymentApiSn;

            // 自定义
            LoadCustomizers();
            // The whole form is passed to the translation helper after all values are filled.
            MultiLanguage.Translate(this.Name, this, true);
        }
        /// <summary>
        /// 保存系统配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveSystem_Click(object sender, EventArgs e)
        {
            // Copies the nine station and path inputs without validation; a save failure is
            // reported with the exception message and leaves the values already assigned to
            // options in memory.
            try
            {
                options.StationName = txtStationName.Text;
                options.stationid = txtStationId.Text;
                options.StationSite = txtStationSite.Text;
                options.LaneNum = txtLaneNum.Text;
                options.LaneVariety = cmbLaneVariety.Text;
                options.PicturePath = txtPicturePath.Text;
                options.VideoPath = txtVideoPath.Text;
                options.EFPicturePath = txtEFPicturePath.Text;
                options.EFVideoPath = txtEFVideoPath.Text;

                // Persists the whole options object, so any other values already changed in it are
                // written as well.
                OptionsHelper.SaveAllOptions(options);

                MessageBox.Show(Weighing.MultiLanguage.Translate(StringResources.gwx(1031559124), string.Empty));
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringResources.gwx(1031713104) + ex.Message);
            }
        }

        /// <summary>
        /// 打开文件对话框，选择文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            // The target text box comes from the button's Tag, which BindFolderButtons sets for
            // the four folder buttons.
            Button button = sender as Button;
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                TextBox textBox = button.Tag as TextBox;
                string text = folderBrowserDialog.SelectedPath;
                // Backslashes become forward slashes, and the separator string is appended only
                // when the path does not already end with it, so a selected folder is not given a
                // doubled separator.
                text = text.Replace('\\', '/');
                if (text.Substring(text.Length - 1) != StringResources.gwx(1031732293))
                {
                    text += StringResources.gwx(1031732293);
                }

                // Assigning Text also raises PathTextBox_TextChanged on these boxes; text that is
                // already normalized passes through it unchanged.
                textBox.Text = text;
            }
        }
        /// <summary>
        /// 记录上次访问光标位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecordSelectionStart(object sender, EventArgs e)
        {
            // The cast requires the sender to be a TextBox; any other sender throws.
            TextBox textBox = (TextBox)sender;
            LastSelectionStart = textBox.SelectionStart;
        }

        /// <summary>
        /// 测试超重数据库连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTestDbConnection_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds connection settings from the trimmed inputs with a fixed type and port
                // 1433, and tests them without saving anything to options.
                DbSet connect = new DbSet
                {
                    DbType = DatabaseType.SqlServer,
                    DbUrl = txtDbIp.Text.Trim(),
                    DbName = txtDbName.Text.Trim(),
                    DbUser = txtDbUser.Text.Trim(),
                    DbPassword = txtDbPassword.Text.Trim(),
                    DbPort = 1433
                };

                // CheckConnection returns a bool for reachable or not; any exception it throws is
                // caught below and shown with its message.
                bool isOk = weight_informationBLL.Instance.Dapper.CheckConnection(connect);
                if (isOk)
                {
                    MessageBox.Show(StringResources.gwx(1031559091));
                }
                else
                {
                    MessageBox.Show(StringResources.gwx(1031559064));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringResources.gwx(1031559041) + ex.Message);
            }
        }

        /// <summary>
        /// 保存超重数据库配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveDb_Click(object sender, EventArgs e)
        {
            try
            {
                string sqlServerIp = txtDbIp.Text.Trim();
                string sqlServerDatabase = txtDbName.Text.Trim();
                string userId = txtDbUser.Text.Trim();
                string pwd = txtDbPassword.Text.Trim();
                // SelectedItem is null when no list item is selected; the null-conditional keeps
                // that null, and it is stored as is.
                string dbType = cmbDbType.SelectedItem?.ToString();

                // The checks run in the order IP, database, user, password. The first empty value
                // shows its message, moves focus to that box and returns before anything is saved.
                // Inputs are trimmed first, so text made only of spaces counts as empty.
                if (string.IsNullOrEmpty(sqlServerIp))
                {
                    MessageBox.Show(StringResources.gwx(1031558774));
                    txtDbIp.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(sqlServerDatabase))
                {
                    MessageBox.Show(StringResources.gwx(1031558751));
                    txtDbName.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(userId))
                {
                    MessageBox.Show(StringResources.gwx(1031558724));
                    txtDbUser.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(pwd))
                {
                    MessageBox.Show(StringResources.gwx(1031558689));
                    txtDbPassword.Focus();
                    return;
                }

                // The values are written to options only after all four checks pass.
                options.OverloadLimitDbIp = sqlServerIp;
                options.OverloadLimitDbName = sqlServerDatabase;
                options.OverloadLimitDbUserId = userId;
                options.OverloadLimitDbPwd = pwd;
                options.OverloadLimitDbType = dbType;
                OptionsHelper.SaveAllOptions(options);

                MessageBox.Show(StringResources.gwx(1031558678));
            }
            catch (Exception ex)
            {
                // The exception is logged with its details while the user sees only a fixed
                // message.
                LogHelper.Error(StringResources.gwx(1031558891), ex);
                MessageBox.Show(StringResources.gwx(1031558868));
            }
        }

        /// <summary>
        /// 保存支付配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSavePayment_Click(object sender, EventArgs e)
        {
            try
            {
                string text = txtApiSecret.Text.Trim();
                string text2 = txtApiSN.Text.Trim();
                // The checks apply only when payment is enabled; with the box unchecked, the
                // inputs are saved without any check.
                if (chkPaymentEnabled.Checked)
                {
                    // Both amounts must parse as decimals. For example, price "5" with minimum
                    // "abc" shows the first message and nothing is saved. TryParse accepts
                    // surrounding spaces by default, so the untrimmed price text parses the same
                    // as its trimmed form.
                    if (!decimal.TryParse(txtPaymentPrice.Text, out var _) || !decimal.TryParse(txtMinPaymentAmount.Text.Trim(), out var _))
                    {
                        MessageBox.Show(StringResources.gwx(1031558823));
                        return;
                    }

                    // Secret and API SN are checked after the amounts, each with its own message,
                    // and blank or whitespace-only values are rejected.
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        MessageBox.Show(StringResources.gwx(1031558516));
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(text2))
                    {
                        MessageBox.Show(StringResources.gwx(1031558479));
                        return;
                    }
                }

                // All payment inputs are copied, trimmed, into options and saved together.
                options.PaymentEnabled = chkPaymentEnabled.Checked;
                options.PaymentPrice = txtPaymentPrice.Text.Trim().ToDecimal();
                options.MinPaymentAmount = txtMinPaymentAmount.Text.Trim().ToDecimal();
                options.PaymentCode = txtPaymentCode.Text.Trim();
                options.PaymentDeviceId = txtDeviceId.Text.Trim();
                options.PaymentTerminalSN = txtTerminalSN.Text.Trim();
                options.PaymentTerminalName = txtTerminalName.Text.Trim();
                options.PaymentApiSecret = text;
                options.PaymentApiSN = text2;
                OptionsHelper.SaveAllOptions(options);
                MessageBox.Show(StringResources.gwx(1031558438));
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringResources.gwx(1031558641) + ex.ToString());
                MessageBox.Show(StringResources.gwx(1031558616));
            }
        }

        private void ActivateTerminal(object sender, EventArgs e)
        {
            try
            {
                // LastCheckIn is set one day back with the same format string CheckInTerminal
                // compares against, so the next check-in never matches today and runs without the
                // confirmation prompt.
                options.LastCheckIn = DateTime.Now.AddDays(-1).ToString(StringResources.gwx(1031713358));
                OptionsHelper.SaveOption(StringResources.gwx(1031558599));
                // Once PaymentActivate has been set by a successful activation below, later clicks
                // stop here and do not call the service again.
                if (options.PaymentActivate)
                {
                    MessageBox.Show(StringResources.gwx(1031558569));
                    return;
                }

                var request = new SydaDor.BLL.ActivateRequest
                {
                    client_sn = txtTerminalSN.Text.Trim(),
                    client_name = txtTerminalName.Text.Trim(),
                    device_id = txtDeviceId.Text.Trim(),
                    code = txtPaymentCode.Text.Trim()
                };
                // The required inputs are checked in the order code, device id, terminal SN,
                // terminal name, and the first empty one ends the method with its own message.
                if (request.code.IsEmpty())
                {
                    MessageBox.Show(StringResources.gwx(1031558550));
                    return;
                }
                if (request.device_id.IsEmpty())
                {
                    MessageBox.Show(StringResources.gwx(1031558269));
                    return;
                }
                if (request.client_sn.IsEmpty())
                {
                    MessageBox.Show(StringResources.gwx(1031558242));
                    return;
                }
                if (request.client_name.IsEmpty())
                {
                    MessageBox.Show(StringResources.gwx(1031558219));
                    return;
                }

                // The response is logged as JSON before it is inspected.
                var result = SydaDor.BLL.WoSaiPayUtil.Activate(request);
                LogHelper.Debug(StringResources.gwx(1031558192) + result.ToJson());
                // This is a null check: a null response shows a message and returns without
                // saving.
                if (result is object)
                {
                    // When the looked-up error entry is absent, the returned API SN and secret
                    // fill their text boxes. Otherwise the message from another response entry is
                    // shown and nothing is saved.
                    if (result[StringResources.gwx(1031558179)] == null)
                    {
                        var paymentApiSN = result[StringResources.gwx(1031558162)].ToString();
                        var paymentApiSecret = result[StringResources.gwx(1031558148)].ToString();
                        txtApiSN.Text = paymentApiSN;
                        txtApiSecret.Text = paymentApiSecret;
                        LogHelper.Debug(StringResources.gwx(1031558377) + paymentApiSN);
                    }
                    else
                    {
                        MessageBox.Show(StringResources.gwx(1031558323) + result[StringResources.gwx(1031558306)].ToString());
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(StringResources.gwx(1031558294));
                    return;
                }

                // The values are saved from the text boxes as they stand, untrimmed; the two
                // credentials are the ones just returned by the service.
                options.PaymentApiSN = txtApiSN.Text;
                options.PaymentApiSecret = txtApiSecret.Text;
                options.PaymentCode = txtPaymentCode.Text;
                options.PaymentDeviceId = txtDeviceId.Text;
                options.PaymentTerminalSN = txtTerminalSN.Text;
                options.PaymentTerminalName = txtTerminalName.Text;
                // Marking the terminal as activated makes the early return at the top of this
                // method apply to every later activation attempt.
                options.PaymentActivate = true;
                OptionsHelper.SaveAllOptions(options);
                MessageBox.Show(StringResources.gwx(1031558003));
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringResources.gwx(1031557984), ex);
                // After logging, the exception is rethrown to the caller of this click handler
                // instead of being shown here.
                throw;
            }
        }

        private void CheckInTerminal(object sender, EventArgs e)
        {
            // LastCheckIn holds the date of the last check-in as a formatted string; a match with
            // today's date in the same format means a check-in was already done today.
            if (options.LastCheckIn.Equals(DateTime.Now.ToString(StringResources.gwx(1031713358))))
            {
                // On a repeat check-in the same day, it runs only if the user answers Yes; the
                // return keeps it from running a second time below.
                if (MessageBox.Show(StringResources.gwx(1031557961), StringResources.gwx(1031557930), MessageBoxButtons.YesNo) == DialogResult.Yes) DoCheckIn();
                return;
            }

            DoCheckIn();
        }

        private void DoCheckIn()
        {
            // PayHelper.CheckIn reports success as a bool, and this method shows one of two
            // messages accordingly.
            if (Weighing.BLL.Payment.PayHelper.CheckIn())
            {
                MessageBox.Show(StringResources.gwx(1031557917));
                return;
            }

            MessageBox.Show(StringResources.gwx(1031557898));
        }

        /// <summary>
        /// 统一路径分隔符为 / 并以 / 结尾
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PathTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }

            // Trimming happens before the comparison with the current text, so leading or trailing
            // spaces alone cause a rewrite.
            string text = textBox.Text.Trim();
            // Backslashes are replaced only when the text contains the looked-up marker string.
            if (text.Contains(StringResources.gwx(1031712368)))
            {
                text = text.Replace('\\', '/');
            }

            // Empty text stays empty, so a cleared box does not end up holding only a separator.
            if (text.Length > 0)
            {
                if (!text[text.Length - 1].Equals('/'))
                {
                    text += StringResources.gwx(1031732293);
                }
            }

            // Setting Text raises TextChanged again. This equality guard ends that second pass,
            // because already normalized text is left unchanged. Setting Text puts the caret at the
            // start, so it is put back where the user was typing.
            if (!text.Equals(textBox.Text))
            {
                int caret = textBox.SelectionStart;
                textBox.Text = text;
                textBox.SelectionStart = Math.Min(caret, text.Length);
            }
        }
        /// <summary>
        /// 初始化客户化设置
        /// </summary>
        private void LoadCustomizers()
        {
            // When the customizer DLL file is missing, no list is loaded and the label only
            // reports the missing file.
            if (File.Exists(Customize.CustomizerBase.CustomizeDll))
            {
                // Customer keys become a Name-to-Key dictionary; ToDictionary throws if two
                // entries share a Name.
                var customizers = CustomizerBase.LoadCustomerKeys()
                                                .ToDictionary(p => p.Name, p => p.Key);
                if (customizers.Any())
                    cmbCustomizer.SetDataSouce(customizers, true);
                else
                    lblCustomizeInfo.Text = StringResources.gwx(1031558135) + CustomizerBase.CustomizeDll;

                // Selects the saved key, using an empty string when none has been saved; this
                // happens even when the list is empty.
                cmbCustomizer.SelectedValue = options.CustomizerKey ?? string.Empty;
            }
            else
            {
                // The label shows the DLL path followed by the looked-up message text.
                lblCustomizeInfo.Text = CustomizerBase.CustomizeDll + StringResources.gwx(1031767582);
            }
        }

        private void btnCustomizeSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selection, nothing is loaded; a null customizer from LoadCustomizer is
                // also skipped through the null-conditional call.
                string name = cmbCustomizer.SelectedValue?.ToString();
                if (!string.IsNullOrWhiteSpace(name))
                {
                    var customizer = CustomizerBase.LoadCustomizer(name);
                    customizer?.ShowSettingDialog();
                }
            }
            catch (Exception ex)
            {
                // Load or dialog errors are shown in a message box that is given a 5000 timeout
                // argument.
                TimeoutMessageBox.Show(StringResources.gwx(1031558114) + ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
            }
        }

        private void cmbCustomizer_SelectedIndexChanged(object sender, EventArgs e)
        {
            var name = cmbCustomizer.SelectedValue?.ToString();
            // The settings button, which starts hidden, is shown only while a non-blank key is
            // selected.
            btnCustomizeSetting.Visible = !string.IsNullOrWhiteSpace(name);
        }

        private void btnSaveCustomize_Click(object sender, EventArgs e)
        {
            // A missing selection is stored as an empty string, which means no customizer.
            options.CustomizerKey = cmbCustomizer.SelectedValue?.ToString() ?? string.Empty;
            // Saves only the customizer option by name; its bool result picks the success or
            // failure text shown at the end.
            string str = OptionsHelper.SaveOption(StringResources.gwx(1031558093)) ? StringResources.gwx(1031709243) : StringResources.gwx(1031558065);
            // An empty key clears the main window's active customizer if it has one. A key
            // different from the active customizer's key, or any key when none is active, clears
            // and then re-creates it. An unchanged key leaves the main window as it is.
            if (string.IsNullOrWhiteSpace(options.CustomizerKey))
            {
                // 关闭客户化
                if (this.mainForm.GetCustomizer() != null)
                    this.mainForm.ClearCustomizer();
            }
            else if (this.mainForm.GetCustomizer()?.CustomizerKey != options.CustomizerKey)
            {
                // 启用新客户化
                this.mainForm.ClearCustomizer();
                this.mainForm.InitCustomizer();
            }

            TimeoutMessageBox.Show(str, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 5000);
        }
        private void LoadLaneVarieties()
        {
            try
            {
                // On any failure, the exception message is shown and the list stays unbound, but
                // loading the form continues.
                var data = presetInfoBll.GetList();
                cmbLaneVariety.DataSource = data;
                // The display and value member names come from string lookups and must match
                // properties of the listed items.
                cmbLaneVariety.DisplayMember = StringResources.gwx(1031704834);
                cmbLaneVariety.ValueMember = StringResources.gwx(1031727382);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds the four tab pages with their table layouts and wires the handlers. The four
        /// folder buttons share btnSelectFolder_Click and the four path boxes share
        /// PathTextBox_TextChanged. The customizer settings button starts hidden, and the database
        /// type list offers two entries. Several designer texts set here are replaced in Load by
        /// translations.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StationSettingsForm));

            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.tableLayoutSystem = new System.Windows.Forms.TableLayoutPanel();
            this.lblStationName = new System.Windows.Forms.Label();
            this.txtLaneNum = new System.Windows.Forms.TextBox();
            this.btnVideoPath = new System.Windows.Forms.Button();
            this.txtStationName = new System.Windows.Forms.TextBox();
            this.btnPicturePath = new System.Windows.Forms.Button();
            this.lblLaneNum = new System.Windows.Forms.Label();
            this.txtVideoPath = new System.Windows.Forms.TextBox();
            this.txtStationSite = new System.Windows.Forms.TextBox();
            this.lblVideoPath = new System.Windows.Forms.Label();
            this.lblStationId = new System.Windows.Forms.Label();
            this.txtStationId = new System.Windows.Forms.TextBox();
            this.txtPicturePath = new System.Windows.Forms.TextBox();
            this.lblStationSite = new System.Windows.Forms.Label();
            this.lblPicturePath = new System.Windows.Forms.Label();
            this.btnSaveSystem = new System.Windows.Forms.Button();
            this.lblEFPicturePath = new System.Windows.Forms.Label();
            this.txtEFPicturePath = new System.Windows.Forms.TextBox();
            this.btnEFPicturePath = new System.Windows.Forms.Button();
            this.lblEFVideoPath = new System.Windows.Forms.Label();
            this.txtEFVideoPath = new System.Windows.Forms.TextBox();
            this.btnEFVideoPath = new System.Windows.Forms.Button();
            this.tabPageOverload = new System.Windows.Forms.TabPage();
            this.tableLayoutOverload = new System.Windows.Forms.TableLayoutPanel();
            this.lblDbIp = new System.Windows.Forms.Label();
            this.btnSaveDb = new System.Windows.Forms.Button();
            this.btnTestDbConnection = new System.Windows.Forms.Button();
            this.txtDbIp = new System.Windows.Forms.TextBox();
            this.lblDbName = new System.Windows.Forms.Label();
            this.txtDbPassword = new System.Windows.Forms.TextBox();
            this.txtDbName = new System.Windows.Forms.TextBox();
            this.lblDbPassword = new System.Windows.Forms.Label();
            this.lblDbUser = new System.Windows.Forms.Label();
            this.txtDbUser = new System.Windows.Forms.TextBox();
            this.lblDbType = new System.Windows.Forms.Label();
            this.cmbDbType = new System.Windows.Forms.ComboBox();
            this.tabPagePayment = new System.Windows.Forms.TabPage();
            this.tableLayoutPayment = new System.Windows.Forms.TableLayoutPanel();
            this.btnActivate = new System.Windows.Forms.Button();
            this.txtDeviceId = new System.Windows.Forms.TextBox();
            this.lblDeviceId = new System.Windows.Forms.Label();
            this.txtTerminalName = new System.Windows.Forms.TextBox();
            this.lblTerminalName = new System.Windows.Forms.Label();
            this.lblPaymentCode = new System.Windows.Forms.Label();
            this.txtPaymentCode = new System.Windows.Forms.TextBox();
            this.lblApiSecret = new System.Windows.Forms.Label();
            this.txtApiSecret = new System.Windows.Forms.TextBox();
            this.lblApiSN = new System.Windows.Forms.Label();
            this.txtApiSN = new System.Windows.Forms.TextBox();
            this.btnSavePayment = new System.Windows.Forms.Button();
            this.lblTerminalSN = new System.Windows.Forms.Label();
            this.txtTerminalSN = new System.Windows.Forms.TextBox();
            this.lblYuan = new System.Windows.Forms.Label();
            this.txtMinPaymentAmount = new System.Windows.Forms.TextBox();
            this.btnCheckIn = new System.Windows.Forms.Button();
            this.lblMinPaymentAmount = new System.Windows.Forms.Label();
            this.txtPaymentPrice = new System.Windows.Forms.TextBox();
            this.chkPaymentEnabled = new System.Windows.Forms.CheckBox();
            this.tabPageCustomize = new System.Windows.Forms.TabPage();
            this.tableLayoutCustomize = new System.Windows.Forms.TableLayoutPanel();
            this.lblCustomizer = new System.Windows.Forms.Label();
            this.cmbCustomizer = new System.Windows.Forms.ComboBox();
            this.btnSaveCustomize = new System.Windows.Forms.Button();
            this.btnCustomizeSetting = new System.Windows.Forms.Button();
            this.lblCustomizeInfo = new System.Windows.Forms.Label();
            this.lblLaneVariety = new System.Windows.Forms.Label();
            this.cmbLaneVariety = new System.Windows.Forms.ComboBox();
            this.tabControl.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.tableLayoutSystem.SuspendLayout();
            this.tabPageOverload.SuspendLayout();
            this.tableLayoutOverload.SuspendLayout();
            this.tabPagePayment.SuspendLayout();
            this.tableLayoutPayment.SuspendLayout();
            this.tabPageCustomize.SuspendLayout();
            this.tableLayoutCustomize.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageSystem);
            this.tabControl.Controls.Add(this.tabPageOverload);
            this.tabControl.Controls.Add(this.tabPagePayment);
            this.tabControl.Controls.Add(this.tabPageCustomize);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl1";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(532, 491);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.tabPageSystem.Controls.Add(this.tableLayoutSystem);
            this.tabPageSystem.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystem.Name = "tabPage1";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Size = new System.Drawing.Size(524, 465);
            this.tabPageSystem.TabIndex = 0;
            this.tabPageSystem.Text = "系统";
            // 
            // tableLayoutSystem
            // 
            this.tableLayoutSystem.ColumnCount = 3;
            this.tableLayoutSystem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutSystem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutSystem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutSystem.Controls.Add(this.lblStationName, 0, 0);
            this.tableLayoutSystem.Controls.Add(this.txtLaneNum, 1, 3);
            this.tableLayoutSystem.Controls.Add(this.txtStationName, 1, 0);
            this.tableLayoutSystem.Controls.Add(this.lblLaneNum, 0, 3);
            this.tableLayoutSystem.Controls.Add(this.txtStationSite, 1, 2);
            this.tableLayoutSystem.Controls.Add(this.lblStationId, 0, 1);
            this.tableLayoutSystem.Controls.Add(this.txtStationId, 1, 1);
            this.tableLayoutSystem.Controls.Add(this.lblStationSite, 0, 2);
            this.tableLayoutSystem.Controls.Add(this.btnSaveSystem, 1, 10);
            this.tableLayoutSystem.Controls.Add(this.lblEFVideoPath, 0, 8);
            this.tableLayoutSystem.Controls.Add(this.txtEFVideoPath, 1, 8);
            this.tableLayoutSystem.Controls.Add(this.btnEFVideoPath, 2, 8);
            this.tableLayoutSystem.Controls.Add(this.btnEFPicturePath, 2, 7);
            this.tableLayoutSystem.Controls.Add(this.lblEFPicturePath, 0, 7);
            this.tableLayoutSystem.Controls.Add(this.txtEFPicturePath, 1, 7);
            this.tableLayoutSystem.Controls.Add(this.btnVideoPath, 2, 6);
            this.tableLayoutSystem.Controls.Add(this.txtVideoPath, 1, 6);
            this.tableLayoutSystem.Controls.Add(this.lblVideoPath, 0, 6);
            this.tableLayoutSystem.Controls.Add(this.lblPicturePath, 0, 5);
            this.tableLayoutSystem.Controls.Add(this.txtPicturePath, 1, 5);
            this.tableLayoutSystem.Controls.Add(this.btnPicturePath, 2, 5);
            this.tableLayoutSystem.Controls.Add(this.lblLaneVariety, 0, 4);
            this.tableLayoutSystem.Controls.Add(this.cmbLaneVariety, 1, 4);
            this.tableLayoutSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutSystem.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutSystem.Name = "tableLayoutPanel1";
            this.tableLayoutSystem.RowCount = 12;
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.695652F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.695652F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.695652F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.695652F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.695652F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.695652F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.695652F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.695652F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.695652F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.695652F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.695652F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.347826F));
            this.tableLayoutSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutSystem.Size = new System.Drawing.Size(518, 459);
            this.tableLayoutSystem.TabIndex = 18;
            // 
            // lblStationName
            // 
            this.lblStationName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStationName.AutoSize = true;
            this.lblStationName.BackColor = System.Drawing.Color.Transparent;
            this.lblStationName.ForeColor = System.Drawing.Color.White;
            this.lblStationName.Location = new System.Drawing.Point(79, 13);
            this.lblStationName.Name = "label1";
            this.lblStationName.Size = new System.Drawing.Size(53, 12);
            this.lblStationName.TabIndex = 0;
            this.lblStationName.Text = "站点名称";
            // 
            // txtLaneNum
            // 
            this.txtLaneNum.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtLaneNum.Location = new System.Drawing.Point(138, 126);
            this.txtLaneNum.Name = "LaneNum";
            this.txtLaneNum.Size = new System.Drawing.Size(309, 21);
            this.txtLaneNum.TabIndex = 17;
            // 
            // btnVideoPath
            // 
            this.btnVideoPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnVideoPath.Location = new System.Drawing.Point(450, 243);
            this.btnVideoPath.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnVideoPath.Name = "btnVideosPathSetting";
            this.btnVideoPath.Size = new System.Drawing.Size(33, 21);
            this.btnVideoPath.TabIndex = 12;
            this.btnVideoPath.Text = "选择";
            this.btnVideoPath.UseVisualStyleBackColor = true;
            this.btnVideoPath.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // txtStationName
            // 
            this.txtStationName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtStationName.Location = new System.Drawing.Point(138, 9);
            this.txtStationName.Name = "plcStationName";
            this.txtStationName.Size = new System.Drawing.Size(309, 21);
            this.txtStationName.TabIndex = 2;
            // 
            // btnPicturePath
            // 
            this.btnPicturePath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPicturePath.Location = new System.Drawing.Point(450, 204);
            this.btnPicturePath.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnPicturePath.Name = "Button2";
            this.btnPicturePath.Size = new System.Drawing.Size(33, 21);
            this.btnPicturePath.TabIndex = 11;
            this.btnPicturePath.Text = "选择";
            this.btnPicturePath.UseVisualStyleBackColor = true;
            this.btnPicturePath.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // lblLaneNum
            // 
            this.lblLaneNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLaneNum.AutoSize = true;
            this.lblLaneNum.BackColor = System.Drawing.Color.Transparent;
            this.lblLaneNum.ForeColor = System.Drawing.Color.White;
            this.lblLaneNum.Location = new System.Drawing.Point(79, 130);
            this.lblLaneNum.Name = "Label12";
            this.lblLaneNum.Size = new System.Drawing.Size(53, 12);
            this.lblLaneNum.TabIndex = 15;
            this.lblLaneNum.Text = "车道编号";
            // 
            // txtVideoPath
            // 
            this.txtVideoPath.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtVideoPath.Location = new System.Drawing.Point(138, 243);
            this.txtVideoPath.Name = "videoPath";
            this.txtVideoPath.Size = new System.Drawing.Size(309, 21);
            this.txtVideoPath.TabIndex = 8;
            this.txtVideoPath.TextChanged += new System.EventHandler(this.PathTextBox_TextChanged);
            // 
            // txtStationSite
            // 
            this.txtStationSite.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtStationSite.Location = new System.Drawing.Point(138, 87);
            this.txtStationSite.Name = "StationSite";
            this.txtStationSite.Size = new System.Drawing.Size(309, 21);
            this.txtStationSite.TabIndex = 16;
            // 
            // lblVideoPath
            // 
            this.lblVideoPath.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVideoPath.AutoSize = true;
            this.lblVideoPath.BackColor = System.Drawing.Color.Transparent;
            this.lblVideoPath.ForeColor = System.Drawing.Color.White;
            this.lblVideoPath.Location = new System.Drawing.Point(55, 247);
            this.lblVideoPath.Name = "Label10";
            this.lblVideoPath.Size = new System.Drawing.Size(77, 12);
            this.lblVideoPath.TabIndex = 6;
            this.lblVideoPath.Text = "车辆视频路径";
            // 
            // lblStationId
            // 
            this.lblStationId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStationId.AutoSize = true;
            this.lblStationId.BackColor = System.Drawing.Color.Transparent;
            this.lblStationId.ForeColor = System.Drawing.Color.White;
            this.lblStationId.Location = new System.Drawing.Point(67, 52);
            this.lblStationId.Name = "Label3";
            this.lblStationId.Size = new System.Drawing.Size(65, 12);
            this.lblStationId.TabIndex = 1;
            this.lblStationId.Text = "站点识别号";
            // 
            // txtStationId
            // 
            this.txtStationId.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtStationId.Location = new System.Drawing.Point(138, 48);
            this.txtStationId.Name = "StationId";
            this.txtStationId.Size = new System.Drawing.Size(309, 21);
            this.txtStationId.TabIndex = 3;
            // 
            // txtPicturePath
            // 
            this.txtPicturePath.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPicturePath.Location = new System.Drawing.Point(138, 204);
            this.txtPicturePath.Name = "photoPath";
            this.txtPicturePath.Size = new System.Drawing.Size(309, 21);
            this.txtPicturePath.TabIndex = 7;
            this.txtPicturePath.TextChanged += new System.EventHandler(this.PathTextBox_TextChanged);
            // 
            // lblStationSite
            // 
            this.lblStationSite.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStationSite.AutoSize = true;
            this.lblStationSite.BackColor = System.Drawing.Color.Transparent;
            this.lblStationSite.ForeColor = System.Drawing.Color.White;
            this.lblStationSite.Location = new System.Drawing.Point(67, 91);
            this.lblStationSite.Name = "Label11";
            this.lblStationSite.Size = new System.Drawing.Size(65, 12);
            this.lblStationSite.TabIndex = 14;
            this.lblStationSite.Text = "站点位置：";
            // 
            // lblPicturePath
            // 
            this.lblPicturePath.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPicturePath.AutoSize = true;
            this.lblPicturePath.BackColor = System.Drawing.Color.Transparent;
            this.lblPicturePath.ForeColor = System.Drawing.Color.White;
            this.lblPicturePath.Location = new System.Drawing.Point(55, 208);
            this.lblPicturePath.Name = "Label9";
            this.lblPicturePath.Size = new System.Drawing.Size(77, 12);
            this.lblPicturePath.TabIndex = 5;
            this.lblPicturePath.Text = "车辆图片路径";
            // 
            // btnSaveSystem
            // 
            this.btnSaveSystem.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSaveSystem.Location = new System.Drawing.Point(372, 393);
            this.btnSaveSystem.Name = "Button6";
            this.btnSaveSystem.Size = new System.Drawing.Size(75, 33);
            this.btnSaveSystem.TabIndex = 4;
            this.btnSaveSystem.Text = "保存";
            this.btnSaveSystem.UseVisualStyleBackColor = true;
            this.btnSaveSystem.Click += new System.EventHandler(this.btnSaveSystem_Click);
            // 
            // lblEFPicturePath
            // 
            this.lblEFPicturePath.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEFPicturePath.AutoSize = true;
            this.lblEFPicturePath.BackColor = System.Drawing.Color.Transparent;
            this.lblEFPicturePath.ForeColor = System.Drawing.Color.White;
            this.lblEFPicturePath.Location = new System.Drawing.Point(31, 286);
            this.lblEFPicturePath.Name = "Label6";
            this.lblEFPicturePath.Size = new System.Drawing.Size(101, 12);
            this.lblEFPicturePath.TabIndex = 18;
            this.lblEFPicturePath.Text = "春节修改图片路径";
            // 
            // txtEFPicturePath
            // 
            this.txtEFPicturePath.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtEFPicturePath.Location = new System.Drawing.Point(138, 282);
            this.txtEFPicturePath.Name = "IvecPicPath";
            this.txtEFPicturePath.Size = new System.Drawing.Size(309, 21);
            this.txtEFPicturePath.TabIndex = 20;
            this.txtEFPicturePath.TextChanged += new System.EventHandler(this.PathTextBox_TextChanged);
            // 
            // btnEFPicturePath
            // 
            this.btnEFPicturePath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEFPicturePath.Location = new System.Drawing.Point(450, 282);
            this.btnEFPicturePath.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnEFPicturePath.Name = "btnSIVecPic";
            this.btnEFPicturePath.Size = new System.Drawing.Size(33, 21);
            this.btnEFPicturePath.TabIndex = 22;
            this.btnEFPicturePath.Text = "选择";
            this.btnEFPicturePath.UseVisualStyleBackColor = true;
            this.btnEFPicturePath.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // lblEFVideoPath
            // 
            this.lblEFVideoPath.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEFVideoPath.AutoSize = true;
            this.lblEFVideoPath.BackColor = System.Drawing.Color.Transparent;
            this.lblEFVideoPath.ForeColor = System.Drawing.Color.White;
            this.lblEFVideoPath.Location = new System.Drawing.Point(31, 325);
            this.lblEFVideoPath.Name = "Label5";
            this.lblEFVideoPath.Size = new System.Drawing.Size(101, 12);
            this.lblEFVideoPath.TabIndex = 19;
            this.lblEFVideoPath.Text = "春节修改视频路径";
            // 
            // txtEFVideoPath
            // 
            this.txtEFVideoPath.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtEFVideoPath.Location = new System.Drawing.Point(138, 321);
            this.txtEFVideoPath.Name = "IvecVideoPath";
            this.txtEFVideoPath.Size = new System.Drawing.Size(309, 21);
            this.txtEFVideoPath.TabIndex = 21;
            this.txtEFVideoPath.TextChanged += new System.EventHandler(this.PathTextBox_TextChanged);
            // 
            // btnEFVideoPath
            // 
            this.btnEFVideoPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEFVideoPath.Location = new System.Drawing.Point(450, 321);
            this.btnEFVideoPath.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnEFVideoPath.Name = "btnSIVecVideo";
            this.btnEFVideoPath.Size = new System.Drawing.Size(33, 21);
            this.btnEFVideoPath.TabIndex = 23;
            this.btnEFVideoPath.Text = "选择";
            this.btnEFVideoPath.UseVisualStyleBackColor = true;
            this.btnEFVideoPath.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // tabPageOverload
            // 
            this.tabPageOverload.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.tabPageOverload.Controls.Add(this.tableLayoutOverload);
            this.tabPageOverload.Location = new System.Drawing.Point(4, 22);
            this.tabPageOverload.Name = "tabPage2";
            this.tabPageOverload.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOverload.Size = new System.Drawing.Size(524, 465);
            this.tabPageOverload.TabIndex = 1;
            this.tabPageOverload.Text = "超限限载";
            // 
            // tableLayoutOverload
            // 
            this.tableLayoutOverload.ColumnCount = 2;
            this.tableLayoutOverload.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutOverload.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutOverload.Controls.Add(this.lblDbIp, 0, 1);
            this.tableLayoutOverload.Controls.Add(this.btnSaveDb, 1, 6);
            this.tableLayoutOverload.Controls.Add(this.btnTestDbConnection, 0, 6);
            this.tableLayoutOverload.Controls.Add(this.txtDbIp, 1, 1);
            this.tableLayoutOverload.Controls.Add(this.lblDbName, 0, 2);
            this.tableLayoutOverload.Controls.Add(this.txtDbPassword, 1, 4);
            this.tableLayoutOverload.Controls.Add(this.txtDbName, 1, 2);
            this.tableLayoutOverload.Controls.Add(this.lblDbPassword, 0, 4);
            this.tableLayoutOverload.Controls.Add(this.lblDbUser, 0, 3);
            this.tableLayoutOverload.Controls.Add(this.txtDbUser, 1, 3);
            this.tableLayoutOverload.Controls.Add(this.lblDbType, 0, 0);
            this.tableLayoutOverload.Controls.Add(this.cmbDbType, 1, 0);
            this.tableLayoutOverload.Location = new System.Drawing.Point(8, 17);
            this.tableLayoutOverload.Name = "tableLayoutPanel3";
            this.tableLayoutOverload.RowCount = 7;
            this.tableLayoutOverload.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutOverload.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutOverload.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutOverload.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutOverload.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutOverload.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutOverload.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableLayoutOverload.Size = new System.Drawing.Size(405, 316);
            this.tableLayoutOverload.TabIndex = 51;
            // 
            // lblDbIp
            // 
            this.lblDbIp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDbIp.AutoSize = true;
            this.lblDbIp.ForeColor = System.Drawing.Color.White;
            this.lblDbIp.Location = new System.Drawing.Point(146, 61);
            this.lblDbIp.Name = "label8";
            this.lblDbIp.Size = new System.Drawing.Size(53, 12);
            this.lblDbIp.TabIndex = 41;
            this.lblDbIp.Text = "数据库IP";
            // 
            // btnSaveDb
            // 
            this.btnSaveDb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSaveDb.Location = new System.Drawing.Point(251, 273);
            this.btnSaveDb.Name = "button2";
            this.btnSaveDb.Size = new System.Drawing.Size(105, 39);
            this.btnSaveDb.TabIndex = 49;
            this.btnSaveDb.Text = "保存";
            this.btnSaveDb.UseVisualStyleBackColor = true;
            this.btnSaveDb.Click += new System.EventHandler(this.btnSaveDb_Click);
            // 
            // btnTestDbConnection
            // 
            this.btnTestDbConnection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTestDbConnection.Location = new System.Drawing.Point(92, 273);
            this.btnTestDbConnection.Name = "tbtnTestDbCon";
            this.btnTestDbConnection.Size = new System.Drawing.Size(107, 39);
            this.btnTestDbConnection.TabIndex = 50;
            this.btnTestDbConnection.Text = "测试数据库连接";
            this.btnTestDbConnection.UseVisualStyleBackColor = true;
            this.btnTestDbConnection.Click += new System.EventHandler(this.btnTestDbConnection_Click);
            // 
            // txtDbIp
            // 
            this.txtDbIp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDbIp.Location = new System.Drawing.Point(205, 57);
            this.txtDbIp.Name = "textBox5";
            this.txtDbIp.Size = new System.Drawing.Size(197, 21);
            this.txtDbIp.TabIndex = 42;
            // 
            // lblDbName
            // 
            this.lblDbName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDbName.AutoSize = true;
            this.lblDbName.ForeColor = System.Drawing.Color.White;
            this.lblDbName.Location = new System.Drawing.Point(134, 106);
            this.lblDbName.Name = "label7";
            this.lblDbName.Size = new System.Drawing.Size(65, 12);
            this.lblDbName.TabIndex = 43;
            this.lblDbName.Text = "数据库实例";
            // 
            // txtDbPassword
            // 
            this.txtDbPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDbPassword.Location = new System.Drawing.Point(205, 192);
            this.txtDbPassword.Name = "textBox4";
            this.txtDbPassword.PasswordChar = '●';
            this.txtDbPassword.Size = new System.Drawing.Size(197, 21);
            this.txtDbPassword.TabIndex = 48;
            // 
            // txtDbName
            // 
            this.txtDbName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDbName.Location = new System.Drawing.Point(205, 102);
            this.txtDbName.Name = "textBox3";
            this.txtDbName.Size = new System.Drawing.Size(197, 21);
            this.txtDbName.TabIndex = 44;
            // 
            // lblDbPassword
            // 
            this.lblDbPassword.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDbPassword.AutoSize = true;
            this.lblDbPassword.ForeColor = System.Drawing.Color.White;
            this.lblDbPassword.Location = new System.Drawing.Point(134, 196);
            this.lblDbPassword.Name = "label6";
            this.lblDbPassword.Size = new System.Drawing.Size(65, 12);
            this.lblDbPassword.TabIndex = 47;
            this.lblDbPassword.Text = "数据库密码";
            // 
            // lblDbUser
            // 
            this.lblDbUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDbUser.AutoSize = true;
            this.lblDbUser.ForeColor = System.Drawing.Color.White;
            this.lblDbUser.Location = new System.Drawing.Point(134, 151);
            this.lblDbUser.Name = "label5";
            this.lblDbUser.Size = new System.Drawing.Size(65, 12);
            this.lblDbUser.TabIndex = 45;
            this.lblDbUser.Text = "数据库用户";
            // 
            // txtDbUser
            // 
            this.txtDbUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDbUser.Location = new System.Drawing.Point(205, 147);
            this.txtDbUser.Name = "textBox1";
            this.txtDbUser.Size = new System.Drawing.Size(197, 21);
            this.txtDbUser.TabIndex = 46;
            // 
            // lblDbType
            // 
            this.lblDbType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDbType.AutoSize = true;
            this.lblDbType.ForeColor = System.Drawing.Color.White;
            this.lblDbType.Location = new System.Drawing.Point(134, 16);
            this.lblDbType.Name = "label13";
            this.lblDbType.Size = new System.Drawing.Size(65, 12);
            this.lblDbType.TabIndex = 51;
            this.lblDbType.Text = "数据库类型";
            // 
            // cmbDbType
            // 
            this.cmbDbType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbDbType.FormattingEnabled = true;
            this.cmbDbType.Items.AddRange(new object[] {
            "SQLServer",
            "MySQL"});
            this.cmbDbType.Location = new System.Drawing.Point(205, 12);
            this.cmbDbType.Name = "comboBox2";
            this.cmbDbType.Size = new System.Drawing.Size(121, 20);
            this.cmbDbType.TabIndex = 52;
            // 
            // tabPagePayment
            // 
            this.tabPagePayment.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.tabPagePayment.Controls.Add(this.tableLayoutPayment);
            this.tabPagePayment.Controls.Add(this.lblYuan);
            this.tabPagePayment.Controls.Add(this.txtMinPaymentAmount);
            this.tabPagePayment.Controls.Add(this.btnCheckIn);
            this.tabPagePayment.Controls.Add(this.lblMinPaymentAmount);
            this.tabPagePayment.Controls.Add(this.txtPaymentPrice);
            this.tabPagePayment.Controls.Add(this.chkPaymentEnabled);
            this.tabPagePayment.Location = new System.Drawing.Point(4, 22);
            this.tabPagePayment.Name = "tabPage3";
            this.tabPagePayment.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePayment.Size = new System.Drawing.Size(524, 465);
            this.tabPagePayment.TabIndex = 2;
            this.tabPagePayment.Text = "支付";
            // 
            // tableLayoutPayment
            // 
            this.tableLayoutPayment.ColumnCount = 2;
            this.tableLayoutPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPayment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.56757F));
            this.tableLayoutPayment.Controls.Add(this.btnActivate, 0, 7);
            this.tableLayoutPayment.Controls.Add(this.txtDeviceId, 1, 1);
            this.tableLayoutPayment.Controls.Add(this.lblDeviceId, 0, 1);
            this.tableLayoutPayment.Controls.Add(this.txtTerminalName, 1, 3);
            this.tableLayoutPayment.Controls.Add(this.lblTerminalName, 0, 3);
            this.tableLayoutPayment.Controls.Add(this.lblPaymentCode, 0, 0);
            this.tableLayoutPayment.Controls.Add(this.txtPaymentCode, 1, 0);
            this.tableLayoutPayment.Controls.Add(this.lblApiSecret, 0, 4);
            this.tableLayoutPayment.Controls.Add(this.txtApiSecret, 1, 4);
            this.tableLayoutPayment.Controls.Add(this.lblApiSN, 0, 5);
            this.tableLayoutPayment.Controls.Add(this.txtApiSN, 1, 5);
            this.tableLayoutPayment.Controls.Add(this.btnSavePayment, 1, 7);
            this.tableLayoutPayment.Controls.Add(this.lblTerminalSN, 0, 2);
            this.tableLayoutPayment.Controls.Add(this.txtTerminalSN, 1, 2);
            this.tableLayoutPayment.Location = new System.Drawing.Point(10, 72);
            this.tableLayoutPayment.Name = "TableLayoutPanel2";
            this.tableLayoutPayment.RowCount = 8;
            this.tableLayoutPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.7533F));
            this.tableLayoutPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.38326F));
            this.tableLayoutPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.3348F));
            this.tableLayoutPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPayment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPayment.Size = new System.Drawing.Size(360, 358);
            this.tableLayoutPayment.TabIndex = 176;
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(3, 313);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(105, 36);
            this.btnActivate.TabIndex = 177;
            this.btnActivate.Text = "激活";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.ActivateTerminal);
            // 
            // txtDeviceId
            // 
            this.txtDeviceId.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDeviceId.Location = new System.Drawing.Point(114, 58);
            this.txtDeviceId.Name = "txtDeviceId";
            this.txtDeviceId.Size = new System.Drawing.Size(243, 21);
            this.txtDeviceId.TabIndex = 180;
            // 
            // lblDeviceId
            // 
            this.lblDeviceId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeviceId.AutoSize = true;
            this.lblDeviceId.ForeColor = System.Drawing.Color.White;
            this.lblDeviceId.Location = new System.Drawing.Point(67, 63);
            this.lblDeviceId.Name = "lblDeviceId";
            this.lblDeviceId.Size = new System.Drawing.Size(41, 12);
            this.lblDeviceId.TabIndex = 179;
            this.lblDeviceId.Text = "设备号";
            // 
            // txtTerminalName
            // 
            this.txtTerminalName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTerminalName.Location = new System.Drawing.Point(114, 146);
            this.txtTerminalName.Name = "txtTerminalName";
            this.txtTerminalName.Size = new System.Drawing.Size(243, 21);
            this.txtTerminalName.TabIndex = 178;
            // 
            // lblTerminalName
            // 
            this.lblTerminalName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTerminalName.AutoSize = true;
            this.lblTerminalName.ForeColor = System.Drawing.Color.White;
            this.lblTerminalName.Location = new System.Drawing.Point(55, 151);
            this.lblTerminalName.Name = "lblTerminalName";
            this.lblTerminalName.Size = new System.Drawing.Size(53, 12);
            this.lblTerminalName.TabIndex = 177;
            this.lblTerminalName.Text = "终端名称";
            // 
            // lblPaymentCode
            // 
            this.lblPaymentCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPaymentCode.AutoSize = true;
            this.lblPaymentCode.ForeColor = System.Drawing.Color.White;
            this.lblPaymentCode.Location = new System.Drawing.Point(67, 16);
            this.lblPaymentCode.Name = "label1";
            this.lblPaymentCode.Size = new System.Drawing.Size(41, 12);
            this.lblPaymentCode.TabIndex = 47;
            this.lblPaymentCode.Text = "司机码";
            // 
            // txtPaymentCode
            // 
            this.txtPaymentCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPaymentCode.Location = new System.Drawing.Point(114, 12);
            this.txtPaymentCode.Name = "txtPaymentCode";
            this.txtPaymentCode.Size = new System.Drawing.Size(243, 21);
            this.txtPaymentCode.TabIndex = 48;
            // 
            // lblApiSecret
            // 
            this.lblApiSecret.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiSecret.AutoSize = true;
            this.lblApiSecret.ForeColor = System.Drawing.Color.White;
            this.lblApiSecret.Location = new System.Drawing.Point(37, 203);
            this.lblApiSecret.Name = "lblAppSecret";
            this.lblApiSecret.Size = new System.Drawing.Size(71, 12);
            this.lblApiSecret.TabIndex = 49;
            this.lblApiSecret.Text = "平台密钥Token";
            // 
            // txtApiSecret
            // 
            this.txtApiSecret.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtApiSecret.Location = new System.Drawing.Point(114, 198);
            this.txtApiSecret.Name = "txtApiSecret";
            this.txtApiSecret.PasswordChar = '●';
            this.txtApiSecret.Size = new System.Drawing.Size(243, 21);
            this.txtApiSecret.TabIndex = 50;
            // 
            // lblApiSN
            // 
            this.lblApiSN.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblApiSN.AutoSize = true;
            this.lblApiSN.ForeColor = System.Drawing.Color.White;
            this.lblApiSN.Location = new System.Drawing.Point(37, 255);
            this.lblApiSN.Name = "lblApiSecret";
            this.lblApiSN.Size = new System.Drawing.Size(71, 12);
            this.lblApiSN.TabIndex = 51;
            this.lblApiSN.Text = "平台通讯密钥";
            // 
            // txtApiSN
            // 
            this.txtApiSN.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtApiSN.Location = new System.Drawing.Point(114, 251);
            this.txtApiSN.Name = "txtApiSN";
            this.txtApiSN.PasswordChar = '●';
            this.txtApiSN.Size = new System.Drawing.Size(243, 21);
            this.txtApiSN.TabIndex = 52;
            // 
            // btnSavePayment
            // 
            this.btnSavePayment.Location = new System.Drawing.Point(114, 313);
            this.btnSavePayment.Name = "btnSave";
            this.btnSavePayment.Size = new System.Drawing.Size(105, 36);
            this.btnSavePayment.TabIndex = 175;
            this.btnSavePayment.Text = "保存";
            this.btnSavePayment.UseVisualStyleBackColor = true;
            this.btnSavePayment.Click += new System.EventHandler(this.btnSavePayment_Click);
            // 
            // lblTerminalSN
            // 
            this.lblTerminalSN.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTerminalSN.AutoSize = true;
            this.lblTerminalSN.ForeColor = System.Drawing.Color.White;
            this.lblTerminalSN.Location = new System.Drawing.Point(55, 108);
            this.lblTerminalSN.Name = "lblTerminalSN";
            this.lblTerminalSN.Size = new System.Drawing.Size(53, 12);
            this.lblTerminalSN.TabIndex = 179;
            this.lblTerminalSN.Text = "终端编号";
            // 
            // txtTerminalSN
            // 
            this.txtTerminalSN.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTerminalSN.Location = new System.Drawing.Point(114, 104);
            this.txtTerminalSN.Name = "txtTerminalSN";
            this.txtTerminalSN.Size = new System.Drawing.Size(243, 21);
            this.txtTerminalSN.TabIndex = 180;
            // 
            // lblYuan
            // 
            this.lblYuan.AutoSize = true;
            this.lblYuan.ForeColor = System.Drawing.Color.White;
            this.lblYuan.Location = new System.Drawing.Point(353, 34);
            this.lblYuan.Name = "label4";
            this.lblYuan.Size = new System.Drawing.Size(17, 12);
            this.lblYuan.TabIndex = 174;
            this.lblYuan.Text = "（元）";
            // 
            // txtMinPaymentAmount
            // 
            this.txtMinPaymentAmount.Location = new System.Drawing.Point(293, 28);
            this.txtMinPaymentAmount.Name = "txtMinPaymentAmount";
            this.txtMinPaymentAmount.Size = new System.Drawing.Size(55, 21);
            this.txtMinPaymentAmount.TabIndex = 173;
            // 
            // btnCheckIn
            // 
            this.btnCheckIn.Location = new System.Drawing.Point(381, 72);
            this.btnCheckIn.Name = "btnCheckIn";
            this.btnCheckIn.Size = new System.Drawing.Size(105, 36);
            this.btnCheckIn.TabIndex = 176;
            this.btnCheckIn.Text = "签到";
            this.btnCheckIn.UseVisualStyleBackColor = true;
            this.btnCheckIn.Click += new System.EventHandler(this.CheckInTerminal);
            // 
            // lblMinPaymentAmount
            // 
            this.lblMinPaymentAmount.AutoSize = true;
            this.lblMinPaymentAmount.ForeColor = System.Drawing.Color.White;
            this.lblMinPaymentAmount.Location = new System.Drawing.Point(210, 34);
            this.lblMinPaymentAmount.Name = "label3";
            this.lblMinPaymentAmount.Size = new System.Drawing.Size(77, 12);
            this.lblMinPaymentAmount.TabIndex = 172;
            this.lblMinPaymentAmount.Text = "最低金额(元):";
            // 
            // txtPaymentPrice
            // 
            this.txtPaymentPrice.Location = new System.Drawing.Point(150, 28);
            this.txtPaymentPrice.Name = "txtPaymentAmount";
            this.txtPaymentPrice.Size = new System.Drawing.Size(54, 21);
            this.txtPaymentPrice.TabIndex = 171;
            // 
            // chkPaymentEnabled
            // 
            this.chkPaymentEnabled.AutoSize = true;
            this.chkPaymentEnabled.ForeColor = System.Drawing.Color.White;
            this.chkPaymentEnabled.Location = new System.Drawing.Point(10, 33);
            this.chkPaymentEnabled.Name = "chkPaymentEnabled";
            this.chkPaymentEnabled.Size = new System.Drawing.Size(144, 16);
            this.chkPaymentEnabled.TabIndex = 169;
            this.chkPaymentEnabled.Text = "启用支付，每次计费（元）";
            this.chkPaymentEnabled.UseVisualStyleBackColor = true;
            // 
            // tabPageCustomize
            // 
            this.tabPageCustomize.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.tabPageCustomize.Controls.Add(this.tableLayoutCustomize);
            this.tabPageCustomize.Location = new System.Drawing.Point(4, 22);
            this.tabPageCustomize.Name = "tabPage9";
            this.tabPageCustomize.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCustomize.Size = new System.Drawing.Size(524, 465);
            this.tabPageCustomize.TabIndex = 3;
            this.tabPageCustomize.Text = "自定义";
            // 
            // tableLayoutCustomize
            // 
            this.tableLayoutCustomize.ColumnCount = 2;
            this.tableLayoutCustomize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.20077F));
            this.tableLayoutCustomize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.79923F));
            this.tableLayoutCustomize.Controls.Add(this.lblCustomizer, 0, 1);
            this.tableLayoutCustomize.Controls.Add(this.cmbCustomizer, 1, 1);
            this.tableLayoutCustomize.Controls.Add(this.btnSaveCustomize, 1, 7);
            this.tableLayoutCustomize.Controls.Add(this.btnCustomizeSetting, 1, 2);
            this.tableLayoutCustomize.Controls.Add(this.lblCustomizeInfo, 1, 3);
            this.tableLayoutCustomize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutCustomize.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutCustomize.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutCustomize.Name = "tableLayoutPanel1";
            this.tableLayoutCustomize.RowCount = 11;
            this.tableLayoutCustomize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutCustomize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutCustomize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutCustomize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutCustomize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutCustomize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutCustomize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutCustomize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutCustomize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutCustomize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutCustomize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutCustomize.Size = new System.Drawing.Size(518, 459);
            this.tableLayoutCustomize.TabIndex = 0;
            // 
            // lblCustomizer
            // 
            this.lblCustomizer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomizer.AutoSize = true;
            this.lblCustomizer.ForeColor = System.Drawing.Color.White;
            this.lblCustomizer.Location = new System.Drawing.Point(58, 54);
            this.lblCustomizer.Name = "label";
            this.lblCustomizer.Size = new System.Drawing.Size(53, 12);
            this.lblCustomizer.TabIndex = 0;
            this.lblCustomizer.Text = "客户化DLL";
            // 
            // cmbCustomizer
            // 
            this.cmbCustomizer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbCustomizer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomizer.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.cmbCustomizer.FormattingEnabled = true;
            this.cmbCustomizer.Location = new System.Drawing.Point(117, 48);
            this.cmbCustomizer.Name = "comboBox1";
            this.cmbCustomizer.Size = new System.Drawing.Size(340, 24);
            this.cmbCustomizer.TabIndex = 3;
            this.cmbCustomizer.SelectedIndexChanged += new System.EventHandler(this.cmbCustomizer_SelectedIndexChanged);
            // 
            // btnSaveCustomize
            // 
            this.btnSaveCustomize.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSaveCustomize.Location = new System.Drawing.Point(260, 283);
            this.btnSaveCustomize.Name = "button1";
            this.btnSaveCustomize.Size = new System.Drawing.Size(111, 34);
            this.btnSaveCustomize.TabIndex = 4;
            this.btnSaveCustomize.Text = "保存";
            this.btnSaveCustomize.UseVisualStyleBackColor = true;
            this.btnSaveCustomize.Click += new System.EventHandler(this.btnSaveCustomize_Click);
            // 
            // btnCustomizeSetting
            // 
            this.btnCustomizeSetting.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCustomizeSetting.Location = new System.Drawing.Point(117, 83);
            this.btnCustomizeSetting.Name = "button3";
            this.btnCustomizeSetting.Size = new System.Drawing.Size(111, 34);
            this.btnCustomizeSetting.TabIndex = 5;
            this.btnCustomizeSetting.Text = "客户化设置";
            this.btnCustomizeSetting.UseVisualStyleBackColor = true;
            this.btnCustomizeSetting.Visible = false;
            this.btnCustomizeSetting.Click += new System.EventHandler(this.btnCustomizeSetting_Click);
            // 
            // lblCustomizeInfo
            // 
            this.lblCustomizeInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCustomizeInfo.AutoSize = true;
            this.lblCustomizeInfo.ForeColor = System.Drawing.Color.White;
            this.lblCustomizeInfo.Location = new System.Drawing.Point(117, 134);
            this.lblCustomizeInfo.Name = "label12";
            this.lblCustomizeInfo.Size = new System.Drawing.Size(41, 12);
            this.lblCustomizeInfo.TabIndex = 6;
            this.lblCustomizeInfo.Text = "label12";
            // 
            // lblLaneVariety
            // 
            this.lblLaneVariety.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLaneVariety.AutoSize = true;
            this.lblLaneVariety.BackColor = System.Drawing.Color.Transparent;
            this.lblLaneVariety.ForeColor = System.Drawing.Color.White;
            this.lblLaneVariety.Location = new System.Drawing.Point(79, 169);
            this.lblLaneVariety.Name = "label11";
            this.lblLaneVariety.Size = new System.Drawing.Size(53, 12);
            this.lblLaneVariety.TabIndex = 24;
            this.lblLaneVariety.Text = "车辆品种";
            // 
            // cmbLaneVariety
            // 
            this.cmbLaneVariety.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbLaneVariety.FormattingEnabled = true;
            this.cmbLaneVariety.Location = new System.Drawing.Point(138, 165);
            this.cmbLaneVariety.Name = "PlcSiteName";
            this.cmbLaneVariety.Size = new System.Drawing.Size(309, 20);
            this.cmbLaneVariety.TabIndex = 25;
            // 
            // StationSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0, 9, 40);
            this.ClientSize = new System.Drawing.Size(532, 491);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.gwx(1031702691))));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form9";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.StationSettingsForm_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageSystem.ResumeLayout(false);
            this.tableLayoutSystem.ResumeLayout(false);
            this.tableLayoutSystem.PerformLayout();
            this.tabPageOverload.ResumeLayout(false);
            this.tableLayoutOverload.ResumeLayout(false);
            this.tableLayoutOverload.PerformLayout();
            this.tabPagePayment.ResumeLayout(false);
            this.tabPagePayment.PerformLayout();
            this.tableLayoutPayment.ResumeLayout(false);
            this.tableLayoutPayment.PerformLayout();
            this.tabPageCustomize.ResumeLayout(false);
            this.tableLayoutCustomize.ResumeLayout(false);
            this.tableLayoutCustomize.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
