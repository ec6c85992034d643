/*
 * Login window for the weighing system. The constructor builds the controls, opens
 * Config\User.Config, translates and skins the form, centres the title and loads an optional
 * background picture. LoadUsers reads login settings from that INI file, then creates the database
 * and loads the user list on worker threads with timeouts, and fills the user combo box. When
 * auto-click is checked, the Shown handler starts autoLoginTimer, whose ticks call
 * LoginButton_Click while fewer than 5 attempts have been counted. Accepting the database settings
 * dialog resets that count and reloads the users.
 */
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
using Weighing.BLL;
using Weighing.Entity;

public sealed class LoginForm : Form
{
/// <summary>
/// Attempt counter that the timer compares against 5; the database settings dialog resets it to 0.
/// </summary>
private int loginAttempts;
public static string SharedPassword;
private SoftKeyPWD softKey;
/// <summary>
/// Invocation list kept by AddChangedHandler and RemoveChangedHandler without a lock.
/// </summary>
private EventHandler changedHandler;
public bool AutoLoginEnabled;
private DateTime releaseDate = Convert.ToDateTime("2013-08-01");
private string previousDatabase = string.Empty;
private IniFile userConfig;
/// <summary>
/// User name read from the INI file; IsSavedUser matches list entries against it to choose the
/// initial selection.
/// </summary>
private string savedUserName;
private IContainer components;
private Label userNameLabel;
private Label passwordLabel;
private TextBox passwordBox;
private Label titleLabel;
private Button loginButton;
private Button closeButton;
private CheckBox autoLoginCheckBox;
private CheckBox autoClickCheckBox;
private ComboBox userBox;
private Label databaseLabel;
public TextBox DatabaseTypeBox;
public Button DatabaseSettingsButton;
public Label ErrorLabel;
private System.Windows.Forms.Timer autoLoginTimer;
private Label autoLoginTipLabel;
private TableLayoutPanel buttonPanel;
private TableLayoutPanel inputPanel;
private TableLayoutPanel optionPanel;

public LoginForm()
{
    this.InitializeComponent();
    FormExt.EscapeToQuit(this);
    this.userConfig = new IniFile("Config\\User.Config", 10240);
    MultiLanguage.Translate(base.Name, this, true);
    SkinManager.ApplySkin(Enumerable.Where<Control>(ControlExt.SubControls(this, true), (Control control) => control != null));
    base.Icon = GlobalVars.AppIcon;
    string text = MultiLanguage.Translate("计量系统", string.Empty);
    this.titleLabel.Text = ((text.Length >= 10) ? text : string.Join("", text.ToArray<char>()));
    // Centres the title inside the form's outer width: a 400-pixel form and a 385-pixel label give
    // Left = 7.
    if (this.titleLabel.Width < base.Width)
    {
        this.titleLabel.Left = (base.Width - this.titleLabel.Width) / 2;
    }
    this.LoadBackgroundImage();
}

public void AddChangedHandler(EventHandler handler)
{
    EventHandler eventHandler = this.changedHandler;
    EventHandler eventHandler2;
    // Builds the combined list from a snapshot and swaps it in only if the field still holds that
    // snapshot. If another thread changed it in between, the loop retries with the newer value.
    do
    {
        eventHandler2 = eventHandler;
        EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
        eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.changedHandler, value, eventHandler2);
    }
    while (eventHandler != eventHandler2);
}

