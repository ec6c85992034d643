/*
 * A Windows Forms window that sets up and runs a copy of table rows from the application's own
 * database into a chosen target database. Connection fields come from a saved configuration keyed
 * by side and database type, and each save rewrites that whole configuration as indented JSON at
 * localCfgPath. Connecting a side builds a SugarHelper, which is kept in a one-entry dictionary
 * keyed "server:database"; the source connection also fills the table checkbox list. Starting a
 * sync copies the checked tables into configInfo, then starts worker tasks that match source rows
 * to target rows by primary key, insert missing rows and update changed ones. A second task polls
 * IsLoop and cancels the current token once the loop is cleared.
 */
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;
using Weighing.Sugar;

/// <summary>
/// 数据库同步配置窗体
/// </summary>
public sealed partial class DatabaseSyncForm : Form
{
    /// <summary>
    /// Shared by the table checkbox hover and click handlers; it is created in the constructor
    /// after InitializeComponent.
    /// </summary>
    private ToolTip tip1;
    /// <summary>
    /// 源数据库助手
    /// </summary>
    private Dictionary<string, SugarHelper> sourceSugarHelper;
    /// <summary>
    /// 目标数据库助手
    /// </summary>
    private Dictionary<string, SugarHelper> targetSugarHelper;
    private IContainer components;
    private GroupBox grpSource;
    private Label lblSourceType;
    private ComboBox cmbSource;
    private Label lblServer;
    private TextBox txtPassConnect;
    private Label lblPassword;
    private TextBox txtUserIDConnect;
    private Label lblUserId;
    private TextBox txtDbConnect;
    private Label lblDbName;
    private TextBox txtSergerConnect;
    private Button btnCheckConnect;
    private GroupBox grpUseSync;
    private CheckBox cbxUseDataSync;
    private Button btnSync;
    private GroupBox grpTarget;
    private Button btnCheckConnect2;
    private TextBox txtPassword2;
    private Label lblPassword2;
    private TextBox txtUserId2;
    private Label lblUserId2;
    private TextBox txtPassConnect2;
    private Label lblDbName2;
    private TextBox txtUserIDConnect2;
    private Label lblServer2;
    private ComboBox cmbTarget;
    private Label lblTargetType;
    private GroupBox grpTables;
    private GroupBox grpTableMode;
    private RadioButton rdbInclude;
    private RadioButton rdbIgnore;
    private Panel panelTbls;
    private Panel pnlLoacl;
    private Panel pnlLoacl1;
    private Panel pnlDb;
    private TextBox txtDbPath;
    private Label lblDbPath;
    private Button btnBrowsePath;
    private Panel pnlDb1;
    private Button btnBrowsePath2;
    private Label lblDbPath2;
    private TextBox txtDbPath2;
    private TextBox txtLog;
    private Label lblConnect;
    private Label lblConnect2;
    private Button btnStopSync;
    private CheckBox cbxIsBackgroundSync;
    private GroupBox grpBackgroundSync;
    private DateTimePicker dtpOpertionDate;
    private Label lblDate;
    private Label lblInterval;
    private Label lblMinutes;
    private TextBox txtIntervalMin;
    private Button btnSaveSetting;
    private GroupBox grpOperation;
    /// <summary>
    /// Set by StartBackgroundSync before any task starts and cleared only by btnStopSync_Click.
    /// stopSync polls it, and Update reads it to choose the final log text.
    /// </summary>
    private bool IsLoop;
    /// <summary>
    /// Loaded in the constructor and filled from the form before each run and each save. The worker
    /// thread reads its table lists, so they must be set before StartBackgroundSync.
    /// </summary>
    private DbSyncConfig configInfo = new DbSyncConfig();
    /// <summary>
    /// Saved connections keyed like "Source:MySql". SetConnectionInfo reads from it, and
    /// SaveConnectionInfo writes to it and serializes every entry.
    /// </summary>
    private Dictionary<string, DbSyncConnectionConfig> connectionConfigs = new Dictionary<string, DbSyncConnectionConfig>();
    private readonly WeighingMainForm application = Application.OpenForms["IndexForm"] as WeighingMainForm;
    /// <summary>
    /// The file that SaveConnectionInfo and UpdateBackgroundSyncDate overwrite with the serialized
    /// configInfo.
    /// </summary>
    private string localCfgPath = StringResources.gwx(1031720700);
    /// <summary>
    /// Receives the final outcome trace of each run.
    /// </summary>
    private NLog.Logger logger = NLog.LogManager.GetLogger("COMMlog");
    /// <summary>
    /// Receives connection failures and per-table errors such as missing tables or missing primary
    /// keys.
    /// </summary>
    private NLog.Logger logger2 = NLog.LogManager.GetLogger("Tcplog");
    /// <summary>
    /// Starts true so the first Sync click can proceed. btnSycn_Click refuses to start while it is
    /// false.
    /// </summary>
    private bool IsStopped = true;
    /// <summary>
    /// Replaced at each run start and again for each table task. Stop and stopSync cancel whichever
    /// source the field holds at that moment.
    /// </summary>
    CancellationTokenSource cts = new CancellationTokenSource();
    /// <summary>
    /// 构造方法
    /// </summary>
    public DatabaseSyncForm()
    {
        // Worker threads write to txtLog and to checkboxes directly. This setting turns off the
        // cross-thread check that would otherwise throw.
        CheckForIllegalCrossThreadCalls = false;
        // Every control must exist before the lines below read or set them.
        InitializeComponent();
        tip1 = new ToolTip();
        configInfo = DbSyncManager.GetInstance().LoadConfig();
        // Without a saved list the dictionary stays empty, so SetConnectionInfo finds no entry and
        // clears the fields.
        if (configInfo.DbSyncConnectionConfigList != null)
        {
            connectionConfigs = DbSyncManager.GetInstance().BuildConnectionConfigs();
        }

        cbxIsBackgroundSync.Checked = configInfo.IsBackgroundSync;
        // MinValue and MaxValue count as "never set" and show the current time instead.
        dtpOpertionDate.Value = configInfo.BackgroundSyncDate == DateTime.MinValue || configInfo.BackgroundSyncDate == DateTime.MaxValue ? DateTime.Now : configInfo.BackgroundSyncDate;
        // Zero, the default of an unsaved config, is shown as 5 minutes.
        txtIntervalMin.Text = configInfo.SyncIntervalMinutes == 0 ? "5" : configInfo.SyncIntervalMinutes.ToString();

        // Selecting an item fires the combo's SelectedIndexChanged handler, which switches the
        // server and file panels and loads the saved fields for that side and type.
        cmbSource.SelectedItem = "MySQL";
        cmbTarget.SelectedItem = "MySQL";
        SetConnectionInfo("Source", DbType.MySql);
        var dbType = DbType.MySql;
        // The key has the form "Target:Sqlite". It is matched by lowercase substring, so
        // "target:sqlite" contains "sqlite" and picks SQLite. Setting Text on the drop-down list
        // selects the matching item and fires the target handler.
        if (configInfo.TargetDatabaeTypeKey != null)
        {
            if (configInfo.TargetDatabaeTypeKey.ToLower().Contains(DbType.SqlServer.ToString().ToLower())) { dbType = DbType.SqlServer; cmbTarget.Text = "SQL Server"; }
            else if (configInfo.TargetDatabaeTypeKey.ToLower().Contains(DbType.Sqlite.ToString().ToLower())) { dbType = DbType.Sqlite; cmbTarget.Text = "SQLite"; }
            else if (configInfo.TargetDatabaeTypeKey.ToLower().Contains(DbType.MySql.ToString().ToLower())) { cmbTarget.Text = "MySQL"; dbType = DbType.MySql; }
        }

        // Reloads the target fields for the type found above. With no saved key this is MySql.
        SetConnectionInfo("Target", dbType);

        // Runs last so the source fields always show the application's own database, overwriting
        // the saved source values, and are then locked.
        SetDatabaseTypeConnect();

        this.KeyDown += DatabaseSyncForm_KeyDown;
    }
    private void SetDatabaseTypeConnect()
    {
        // A DatabaseType outside these three cases leaves the source combo as it was.
        switch (DatabaseHelper.DbType)
        {
            case DatabaseType.Sqlite:
                cmbSource.SelectedItem = "SQLite";
                break;
            case DatabaseType.SqlServer:
                cmbSource.SelectedItem = "SQL Server";
                break;
            case DatabaseType.MySql:
                cmbSource.SelectedItem = "MySQL";
                break;
        }
        // These writes come after the combo change, whose handler loaded the saved source fields.
        // Overwriting them here makes the live database settings win.
        txtSergerConnect.Text = DatabaseHelper.DatabaseURL;
        txtDbConnect.Text = DatabaseHelper.DatabaseName;
        txtUserIDConnect.Text = DatabaseHelper.DatabaseUser;
        txtPassConnect.Text = DatabaseHelper.DatabasePassword;
        txtDbPath.Text = DatabaseHelper.DatabasePath;

        // With the combo disabled and the boxes read-only, the source can only be the
        // application's own database.
        cmbSource.Enabled = false;
        txtSergerConnect.ReadOnly = true;
        txtDbConnect.ReadOnly = true;
        txtUserIDConnect.ReadOnly = true;
        txtPassConnect.ReadOnly = true;
        txtDbPath.ReadOnly = true;
    }
    /// <summary>
    /// Closing by the window's close command stops the sync unless background sync is checked, so a
    /// background run can continue after the form is closed.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
        // Standard Win32 values for the system-command message and its close command.
        int WM_SYSCOMMAND = 0x112;
        int SC_CLOSE = 0xF060;
        if (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE && !cbxIsBackgroundSync.Checked)
        {
            // The stop handler ignores its arguments, so null sender and args are enough.
            btnStopSync_Click(null, null);
        }
        base.WndProc(ref m);
    }
    private void btnCheckConnect_Click(object sender, EventArgs e)
    {
        // Spaces are removed so "SQL Server" becomes "SQLServer" before EnumHelper turns the text
        // into a DbType.
        DbType type = EnumHelper.GetEnumModel<DbType>(cmbSource.SelectedItem.ToString().Replace(" ", ""));
        // This handler only saves the fields to the configuration file; it opens no connection.
        SaveConnectionInfo("Source", type);
        MessageBox.Show("数据库连接成功");
    }

    private void btnCheckConnect2_Click(object sender, EventArgs e)
    {
        DbType type = EnumHelper.GetEnumModel<DbType>(cmbTarget.SelectedItem.ToString().Replace(" ", ""));
        SaveConnectionInfo("Target", type);
        MessageBox.Show("数据库连接成功");
    }

    private void btnSycn_Click(object sender, EventArgs e)
    {
        // Each helper dictionary holds a single entry, so ElementAt(0) is that entry. It throws if
        // the other side has not connected yet.
        KeyValuePair<string, SugarHelper> source = sourceSugarHelper.ElementAt(0);
        // Built by btnConnect_Click as "server:database", for example "localhost:weigh".
        string sourceName = source.Key;
        KeyValuePair<string, SugarHelper> target = targetSugarHelper.ElementAt(0);
        string targetName = target.Key;
        // Keys are "server:database", so two connections to the same server and database are
        // refused.
        if (sourceName == targetName) { MessageBox.Show("同一种数据库同一个数据库中表数据不能进行同步"); return; }

        // Re-enabled by btnStopSync_Click or by a later successful connect. If no table is
        // checked, nothing starts and the button stays disabled.
        btnSync.Enabled = false;
        // With "0" or an empty box the interval becomes 1, while the box itself is reset to "5".
        int intervalMinutes = ConvertHelper.GetInt(txtIntervalMin.Text);
        if (intervalMinutes < 1) { intervalMinutes = 1; txtIntervalMin.Text = "5"; }
        source = sourceSugarHelper.ElementAt(0);
        // When the fields no longer match the connected key, the current settings are saved. The
        // helper itself is not rebuilt.
        if (source.Key != txtSergerConnect.Text + ":" + txtDbConnect.Text)
        {
            // Saves the source fields, which also shows the success message box.
            this.btnCheckConnect_Click(null, null);
        }

        target = targetSugarHelper.ElementAt(0);
        // The target key is built from txtUserIDConnect2 (server) and txtPassConnect2 (database
        // name), the same way btnConnect2_Click built it.
        if (target.Key != txtUserIDConnect2.Text + ":" + txtPassConnect2.Text)
        {
            this.btnCheckConnect2_Click(null, null);
        }

        // Cleared before the busy check, so a refused start leaves only the busy message in the
        // log.
        txtLog.Text = string.Empty;
        // This keeps a second sync from starting while one is looping or has not been marked
        // stopped.
        if (IsLoop || !IsStopped)
        {
            saveLog(StringResources.gwx(1031720259));
            return;
        }

        List<string> checkedTable = new List<string>();
        foreach (var control in panelTbls.Controls)
        {
            CheckBox cb = control as CheckBox;
            // The select-all checkbox lives in the same panel, so it is excluded by name.
            if (cb != null && cb.Checked && cb.Name != StringResources.gwx(1031720210)) { checkedTable.Add(cb.Text); }
        }
        // An empty selection starts nothing and leaves configInfo unchanged.
        if (checkedTable.Count > 0)
        {
            // Stays disabled for the run. Update re-enables it when background sync is off, and
            // Stop always does.
            cbxIsBackgroundSync.Enabled = false;
            // The same checked list becomes the include list or the ignore list, depending on the
            // radio button. The other list is set to empty.
            configInfo.IncludeTable = rdbInclude.Checked ? checkedTable : new List<string>();
            configInfo.IgnoreTable = rdbIgnore.Checked ? checkedTable : new List<string>();
            configInfo.IsBackgroundSync = cbxIsBackgroundSync.Checked;
            // When background sync is unchecked, the date and interval keep their previous values.
            configInfo.BackgroundSyncDate = cbxIsBackgroundSync.Checked ? dtpOpertionDate.Value : configInfo.BackgroundSyncDate;
            configInfo.SyncIntervalMinutes = cbxIsBackgroundSync.Checked ? intervalMinutes : configInfo.SyncIntervalMinutes;
            // Update loops over this list. It is always non-empty when set from here.
            configInfo.BackgroundSyncTable = checkedTable;

            // configInfo is changed only in memory here; nothing is written to the file.
            StartBackgroundSync(source.Value, target.Value);
        }
    }
    private void btnStopSync_Click(object sender, EventArgs e)
    {
        // Clearing the flag lets stopSync leave its polling loop, and it then cancels the token as
        // well.
        IsLoop = false;
        // A token passed to Task.Factory.StartNew only keeps a task from starting. Table tasks
        // that are already running go on to completion.
        cts.Cancel();
        bool isCancelRequsted = cts.IsCancellationRequested;
        // IsStopped becomes true because Cancel has just been called on this source.
        IsStopped = isCancelRequsted;

        cbxIsBackgroundSync.Enabled = true;
        btnSync.Enabled = true;
    }

    private void rdbTbls_CheckedChanged(object sender, EventArgs e)
    {
        // The sender is the select-all box, and its parent is panelTbls, which holds every table
        // box.
        CheckBox ckbx = sender as CheckBox;
        selectionTable(ckbx.Parent, ckbx.Checked);
    }
    private void selectionTable(Control parent, bool isChecked)
    {
        foreach (Control control in parent.Controls)
        {
            // This includes the select-all box itself. Setting Checked to the value it already has
            // raises no further CheckedChanged, so there is no recursion.
            if (control is CheckBox) { ((CheckBox)control).Checked = isChecked; }
        }
    }
    private void cmbOldDbType_SelectedIndexChanged2(object sender, EventArgs e)
    {
        ComboBox combo = sender as ComboBox;
        IsShowItem(combo, pnlLoacl, pnlDb);
        SetConnectionInfo("Source", EnumHelper.GetEnumModel<DbType>(combo.SelectedItem.ToString().Replace(" ", "")));
    }
    private void cmbOldDbType2_SelectedIndexChanged2(object sender, EventArgs e)
    {
        ComboBox combo = sender as ComboBox;
        IsShowItem(combo, pnlLoacl1, pnlDb1);
        SetConnectionInfo("Target", EnumHelper.GetEnumModel<DbType>(combo.SelectedItem.ToString().Replace(" ", "")));
    }

    private void IsShowItem(ComboBox combo, Control local, Control db)
    {
        // Example: "SQLite" hides the server panel and shows the file-path panel. "SQL Server",
        // "MySQL" or no selection show the server fields.
        bool isShow = true;
        switch (combo.SelectedItem as string)
        {
            case "SQL Server": { break; }
            case "SQLite": { isShow = false; }; break;
            case "MySQL": { break; }
        }
        local.Visible = isShow;
        db.Visible = !isShow;
    }
    private void btnBrowsePath2_Click(object sender, EventArgs e)
    {
        SelectedFile(txtDbPath);
    }
    private void btnBrowsePath3_Click(object sender, EventArgs e)
    {
        SelectedFile(txtDbPath2);
    }
    /// <summary>
    /// 打开文件对话框
    /// </summary>
    /// <param name="path"></param>
    private void SelectedFile(TextBox path)
    {
        using (OpenFileDialog openFileDialog = new OpenFileDialog())
        {
            // Cancelling the dialog leaves the box text unchanged.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                path.Text = openFileDialog.FileName;
            }
        }
    }
    /// <summary>
    /// 加载数据库中所有表
    /// </summary>
    /// <param name="sugarHelper"></param>
    private void AddTblList(SugarHelper sugarHelper)
    {
        // Only the source helper is asked for names, so the list shows source tables.
        List<string> tblList = GetTableNames(sugarHelper);
        // Removes the previous connection's boxes before the new list is built.
        panelTbls.Controls.Clear();
        // Starts checked, like every table box below it, so all tables are selected by default.
        CheckBox cbxAllTbl = new CheckBox { Name = StringResources.gwx(1031720210), Text = "全选/反选", Location = new Point(16, 0), AutoSize = true, Enabled = true, Checked = true };
        cbxAllTbl.CheckedChanged += rdbTbls_CheckedChanged;
        panelTbls.Controls.Add(cbxAllTbl);
        for (int i = 0; i < tblList.Count; i++)
        {
            // Boxes are stacked 22 px apart, with row 0 taken by select-all. Table index 2 sits at
            // y = 66.
            CheckBox cbx = new CheckBox { Name = tblList[i], Text = tblList[i], Tag = i, Location = new Point(30, (i + 1) * 22), AutoSize = true, Enabled = true, Checked = true };
            // Click also shows the tooltip, so a box shows its name when clicked as well as on
            // hover.
            cbx.Click += cbx_MouseEnter;
            cbx.MouseEnter += cbx_MouseEnter;
            cbx.MouseLeave += cbx_MouseLeave;
            panelTbls.Controls.Add(cbx);
        }
    }
    /// <summary>
    /// 鼠标放到checkbox上的冒泡提示
    /// </summary>
    private void cbx_MouseEnter(object sender, EventArgs e)
    {
        CheckBox _sender = (CheckBox)sender;
        tip1.Show(_sender.Text, _sender);//指定所在位置显示ToolTip信息
        tip1.Active = true;//获取或设置是否绘制ToolTip，为true时绘制    
    }

    private void btnConnect_Click(object sender, EventArgs e)
    {
        string type = cmbSource.SelectedItem.ToString().Replace(" ", "");
        // The type string is the combo text without spaces. The path box is passed along with the
        // server fields for file-based databases.
        SugarHelper sugarHelper = DbSyncManager.GetInstance().CreateHelperFromParts(type, txtSergerConnect.Text, txtDbConnect.Text, txtUserIDConnect.Text, txtPassConnect.Text, txtDbPath.Text);
        // On failure the source helper, the Sync button and the table list are all reset, so no
        // old table list can be synced.
        if (!sugarHelper.ConnectStatus)
        {
            MessageBox.Show("数据库连接不成功");
            sourceSugarHelper = null;
            btnSync.Enabled = false;
            panelTbls.Controls.Clear();
            return;
        }

        sourceSugarHelper = new Dictionary<string, SugarHelper> { { $"{txtSergerConnect.Text}:{txtDbConnect.Text}", sugarHelper } };
        MessageBox.Show("数据库连接成功");
        // Sync becomes available only once both sides have connected successfully.
        if (sourceSugarHelper != null && targetSugarHelper != null) { btnSync.Enabled = true; }

        // Rebuilt on every successful source connect, which re-checks all tables.
        AddTblList(sugarHelper);
    }
    /// <summary>
    /// 连接目标数据库做同步用
    /// </summary>
    private void btnConnect2_Click(object sender, EventArgs e)
    {
        string type = cmbTarget.SelectedItem.ToString().Replace(" ", "");
        // Argument order maps txtUserIDConnect2 to server, txtPassConnect2 to database name,
        // txtUserId2 to user and txtPassword2 to password.
        SugarHelper sugarHelper = DbSyncManager.GetInstance().CreateHelperFromParts(type, txtUserIDConnect2.Text, txtPassConnect2.Text, txtUserId2.Text, txtPassword2.Text, txtDbPath2.Text);

        if (!sugarHelper.ConnectStatus)
        {
            MessageBox.Show("数据库连接不成功");
            // A failed target connect leaves the source table list in place but disables Sync.
            targetSugarHelper = null;
            btnSync.Enabled = false;
            return;
        }

        targetSugarHelper = new Dictionary<string, SugarHelper> { { $"{txtUserIDConnect2.Text}:{txtPassConnect2.Text}", sugarHelper } };
        MessageBox.Show("数据库连接成功");
        if (sourceSugarHelper != null && targetSugarHelper != null) { btnSync.Enabled = true; }
    }

    private void textBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Setting KeyChar to '\0' discards the key, so spaces never reach the box.
        if (e.KeyChar == 32) e.KeyChar = '\0';
        // A leading minus sign is allowed only in an empty box.
        if (e.KeyChar == 45 && ((System.Windows.Forms.TextBox)sender).Text.Length == 0) return;
        // Control keys below 32, such as Backspace (8), skip the check and keep working.
        if (e.KeyChar > 32)
        {
            try
            {
                // A key is kept only if the resulting text still parses as a number. A space is
                // turned into nothing.
                double.Parse(((System.Windows.Forms.TextBox)sender).Text + e.KeyChar.ToString());
            }
            catch
            {
                e.KeyChar = '\0';
            }
        }
    }

    private void cbxIsBackgroundSync_CheckedChanged(object sender, EventArgs e)
    {
        // The save button is also wired to this handler. Saving re-saves the target settings and
        // then re-initialises the sync manager.
        OptionsHelper.Options.IsBackgroundSync = cbxIsBackgroundSync.Checked;
        // Persists the option named by the resource key through OptionsHelper, separately from the
        // JSON file this form writes.
        OptionsHelper.SaveOption(new string[] { StringResources.gwx(1031720417) });

        // The sender is ignored, so this simply saves the target fields and rewrites the
        // configuration file.
        btnCheckConnect2_Click(sender, e);

        // Runs after the file write above.
        DbSyncManager.GetInstance().Initialize();
    }

    /// <summary>
    /// 鼠标移开checkbox上的冒泡提示
    /// </summary>
    private void cbx_MouseLeave(object sender, EventArgs e)
    {
        CheckBox _sender = (CheckBox)sender;
        tip1.Show(string.Empty, _sender);//指定所在位置显示ToolTip信息
        tip1.Active = false;//获取或设置是否绘制ToolTip，为false时不绘制    
    }

    private void DatabaseSyncForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (Keys.Escape == e.KeyCode)
        {
            // Escape closes the form without the system close command, so WndProc does not stop a
            // running sync on this path.
            Close();
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Only components created through the designer container are disposed here; controls are
        // disposed by the base Form.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and places every control. The link labels lblConnect and lblConnect2 open the
    /// connections, and the two check buttons save settings. btnBrowsePath fills txtDbPath and
    /// btnBrowsePath2 fills txtDbPath2. The file panels start hidden, Sync starts disabled, and the
    /// data-sync box starts checked and disabled. btnSaveSetting is wired to
    /// cbxIsBackgroundSync_CheckedChanged, while the checkbox itself has no CheckedChanged handler.
    /// The interval box takes at most 5 characters and is filtered by textBox_KeyPress.
    /// </summary>
    private void InitializeComponent()
    {
        grpSource = new GroupBox();
        lblConnect = new Label();
        pnlDb = new Panel();
        btnBrowsePath = new Button();
        lblDbPath = new Label();
        txtDbPath = new TextBox();
        pnlLoacl = new Panel();
        txtSergerConnect = new TextBox();
        txtPassConnect = new TextBox();
        lblServer = new Label();
        lblPassword = new Label();
        lblDbName = new Label();
        txtUserIDConnect = new TextBox();
        txtDbConnect = new TextBox();
        lblUserId = new Label();
        btnCheckConnect = new Button();
        cmbSource = new ComboBox();
        lblSourceType = new Label();
        grpUseSync = new GroupBox();
        cbxUseDataSync = new CheckBox();
        btnSync = new Button();
        grpTarget = new GroupBox();
        lblConnect2 = new Label();
        pnlDb1 = new Panel();
        btnBrowsePath2 = new Button();
        lblDbPath2 = new Label();
        txtDbPath2 = new TextBox();
        pnlLoacl1 = new Panel();
        lblServer2 = new Label();
        txtPassword2 = new TextBox();
        txtUserIDConnect2 = new TextBox();
        lblPassword2 = new Label();
        lblDbName2 = new Label();
        txtUserId2 = new TextBox();
        txtPassConnect2 = new TextBox();
        lblUserId2 = new Label();
        btnCheckConnect2 = new Button();
        cmbTarget = new ComboBox();
        lblTargetType = new Label();
        grpTables = new GroupBox();
        panelTbls = new Panel();
        grpTableMode = new GroupBox();
        rdbIgnore = new RadioButton();
        rdbInclude = new RadioButton();
        txtLog = new TextBox();
        btnStopSync = new Button();
        cbxIsBackgroundSync = new CheckBox();
        grpBackgroundSync = new GroupBox();
        lblMinutes = new Label();
        txtIntervalMin = new TextBox();
        lblInterval = new Label();
        lblDate = new Label();
        dtpOpertionDate = new DateTimePicker();
        grpOperation = new GroupBox();
        btnSaveSetting = new Button();
        grpSource.SuspendLayout();
        pnlDb.SuspendLayout();
        pnlLoacl.SuspendLayout();
        grpUseSync.SuspendLayout();
        grpTarget.SuspendLayout();
        pnlDb1.SuspendLayout();
        pnlLoacl1.SuspendLayout();
        grpTables.SuspendLayout();
        grpTableMode.SuspendLayout();
        grpBackgroundSync.SuspendLayout();
        grpOperation.SuspendLayout();
        SuspendLayout();
        // grpSource
        grpSource.Controls.Add(lblConnect);
        grpSource.Controls.Add(pnlDb);
        grpSource.Controls.Add(pnlLoacl);
        grpSource.Controls.Add(btnCheckConnect);
        grpSource.Controls.Add(cmbSource);
        grpSource.Controls.Add(lblSourceType);
        grpSource.Location = new Point(12, 12);
        grpSource.Name = StringResources.gwx(1031720406);
        grpSource.Size = new Size(317, 214);
        grpSource.TabIndex = 2;
        grpSource.TabStop = false;
        grpSource.Text = StringResources.gwx(1031720377);
        // lblConnect
        lblConnect.AutoSize = true;
        lblConnect.Cursor = Cursors.Hand;
        lblConnect.Font = new Font(StringResources.gwx(1031706560), 9F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
        lblConnect.ForeColor = SystemColors.Highlight;
        lblConnect.Location = new Point(9, 192);
        lblConnect.Name = StringResources.gwx(1031720372);
        lblConnect.Size = new Size(57, 12);
        lblConnect.TabIndex = 37;
        lblConnect.Text = StringResources.gwx(1031720341);
        lblConnect.Click += new EventHandler(btnConnect_Click);
        // pnlDb
        pnlDb.Controls.Add(btnBrowsePath);
        pnlDb.Controls.Add(lblDbPath);
        pnlDb.Controls.Add(txtDbPath);
        pnlDb.Location = new Point(3, 40);
        pnlDb.Name = StringResources.gwx(1031720322);
        pnlDb.Size = new Size(311, 143);
        pnlDb.TabIndex = 33;
        pnlDb.Visible = false;
        // btnBrowsePath
        btnBrowsePath.ForeColor = Color.Black;
        btnBrowsePath.Location = new Point(273, 12);
        btnBrowsePath.Name = StringResources.gwx(1031720040);
        btnBrowsePath.Size = new Size(21, 21);
        btnBrowsePath.TabIndex = 23;
        btnBrowsePath.Text = StringResources.gwx(1031720018);
        btnBrowsePath.UseVisualStyleBackColor = true;
        btnBrowsePath.Click += new EventHandler(btnBrowsePath2_Click);
        // lblDbPath
        lblDbPath.AutoSize = true;
        lblDbPath.Location = new Point(4, 17);
        lblDbPath.Name = StringResources.gwx(1031720013);
        lblDbPath.Size = new Size(65, 12);
        lblDbPath.TabIndex = 22;
        lblDbPath.Text = StringResources.gwx(1031719986);
        // txtDbPath
        txtDbPath.Location = new Point(75, 12);
        txtDbPath.Name = StringResources.gwx(1031719973);
        txtDbPath.Size = new Size(194, 21);
        txtDbPath.TabIndex = 21;
        // pnlLoacl
        pnlLoacl.Controls.Add(txtSergerConnect);
        pnlLoacl.Controls.Add(txtPassConnect);
        pnlLoacl.Controls.Add(lblServer);
        pnlLoacl.Controls.Add(lblPassword);
        pnlLoacl.Controls.Add(lblDbName);
        pnlLoacl.Controls.Add(txtUserIDConnect);
        pnlLoacl.Controls.Add(txtDbConnect);
        pnlLoacl.Controls.Add(lblUserId);
        pnlLoacl.Location = new Point(3, 40);
        pnlLoacl.Name = StringResources.gwx(1031719946);
        pnlLoacl.Size = new Size(311, 143);
        pnlLoacl.TabIndex = 28;
        // txtSergerConnect
        txtSergerConnect.Location = new Point(75, 9);
        txtSergerConnect.Name = StringResources.gwx(1031720178);
        txtSergerConnect.Size = new Size(219, 21);
        txtSergerConnect.TabIndex = 20;
        // txtPassConnect
        txtPassConnect.Location = new Point(75, 113);
        txtPassConnect.Name = StringResources.gwx(1031720157);
        txtPassConnect.PasswordChar = '*';
        txtPassConnect.Size = new Size(219, 21);
        txtPassConnect.TabIndex = 26;
        // lblServer
        lblServer.AutoSize = true;
        lblServer.Location = new Point(5, 12);
        lblServer.Name = StringResources.gwx(1031720132);
        lblServer.Size = new Size(53, 12);
        lblServer.TabIndex = 7;
        lblServer.Text = StringResources.gwx(1031720111);
        // lblPassword
        lblPassword.AutoSize = true;
        lblPassword.Location = new Point(5, 117);
        lblPassword.Name = StringResources.gwx(1031720094);
        lblPassword.Size = new Size(53, 12);
        lblPassword.TabIndex = 25;
        lblPassword.Text = StringResources.gwx(1031719801);
        // lblDbName
        lblDbName.AutoSize = true;
        lblDbName.Location = new Point(5, 47);
        lblDbName.Name = StringResources.gwx(1031719798);
        lblDbName.Size = new Size(65, 12);
        lblDbName.TabIndex = 21;
        lblDbName.Text = StringResources.gwx(1031719775);
        // txtUserIDConnect
        txtUserIDConnect.Location = new Point(75, 77);
        txtUserIDConnect.Name = StringResources.gwx(1031719758);
        txtUserIDConnect.Size = new Size(219, 21);
        txtUserIDConnect.TabIndex = 24;
        // txtDbConnect
        txtDbConnect.Location = new Point(75, 42);
        txtDbConnect.Name = StringResources.gwx(1031719735);
        txtDbConnect.Size = new Size(219, 21);
        txtDbConnect.TabIndex = 22;
        // lblUserId
        lblUserId.AutoSize = true;
        lblUserId.Location = new Point(4, 80);
        lblUserId.Name = StringResources.gwx(1031719708);
        lblUserId.Size = new Size(53, 12);
        lblUserId.TabIndex = 23;
        lblUserId.Text = StringResources.gwx(1031719685);
        // btnCheckConnect
        btnCheckConnect.Cursor = Cursors.Hand;
        btnCheckConnect.Location = new Point(221, 185);
        btnCheckConnect.Name = StringResources.gwx(1031719922);
        btnCheckConnect.Size = new Size(75, 23);
        btnCheckConnect.TabIndex = 27;
        btnCheckConnect.Text = StringResources.gwx(1031708786);
        btnCheckConnect.UseVisualStyleBackColor = true;
        btnCheckConnect.Click += new EventHandler(btnCheckConnect_Click);
        // cmbSource
        cmbSource.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSource.FormattingEnabled = true;
        cmbSource.Items.AddRange(new object[] { "SQL Server", "SQLite", "MySQL" });
        cmbSource.Location = new Point(78, 18);
        cmbSource.Name = StringResources.gwx(1031719891);
        cmbSource.Size = new Size(218, 20);
        cmbSource.TabIndex = 6;
        cmbSource.SelectedIndexChanged += new EventHandler(cmbOldDbType_SelectedIndexChanged2);
        // lblSourceType
        lblSourceType.AutoSize = true;
        lblSourceType.Location = new Point(7, 21);
        lblSourceType.Name = StringResources.gwx(1031719864);
        lblSourceType.Size = new Size(65, 12);
        lblSourceType.TabIndex = 0;
        lblSourceType.Text = StringResources.gwx(1031719841);
        // grpUseSync
        grpUseSync.Controls.Add(cbxUseDataSync);
        grpUseSync.Location = new Point(13, 453);
        grpUseSync.Name = StringResources.gwx(1031719824);
        grpUseSync.Size = new Size(317, 51);
        grpUseSync.TabIndex = 4;
        grpUseSync.TabStop = false;
        grpUseSync.Text = StringResources.gwx(1031719810);
        // cbxUseDataSync
        cbxUseDataSync.AutoSize = true;
        cbxUseDataSync.Checked = true;
        cbxUseDataSync.CheckState = CheckState.Checked;
        cbxUseDataSync.Cursor = Cursors.Hand;
        cbxUseDataSync.Enabled = false;
        cbxUseDataSync.ForeColor = Color.Black;
        cbxUseDataSync.Location = new Point(12, 23);
        cbxUseDataSync.Name = StringResources.gwx(1031719539);
        cbxUseDataSync.Size = new Size(60, 16);
        cbxUseDataSync.TabIndex = 1;
        cbxUseDataSync.Text = StringResources.gwx(1031719527);
        cbxUseDataSync.UseVisualStyleBackColor = true;
        // btnSync
        btnSync.Cursor = Cursors.Hand;
        btnSync.Enabled = false;
        btnSync.Location = new Point(29, 17);
        btnSync.Name = StringResources.gwx(1031719506);
        btnSync.Size = new Size(75, 30);
        btnSync.TabIndex = 28;
        btnSync.Text = StringResources.gwx(1031719490);
        btnSync.UseVisualStyleBackColor = true;
        btnSync.Click += new EventHandler(btnSycn_Click);
        // grpTarget
        grpTarget.Controls.Add(lblConnect2);
        grpTarget.Controls.Add(pnlDb1);
        grpTarget.Controls.Add(pnlLoacl1);
        grpTarget.Controls.Add(btnCheckConnect2);
        grpTarget.Controls.Add(cmbTarget);
        grpTarget.Controls.Add(lblTargetType);
        grpTarget.Location = new Point(13, 233);
        grpTarget.Name = StringResources.gwx(1031719487);
        grpTarget.Size = new Size(317, 214);
        grpTarget.TabIndex = 30;
        grpTarget.TabStop = false;
        grpTarget.Text = StringResources.gwx(1031719470);
        // lblConnect2
        lblConnect2.AutoSize = true;
        lblConnect2.Cursor = Cursors.Hand;
        lblConnect2.Font = new Font(StringResources.gwx(1031706560), 9F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(134)));
        lblConnect2.ForeColor = SystemColors.Highlight;
        lblConnect2.Location = new Point(8, 192);
        lblConnect2.Name = StringResources.gwx(1031719455);
        lblConnect2.Size = new Size(57, 12);
        lblConnect2.TabIndex = 38;
        lblConnect2.Text = StringResources.gwx(1031720341);
        lblConnect2.Click += new EventHandler(btnConnect2_Click);
        // pnlDb1
        pnlDb1.Controls.Add(btnBrowsePath2);
        pnlDb1.Controls.Add(lblDbPath2);
        pnlDb1.Controls.Add(txtDbPath2);
        pnlDb1.Location = new Point(2, 41);
        pnlDb1.Name = StringResources.gwx(1031719676);
        pnlDb1.Size = new Size(311, 143);
        pnlDb1.TabIndex = 34;
        pnlDb1.Visible = false;
        // btnBrowsePath2
        btnBrowsePath2.ForeColor = Color.Black;
        btnBrowsePath2.Location = new Point(273, 11);
        btnBrowsePath2.Name = StringResources.gwx(1031719650);
        btnBrowsePath2.Size = new Size(21, 21);
        btnBrowsePath2.TabIndex = 23;
        btnBrowsePath2.Text = StringResources.gwx(1031720018);
        btnBrowsePath2.UseVisualStyleBackColor = true;
        btnBrowsePath2.Click += new EventHandler(btnBrowsePath3_Click);
        // lblDbPath2
        lblDbPath2.AutoSize = true;
        lblDbPath2.Location = new Point(6, 16);
        lblDbPath2.Name = StringResources.gwx(1031719628);
        lblDbPath2.Size = new Size(65, 12);
        lblDbPath2.TabIndex = 22;
        lblDbPath2.Text = StringResources.gwx(1031719986);
        // txtDbPath2
        txtDbPath2.Location = new Point(77, 11);
        txtDbPath2.Name = StringResources.gwx(1031719605);
        txtDbPath2.Size = new Size(193, 21);
        txtDbPath2.TabIndex = 21;
        // pnlLoacl1
        pnlLoacl1.Controls.Add(lblServer2);
        pnlLoacl1.Controls.Add(txtPassword2);
        pnlLoacl1.Controls.Add(txtUserIDConnect2);
        pnlLoacl1.Controls.Add(lblPassword2);
        pnlLoacl1.Controls.Add(lblDbName2);
        pnlLoacl1.Controls.Add(txtUserId2);
        pnlLoacl1.Controls.Add(txtPassConnect2);
        pnlLoacl1.Controls.Add(lblUserId2);
        pnlLoacl1.Location = new Point(2, 41);
        pnlLoacl1.Name = StringResources.gwx(1031719578);
        pnlLoacl1.Size = new Size(311, 143);
        pnlLoacl1.TabIndex = 29;
        // lblServer2
        lblServer2.AutoSize = true;
        lblServer2.Location = new Point(5, 12);
        lblServer2.Name = StringResources.gwx(1031719554);
        lblServer2.Size = new Size(53, 12);
        lblServer2.TabIndex = 7;
        lblServer2.Text = StringResources.gwx(1031720111);
        // txtPassword2
        txtPassword2.Location = new Point(76, 113);
        txtPassword2.Name = StringResources.gwx(1031719277);
        txtPassword2.PasswordChar = '*';
        txtPassword2.Size = new Size(219, 21);
        txtPassword2.TabIndex = 26;
        // txtUserIDConnect2
        txtUserIDConnect2.Location = new Point(76, 9);
        txtUserIDConnect2.Name = StringResources.gwx(1031719252);
        txtUserIDConnect2.Size = new Size(219, 21);
        txtUserIDConnect2.TabIndex = 20;
        // lblPassword2
        lblPassword2.AutoSize = true;
        lblPassword2.Location = new Point(5, 117);
        lblPassword2.Name = StringResources.gwx(1031719231);
        lblPassword2.Size = new Size(53, 12);
        lblPassword2.TabIndex = 25;
        lblPassword2.Text = StringResources.gwx(1031719801);
        // lblDbName2
        lblDbName2.AutoSize = true;
        lblDbName2.Location = new Point(5, 47);
        lblDbName2.Name = StringResources.gwx(1031719206);
        lblDbName2.Size = new Size(65, 12);
        lblDbName2.TabIndex = 21;
        lblDbName2.Text = StringResources.gwx(1031719775);
        // txtUserId2
        txtUserId2.Location = new Point(76, 77);
        txtUserId2.Name = StringResources.gwx(1031719183);
        txtUserId2.Size = new Size(219, 21);
        txtUserId2.TabIndex = 24;
        // txtPassConnect2
        txtPassConnect2.Location = new Point(76, 42);
        txtPassConnect2.Name = StringResources.gwx(1031719412);
        txtPassConnect2.Size = new Size(219, 21);
        txtPassConnect2.TabIndex = 22;
        // lblUserId2
        lblUserId2.AutoSize = true;
        lblUserId2.Location = new Point(4, 80);
        lblUserId2.Name = StringResources.gwx(1031719389);
        lblUserId2.Size = new Size(53, 12);
        lblUserId2.TabIndex = 23;
        lblUserId2.Text = StringResources.gwx(1031719685);
        // btnCheckConnect2
        btnCheckConnect2.Cursor = Cursors.Hand;
        btnCheckConnect2.Location = new Point(221, 185);
        btnCheckConnect2.Name = StringResources.gwx(1031719362);
        btnCheckConnect2.Size = new Size(75, 23);
        btnCheckConnect2.TabIndex = 27;
        btnCheckConnect2.Text = StringResources.gwx(1031708786);
        btnCheckConnect2.UseVisualStyleBackColor = true;
        btnCheckConnect2.Click += new EventHandler(btnCheckConnect2_Click);
        // cmbTarget
        cmbTarget.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbTarget.FormattingEnabled = true;
        cmbTarget.Items.AddRange(new object[] { "SQL Server", "SQLite", "MySQL" });
        cmbTarget.Location = new Point(78, 18);
        cmbTarget.Name = StringResources.gwx(1031719331);
        cmbTarget.Size = new Size(218, 20);
        cmbTarget.TabIndex = 6;
        cmbTarget.SelectedIndexChanged += new EventHandler(cmbOldDbType2_SelectedIndexChanged2);
        // lblTargetType
        lblTargetType.AutoSize = true;
        lblTargetType.Location = new Point(7, 21);
        lblTargetType.Name = StringResources.gwx(1031719304);
        lblTargetType.Size = new Size(65, 12);
        lblTargetType.TabIndex = 0;
        lblTargetType.Text = StringResources.gwx(1031719841);
        // grpTables
        grpTables.Controls.Add(panelTbls);
        grpTables.ForeColor = Color.Black;
        grpTables.Location = new Point(336, 12);
        grpTables.Name = StringResources.gwx(1031719025);
        grpTables.Size = new Size(236, 433);
        grpTables.TabIndex = 31;
        grpTables.TabStop = false;
        grpTables.Text = StringResources.gwx(1031719015);
        // panelTbls
        panelTbls.AutoScroll = true;
        panelTbls.Location = new Point(3, 14);
        panelTbls.Name = StringResources.gwx(1031718984);
        panelTbls.Size = new Size(227, 415);
        panelTbls.TabIndex = 0;
        // grpTableMode
        grpTableMode.Controls.Add(rdbIgnore);
        grpTableMode.Controls.Add(rdbInclude);
        grpTableMode.Location = new Point(339, 453);
        grpTableMode.Name = StringResources.gwx(1031718968);
        grpTableMode.Size = new Size(233, 51);
        grpTableMode.TabIndex = 32;
        grpTableMode.TabStop = false;
        grpTableMode.Text = StringResources.gwx(1031718946);
        // rdbIgnore
        rdbIgnore.AutoSize = true;
        rdbIgnore.Cursor = Cursors.Hand;
        rdbIgnore.Location = new Point(134, 23);
        rdbIgnore.Name = StringResources.gwx(1031718929);
        rdbIgnore.Size = new Size(83, 16);
        rdbIgnore.TabIndex = 4;
        rdbIgnore.Text = StringResources.gwx(1031718912);
        rdbIgnore.UseVisualStyleBackColor = true;
        // rdbInclude
        rdbInclude.AutoSize = true;
        rdbInclude.Checked = true;
        rdbInclude.Cursor = Cursors.Hand;
        rdbInclude.Location = new Point(15, 22);
        rdbInclude.Name = StringResources.gwx(1031719155);
        rdbInclude.Size = new Size(83, 16);
        rdbInclude.TabIndex = 3;
        rdbInclude.TabStop = true;
        rdbInclude.Text = StringResources.gwx(1031719141);
        rdbInclude.UseVisualStyleBackColor = true;
        // txtLog
        txtLog.Font = new Font(StringResources.gwx(1031706560), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        txtLog.Location = new Point(578, 20);
        txtLog.Multiline = true;
        txtLog.Name = StringResources.gwx(1031719124);
        txtLog.ReadOnly = true;
        txtLog.ScrollBars = ScrollBars.Vertical;
        txtLog.Size = new Size(347, 425);
        txtLog.TabIndex = 33;
        // btnStopSync
        btnStopSync.Cursor = Cursors.Hand;
        btnStopSync.Location = new Point(148, 17);
        btnStopSync.Name = StringResources.gwx(1031719111);
        btnStopSync.Size = new Size(75, 30);
        btnStopSync.TabIndex = 34;
        btnStopSync.Text = StringResources.gwx(1031719092);
        btnStopSync.UseVisualStyleBackColor = true;
        btnStopSync.Click += new EventHandler(btnStopSync_Click);
        // cbxIsBackgroundSync
        cbxIsBackgroundSync.AutoSize = true;
        cbxIsBackgroundSync.Cursor = Cursors.Hand;
        cbxIsBackgroundSync.ForeColor = Color.Black;
        cbxIsBackgroundSync.Location = new Point(10, 22);
        cbxIsBackgroundSync.Name = StringResources.gwx(1031719073);
        cbxIsBackgroundSync.Size = new Size(156, 16);
        cbxIsBackgroundSync.TabIndex = 35;
        cbxIsBackgroundSync.Text = StringResources.gwx(1031719048);
        cbxIsBackgroundSync.UseVisualStyleBackColor = true;
        // grpBackgroundSync
        grpBackgroundSync.Controls.Add(btnSaveSetting);
        grpBackgroundSync.Controls.Add(lblMinutes);
        grpBackgroundSync.Controls.Add(txtIntervalMin);
        grpBackgroundSync.Controls.Add(lblInterval);
        grpBackgroundSync.Controls.Add(lblDate);
        grpBackgroundSync.Controls.Add(dtpOpertionDate);
        grpBackgroundSync.Controls.Add(cbxIsBackgroundSync);
        grpBackgroundSync.Location = new Point(13, 510);
        grpBackgroundSync.Name = StringResources.gwx(1031722857);
        grpBackgroundSync.Size = new Size(913, 51);
        grpBackgroundSync.TabIndex = 36;
        grpBackgroundSync.TabStop = false;
        grpBackgroundSync.Text = StringResources.gwx(1031722832);
        // lblMinutes
        lblMinutes.AutoSize = true;
        lblMinutes.Location = new Point(546, 23);
        lblMinutes.Name = StringResources.gwx(1031722821);
        lblMinutes.Size = new Size(77, 12);
        lblMinutes.TabIndex = 40;
        lblMinutes.Text = StringResources.gwx(1031722801);
        // txtIntervalMin
        txtIntervalMin.Location = new Point(492, 20);
        txtIntervalMin.MaxLength = 5;
        txtIntervalMin.Name = StringResources.gwx(1031722786);
        txtIntervalMin.Size = new Size(48, 21);
        txtIntervalMin.TabIndex = 39;
        txtIntervalMin.KeyPress += new KeyPressEventHandler(textBox_KeyPress);
        // lblInterval
        lblInterval.AutoSize = true;
        lblInterval.Location = new Point(378, 24);
        lblInterval.Name = StringResources.gwx(1031722764);
        lblInterval.Size = new Size(89, 12);
        lblInterval.TabIndex = 38;
        lblInterval.Text = StringResources.gwx(1031722998);
        // lblDate
        lblDate.AutoSize = true;
        lblDate.Location = new Point(185, 25);
        lblDate.Name = StringResources.gwx(1031722973);
        lblDate.Size = new Size(29, 12);
        lblDate.TabIndex = 37;
        lblDate.Text = StringResources.gwx(1031722951);
        // dtpOpertionDate
        dtpOpertionDate.CustomFormat = StringResources.gwx(1031703269);
        dtpOpertionDate.Format = DateTimePickerFormat.Custom;
        dtpOpertionDate.Location = new Point(220, 20);
        dtpOpertionDate.Name = StringResources.gwx(1031722928);
        dtpOpertionDate.Size = new Size(151, 21);
        dtpOpertionDate.TabIndex = 36;
        // grpOperation
        grpOperation.Controls.Add(btnStopSync);
        grpOperation.Controls.Add(btnSync);
        grpOperation.Location = new Point(578, 453);
        grpOperation.Name = StringResources.gwx(1031709091);
        grpOperation.Size = new Size(347, 51);
        grpOperation.TabIndex = 37;
        grpOperation.TabStop = false;
        grpOperation.Text = StringResources.gwx(1031722911);
        // btnSaveSetting
        btnSaveSetting.Cursor = Cursors.Hand;
        btnSaveSetting.Location = new Point(670, 14);
        btnSaveSetting.Name = StringResources.gwx(1031722892);
        btnSaveSetting.Size = new Size(75, 30);
        btnSaveSetting.TabIndex = 41;
        btnSaveSetting.Text = StringResources.gwx(1031722614);
        btnSaveSetting.UseVisualStyleBackColor = true;
        btnSaveSetting.Click += new EventHandler(cbxIsBackgroundSync_CheckedChanged);
        // DatabaseSyncForm
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(938, 568);
        Controls.Add(grpOperation);
        Controls.Add(grpBackgroundSync);
        Controls.Add(txtLog);
        Controls.Add(grpTableMode);
        Controls.Add(grpTables);
        Controls.Add(grpTarget);
        Controls.Add(grpUseSync);
        Controls.Add(grpSource);
        Name = StringResources.gwx(1031722595);
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringResources.gwx(1031722595);
        grpSource.ResumeLayout(false);
        grpSource.PerformLayout();
        pnlDb.ResumeLayout(false);
        pnlDb.PerformLayout();
        pnlLoacl.ResumeLayout(false);
        pnlLoacl.PerformLayout();
        grpUseSync.ResumeLayout(false);
        grpUseSync.PerformLayout();
        grpTarget.ResumeLayout(false);
        grpTarget.PerformLayout();
        pnlDb1.ResumeLayout(false);
        pnlDb1.PerformLayout();
        pnlLoacl1.ResumeLayout(false);
        pnlLoacl1.PerformLayout();
        grpTables.ResumeLayout(false);
        grpTableMode.ResumeLayout(false);
        grpTableMode.PerformLayout();
        grpBackgroundSync.ResumeLayout(false);
        grpBackgroundSync.PerformLayout();
        grpOperation.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #region 核心方法
    public SugarHelper CreateSugarHelper(string type, DbType dbType)
    {
        return new SugarHelper(type, dbType);
    }
    /// <summary>
    /// Used for the checkbox list and, inside Update, for both the source and the target so that
    /// table existence can be checked.
    /// </summary>
    public List<string> GetTableNames(SugarHelper sugarHelper)
    {
        return sugarHelper.GetTableInfoList();
    }
    /// <param name="source"></param>
    /// <param name="target"></param>
    public void StartBackgroundSync(SugarHelper source, SugarHelper target)
    {
        // Checked before any task is created, so a failed side only logs and returns.
        if (!source.ConnectStatus)
        {
            logger2.Error("源数据库连接失败");
            this.saveLog("源数据库连接失败");
            return;
        }
        else if (!target.ConnectStatus)
        {
            logger2.Error("目标数据库连接失败");
            this.saveLog("目标数据库连接失败");
            return;
        }
        else
        {
            // The sync runs only when UseDataSync is set. It is copied from a checkbox that is
            // disabled and checked.
            if (!this.configInfo.UseDataSync) { return; }
            // Set before the tasks start, so stopSync does not see false and cancel straight away.
            this.IsLoop = true;
            // A new token source replaces the old one, so an earlier Stop does not cancel this
            // run.
            cts = new CancellationTokenSource();
            // Calls the two-helper Update overload on a pool thread. The method returns without
            // waiting for either task.
            Task Task1 = Task.Factory.StartNew(()
                => this.Update(source, target), cts.Token);
            // Both tasks share this token; if it is cancelled before a task starts, that task
            // never runs.
            Task Task2 = Task.Factory.StartNew(()
                => this.stopSync(), cts.Token);
        }
    }
    /// <summary>
    /// Runs on a pool thread. It syncs the chosen tables once, then logs the outcome and, when
    /// background sync is off, enables the background checkbox again.
    /// </summary>
    /// <summary>
    /// Runs beside a background sync: once the loop is stopped (IsLoop cleared), the run's token
    /// is cancelled so its table tasks stop.
    /// </summary>
    private void stopSync()
    {
        // Polls once a second because nothing signals a change of IsLoop.
        while (IsLoop)
        {
            Thread.Sleep(1000);
        }
        // By this time Update may have replaced cts several times, so only the most recent table
        // source is cancelled.
        cts.Cancel();
    }

    private void Update(SugarHelper source, SugarHelper target)
    {
        //循环的数据表
        List<string> cols = configInfo.BackgroundSyncTable.Count > 0 ? configInfo.BackgroundSyncTable : GetTableNames(source);
        // Read once per run and used only for the existence check below.
        List<string> _cols = GetTableNames(target);
        List<Task> TaskSet = new List<Task>();
        foreach (string col in cols)
        {
            // A table listed on the source side but missing from the target is logged and skipped;
            // it is never created.
            if (!_cols.Contains(col))
            {
                logger2.Error($"{col}表不存在");
                this.saveLog($"{col}表不存在");
                continue;
            }
            // The include and ignore lists work as filters only when they are non-empty. An empty
            // list lets every table through.
            if (configInfo.IncludeTable.Count > 0 && !configInfo.IncludeTable.Contains(col)) { continue; }
            if (configInfo.IgnoreTable.Count > 0 && configInfo.IgnoreTable.Contains(col)) { continue; }

            // Key columns are read from the source table, and the row matching and the target
            // update both rely on them.
            List<string> primaryCol = source.GetPrimaries(col);
            // Rows are matched by primary key, so a table with no primary key cannot be compared.
            // It is logged and left out.
            if (primaryCol.Count == 0)
            {
                logger2.Error(col + "表没有主键列");
                this.saveLog(col + "表没有主键列");
                continue;
            }

            // Each table task gets a fresh token source, and this field ends up holding the last
            // one created. btnStopSync_Click cancels whichever source the field holds at that
            // moment.
            cts = new CancellationTokenSource();
            // The table's source rows are read whole (as DbSyncManager reads a local table) and
            // handed to the row comparison.
            Task task = Task.Factory.StartNew(() => { int total = 0; this.Update(source.QueryPage(col, null, ref total, 1, int.MaxValue), target, col, primaryCol); }, cts.Token);
            TaskSet.Add(task);
        }
        // Blocks this worker thread, not the UI thread, until every table task has finished.
        Task.WaitAll(TaskSet.ToArray());

        // IsLoop is cleared only by btnStopSync_Click. After a completed run it stays true, so
        // stopSync keeps polling and a new Sync click is refused until Stop is pressed.
        if (!IsLoop) { cts.Cancel(); }
        // IsStopped reflects only the token source in the field. If the loop is still running and
        // nothing was cancelled, it is false.
        IsStopped = cts.IsCancellationRequested;
        // Gives the success text while IsLoop is still set and the stop text once Stop has cleared
        // it.
        string logInfo = IsLoop ? "同步成功" : "停止同步";
        logger.Trace(logInfo); saveLog(logInfo);

        // The form may have closed while the sync ran. Touching the checkbox after disposal would
        // throw.
        if (cbxIsBackgroundSync.IsDisposed) { return; }

        // With background sync on, the checkbox stays disabled until Stop.
        if (!configInfo.IsBackgroundSync)
        {
            cbxIsBackgroundSync.Enabled = true;
        }
    }

    /// <summary>
    /// Splits the source rows into rows missing from the target (insert) and rows whose values
    /// differ (update), matched on primaryCol. It always returns true.
    /// </summary>
    private bool Update(List<Dictionary<string,object>> source,SugarHelper target,string table0, List<string> primaryCol)
    {
        #region General
        //获取源数据库表的列以及相关信息
        var con = target.GetColumnInfosByTableName(table0, false);
        // Bit columns come back as 1 or 0. They are turned into booleans first so
        // DictionaryValueSame can compare them with the target values.
        source = AdaptDataType(source, con);

        //获取数据
        Dictionary<string, List<string>> keyValues = new Dictionary<string, List<string>>();
        // Each key column maps to an empty list.
        primaryCol.ForEach(col=> keyValues[col] = new List<string>());
        // Fetched once per table and then reused for every source row.
        var tar0 = target.QueryByKeys(keyValues, table0);
        List<Dictionary<string,object>> insertData = new List<Dictionary<string, object>>(), updateData = new List<Dictionary<string, object>>();
        foreach (Dictionary<string, object> dbs in source)
        {
            // This is the same dictionary that sits in the source list, so the removal below
            // changes that row too.
            var dataBase = dbs;
            // isSync is removed from the row before comparing, so it is never written to the
            // target or used in the comparison.
            if (dataBase.Keys.Contains("isSync")) { dataBase.Remove("isSync"); }

            // A fresh copy for each source row, so narrowing one row's matches does not shrink the
            // candidates for the next row. Each source row scans all target rows.
            var targetData = tar0.ToList();
            foreach (string cols in primaryCol)
            {
                // Narrows the target rows one key column at a time, comparing by string form. With
                // a key of (A, B), a target row must match both A and B.
                targetData = targetData.Where(a => a[cols].ToString() == dataBase[cols].ToString()).ToList();
            }
            var target0 = targetData.FirstOrDefault();
            // With no target row matching every key column, the row is queued for insert.
            if (target0 == null) { insertData.Add(dataBase); continue; }

            // A row that matches on key and has equal values is neither inserted nor updated.
            if (!DictionaryValueSame(dataBase, target0)) { updateData.Add(dataBase); continue; }
        }

        // The helpers return a text result, and that text is written to the log.
        if(insertData.Count > 0) { saveLog(target.Insert(insertData, table0)); }
        // The key columns tell the target which rows to update.
        if(updateData.Count > 0) { saveLog(target.Update(updateData, table0, primaryCol.ToArray())); }

        // Failures inside Insert or Update surface only through their logged text or as
        // exceptions.
        return true;
        #endregion
    }
    /// <param name="data"></param>
    private void saveLog(string data)
    {
        // Workers call this after the form may be gone. Writing to a disposed TextBox would throw.
        if (txtLog.IsDisposed) { return; }
        // Each line is a millisecond timestamp, " : ", the message and CRLF, appended at the end
        // of the box.
        txtLog.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " : " + data + "\r\n");
    }
    /// <summary>
    /// eg:Dictionary<string,object> a, Dictionary<string,object> b ; 当a键值中所有的key能在b中找到,且对应的value相等则返回true,否则false
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    private static bool DictionaryValueSame(Dictionary<string, object> a, Dictionary<string, object> b)
    {
        // Only keys of a are checked. Extra keys in b do not change the result. Values use
        // object.Equals, so a boxed int 1 and a boxed long 1 compare unequal.
        foreach (var key in a.Keys)
        {
            if (!b.ContainsKey(key)) { return false; }
            // Uses the static object.Equals, so two null values count as equal, and null against a
            // value does not.
            if (!Equals(a[key], b[key])) { return false; }
        }
        return true;
    }
    /// <summary>
    /// 假如数据库中数值类型为bit，默认返回为1或者0.将其转换为真假类型返回
    /// </summary>
    /// <param name="initData"></param>
    /// <param name="con"></param>
    private static List<Dictionary<string, object>> AdaptDataType(List<Dictionary<string, object>> initData, Dictionary<string, object> con)
    {
        // Rows are changed in place, and the same list is returned.
        for (int i = 0; i < initData.Count; i++)
        {
            var item = initData[i];
            for (int j = 0; j < item.Count; j++)
            {
                // ElementAt(j) enumerates the dictionary again for each column. Assigning to an
                // existing key keeps the count, so each column is visited once.
                var item0 = item.ElementAt(j);
                // Columns absent from the target column info are left unchanged.
                if (con.ContainsKey(item0.Key))
                {
                    // The check matches only a column type string equal to "boolean".
                    if (con[item0.Key] as string == nameof(Boolean).ToLower())
                    {
                        // Example: 1 becomes true and 0 becomes false.
                        item[item0.Key] = Convert.ToBoolean(item0.Value);
                    }

                }
            }
        }
        return initData;
    }
    /// <summary>
    /// 从已保存的连接配置中加载连接信息到界面
    /// </summary>
    private void SetConnectionInfo(string type, DbType dbType)
    {
        string serverIP = string.Empty;
        string dbName = string.Empty;
        string userId = string.Empty;
        string password = string.Empty;
        string dbPath = string.Empty;
        // Keys have the form "Source:MySql" or "Target:Sqlite", so each side keeps one saved entry
        // per database type.
        string key = type + ":" + dbType.ToString();
        // Searches with a linear FirstOrDefault over the dictionary; the default pair is returned
        // when nothing matches.
        KeyValuePair<string, DbSyncConnectionConfig> config = connectionConfigs.FirstOrDefault(t => t.Key == key);
        // A default KeyValuePair has a null Key, which means no saved entry was found. In that
        // case every field is cleared to empty.
        if (config.Key != null)
        {
            serverIP = config.Value.ServerIP;
            dbName = config.Value.DbName;
            userId = config.Value.UserId;
            password = config.Value.Password;
            dbPath = config.Value.DbPath;
        }
        if (type == "Source")
        {
            txtSergerConnect.Text = serverIP;
            txtDbConnect.Text = dbName;
            txtUserIDConnect.Text = userId;
            txtPassConnect.Text = password;
            txtDbPath.Text = dbPath;
        }
        else if (type == "Target")
        {
            // On the target side, txtUserIDConnect2 holds the server and txtPassConnect2 holds the
            // database name. SaveConnectionInfo reads them with the same mapping.
            txtUserIDConnect2.Text = serverIP;
            txtPassConnect2.Text = dbName;
            txtUserId2.Text = userId;
            txtPassword2.Text = password;
            txtDbPath2.Text = dbPath;
        }
    }
    /// <summary>
    /// 保存连接信息到配置文件
    /// </summary>
    private void SaveConnectionInfo(string type, DbType dbType)
    {
        string serverIP = string.Empty;
        string dbName = string.Empty;
        string userId = string.Empty;
        string password = string.Empty;
        string dbPath = string.Empty;
        if (type == "Source")
        {
            serverIP = txtSergerConnect.Text;
            dbName = txtDbConnect.Text;
            userId = txtUserIDConnect.Text;
            password = txtPassConnect.Text;
            dbPath = txtDbPath.Text;
        }
        else if (type == "Target")
        {
            serverIP = txtUserIDConnect2.Text;
            dbName = txtPassConnect2.Text;
            userId = txtUserId2.Text;
            password = txtPassword2.Text;
            dbPath = txtDbPath2.Text;
        }
        // Only a Target entry's key is stored as TargetDatabaeTypeKey.
        string key = type + ":" + dbType.ToString();
        // Client carries the same "Source:MySql"-style key used in the dictionary.
        DbSyncConnectionConfig connection = new DbSyncConnectionConfig { Client = key, ServerIP = serverIP, DbName = dbName, UserId = userId, Password = password, DbPath = dbPath };
        // Saving replaces any existing entry for the same side and type, so there is never more
        // than one per key.
        if (connectionConfigs.ContainsKey(key))
        {
            connectionConfigs[key] = connection;
        }
        else
        {
            connectionConfigs.Add(key, connection);
        }
        // The saved list follows the dictionary's order and holds one entry per key.
        List<DbSyncConnectionConfig> connectionList = new List<DbSyncConnectionConfig>();
        foreach (KeyValuePair<string, DbSyncConnectionConfig> item in connectionConfigs)
        {
            connectionList.Add(item.Value);
        }
        // Copied from the disabled checkbox that InitializeComponent sets checked, and
        // StartBackgroundSync checks it before starting any task.
        configInfo.UseDataSync = cbxUseDataSync.Checked;
        configInfo.TargetDatabaeTypeKey = type == "Target" ? key : configInfo.TargetDatabaeTypeKey;
        configInfo.IsBackgroundSync = cbxIsBackgroundSync.Checked;
        configInfo.BackgroundSyncDate = cbxIsBackgroundSync.Checked ? dtpOpertionDate.Value : configInfo.BackgroundSyncDate;
        // The interval is stored as typed here, without the 1-minute floor that btnSycn_Click
        // applies.
        configInfo.SyncIntervalMinutes = cbxIsBackgroundSync.Checked ? ConvertHelper.GetInt(txtIntervalMin.Text) : configInfo.SyncIntervalMinutes;
        configInfo.DbSyncConnectionConfigList = connectionList;
        // The whole configInfo is written: table lists, background settings and every connection.
        string json = JsonConvert.SerializeObject(configInfo, Formatting.Indented);
        // Rewrites the whole configuration file, including the other side's connection and
        // passwords, on every save.
        File.WriteAllText(localCfgPath, json);
    }
    /// <summary>
    /// 更新后台同步日期并保存配置
    /// </summary>
    private void UpdateBackgroundSyncDate(DateTime date)
    {
        // The date is saved only while background sync is on.
        if (configInfo.IsBackgroundSync)
        {
            // The form may have closed while a worker was running; setting a disposed picker would
            // throw.
            if (!dtpOpertionDate.IsDisposed)
            {
                dtpOpertionDate.Value = date;
            }
            configInfo.BackgroundSyncDate = date;
            // Rewrites the full configuration file, not only the date.
            string json = JsonConvert.SerializeObject(configInfo, Formatting.Indented);
            File.WriteAllText(localCfgPath, json);
        }
    }
    #endregion
}
