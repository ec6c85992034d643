using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Weighing.Tests.Screen;

namespace Weighing.Tests
{
    /// <summary>The settings screens of the navigation bar and of the menu 'SystemMaintenance': each reads and saves its rows or ini keys.</summary>
    public class SettingsTests
    {
        private static object Setting(MainHarness harness, string option, string column = "string") =>
            harness.Sql("SELECT " + column + " FROM SystemSettings WHERE Options=@o", "@o", option);

        /// <summary>Opens a menu-strip 'SystemMaintenance' entry as its menu item does.</summary>
        private static void Maintenance(MainHarness harness, string item)
        {
            harness.Invoke("Tsmi_MenuStrip_Click", new ToolStripMenuItem { Name = item, Text = item }, EventArgs.Empty);
        }

        [Fact]
        public void SystemConfiguration_ReadsAndSavesTheSiteAndVoiceSettings()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                var messages = Messages(harness);
                bool shown = false;
                harness.WhenShown("SysSetting", form =>
                {
                    shown = true;
                    Assert.Equal("一号磅房", Get<TextBox>(form, "Txt_stationname").Text);
                    Assert.Equal("0001", Get<TextBox>(form, "Txt_stationid").Text);
                    Assert.Equal("[car_number]请上磅", Get<TextBox>(form, "Txt_Step1").Text);
                    Assert.False(Get<CheckBox>(form, "Chk_SpeakEnble").Checked);
                    var fields = Get<ListView>(form, "Lv_Field");
                    Assert.Equal(9, fields.Items.Count);

                    // A field is put into the step text at the caret, in brackets.
                    Get<TabControl>(form, "Tab_SysSetting").SelectedTab = Get<TabPage>(form, "Tp_Voice");
                    var step2 = Get<TextBox>(form, "Txt_Step2");
                    Click(form, "Txt_Step_Click", step2);
                    step2.SelectionStart = 0;
                    Click(form, "Txt_Step_Leave", step2);
                    fields.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "net_weight").Selected = true;
                    Click(form, "Lv_Field_DoubleClick", fields);
                    Assert.Equal("[net_weight][car_number]请停稳", step2.Text);

                    Get<CheckBox>(form, "Chk_SpeakEnble").Checked = true;
                    Click(form, "Btn_SaveVoice_Click");
                    Assert.Equal(new[] { "保存成功" }, messages);

                    Get<TextBox>(form, "Txt_stationname").Text = "二号磅房";
                    Get<TextBox>(form, "Txt_LaneNum").Text = "3";
                    Click(form, "Btn_SiteInfo_Click");
                    Assert.Equal(new[] { "保存成功", "保存成功" }, messages);
                });
                harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_SystemConfiguration"), EventArgs.Empty);
                Assert.True(shown);
                Assert.Equal("[net_weight][car_number]请停稳", Setting(harness, "SpeakStr2"));
                Assert.Equal("True", Setting(harness, "SpeakEnble", "bool"));
                Assert.True(main.SpeakEnble);
                Assert.Equal("二号磅房", Setting(harness, "stationname"));
                Assert.Equal("3", Setting(harness, "LaneNum"));
                Assert.Equal("二号磅房", main.stationname);
            }
        }

        [Fact]
        public void SystemConfiguration_WithAMissingSettingsRow_SaysSaveFailed()
        {
            using (var harness = new MainHarness())
            {
                harness.Sql("DELETE FROM SystemSettings WHERE Options='SpeakStr5'");
                var messages = Messages(harness);
                harness.WhenShown("SysSetting", form => Click(form, "Btn_SaveVoice_Click"));
                harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_SystemConfiguration"), EventArgs.Empty);
                Assert.Equal(new[] { "保存失败" }, messages);
                Assert.False(harness.Main.SpeakEnble);
            }
        }

        [Fact]
        public void NetworkingSettings_WriteTheDatabaseModeToTheIni()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                var messages = Messages(harness);
                int opened = 0;
                harness.WhenShown("NetSettings", form =>
                {
                    if (opened++ == 1)
                    {
                        // Back to the local database; the stored password hash is kept as it is.
                        Assert.Equal(0, Get<ComboBox>(form, "Cmb_Model").SelectedIndex);
                        Assert.Equal(NetSettings.StrMD5("secret"), Get<TextBox>(form, "Txt_PassWord").Text);
                        Get<ComboBox>(form, "Cmb_Model").SelectedIndex = 1;
                        Click(form, "Btn_Save_Click");
                        return;
                    }
                    Assert.Equal(1, Get<ComboBox>(form, "Cmb_Model").SelectedIndex);
                    Assert.Equal("md5", Get<ComboBox>(form, "Cmb_SignMethod").Text);
                    Get<ComboBox>(form, "Cmb_Model").SelectedIndex = 0;
                    Get<TextBox>(form, "Txt_IP").Text = "127.0.0.1";
                    Get<TextBox>(form, "Txt_Port").Text = "8088";
                    Get<TextBox>(form, "Txt_DatabaseName").Text = "weighing";
                    Get<TextBox>(form, "Txt_UserName").Text = "root";
                    Get<TextBox>(form, "Txt_PassWord").Text = "secret";
                    Get<TextBox>(form, "Txt_LocalPath").Text = main.DatabasePath;
                    Click(form, "Btn_Save_Click");
                });
                harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_NetworkingSettings"), EventArgs.Empty);
                Assert.Equal(new[] { "保存成功" }, messages);
                string ini = File.ReadAllText(main.IniFilePsth);
                Assert.Contains("Model=rtcMWServer", ini);
                Assert.Contains("IP=127.0.0.1", ini);
                Assert.Contains("Port=8088", ini);
                Assert.Contains("PassWords=" + NetSettings.StrMD5("secret"), ini);
                Assert.Equal("rtcMWServer", main.DatabaseModel);
                Assert.Equal(NetSettings.StrMD5("secret"), main.DatabasePassword);

                harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_NetworkingSettings"), EventArgs.Empty);
                ini = File.ReadAllText(main.IniFilePsth);
                Assert.Contains("Model=Local", ini);
                Assert.Contains("PassWords=" + NetSettings.StrMD5("secret"), ini);
                Assert.Equal("Local", main.DatabaseModel);
            }
        }

        [Fact]
        public void DataUpload_ReadsAndSavesThePlatformSettings()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                var messages = Messages(harness);
                harness.WhenShown("Upload", form =>
                {
                    Assert.Equal("http://127.0.0.1:18081/", Get<TextBox>(form, "Txt_DordadorURL").Text);
                    Assert.Equal("0001", Get<TextBox>(form, "Txt_ZCstationid").Text);
                    Assert.False(Get<CheckBox>(form, "Chk_UpLoadData").Checked);

                    Get<TextBox>(form, "Txt_DordadorURL").Text = "http://127.0.0.1:18082/";
                    Get<TextBox>(form, "Txt_DordadorStationid").Text = "S-7";
                    Get<CheckBox>(form, "Chk_DordadorEnble").Checked = true;
                    Click(form, "Btn_DordadorSave_Click");

                    Get<TextBox>(form, "Txt_ZCstationid").Text = "0042";
                    Get<CheckBox>(form, "Chk_UploadPicture").Checked = true;
                    Click(form, "Btn_ZCSave_Click");
                });
                harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_DataUpload"), EventArgs.Empty);
                Assert.Equal(new[] { "保存成功", "保存成功" }, messages);
                Assert.Equal("http://127.0.0.1:18082/", Setting(harness, "DordadorURL"));
                Assert.Equal("S-7", Setting(harness, "DordadorStationid"));
                Assert.Equal("True", Setting(harness, "DordadorEnble", "bool"));
                Assert.Equal("0042", Setting(harness, "stationid"));
                Assert.Equal("True", Setting(harness, "UploadPicture", "bool"));
                Assert.Equal("False", Setting(harness, "UploadVideo", "bool"));
                Assert.True(main.DordadorEnble);
                Assert.True(main.IsUpLoadPicture);
                Assert.Equal("0042", main.stationid);
                // Saving again with uploads on: the settings were read into the main window.
                main.DordadorEnble = false;
            }
        }

        [Fact]
        public void CommPort_ReadsAndSavesTheSerialPorts()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                var messages = Messages(harness);
                harness.WhenShown("CommPort", form =>
                {
                    Control Find(string name) => form.Controls.Find(name, true)[0];
                    Assert.Equal(harness.Scale, Find("Cmb_ComName1").Text);
                    Assert.Equal("9600", Find("Cmb_ComBaudrate1").Text);
                    Assert.Equal("D2008F", Find("Cmb_Model1").Text);
                    Assert.True(((CheckBox)Find("Chk_Enble1")).Checked);
                    Assert.False(((CheckBox)Find("Chk_Enble2")).Checked);

                    // Scale 2, enabled here, takes its meter settings at once.
                    ((CheckBox)Find("Chk_Enble2")).Checked = true;
                    Find("Cmb_ComBaudrate2").Text = "4800";
                    ((ComboBox)Find("Cmb_ComParity2")).SelectedIndex = 2;
                    Find("Txt_decimal2").Text = "1";
                    Click(form, "Btn_Save_Click", Find("Btn_Save2"));

                    // The IO module's tab saves its port the same way.
                    Assert.Equal("IO模块", Get<TabPage>(form, "Tp_IO").Text);
                    Find("Cmb_ComName5").Text = "/tmp/weighing-io";
                    ((CheckBox)Find("Chk_Enble5")).Checked = true;
                    Click(form, "Btn_Save_Click", Find("Btn_Save5"));

                    // The decimals of scale 1 apply to the open port at once.
                    Find("Txt_decimal1").Text = "2";
                    Click(form, "Btn_Save_Click", Find("Btn_Save1"));
                    Assert.Equal("2", main.sp1_DataParam[3]);

                    // Scale 1, switched off, stops reading its port.
                    ((CheckBox)Find("Chk_Enble1")).Checked = false;
                    Click(form, "Btn_Save_Click", Find("Btn_Save1"));
                    Assert.False(main.sp1.IsOpen);
                });
                Maintenance(harness, "Tsmi_CommPort");
                Assert.Equal(new[] { "保存成功", "保存成功", "保存成功", "保存成功" }, messages);
                Assert.Equal("/tmp/weighing-io True", harness.Sql("SELECT ComName || ' ' || Enble FROM CommPort WHERE ID=5"));
                Assert.Equal("4800", harness.Sql("SELECT ComBaudrate FROM CommPort WHERE ID=2"));
                Assert.Equal("2", harness.Sql("SELECT ComParity FROM CommPort WHERE ID=2"));
                Assert.Equal("1", harness.Sql("SELECT decimal FROM CommPort WHERE ID=2"));
                Assert.Equal("2", harness.Sql("SELECT decimal FROM CommPort WHERE ID=1"));
                Assert.Equal("1", main.sp2_DataParam[3]);
            }
        }
    
        [Fact]
        public void WeighingManagement_SavesAWeighbridge_AndRebuildsTheWindowWithIt()
        {
            using (var harness = new MainHarness())
            {
                var main = harness.Main;
                harness.WhenShown("WeighingManagement", form =>
                {
                    Control Find(string name) => form.Controls.Find(name, true)[0];
                    Assert.Equal("1号磅", Find("Txt_WeighingName1").Text);
                    Assert.Equal("500", Find("Txt_UpThreshold1").Text);
                    Assert.True(((CheckBox)Find("Chk_Enble1")).Checked);
                    Assert.True(((CheckBox)Find("Chk_Enble2")).Checked);
                    Assert.Equal("3", Find("Txt_StableTime").Text);
                    // GoUpcondition '(2)' and GoDowncondition '(2)': one group of one choice each.
                    Assert.True(((CheckBox)Find("Chk_UpSituation1")).Checked);
                    Assert.Equal(2, ((ComboBox)Find("Cmb_UpSituation1Field1")).SelectedIndex);
                    Assert.Equal(2, ((ComboBox)Find("Cmb_DownSituation1Field1")).SelectedIndex);

                    Find("Txt_WeighingName1").Text = "东磅";
                    Find("Txt_OscillationThreshold1").Text = "15";
                    Click(form, "Btn_Save_Click", Find("Btn_Save1"));
                });
                harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_WeighingManagement"), EventArgs.Empty);
                Assert.Equal("东磅", harness.Sql("SELECT WeighbridgeName FROM WeighbridgeSetting WHERE WeighbridgeNum=1"));
                Assert.Equal("15", harness.Sql("SELECT Oscillation FROM WeighbridgeSetting WHERE WeighbridgeNum=1"));
                Assert.Equal("东磅", main.Weighbridge1.WeighbridgeName);
                Assert.Equal(15f, main.Oscillation1);
            }
        }

        [Fact]
        public void WeighingManagement_EditsTheControlProcessSteps_AndTheScaleConditions()
        {
            using (var harness = new MainHarness())
            {
                var messages = Messages(harness);
                harness.WhenShown("WeighingManagement", form =>
                {
                    Panel Step(int i) => Get<Panel>(form, "Pnl_Step" + i);
                    var conditions = Get<ListView>(form, "Lv_ControlProcess");
                    Assert.Equal(32, conditions.Items.Count);
                    Assert.NotNull(Step(1).Controls["Lbl_GoUp"]);
                    Assert.NotNull(Step(3).Controls["Lbl_WeighingSave"]);
                    Assert.NotNull(Step(3).Controls["Lbl_Print"]);

                    // Step 4 also opens gate 1; step 3 no longer prints.
                    Get<TabControl>(form, "Tpc").SelectedTab = Get<TabPage>(form, "Tp_ControlProcess");
                    Click(form, "Pnl_Step_Click", Step(4));
                    conditions.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "GateOpen_1").Selected = true;
                    Click(form, "Lv_ControlProcess_DoubleClick", conditions);
                    Assert.NotNull(Step(4).Controls["Lbl_GateOpen_1"]);
                    Click(form, "Btn_Remove_Click", Step(3).Controls["Btn_Print"]);
                    Assert.Null(Step(3).Controls["Lbl_Print"]);
                    Click(form, "Btn_Save_Click_1");

                    // The other entrance keeps its steps.
                    Click(form, "Btn_Direction2_Click");
                    Assert.NotNull(Step(3).Controls["Lbl_Print"]);
                    Click(form, "Btn_Direction1_Click");
                    Assert.NotNull(Step(4).Controls["Lbl_GateOpen_1"]);

                    // Going on the scale: a second group, 'rate of change'.
                    ((CheckBox)form.Controls.Find("Chk_UpSituation2", true)[0]).Checked = true;
                    ((ComboBox)form.Controls.Find("Cmb_UpSituation2Field1", true)[0]).SelectedIndex = 1;
                    Click(form, "Btn_UpSave_Click");
                });
                harness.Invoke("NavigationBar_Btn_OptionClick", Nav("Btn_WeighingManagement"), EventArgs.Empty);
                Assert.Equal("4_B", harness.Sql("SELECT GateOpen_1 FROM ControlProcess WHERE ProcessName='1'"));
                Assert.Equal("4_A", harness.Sql("SELECT GoDown FROM ControlProcess WHERE ProcessName='1'"));
                Assert.Equal("", harness.Sql("SELECT Print FROM ControlProcess WHERE ProcessName='1'"));
                Assert.Equal("3_B", harness.Sql("SELECT Print FROM ControlProcess WHERE ProcessName='2'"));
                Assert.Equal("(2)(1)", Setting(harness, "GoUpcondition"));
                Assert.Equal(new[] { "保存成功" }, messages);
            }
        }

        [Fact]
        public void LEDScreen_ShowsAProgram_PreviewsIt_AndSavesAnother()
        {
            using (var harness = new MainHarness())
            {
                var messages = Messages(harness);
                harness.WhenShown("LEDsetting", form =>
                {
                    Control Find(string name) => form.Controls.Find(name, true)[0];
                    Assert.Equal("1", Find("Cmb_ProgramID").Text);
                    Assert.Equal("节目1", Find("Txt_ProgramName").Text);
                    Assert.Equal("128", Find("Txt_ScreenWidth").Text);
                    Assert.Equal("[car_number] [net_weight]", Find("Txt_Area1Text").Text);
                    Assert.True(((CheckBox)Find("Chk_Area1")).Checked);
                    Assert.Equal(9, Get<ListView>(form, "Lv_Field").Items.Count);

                    Click(form, "Btn_Preview_Click");
                    var preview = Get<PictureBox>(form, "Pic_ScreenPreview");
                    Assert.Equal(new System.Drawing.Size(384, 192), preview.Size);
                    Assert.Equal("12345 12345", preview.Controls["Area1"].Text);

                    // An area switched on without its size: the preview says what is missing.
                    Find("Txt_Area1Width").Text = "";
                    Click(form, "Btn_Preview_Click");
                    Assert.Equal("图文区1参数填写不完整", messages.Last());
                    // So does a screen without its size.
                    Find("Txt_ScreenWidth").Text = "";
                    Click(form, "Btn_Preview_Click");
                    Assert.Equal("屏幕参数填写不完整", messages.Last());

                    ((ComboBox)Find("Cmb_ProgramID")).Text = "2";
                    Assert.Equal("节目2", Find("Txt_ProgramName").Text);
                    Find("Txt_ProgramName").Text = "出口屏";
                    Find("Txt_ScreenIP").Text = "127.0.0.1";
                    Find("Txt_ScreenWidth").Text = "64";
                    Find("Txt_ScreenHeight").Text = "32";
                    ((CheckBox)Find("Chk_Area1")).Checked = true;
                    Find("Txt_Area1Text").Text = "[car_number]";
                    Find("Txt_Area1Width").Text = "64";
                    Find("Txt_Area1Height").Text = "16";
                    Find("Txt_Area1LocationX").Text = "0";
                    Find("Txt_Area1LocationY").Text = "16";
                    Find("Cmb_Area1FontSize").Text = "12";
                    ((CheckBox)Find("Chk_Clock")).Checked = true;
                    ((CheckBox)Find("Chk_Hour")).Checked = true;
                    ((CheckBox)Find("Chk_Minute")).Checked = true;
                    Click(form, "Btn_save_Click");
                    ((CheckBox)Find("Chk_Screen")).Checked = true;
                    Click(form, "Btn_SaveProgramID_Click");
                });
                Maintenance(harness, "Tsmi_LEDScreen");
                Assert.Equal(new[] { "图文区1参数填写不完整", "屏幕参数填写不完整", "保存成功", "设置成功" }, messages);
                Assert.Equal("出口屏", harness.Sql("SELECT ProgramName FROM LED_Program WHERE ID=2"));
                Assert.Equal("64*32", harness.Sql("SELECT ScreenSize FROM LED_Program WHERE ID=2"));
                Assert.Equal("0,16", harness.Sql("SELECT Area1Location FROM LED_Program WHERE ID=2"));
                Assert.Equal("时|分", harness.Sql("SELECT ClockFormat FROM LED_Program WHERE ID=2"));
                Assert.Equal("2", Setting(harness, "LEDProgramID", "int"));
                Assert.Equal("True", Setting(harness, "LEDScreen", "bool"));
            }
        }

        [Fact]
        public void NetPort_ReadsAndSavesTheCameras()
        {
            using (var harness = new MainHarness())
            {
                // NetPort reads and writes through a Main of its own, on the database beside the
                // program (bin/Database/Data.DB3), which is kept and put back here.
                string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Data.DB3");
                string kept = Path.Combine(harness.Folder, "shipped.DB3");
                File.Copy(shipped, kept);
                try
                {
                    var messages = Messages(harness);
                    harness.WhenShown("NetPort", form =>
                    {
                        Control Find(string name) => form.Controls.Find(name, true)[0];
                        Assert.Equal("Recognition1", Find("Txt_DeviceID1").Text);
                        Assert.Equal("海康威视", Find("Cmb_Model1").Text);
                        Assert.Equal("Capture1", Find("Txt_DeviceID9").Text);
                        Assert.Equal("60", Find("Txt_MaxRecordDuration9").Text);
                        Assert.False(((CheckBox)Find("Chk_Enble9")).Checked);

                        Find("Txt_IP9").Text = "127.0.0.2";
                        ((CheckBox)Find("Chk_IsRecord9")).Checked = true;
                        Click(form, "Btn_Save_Click", Find("Btn_Save9"));
                    });
                    Maintenance(harness, "Tsmi_NetPort");
                    Assert.Equal(new[] { "保存成功" }, messages);
                    using (var connection = new System.Data.SQLite.SQLiteConnection("data source=" + shipped))
                    using (var command = new System.Data.SQLite.SQLiteCommand("SELECT IP || ' ' || IsRecord FROM NetPort WHERE id=9", connection))
                    {
                        connection.Open();
                        Assert.Equal("127.0.0.2 True", command.ExecuteScalar());
                    }
                }
                finally
                {
                    System.Data.SQLite.SQLiteConnection.ClearAllPools();
                    File.Copy(kept, shipped, true);
                }
            }
        }
    }
}