public void RemoveChangedHandler(EventHandler handler)
{
    EventHandler eventHandler = this.changedHandler;
    EventHandler eventHandler2;
    do
    {
        eventHandler2 = eventHandler;
        // Delegate.Remove returns the list unchanged when the handler is not in it, so the swap
        // still succeeds.
        EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
        eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.changedHandler, value, eventHandler2);
    }
    while (eventHandler != eventHandler2);
}
        private void LoginForm_Load(object sender, EventArgs e)
        {
// Packs the form, sender and args into an array and hands them, with the resource stream, to
// ResourceStore.GetSource().mhz, which carries out the load-time work.
object[] obj = new object[3];
obj[0] = this;
obj[1] = sender;
obj[2] = e;
ResourceStore.GetSource().mhz(ResourceStore.GetResourceStream(), "\u0004u)本\ue162舀\u92b2\ud77e\ud6ad\u9b17胀譢라耉㇓ㆊ", obj);
        }
        void LoginForm_Shown(object sender, EventArgs e)
{
    if (this.autoClickCheckBox.Checked)
    {
        // A 100 ms first interval makes the first auto-login try come almost as soon as the form
        // is visible; the tick handler then lengthens the interval.
        this.autoLoginTimer.Interval = 100;
        this.autoLoginTimer.Enabled = true;
    }
}
private void LoginButton_Click(object sender, EventArgs e)
        {
object[] obj = new object[3];
obj[0] = this;
obj[1] = sender;
obj[2] = e;
ResourceStore.GetSource().mhz(ResourceStore.GetResourceStream(), "\u0006t\t電\ue13e舼\u92c9\ud77c\ud6af\u9b07臾誣라赏㆙㊸㆖㇄䉅䏉偆㈈", obj);
}
void CloseButton_Click(object sender, EventArgs e)
{
    base.Close();
    System.Windows.Forms.Application.Exit();
}
void DatabaseSettingsButton_Click(object sender, EventArgs e)
{
    // Records the current database type before the dialog can change it.
    this.previousDatabase = this.DatabaseTypeBox.Text;
    DatabaseSettingsForm settingsForm = new DatabaseSettingsForm();
    if (settingsForm.ShowDialog() == DialogResult.OK)
    {
        // A fresh count gives auto-login another 5 tries against the new database. Mode 1 keeps
        // the previousDatabase value recorded above.
        this.loginAttempts = 0;
        AppHelper.ApplyOptions(true);
        this.LoadUsers(1);
    }
}
        private void ErrorLabel_Click(object sender, EventArgs e)
        {
object[] obj = new object[3];
obj[0] = this;
obj[1] = sender;
obj[2] = e;
ResourceStore.GetSource().mhz(ResourceStore.GetResourceStream(), "\u0006t\t封\ue122舫\u92e5\ud75e\ud6bf\u9b5f胾譙랶耥㇄㆚㈙", obj);
        }
        void UserBox_KeyDown(object sender, KeyEventArgs e)
{
    if (e.KeyCode == Keys.Return)
    {
        // Enter in the user box moves to an empty password box; otherwise it logs in. The click
        // handler then receives null EventArgs.
        if (this.passwordBox.Text == string.Empty)
        {
            this.passwordBox.Focus();
            return;
        }
        this.LoginButton_Click(this.loginButton, null);
    }
}
void PasswordBox_KeyDown(object sender, KeyEventArgs e)
{
    if (e.KeyCode == Keys.Return)
    {
        this.LoginButton_Click(this.loginButton, null);
    }
}

void AutoLoginTimer_Tick(object sender, EventArgs e)
{
    // Later tries come every 6 seconds.
    this.autoLoginTimer.Interval = 6000;
    if (!string.IsNullOrWhiteSpace(this.userBox.Text) && !string.IsNullOrEmpty(this.passwordBox.Text) && this.autoClickCheckBox.Checked && this.autoLoginCheckBox.Checked && this.loginAttempts < 5)
    {
        // The UI-thread timer is stopped while logging in, so a dialog that pumps messages cannot
        // trigger a nested tick. Any failed condition leaves it stopped.
        this.autoLoginTimer.Enabled = false;
        this.LoginButton_Click(this.loginButton, null);
        this.autoLoginTimer.Enabled = true;
        return;
    }
    this.autoLoginTimer.Enabled = false;
}

