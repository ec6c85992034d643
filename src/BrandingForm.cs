/*
 * Edits the program's branding: two title texts, a service telephone, a main window title and
 * three logo images, plus a desktop shortcut. On load, the titles come from MultiLanguage and the
 * shared options object. Each logo box shows its file from the working directory, or a built-in
 * image when that file is missing. A picture box's Tag carries the chosen image path to Save: a
 * readable path is copied onto the logo file, and anything else deletes it. Restore clears every
 * field and Tag and then runs Save, so the defaults are written the same way as user edits.
 */
using Weighing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Branding settings dialog. Logos live as files beside the program, and titles are stored through
/// MultiLanguage and the options.
/// </summary>
public sealed class BrandingForm : Form
{
    /// <summary>
    /// These file paths are handed to ResxHelper in the constructor. Both are relative, so they
    /// resolve against the working directory.
    /// </summary>
    string dbSetPath;
    string langResxPath;
    Dictionary<string, string> langDict;
    /// <summary>
    /// These paths are relative, so they resolve against the current working directory.
    /// </summary>
    string logoPath = "logo.jpg";
    string logo1Path = "logo1.jpg";
    /// <summary>
    /// This is the logo target for picLogoImage. Save copies the chosen file's bytes here
    /// unchanged, whatever their format.
    /// </summary>
    string logo2Path = "logo2.ico";
    /// <summary>
    /// Save writes the main window title and the telephone into this shared object before calling
    /// OptionsHelper.SaveOption.
    /// </summary>
    readonly SysOptions options = OptionsHelper.Options;

    IContainer components;
    Label lblGeneralTitle;
    Label lblLoginTitle;
    TextBox txtGeneralTitle;
    TextBox txtLoginTitle;
    Label lblIconSizeHint;
    Label lblImageSizeHint;
    PictureBox picLogoImage;
    PictureBox picLogoIcon;
    Label lblBrowseIcon;
    Label lblBrowseImage;
    Button btnSave;
    Button btnRestore;
    Button btnExit;
    TextBox txtTelephone;
    Label lblTelephone;
    TextBox txtSoftwareTitle;
    Label lblSoftwareTitle;
    ToolTip toolTip;
    Label lblBrowseLogo1;
    PictureBox picLogo1;
    Label lblLogo1SizeHint;
    Button btnShortcut;

    /// <summary>
    /// Builds the controls, then loads the two resx files and translates the form's own texts.
    /// Stored settings are read later, in the Load handler.
    /// </summary>
    public BrandingForm()
    {
        InitializeComponent();
        FormExt.EscapeToQuit(this);
        dbSetPath = "WeighDBSet.xml";
        langResxPath = @"System\Language.resx";
        langDict = ResxHelper.ResxToDic(langResxPath);
        ResxHelper.ResxToDic(dbSetPath);
        // Translation is keyed by the form Name set in InitializeComponent, so this must run after
        // it.
        MultiLanguage.Translate(Name, this, true);
    }

    /// <summary>
    /// Load handler wired in InitializeComponent. It sets the window icon and fills every field
    /// from stored settings.
    /// </summary>
    void OnFormLoad(object sender, EventArgs e)
    {
        Icon = GlobalVars.AppIcon;
        LoadSettings();
    }

    void LoadSettings()
    {
        // Both boxes read one key, and Save writes that key twice, so the login title's value is
        // the one stored.
        this.txtGeneralTitle.Text = MultiLanguage.Translate("智能电子地磅管理系统", string.Empty);
        this.txtLoginTitle.Text = MultiLanguage.Translate("智能电子地磅管理系统", string.Empty);
        // The telephone and main window title come from the shared options, the same object Save
        // writes back to.
        this.txtTelephone.Text = options.Telephone;
        this.txtSoftwareTitle.Text = options.MainFormTitle;
        LoadImages();
    }

