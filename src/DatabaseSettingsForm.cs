using System;
using System.Windows.Forms;
using Weighing;

/// <summary>
/// The database settings of the WeighingMainForm version: the [DataSql] values of
/// DataConfigInfo.ini that DatabaseHelper.LoadDBConfig reads (model, address, port, user,
/// password, database name, sign method, local path). Saving writes them there, reloads them
/// and closes with OK.
/// </summary>
public sealed class DatabaseSettingsForm : Form
{
    private const string Section = "DataSql";
    private readonly IniFile iniFile = new IniFile("DataConfigInfo.ini");
    private readonly ComboBox modelCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
    private readonly TextBox urlBox = new TextBox { Dock = DockStyle.Fill };
    private readonly TextBox portBox = new TextBox { Dock = DockStyle.Fill };
    private readonly TextBox userBox = new TextBox { Dock = DockStyle.Fill };
    private readonly TextBox passwordBox = new TextBox { Dock = DockStyle.Fill, UseSystemPasswordChar = true };
    private readonly TextBox nameBox = new TextBox { Dock = DockStyle.Fill };
    private readonly TextBox signMethodBox = new TextBox { Dock = DockStyle.Fill };
    private readonly TextBox pathBox = new TextBox { Dock = DockStyle.Fill };

    public DatabaseSettingsForm()
    {
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MaximizeBox = false;
        MinimizeBox = false;
        Size = new System.Drawing.Size(400, 340);
        modelCombo.Items.AddRange(Enum.GetNames(typeof(DatabaseType)));
        var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
        table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
        table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        AddRow(table, "数据库类型", modelCombo);
        AddRow(table, "IP", urlBox);
        AddRow(table, "端口", portBox);
        AddRow(table, "用户名", userBox);
        AddRow(table, "密码", passwordBox);
        AddRow(table, "数据库名称", nameBox);
        AddRow(table, "验证方式", signMethodBox);
        AddRow(table, "本地数据库地址", pathBox);
        var saveButton = new Button { Text = MultiLanguage.Translate("保存", string.Empty), Dock = DockStyle.Bottom };
        saveButton.Click += SaveButton_Click;
        Controls.Add(table);
        Controls.Add(saveButton);
        SkinManager.ApplySkin(this, true, Array.Empty<Control>());
        Load += (sender, e) => LoadSettings();
    }

    private static void AddRow(TableLayoutPanel table, string caption, Control box)
    {
        table.Controls.Add(new Label { Text = MultiLanguage.Translate(caption, string.Empty), AutoSize = true, Anchor = AnchorStyles.Left });
        table.Controls.Add(box);
    }

    private void LoadSettings()
    {
        modelCombo.SelectedItem = DatabaseHelper.DbType.ToString();
        urlBox.Text = DatabaseHelper.DatabaseURL;
        portBox.Text = DatabaseHelper.DatabasePort;
        userBox.Text = DatabaseHelper.DatabaseUser;
        passwordBox.Text = DatabaseHelper.DatabasePassword;
        nameBox.Text = DatabaseHelper.DatabaseName;
        signMethodBox.Text = DatabaseHelper.sign_method;
        pathBox.Text = DatabaseHelper.DatabasePath;
    }

    private void SaveButton_Click(object sender, EventArgs e)
    {
        iniFile.Write(Section, "DatabaseModel", modelCombo.Text);
        iniFile.Write(Section, "DatabaseURL", urlBox.Text.Trim());
        iniFile.Write(Section, "DatabasePort", portBox.Text.Trim());
        iniFile.Write(Section, "DatabaseUser", userBox.Text.Trim());
        // Stored encoded, as LoadDBConfig decodes it.
        iniFile.Write(Section, "DatabasePassword", LicenseManage.Encode(passwordBox.Text));
        iniFile.Write(Section, "DatabaseName", nameBox.Text.Trim());
        iniFile.Write(Section, "sign_method", signMethodBox.Text.Trim());
        iniFile.Write(Section, "DatabasePath", pathBox.Text.Trim());
        DatabaseHelper.LoadDBConfig();
        DialogResult = DialogResult.OK;
        Close();
    }
}