void AutoClickCheckBox_Click(object sender, EventArgs e)
{
    // The tick needs both boxes checked, so checking auto-click also checks auto-login. Unchecking
    // it stops the timer.
    if ((sender as CheckBox).Checked)
    {
        this.autoLoginCheckBox.Checked = true;
        return;
    }
    this.autoLoginTimer.Enabled = false;
}
        /// <summary>
        /// startupMode 0 records the database type as previousDatabase; other values keep the value
        /// already recorded.
        /// </summary>
        private async void LoadUsers(int startupMode)
        {
    LogHelper.Trace("=======Start===>Login_loading<===========");
    DogCheckedHelper.LoginLoadCheckDogInfo(MultiLanguage.Translate("锁信息", string.Empty), string.Empty);
    this.LoadSettings();
    this.userBox.Focus();
    this.DatabaseTypeBox.Text = DatabaseHelper.DbType.ToString();
    if (startupMode == 0)
    {
        this.previousDatabase = this.DatabaseTypeBox.Text.Trim();
    }
    weight_informationBLL.Dispose();
    this.userBox.Text = string.Empty;
    this.userBox.Items.Clear();
    Task<bool> createTask = Task.Run<bool>(() =>
    {
        DatabaseHelper.CreateDatabase();
        return true;
    });
    // If CreateDatabase takes longer than 3 seconds, it is left running, a timeout message is
    // shown and the settings dialog opens instead.
    if (await Task.WhenAny(new Task[] { createTask, Task.Delay(3000) }) != createTask)
    {
        MessageBox.Show("数据库连接超时");
        this.DatabaseSettingsButton_Click(null, null);
        return;
    }
    UsersBLL.Dispose();
    Task<List<UsersEntity>> usersTask = Task.Run<List<UsersEntity>>(() => UsersBLL.Instance.GetUserList().ToList());
    // After 5 seconds without a user list, nothing is filled in and the user box stays empty.
    Task finished = await Task.WhenAny(new Task[] { usersTask, Task.Delay(5000) });
    LogHelper.Trace(DatabaseHelper.DatabasePath);
    if (finished == usersTask)
    {
        List<UsersEntity> result = usersTask.Result;
        // An empty user list leads to the DogVer data load; if that load throws, a message is
        // shown and the process ends.
        if (result.Count > 0)
        {
            foreach (UsersEntity current in result)
            {
                this.userBox.Items.Add(current.UserName);
            }
            if (Enumerable.Count<UsersEntity>(result, this.IsSavedUser) > 0)
            {
                this.userBox.SelectedItem = this.savedUserName;
            }
            else
            {
                this.userBox.SelectedIndex = 0;
            }
            this.passwordBox.Focus();
        }
        else
        {
            try
            {
                LogHelper.Trace("=======LoadVerData===>begin<===========");
                new DogVer(UserLoginManager.CurrentDogInfo).LoadVerData();
            }
            catch (Exception ex)
            {
                LogHelper.Trace(ex.Message);
                MessageBox.Show(MultiLanguage.Translate("计数锁已经变更，请重启软件!", string.Empty));
                ProcessHelper.KillSelf();
            }
        }
    }
        }
void LoadSettings()
{
    // Keys are compared case-insensitively with "true"; a missing key reads as empty and gives
    // false.
    bool flag = this.userConfig.Read("LOGIN", "enabled", string.Empty).ToLower() == "true";
    bool flag2 = this.userConfig.Read("LOGIN", "passEnable", string.Empty).ToLower() == "true";
    this.savedUserName = this.userConfig.Read("LOGIN", "UserName", string.Empty);
    // The password is stored encoded and decoded here.
    string text = LicenseManage.Decode(this.userConfig.Read("LOGIN", "Password", string.Empty));
    this.userBox.Text = this.savedUserName;
    this.passwordBox.Text = text;
    this.autoLoginCheckBox.Checked = (flag && !string.IsNullOrEmpty(text));
    // Auto-click also needs passEnable and a saved user name. For example, enabled=true,
    // passEnable=false and a saved password check auto-login only, so Shown starts no timer.
    this.autoClickCheckBox.Checked = (flag2 && flag && !string.IsNullOrEmpty(this.savedUserName) && !string.IsNullOrEmpty(text));
}

public void LoadBackgroundImage()
{
    // Re-runs itself on the UI thread when called from another thread.
    if (base.InvokeRequired)
    {
        MethodInvoker method = new MethodInvoker(this.LoadBackgroundImage);
        base.Invoke(method);
        return;
    }
    try
    {
        string fullPath = Path.GetFullPath("Config\\loginbk.jpg");
        if (!File.Exists(fullPath))
        {
            return;
        }
        // Image.FromFile keeps the file locked until the image is disposed. The file is opened
        // once as a check, released, then loaded from an in-memory copy so the jpg stays unlocked.
        // The MemoryStream stays open because Image.FromStream needs it for the image's lifetime.
        Image image = Image.FromFile(fullPath);
        if (image != null)
        {
            image.Dispose();
            this.BackgroundImage = Image.FromStream(this.ReadFileToMemory(fullPath));
        }
    }
    catch (Exception ex)
    {
        MessageBox.Show(ex.Message);
    }
}