    void LoadImages()
    {
        // Full paths are taken once here. They are also what goes into each Tag, so Save gets an
        // absolute source path.
        string logoFullPath = Path.GetFullPath(logoPath);
        string logo2FullPath = Path.GetFullPath(logo2Path);
        string logo1FullPath = Path.GetFullPath(logo1Path);

        // A failure here skips the rest, and the later boxes stay empty.
        try
        {
            if (File.Exists(logoFullPath))
            {
                // The file is copied into memory first so the image does not lock it, and Save can
                // then overwrite or delete it.
                picLogoIcon.Image = Image.FromStream(ReadFileToStream(logoFullPath));
                // For this box the Tag equals the full logo path that Save targets, so CopyFile
                // sees the same string and skips the copy.
                picLogoIcon.Tag = logoFullPath;
            }
            else
            {
                // Built-in images get no Tag, so Save treats this box as empty and deletes the
                // logo file.
                picLogoIcon.Image = ImageResources.GetIcon().ToBitmap();
            }

            if (File.Exists(logo1FullPath))
            {
                picLogo1.Image = Image.FromStream(ReadFileToStream(logo1FullPath));
                picLogo1.Tag = logo1FullPath;
            }
            else
            {
                picLogo1.Image = ImageResources.GetBitmap11();
            }

            if (File.Exists(logo2FullPath))
            {
                picLogoImage.Image = Image.FromStream(ReadFileToStream(logo2FullPath));
                picLogoImage.Tag = logo2FullPath;
            }
            else
            {
                picLogoImage.Image = ImageResources.GetBitmap12();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Lets the user pick a new image for one logo box and records its path in the Tag, which Save
    /// later reads as the source file.
    /// </summary>
    void SelectImage(PictureBox pictureBox, string title, string filter, bool isIcon)
    {
        // Clearing first means a cancelled or failed pick leaves the box empty, so Save removes
        // the stored file.
        pictureBox.Tag = string.Empty;
        pictureBox.Image = null;
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Title = title;
        dialog.Filter = filter;
        if (DialogResult.OK == dialog.ShowDialog())
        {
            try
            {
                if (isIcon)
                {
                    // This branch always fills picLogoIcon, whichever box was passed in.
                    Image icon = Image.FromStream(ReadFileToStream(dialog.FileName));
                    MemoryStream stream = new MemoryStream();
                    icon.Save(stream, icon.RawFormat);
                    stream.Position = 0;
                    picLogoIcon.Image = Image.FromStream(stream);
                    picLogoIcon.Tag = dialog.FileName;
                }
                else
                {
                    // Unlike the icon branch, this loads straight from the picked file with
                    // Image.FromFile.
                    pictureBox.Image = Image.FromFile(dialog.FileName);
                    pictureBox.Tag = dialog.FileName;
                }
            }
            catch
            {
                // A file that can't be read as an image leaves the Tag empty, so Save treats the
                // box as unset.
                pictureBox.Tag = string.Empty;
            }
        }
    }

    /// <summary>
    /// Writes every field back. Both title boxes go through UpdateCustLang, each logo box's Tag
    /// decides between copying its file and deleting the target, and the main window title and
    /// telephone go into the options.
    /// </summary>
    void OnSaveClick(object sender, EventArgs e)
    {
        MultiLanguage language = MultiLanguage.Instance;
        language.UpdateCustLang("智能电子地磅管理系统", txtGeneralTitle.Text);
        language.UpdateCustLang("智能电子地磅管理系统", txtLoginTitle.Text);
        // A Tag is null when LoadImages fell back to a built-in image, and empty after a clear or
        // a failed pick. Both become an empty string here.
        string iconSource = picLogoIcon.Tag == null ? string.Empty : picLogoIcon.Tag.ToString();
        string imageSource = picLogoImage.Tag == null ? string.Empty : picLogoImage.Tag.ToString();
        string logo1Source = picLogo1.Tag == null ? string.Empty : picLogo1.Tag.ToString();

        // An empty Tag fails File.Exists, so an unset box deletes the target. File.Delete ignores
        // a missing file.
        if (File.Exists(iconSource))
        {
            // For an unchanged logo the Tag holds this same full path, so CopyFile returns false
            // and the file stays as it is.
            CopyFile(iconSource, Path.GetFullPath(logoPath));
        }
        else
        {
            if (picLogoIcon.Image != null)
            {
                // Dropping the preview keeps the box in step with the file about to be removed.
                picLogoIcon.Image = null;
            }

            File.Delete(logoPath);
        }

        if (File.Exists(logo1Source))
        {
            // The target here is the relative name, so CopyFile resolves it against the working
            // directory itself.
            CopyFile(logo1Source, logo1Path);
        }
        else
        {
            if (picLogo1.Image != null)
            {
                picLogo1.Image = null;
            }

            File.Delete(logo1Path);
        }

        if (File.Exists(imageSource))
        {
            CopyFile(imageSource, logo2Path);
        }
        else
        {
            if (picLogoImage.Image != null)
            {
                picLogoImage.Image = null;
            }

            File.Delete(logo2Path);
        }

        options.MainFormTitle = txtSoftwareTitle.Text;
        options.Telephone = txtTelephone.Text;
        OptionsHelper.SaveOption("Title", "MainFormTitle");

        MessageBox.Show("保存成功！");
    }

    /// <summary>
    /// Puts default texts into the fields, clears all three logo boxes and saves the result.
    /// </summary>
    void OnRestoreClick(object sender, EventArgs e)
    {
        try
        {
            // The two title boxes are emptied, so Save stores an empty string under the title key.
            // The software title and telephone get fixed default texts.
            txtGeneralTitle.Text = string.Empty;
            txtLoginTitle.Text = string.Empty;
            txtTelephone.Text = "400-000-0000";
            txtSoftwareTitle.Text = "智能电子地磅管理系统";
            picLogoIcon.Image = null;
            picLogoIcon.Tag = string.Empty;
            picLogo1.Image = null;
            picLogo1.Tag = string.Empty;
            picLogoImage.Image = null;
            picLogoImage.Tag = string.Empty;
            // The cleared Tags make Save delete all three logo files, and the next load falls back
            // to the built-in images.
            OnSaveClick(null, null);
        }
        catch (Exception ex)
        {
            // Any exception from the save, including a failed file delete, is shown here instead
            // of escaping the click handler.
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Copies sourcePath onto targetPath and reports success. It returns false for a missing
    /// source, identical path strings or any IO error during the copy.
    /// </summary>
    bool CopyFile(string sourcePath, string targetPath)
    {
        // Copying a file onto itself is skipped. The check compares the path strings as given.
        if (!File.Exists(sourcePath) || sourcePath == targetPath)
        {
            return false;
        }

        try
        {
            // FileMode.Create truncates an existing target before the copy.
            using (FileStream source = new FileStream(Path.GetFullPath(sourcePath), FileMode.Open, FileAccess.Read))
            using (FileStream target = new FileStream(Path.GetFullPath(targetPath), FileMode.Create, FileAccess.Write))
            {
                byte[] buffer = new byte[4096];
                while (true)
                {
                    // The copy runs in 4096-byte chunks until Read returns 0.
                    int count = source.Read(buffer, 0, 4096);
                    if (count <= 0)
                    {
                        break;
                    }

                    target.Write(buffer, 0, count);
                }
            }
        }
        catch
        {
            // A failure partway through can leave a shortened target, since FileMode.Create had
            // already emptied it.
            return false;
        }

        return true;
    }

    /// <summary>
    /// One double-click handler serves all three logo boxes and picks the target box by the
    /// sender's Name.
    /// </summary>
    void OnPictureDoubleClick(object sender, EventArgs e)
    {
        PictureBox pictureBox = sender as PictureBox;
        if (pictureBox == null)
        {
            return;
        }

        string name = pictureBox.Name;
        // These are the designer Name values of picLogoIcon, picLogo1 and picLogoImage. Renaming
        // them in InitializeComponent breaks this dispatch.
        if (name == "jtf")
        {
            // Only the icon box opens with a dialog title and an image filter, and only it takes
            // the isIcon path that re-encodes the picked image.
            SelectImage(picLogoIcon, "请选择Logo图片", "图片文件(*.jpg;*.jpeg;*.gif;*.png)|*.jpg;*.jpeg;*.gif;*.png", true);
            return;
        }
        else if (name == "jtr")
        {
            SelectImage(picLogo1, "", "", false);
            return;
        }
        else if (name == "jte")
        {
            SelectImage(picLogoImage, "", "", false);
            return;
        }

        return;
    }

    void OnExitClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Returns null when the file is missing. The stream is left open because an image made from a
    /// stream needs it for its lifetime.
    /// </summary>
    MemoryStream ReadFileToStream(string path)
    {
        if (File.Exists(path))
        {
            using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // The buffer is sized to the whole file, and the data is read in one call into
                // memory.
                byte[] data = new byte[fileStream.Length];
                fileStream.Read(data, 0, data.Length);
                return new MemoryStream(data);
            }
        }
        else
        {
            // Image.FromStream throws on a null stream. In SelectImage that lands in its catch and
            // clears the Tag.
            return null;
        }
    }

    /// <summary>
    /// Returns true only when the shortcut file exists afterwards. Errors are shown in a message
    /// box and return false.
    /// </summary>
    public bool CreateDesktopShortcut()
    {
        bool flag;
        try
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            string startupPath = Application.ExecutablePath;
            // The icon comes from logo.jpg in the working directory, the same file Save writes for
            // the icon box.
            string iconPath = Path.GetFullPath(logoPath);
            string title = MultiLanguage.Translate("智能电子地磅管理系统", string.Empty);
            // For example, a title of "X" gives "<Desktop>\ShortcutsX.url".
            string shortCutFileName = $"{desktop}\\{"Shortcuts"}{title}.url";

            // Creates the COM shell object from its class ID at run time and uses it through the
            // IWshShell3 interface.
            IWshShell3 host = (IWshShell3)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("F935DC22-1CF0-11D0-ADB9-00C04FD58A0B")));
            // If the returned object is not an IWshShortcut, the method returns false without
            // writing anything.
            IWshShortcut shell = host.CreateShortcut(shortCutFileName) as IWshShortcut;
            if (shell == null)
            {
                return false;
            }

            shell.TargetPath = startupPath;
            // The shortcut starts in the program's own folder, which is where relative paths such
            // as logo.jpg resolve when the program is launched from it.
            shell.WorkingDirectory = Path.GetDirectoryName(startupPath);
            shell.WindowStyle = 1;
            shell.Description = title;
            // Falls back to the program's own path when logo.jpg is missing.
            shell.IconLocation = string.IsNullOrWhiteSpace(iconPath) || !File.Exists(iconPath) ? startupPath : iconPath;
            // The old file is removed first so the check after Save sees only the new write.
            if (File.Exists(shortCutFileName))
            {
                File.Delete(shortCutFileName);
            }

            shell.Save();
            flag = File.Exists(shortCutFileName);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            flag = false;
        }

        return flag;
    }

    void OnShortcutClick(object sender, EventArgs e)
    {
        // Shows a translated success or failure message. Error details from CreateDesktopShortcut
        // have already appeared in its own message box.
        MessageBox.Show(CreateDesktopShortcut() ? MultiLanguage.Translate("成功在桌面创建快捷方式！", string.Empty) : MultiLanguage.Translate("桌面快捷方式创建失败！", string.Empty));
    }

    /// <summary>
    /// Disposing components also disposes the ToolTip, which was created with that container.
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
    /// Creates and lays out the controls and wires the handlers: Load goes to OnFormLoad, the Save,
    /// Restore, Exit and shortcut buttons go to their click handlers, and each logo box's
    /// double-click goes to OnPictureDoubleClick. The short Name strings set here are what
    /// OnPictureDoubleClick matches, and the form Name is the key MultiLanguage.Translate uses.
    /// </summary>
    void InitializeComponent()
    {
        components = new Container();
        lblGeneralTitle = new Label();
        lblLoginTitle = new Label();
        txtGeneralTitle = new TextBox();
        txtLoginTitle = new TextBox();
        lblIconSizeHint = new Label();
        lblImageSizeHint = new Label();
        picLogoImage = new PictureBox();
        picLogoIcon = new PictureBox();
        lblBrowseIcon = new Label();
        lblBrowseImage = new Label();
        btnSave = new Button();
        btnRestore = new Button();
        btnExit = new Button();
        txtTelephone = new TextBox();
        lblTelephone = new Label();
        txtSoftwareTitle = new TextBox();
        lblSoftwareTitle = new Label();
        toolTip = new ToolTip(components);
        picLogo1 = new PictureBox();
        btnShortcut = new Button();
        lblBrowseLogo1 = new Label();
        lblLogo1SizeHint = new Label();


        ((System.ComponentModel.ISupportInitialize)(picLogoImage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(picLogoIcon)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(picLogo1)).BeginInit();
        SuspendLayout();
        // 
        // lblGeneralTitle
        // 
        lblGeneralTitle.AutoSize = true;
        lblGeneralTitle.Location = new Point(16, 19);
        lblGeneralTitle.Margin = new Padding(4, 0, 4, 0);
        lblGeneralTitle.Name = "jsy";
        lblGeneralTitle.Size = new Size(65, 20);
        lblGeneralTitle.TabIndex = 0;
        lblGeneralTitle.Text = "通用标题";
        // 
        // lblLoginTitle
        // 
        lblLoginTitle.AutoSize = true;
        lblLoginTitle.Location = new Point(16, 59);
        lblLoginTitle.Margin = new Padding(4, 0, 4, 0);
        lblLoginTitle.Name = "jsz";
        lblLoginTitle.Size = new Size(65, 20);
        lblLoginTitle.TabIndex = 1;
        lblLoginTitle.Text = "登录标题";
        // 
        // txtGeneralTitle
        // 
        txtGeneralTitle.Location = new Point(88, 16);
        txtGeneralTitle.Name = "jta";
        txtGeneralTitle.Size = new Size(283, 26);
        txtGeneralTitle.TabIndex = 3;
        // 
        // txtLoginTitle
        // 
        txtLoginTitle.Location = new Point(88, 56);
        txtLoginTitle.Name = "jtb";
        txtLoginTitle.Size = new Size(283, 26);
        txtLoginTitle.TabIndex = 4;
        // 
        // lblIconSizeHint
        // 
        lblIconSizeHint.AutoSize = true;
        lblIconSizeHint.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        lblIconSizeHint.ForeColor = Color.Gray;
        lblIconSizeHint.Location = new Point(481, 253);
        lblIconSizeHint.Margin = new Padding(4, 0, 4, 0);
        lblIconSizeHint.Name = "jtc";
        lblIconSizeHint.Size = new Size(53, 12);
        lblIconSizeHint.TabIndex = 6;
        lblIconSizeHint.Text = "推荐大小";
        // 
        // lblImageSizeHint
        // 
        lblImageSizeHint.AutoSize = true;
        lblImageSizeHint.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        lblImageSizeHint.ForeColor = Color.Gray;
        lblImageSizeHint.Location = new Point(18, 180);
        lblImageSizeHint.Margin = new Padding(4, 0, 4, 0);
        lblImageSizeHint.Name = "jtd";
        lblImageSizeHint.Size = new Size(101, 12);
        lblImageSizeHint.TabIndex = 8;
        lblImageSizeHint.Text = "推荐图标大小16x16";
        // 
        // picLogoImage
        // 
        picLogoImage.BorderStyle = BorderStyle.FixedSingle;
        picLogoImage.Cursor = Cursors.Hand;
        picLogoImage.Location = new Point(15, 198);
        picLogoImage.Name = "jte";
        picLogoImage.Size = new Size(280, 140);
        picLogoImage.SizeMode = PictureBoxSizeMode.StretchImage;
        picLogoImage.TabIndex = 9;
        picLogoImage.TabStop = false;
        toolTip.SetToolTip(picLogoImage, "双击选择LOGO图片");
        picLogoImage.DoubleClick += new EventHandler(OnPictureDoubleClick);
        // 
        // picLogoIcon
        // 
        picLogoIcon.BorderStyle = BorderStyle.FixedSingle;
        picLogoIcon.Cursor = Cursors.Hand;
        picLogoIcon.Location = new Point(475, 274);
        picLogoIcon.Name = "jtf";
        picLogoIcon.Size = new Size(64, 64);
        picLogoIcon.SizeMode = PictureBoxSizeMode.Zoom;
        picLogoIcon.TabIndex = 12;
        picLogoIcon.TabStop = false;
        toolTip.SetToolTip(picLogoIcon, "双击选择LOGO图片");
        picLogoIcon.DoubleClick += new EventHandler(OnPictureDoubleClick);
        // 
        // lblBrowseIcon
        // 
        lblBrowseIcon.AutoSize = true;
        lblBrowseIcon.Font = new Font("新宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        lblBrowseIcon.ForeColor = Color.FromArgb(128, 128, 255);
        lblBrowseIcon.Location = new Point(482, 341);
        lblBrowseIcon.Margin = new Padding(4, 0, 4, 0);
        lblBrowseIcon.Name = "jtg";
        lblBrowseIcon.Size = new Size(50, 17);
        lblBrowseIcon.TabIndex = 13;
        lblBrowseIcon.Text = "浏览...";
        // 
        // lblBrowseImage
        // 
        lblBrowseImage.AutoSize = true;
        lblBrowseImage.Font = new Font("新宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        lblBrowseImage.ForeColor = Color.FromArgb(128, 128, 255);
        lblBrowseImage.Location = new Point(88, 341);
        lblBrowseImage.Margin = new Padding(4, 0, 4, 0);
        lblBrowseImage.Name = "jth";
        lblBrowseImage.Size = new Size(64, 17);
        lblBrowseImage.TabIndex = 14;
        lblBrowseImage.Text = "浏览...";
        // 
        // btnSave
        // 
        btnSave.Location = new Point(88, 378);
        btnSave.Name = "jti";
        btnSave.Size = new Size(113, 38);
        btnSave.TabIndex = 15;
        btnSave.Text = "保存(&s)";
        btnSave.UseVisualStyleBackColor = true;
        btnSave.Click += new EventHandler(OnSaveClick);
        // 
        // btnRestore
        // 
        btnRestore.Location = new Point(426, 19);
        btnRestore.Name = "jtj";
        btnRestore.Size = new Size(113, 38);
        btnRestore.TabIndex = 16;
        btnRestore.Text = "还原(&r)";
        btnRestore.UseVisualStyleBackColor = true;
        btnRestore.Click += new EventHandler(OnRestoreClick);
        // 
        // btnExit
        // 
        btnExit.Location = new Point(390, 378);
        btnExit.Name = "jtk";
        btnExit.Size = new Size(113, 38);
        btnExit.TabIndex = 19;
        btnExit.Text = "退出(&x)";
        btnExit.UseVisualStyleBackColor = true;
        btnExit.Click += new EventHandler(OnExitClick);
        // 
        // txtTelephone
        // 
        txtTelephone.Location = new Point(88, 96);
        txtTelephone.Name = "jtl";
        txtTelephone.Size = new Size(283, 26);
        txtTelephone.TabIndex = 21;
        // 
        // lblTelephone
        // 
        lblTelephone.AutoSize = true;
        lblTelephone.Location = new Point(16, 99);
        lblTelephone.Margin = new Padding(4, 0, 4, 0);
        lblTelephone.Name = "jtm";
        lblTelephone.Size = new Size(65, 20);
        lblTelephone.TabIndex = 20;
        lblTelephone.Text = "服务电话";
        // 
        // txtSoftwareTitle
        // 
        txtSoftwareTitle.Location = new Point(88, 136);
        txtSoftwareTitle.Name = "jtn";
        txtSoftwareTitle.Size = new Size(283, 26);
        txtSoftwareTitle.TabIndex = 23;
        // 
        // lblSoftwareTitle
        // 
        lblSoftwareTitle.AutoSize = true;
        lblSoftwareTitle.Location = new Point(16, 139);
        lblSoftwareTitle.Margin = new Padding(4, 0, 4, 0);
        lblSoftwareTitle.Name = "jto";
        lblSoftwareTitle.Size = new Size(65, 20);
        lblSoftwareTitle.TabIndex = 22;
        lblSoftwareTitle.Text = "软件标题";
        // 
        // picLogo1
        // 
        picLogo1.BorderStyle = BorderStyle.FixedSingle;
        picLogo1.Cursor = Cursors.Hand;
        picLogo1.Location = new Point(330, 263);
        picLogo1.Name = "jtr";
        picLogo1.Size = new Size(100, 75);
        picLogo1.SizeMode = PictureBoxSizeMode.Zoom;
        picLogo1.TabIndex = 25;
        picLogo1.TabStop = false;
        toolTip.SetToolTip(picLogo1, "双击选择LOGO图片");
        picLogo1.DoubleClick += new EventHandler(OnPictureDoubleClick);
        // 
        // btnShortcut
        // 
        btnShortcut.Location = new Point(426, 84);
        btnShortcut.Name = "jtt";
        btnShortcut.Size = new Size(113, 38);
        btnShortcut.TabIndex = 27;
        btnShortcut.Text = "桌面快捷方式";
        toolTip.SetToolTip(btnShortcut, "指向EXE文件的快捷方式名称为【智能电子地磅管理系统】");
        btnShortcut.UseVisualStyleBackColor = true;
        btnShortcut.Click += new EventHandler(OnShortcutClick);
        // 
        // lblBrowseLogo1
        // 
        lblBrowseLogo1.AutoSize = true;
        lblBrowseLogo1.Font = new Font("新宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        lblBrowseLogo1.ForeColor = Color.FromArgb(128, 128, 255);
        lblBrowseLogo1.Location = new Point(353, 341);
        lblBrowseLogo1.Margin = new Padding(4, 0, 4, 0);
        lblBrowseLogo1.Name = "jtq";
        lblBrowseLogo1.Size = new Size(49, 17);
        lblBrowseLogo1.TabIndex = 26;
        lblBrowseLogo1.Text = "浏览...";
        // 
        // lblLogo1SizeHint
        // 
        lblLogo1SizeHint.AutoSize = true;
        lblLogo1SizeHint.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
        lblLogo1SizeHint.ForeColor = Color.Gray;
        lblLogo1SizeHint.Location = new Point(354, 242);
        lblLogo1SizeHint.Margin = new Padding(4, 0, 4, 0);
        lblLogo1SizeHint.Name = "jts";
        lblLogo1SizeHint.Size = new Size(53, 12);
        lblLogo1SizeHint.TabIndex = 24;
        lblLogo1SizeHint.Text = "推荐大小";
        // 
        // BrandingForm
        // 
        AutoScaleDimensions = new SizeF(8F, 20F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(577, 431);
        Controls.Add(btnShortcut);
        Controls.Add(lblBrowseLogo1);
        Controls.Add(picLogo1);
        Controls.Add(lblLogo1SizeHint);
        Controls.Add(txtSoftwareTitle);
        Controls.Add(lblSoftwareTitle);
        Controls.Add(txtTelephone);
        Controls.Add(lblTelephone);
        Controls.Add(btnExit);
        Controls.Add(btnRestore);
        Controls.Add(btnSave);
        Controls.Add(lblBrowseImage);
        Controls.Add(lblBrowseIcon);
        Controls.Add(picLogoIcon);
        Controls.Add(picLogoImage);
        Controls.Add(lblImageSizeHint);
        Controls.Add(lblIconSizeHint);
        Controls.Add(txtLoginTitle);
        Controls.Add(txtGeneralTitle);
        Controls.Add(lblLoginTitle);
        Controls.Add(lblGeneralTitle);
        Font = new Font("新宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
        KeyPreview = true;
        Margin = new Padding(4, 5, 4, 5);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "JsXs";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "桌面图标及对话框设置";
        Load += new EventHandler(OnFormLoad);
        ((System.ComponentModel.ISupportInitialize)(picLogoImage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(picLogoIcon)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(picLogo1)).EndInit();
        ResumeLayout(false);
        PerformLayout();

    }
}
