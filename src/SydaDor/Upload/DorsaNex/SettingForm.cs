/*
 * Edits upload options and weighing-database connection settings in one dialog. On load,
 * InitControl fills the controls from the shared SettingModel options and from the "DB" section of
 * Config.ini. btnSave_Click writes the controls back to both stores and then persists the options.
 * BtnTest_Click builds a DbSet from the current, unsaved field values and probes the server with a
 * time limit.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using SydaDor.Plugin;
using Weighing;
using Weighing.Entity;

namespace SydaDor.Upload.DorsaNex
{
    [System.Reflection.Obfuscation(Exclude = true)]
    public partial class SettingForm : ConfigForm
    {
        #region ==变量==
        /// <summary>
        /// Read once when the form is built; InitControl reads from this object and btnSave_Click
        /// assigns to it before SaveAllOptions is called.
        /// </summary>
        SettingModel opt = OptionsHelper<SettingModel>.Options;
        /// <summary>
        /// Database settings are kept in this ini file rather than in SettingModel; load and save
        /// both use the "DB" section with the same key names.
        /// </summary>
        private readonly IniFile _ini = new IniFile("Config.ini");
        #endregion ==变量==

        #region ==构造函数==

        public SettingForm()
        {
            InitializeComponent();
        }

        #endregion

        #region ==加载事件==

        private void SettingForm_Load(object sender, EventArgs e) { InitControl(); }

        #endregion ==加载事件==

        #region ==加载页面数据==

        private void InitControl()
        {
            //是否自动上传
            chkUploadData.Checked = opt.DordadorUpLoadData;
            chkUploadPicture.Checked = opt.DordadorUpLoadPicture;
            chkUploadVideo.Checked = opt.DordadorUpLoadVideo;
            this.txtUrl.Text = opt.DordadorURL;
            this.txtDordadorImageUrl.Text = opt.DordadorImageURL;
            this.txtUserName.Text = opt.DordadorUserName;
            this.txtPassword.Text = opt.DordadorPassword;
            this.txtPicPath.Text = opt.PicturePath;
            this.txtVideoPath.Text = opt.VideoPath;
            this.txtStationId.Text = opt.DordadorStationId;
            TxtMaxUploadCount.Text = opt.MaxUploadCount.ToString();
            TxtWeightInfoViewName.Text = opt.WeightInfoViewName;
            string nodeName = "DB";
            this.cmbDbType.Text = _ini.Read(nodeName, "Model", "SQLServer");//配置文件中的数据库类型：如果为空，则默认为SQLServer；
            this.txtDbName.Text = _ini.Read(nodeName, "DatabaseName", ".");//数据库名	
            this.txtDbHost.Text = _ini.Read(nodeName, "IP", ".");//数据库主机
            this.txtDbPort.Text = _ini.Read(nodeName, "Port", "1433");//端口
            this.txtDbUser.Text = _ini.Read(nodeName, "UserName", "sa");//用户名
            // The stored password passes through LicenseManage.Decode here and
            // LicenseManage.Encode on save, so the two calls must stay paired for the value to
            // round-trip.
            this.txtDbPwd.Text = LicenseManage.Decode(_ini.Read(nodeName, "PassWords", ""));//密码
        }

        #endregion ==加载页面数据==

        #region ==保存配置==

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                opt.DordadorUpLoadData = chkUploadData.Checked;
                opt.DordadorUpLoadPicture = chkUploadPicture.Checked;
                opt.DordadorUpLoadVideo = chkUploadVideo.Checked;
                opt.DordadorURL = this.txtUrl.Text.Trim();
                opt.DordadorImageURL = this.txtDordadorImageUrl.Text.Trim();
                opt.DordadorUserName = this.txtUserName.Text.Trim();
                opt.DordadorPassword = this.txtPassword.Text.Trim();
                opt.PicturePath = this.txtPicPath.Text.Trim();
                opt.VideoPath = this.txtVideoPath.Text.Trim();
                opt.DordadorStationId = this.txtStationId.Text.Trim();
                // If ToInt32 throws on this text, the catch below runs: the fields assigned above
                // are already changed in opt, but no ini keys are written and SaveAllOptions is
                // not called.
                opt.MaxUploadCount = TxtMaxUploadCount.Text.Trim().ToInt32();
                opt.WeightInfoViewName = TxtWeightInfoViewName.Text.Trim();

                string nodeName = "DB";
                _ini.Write(nodeName, "Model", this.cmbDbType.Text);//数据库类型
                _ini.Write(nodeName, "DatabaseName", this.txtDbName.Text.Trim());//数据库名	
                _ini.Write(nodeName, "IP", this.txtDbHost.Text.Trim());//数据库主机
                // Port, user name and password are written untrimmed, unlike the database name and
                // host above.
                _ini.Write(nodeName, "Port", this.txtDbPort.Text);//端口
                _ini.Write(nodeName, "UserName", this.txtDbUser.Text);//用户名
                _ini.Write(nodeName, "PassWords", LicenseManage.Encode(this.txtDbPwd.Text));//密码

                // Runs only after every ini write has completed, so the options are persisted
                // last.
                OptionsHelper<SettingModel>.SaveAllOptions();
                App.SuccessTip("保存成功");
            }
            catch (System.Exception ex)
            {
                LogHelper.Error("保存失败," + ex.Message);
                App.SuccessTip("保存失败");
            }
        }

        #endregion ==保存配置==

        #region ==关闭页面==

        private void btnClose_Click(object sender, EventArgs e) { this.Close(); }

        #endregion ==关闭页面==

        #region ==测试数据库==

        /// <summary>
        /// The whole body is inside try, so exceptions thrown from this async void handler are
        /// logged and shown rather than escaping to the caller.
        /// </summary>
        private async void BtnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the current field values, not the saved ones, so a connection can be tested
                // before saving; the host text fills both DbUrl and DbPath.
                DbSet dbs = new DbSet()
                {
                    DbType = cmbDbType.Text.ToEnum<DatabaseType>(true),
                    DbUrl = txtDbHost.Text,
                    DbPath = txtDbHost.Text,
                    DbPort = txtDbPort.Text.ToInt32(),
                    DbUser = txtDbUser.Text,
                    DbPassword = txtDbPwd.Text,
                    DbName = txtDbName.Text,
                };
                // The first connection goes to a system database (master for SqlServer, mysql for
                // MySql), so the server check works even when the entered database is missing; for
                // SQLite the entered name is kept.
                if (dbs.DbType == DatabaseType.SqlServer)
                {
                    dbs.DbName = "master";
                }
                else if (dbs.DbType == DatabaseType.MySql)
                {
                    dbs.DbName = "mysql";
                }
                var Db = new DbContext( dbs);

                var check = Task.Run(() =>
                {
                    return Db.CheckConnection(dbs);
                });

                // Waits at most 10000 ms; on timeout the handler returns, but the check task is
                // not cancelled and keeps running.
                if (await Task.WhenAny(check, Task.Delay(10000)) != check)
                {
                    MessageBox.Show("连接服务器超时");
                    return;
                }

                // WhenAny returned the check task itself, so it has already finished and reading
                // Result does not block.
                if (check.Result)
                {
                    // The entered name is trimmed here, unlike the untrimmed value placed in the
                    // DbSet.
                    if (Db.ExistDatabase(dbs, txtDbName.Text.Trim()))
                    {
                        MessageBox.Show("连接成功!");
                    }
                    else
                    {
                        MessageBox.Show("连接服务器成功, 但数据库不存在");
                    }
                }
                else
                {
                    MessageBox.Show("连接服务器失败");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("连接失败:" + ex.Message);
                MessageBox.Show("连接失败");
            }
        }

        #endregion ==测试数据库==
    }
}