/// <summary>
/// Copies the whole file into a MemoryStream, or returns null when the file is missing.
/// </summary>
private MemoryStream ReadFileToMemory(string path)
{
    if (File.Exists(path))
    {
        MemoryStream result;
        using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
        {
            byte[] buffer = new byte[fileStream.Length];
            fileStream.Read(buffer, 0, buffer.Length);
            result = new MemoryStream(buffer);
        }
        return result;
    }
    return null;
}
protected override void Dispose(bool disposing)
{
    if (disposing && this.components != null)
    {
        this.components.Dispose();
    }
    base.Dispose(disposing);
}
/// <summary>
/// Lays out three grids: database, user and password rows; the two option check boxes; and the
/// buttons with the error label and a tip row that spans 5 columns. It also wires the Load, Shown
/// and control events. The timer's 5000 ms interval is replaced in the Shown handler.
/// </summary>
void InitializeComponent()
{
    this.components = new Container();
    ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LoginForm));
    this.userNameLabel = new Label();
    this.passwordLabel = new Label();
    this.passwordBox = new TextBox();
    this.titleLabel = new Label();
    this.loginButton = new Button();
    this.closeButton = new Button();
    this.autoLoginCheckBox = new CheckBox();
    this.autoClickCheckBox = new CheckBox();
    this.ErrorLabel = new Label();
    this.userBox = new ComboBox();
    this.databaseLabel = new Label();
    this.DatabaseSettingsButton = new Button();
    this.DatabaseTypeBox = new TextBox();
    this.autoLoginTimer = new System.Windows.Forms.Timer(this.components);
    this.autoLoginTipLabel = new Label();
    this.inputPanel = new TableLayoutPanel();
    this.optionPanel = new TableLayoutPanel();
    this.buttonPanel = new TableLayoutPanel();
    this.inputPanel.SuspendLayout();
    this.optionPanel.SuspendLayout();
    this.buttonPanel.SuspendLayout();
    base.SuspendLayout();
    this.userNameLabel.Anchor = AnchorStyles.Right;
    this.userNameLabel.AutoSize = true;
    this.userNameLabel.BackColor = Color.Transparent;
    this.userNameLabel.ForeColor = Color.White;
    this.userNameLabel.Location = new Point(67, 57);
    this.userNameLabel.Name = "label1";
    this.userNameLabel.Size = new Size(47, 12);
    this.userNameLabel.TabIndex = 20;
    this.userNameLabel.Text = "用户名";
    this.passwordLabel.Anchor = AnchorStyles.Right;
    this.passwordLabel.AutoSize = true;
    this.passwordLabel.BackColor = Color.Transparent;
    this.passwordLabel.ForeColor = Color.White;
    this.passwordLabel.Location = new Point(67, 99);
    this.passwordLabel.Name = "label2";
    this.passwordLabel.Size = new Size(47, 12);
    this.passwordLabel.TabIndex = 22;
    this.passwordLabel.Text = "登录码";
    this.passwordBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
    this.passwordBox.Location = new Point(120, 95);
    this.passwordBox.Name = "txtPwd";
    this.passwordBox.PasswordChar = '●';
    this.passwordBox.Size = new Size(149, 21);
    this.passwordBox.TabIndex = 2;
    this.passwordBox.KeyDown += new KeyEventHandler(this.PasswordBox_KeyDown);
    this.titleLabel.BackColor = Color.Transparent;
    this.titleLabel.Font = new Font("微软雅黑", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
    this.titleLabel.ForeColor = Color.White;
    this.titleLabel.Location = new Point(1, 25);
    this.titleLabel.Name = "Name";
    this.titleLabel.Size = new Size(385, 42);
    this.titleLabel.TabIndex = 24;
    this.titleLabel.Text = "净质称重系统";
    this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.loginButton.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
    this.loginButton.BackColor = SystemColors.Control;
    this.loginButton.Location = new Point(67, 3);
    this.loginButton.Name = "btnlogin";
    this.loginButton.Size = new Size(80, 33);
    this.loginButton.TabIndex = 3;
    this.loginButton.Text = "登录";
    this.loginButton.UseVisualStyleBackColor = false;
    this.loginButton.Click += new EventHandler(this.LoginButton_Click);
    this.closeButton.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
    this.closeButton.BackColor = SystemColors.Control;
    this.closeButton.Location = new Point(217, 3);
    this.closeButton.Name = "btnClose";
    this.closeButton.Size = new Size(80, 33);
    this.closeButton.TabIndex = 4;
    this.closeButton.Text = "关闭";
    this.closeButton.UseVisualStyleBackColor = false;
    this.closeButton.Click += new EventHandler(this.CloseButton_Click);
    this.autoLoginCheckBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
    this.autoLoginCheckBox.AutoSize = true;
    this.autoLoginCheckBox.BackColor = Color.Transparent;
    this.autoLoginCheckBox.ForeColor = Color.White;
    this.autoLoginCheckBox.Location = new Point(66, 7);
    this.autoLoginCheckBox.Name = "chkAutoLogin";
    this.autoLoginCheckBox.Size = new Size(125, 16);
    this.autoLoginCheckBox.TabIndex = 5;
    this.autoLoginCheckBox.Text = "    自动登录系统";
    this.autoLoginCheckBox.UseVisualStyleBackColor = false;
    this.autoClickCheckBox.Anchor = AnchorStyles.Left;
    this.autoClickCheckBox.AutoSize = true;
    this.autoClickCheckBox.BackColor = Color.Transparent;
    this.autoClickCheckBox.ForeColor = Color.White;
    this.autoClickCheckBox.Location = new Point(234, 7);
    this.autoClickCheckBox.Name = "chkAutoClick";
    this.autoClickCheckBox.Size = new Size(72, 16);
    this.autoClickCheckBox.TabIndex = 6;
    this.autoClickCheckBox.Text = "自动点击";
    this.autoClickCheckBox.UseVisualStyleBackColor = false;
    this.autoClickCheckBox.Click += new EventHandler(this.AutoClickCheckBox_Click);
    this.ErrorLabel.Anchor = AnchorStyles.None;
    this.ErrorLabel.AutoSize = true;
    this.ErrorLabel.Cursor = Cursors.Hand;
    this.ErrorLabel.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
    this.ErrorLabel.ForeColor = Color.Red;
    this.ErrorLabel.Location = new Point(162, 11);
    this.ErrorLabel.Name = "lbAutoClick1";
    this.ErrorLabel.Size = new Size(40, 16);
    this.ErrorLabel.TabIndex = 29;
    this.ErrorLabel.Text = "prilarel";
    this.ErrorLabel.Visible = false;
    this.ErrorLabel.Click += new EventHandler(this.ErrorLabel_Click);
    this.userBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
    this.userBox.FormattingEnabled = true;
    this.userBox.Location = new Point(120, 53);
    this.userBox.Name = "cmbUser";
    this.userBox.Size = new Size(149, 20);
    this.userBox.TabIndex = 1;
    this.userBox.KeyDown += new KeyEventHandler(this.UserBox_KeyDown);
    this.databaseLabel.Anchor = AnchorStyles.Right;
    this.databaseLabel.AutoSize = true;
    this.databaseLabel.BackColor = Color.Transparent;
    this.databaseLabel.ForeColor = Color.White;
    this.databaseLabel.Location = new Point(67, 15);
    this.databaseLabel.Name = "label3";
    this.databaseLabel.Size = new Size(47, 12);
    this.databaseLabel.TabIndex = 31;
    this.databaseLabel.Text = "数据库";
    this.DatabaseSettingsButton.Anchor = AnchorStyles.Left;
    this.DatabaseSettingsButton.BackColor = SystemColors.Control;
    this.DatabaseSettingsButton.ForeColor = Color.Black;
    this.DatabaseSettingsButton.Location = new Point(275, 10);
    this.DatabaseSettingsButton.Name = "button1";
    this.DatabaseSettingsButton.Size = new Size(21, 21);
    this.DatabaseSettingsButton.TabIndex = 8;
    this.DatabaseSettingsButton.Text = "...";
    this.DatabaseSettingsButton.UseVisualStyleBackColor = false;
    this.DatabaseSettingsButton.Click += new EventHandler(this.DatabaseSettingsButton_Click);
    this.DatabaseTypeBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
    this.DatabaseTypeBox.Location = new Point(120, 10);
    this.DatabaseTypeBox.Name = "txtDBPath";
    this.DatabaseTypeBox.ReadOnly = true;
    this.DatabaseTypeBox.Size = new Size(149, 21);
    this.DatabaseTypeBox.TabIndex = 7;
    this.autoLoginTimer.Interval = 5000;
    this.autoLoginTimer.Tick += new EventHandler(this.AutoLoginTimer_Tick);
    this.autoLoginTipLabel.Anchor = AnchorStyles.Left;
    this.autoLoginTipLabel.AutoSize = true;
    this.buttonPanel.SetColumnSpan(this.autoLoginTipLabel, 5);
    this.autoLoginTipLabel.ForeColor = Color.Red;
    this.autoLoginTipLabel.Location = new Point(3, 53);
    this.autoLoginTipLabel.Name = "labAuoLoginTip";
    this.autoLoginTipLabel.Size = new Size(0, 12);
    this.autoLoginTipLabel.TabIndex = 32;
    this.inputPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
    this.inputPanel.ColumnCount = 3;
    this.inputPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.0017f));
    this.inputPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42.49894f));
    this.inputPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.49936f));
    this.inputPanel.Controls.Add(this.databaseLabel, 0, 0);
    this.inputPanel.Controls.Add(this.DatabaseTypeBox, 1, 0);
    this.inputPanel.Controls.Add(this.userBox, 1, 1);
    this.inputPanel.Controls.Add(this.DatabaseSettingsButton, 2, 0);
    this.inputPanel.Controls.Add(this.userNameLabel, 0, 1);
    this.inputPanel.Controls.Add(this.passwordLabel, 0, 2);
    this.inputPanel.Controls.Add(this.passwordBox, 1, 2);
    this.inputPanel.Location = new Point(6, 79);
    this.inputPanel.Name = "tableLayoutPanel1";
    this.inputPanel.RowCount = 3;
    this.inputPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
    this.inputPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
    this.inputPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
    this.inputPanel.Size = new Size(367, 127);
        this.inputPanel.TabIndex = 33;
    this.optionPanel.ColumnCount = 4;
    this.optionPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.36364f));
    this.optionPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35.8901f));
    this.optionPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.20515f));
    this.optionPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 36.54111f));
    this.optionPanel.Controls.Add(this.autoLoginCheckBox, 1, 0);
    this.optionPanel.Controls.Add(this.autoClickCheckBox, 3, 0);
    this.optionPanel.Location = new Point(6, 222);
    this.optionPanel.Name = "tableLayoutPanel2";
    this.optionPanel.RowCount = 1;
    this.optionPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
    this.optionPanel.Size = new Size(367, 31);
    this.optionPanel.TabIndex = 34;
    this.buttonPanel.ColumnCount = 5;
    this.buttonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.64706f));
    this.buttonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.52941f));
    this.buttonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.64706f));
    this.buttonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.52941f));
    this.buttonPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.64706f));
    this.buttonPanel.Controls.Add(this.loginButton, 1, 0);
    this.buttonPanel.Controls.Add(this.closeButton, 3, 0);
    this.buttonPanel.Controls.Add(this.ErrorLabel, 2, 0);
    this.buttonPanel.Controls.Add(this.autoLoginTipLabel, 0, 1);
    this.buttonPanel.Location = new Point(6, 271);
    this.buttonPanel.Name = "tableLayoutPanel3";
    this.buttonPanel.RowCount = 2;
    this.buttonPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
    this.buttonPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
    this.buttonPanel.Size = new Size(367, 79);
    this.buttonPanel.TabIndex = 35;
    base.AutoScaleDimensions = new SizeF(6f, 12f);
    base.AutoScaleMode = AutoScaleMode.Font;
    this.BackColor = Color.FromArgb(0, 9, 40);
    this.BackgroundImageLayout = ImageLayout.Stretch;
    base.ClientSize = new Size(384, 362);
    base.Controls.Add(this.buttonPanel);
    base.Controls.Add(this.optionPanel);
    base.Controls.Add(this.inputPanel);
    base.Controls.Add(this.titleLabel);
    base.FormBorderStyle = FormBorderStyle.FixedSingle;
    base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
    base.KeyPreview = true;
    base.MaximizeBox = false;
    base.MinimizeBox = false;
    base.Name = "fmLogin";
    base.StartPosition = FormStartPosition.CenterScreen;
    this.Text = "欢迎登录";
    base.Load += new EventHandler(this.LoginForm_Load);
    base.Shown += new EventHandler(this.LoginForm_Shown);
    this.inputPanel.ResumeLayout(false);
    this.inputPanel.PerformLayout();
    this.optionPanel.ResumeLayout(false);
    this.optionPanel.PerformLayout();
    this.buttonPanel.ResumeLayout(false);
    this.buttonPanel.PerformLayout();
    base.ResumeLayout(false);
}
/// <summary>
/// Case-sensitive match against the saved user name.
/// </summary>
private bool IsSavedUser(UsersEntity user)
{
    return user.UserName == this.savedUserName;
}
}
