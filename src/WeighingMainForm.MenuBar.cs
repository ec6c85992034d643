/*
 * Handles the main window's top menu bar and the direct function buttons. BuildMenuStrip creates
 * the skinned menu strip and subscribes ShowSubMenu to its option-click event. ShowSubMenu then
 * pops up a freshly built context menu under the clicked option, and every leaf item in those
 * menus routes its Click to OnMenuItemClick. OnMenuButtonClick handles the plain buttons by
 * opening a settings or management form for each one. Privileges come from
 * UserPrivilegesHelper.CurrentUserPrivileges and are read at click time. The fields menuStrip,
 * contextMenu2 (replaced on every popup) and activeMenuItem (created once and reused) are shared
 * between these methods.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL.Process;

public sealed partial class WeighingMainForm : System.Windows.Forms.Form, IProcessMessage
{
    /// <summary>
    /// Dispatches a function-button click by the button's Name. Most cases check one privilege flag
    /// and then either open the matching form or show the translated no-privilege message. A few
    /// cases change layout, open a folder or restart the application instead.
    /// </summary>
    private void OnMenuButtonClick(object sender, EventArgs e)
    {
        // The hard cast assumes this handler is only attached to Button controls; any other sender
        // type throws InvalidCastException here.
        Button button = (Button)sender;
        // Dispatch uses Name rather than Text, so the localized caption has no effect on which
        // case runs.
        switch (button.Name)
        {
            case MainFormButtonName.TextDataCenter:
                // The navigation bar's current left-menu state is copied into the options first,
                // so the stored option and the layout ApplyLayout builds agree.
                this.sysOptions.IsLeftMenuDispaly = this.navigationBar.LeftMenuDispaly;
                ApplyLayout(this.sysOptions.IsLeftMenuDispaly);
                break;
            case MainFormButtonName.TextPoundWindow:
                // This is the common pattern for the cases below: the flag is read at click time,
                // so a privilege change takes effect on the next click without rebuilding the
                // buttons.
                if (UserPrivilegesHelper.CurrentUserPrivileges.WeighingManagement)//权限验证
                {
                    FormHelper.ActivateOrCreateForm<WeighbridgeSettingsForm>(false);
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                }
                break;
            case MainFormButtonName.TextQueryStatistics:
                if (UserPrivilegesHelper.CurrentUserPrivileges.QueryStatistics)//权限验证
                {
                    FormHelper.ActivateOrCreateForm<WeighingRecordForm2>(false);
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                }
                break;
            case MainFormButtonName.TextSystemConfiguration:
                if (UserPrivilegesHelper.CurrentUserPrivileges.SystemConfiguration)//权限验证
                {
                    FormHelper.ActivateOrCreateForm<StationSettingsForm>(false);
                }
                else
                {
                    // Only this case passes the button name as a second argument to Translate; the
                    // other no-privilege messages use the single-argument form.
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege, MainFormButtonName.TextSystemConfiguration));
                }
                break;
            case MainFormButtonName.TextVehicleInfoManage:

                // 判断是否拥有接口配置权限
                if (!UserPrivilegesHelper.CurrentUserPrivileges.InterfaceConfiguration)
                {
                    // This case inverts the usual check. It shows the message and uses an early
                    // break to leave the switch, so the dialog code below never runs without the
                    // privilege.
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                    break;
                }

                // A true result from ActivateForm ends the case, so a second FieldDefinitionForm
                // is never opened when one is already found.
                if (FormHelper.ActivateForm<FieldDefinitionForm>()) break;
                // A form shown with ShowDialog is not disposed when it closes, so the using block
                // releases it after the modal call returns.
                using (FieldDefinitionForm managementDialog = new FieldDefinitionForm())
                {
                    // The dialog title is copied from the clicked button, so it matches whatever
                    // localized caption the button currently shows.
                    managementDialog.Text = button.Text;
                    managementDialog.ShowIcon = false;
                    // Passing this as owner keeps the dialog tied to the main form. The field
                    // controls are refreshed only when the dialog returns OK; any other result
                    // leaves them as they were.
                    if (managementDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        ((ComboBox)this.contentPanel2.Controls.Find(MainFormFunctionPanelName.VehicleNumber, false)[0]).Items.Clear();
                        // The vehicle-number combo box, a direct child of contentPanel2 found with
                        // a non-recursive Find, has its items cleared first so BuildFieldControls
                        // refills it from an empty list.
                        BuildFieldControls();
                    }
                }
                break;
            case MainFormButtonName.TextSettlementList:
                if (UserPrivilegesHelper.CurrentUserPrivileges.PoundListDesign)//权限验证
                {
                     FormHelper.ActivateOrCreateForm<WeighingReportForm>(false);
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                }
                break;
            case MainFormButtonName.TextNetworkingSettings:
                if (UserPrivilegesHelper.CurrentUserPrivileges.NetworkingSettings)//权限验证
                {
                    FormHelper.ActivateOrCreateForm<DatabaseSettingsForm>(false);
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                }
                break;
            case MainFormButtonName.TextDataUpload:
                if (UserPrivilegesHelper.CurrentUserPrivileges.DataUpload)//权限验证
                {
                    FormHelper.ActivateOrCreateForm<UploadSettingsForm>(false);
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                }
                break;

            case MainFormButtonName.TextUserPrivileges:
                if (UserPrivilegesHelper.CurrentUserPrivileges.UserPrivileges)//权限验证
                {
                    FormHelper.ActivateOrCreateForm<UserPermissionForm>(false);
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                }
                break;
            case MainFormButtonName.TextUserRole:
                if (UserPrivilegesHelper.CurrentUserPrivileges.UserRole)//权限验证
                {
                    FormHelper.ActivateOrCreateForm<RoleManageForm>(false);
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                }
                break;
            case MainFormButtonName.TextGoodsManagement:
                if (UserPrivilegesHelper.CurrentUserPrivileges.CustGoodsManage)//权限验证
                {
                    FormHelper.ActivateOrCreateForm<CustGoodsInfoForm>(false);
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                }
                break;
            case MainFormButtonName.TextRunLog:
                if (UserPrivilegesHelper.CurrentUserPrivileges.systemLog)//权限验证
                {
                    // The log folder is created when absent, so Process.Start always receives an
                    // existing directory. The relative path resolves against the process's current
                    // working directory.
                    if (!Directory.Exists(@".\系统日志\SysLogFile"))
                    {
                        Directory.CreateDirectory(@".\系统日志\SysLogFile");
                    }
                    Process.Start(@".\系统日志\SysLogFile");
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                }
                break;
            case MainFormButtonName.TextPresetInformation://预设信息 
                if (UserPrivilegesHelper.CurrentUserPrivileges.PresetInformation)//权限验证
                {
                    FormHelper.ActivateOrCreateForm<RecordManagerForm>(false);
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                }
                break;
            case MainFormButtonName.TextRestart://重启软件
                // Restart has no privilege check. Application.Restart closes the application and
                // starts a new instance of it.
                Application.Restart();
                break;
            case MainFormButtonName.charging_configuration:
                if (UserPrivilegesHelper.CurrentUserPrivileges.SystemSceneLoad)
                {
                    FormHelper.ActivateOrCreateForm<PackageViewerForm>(false);
                }
                else
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                }
                break;
            case MainFormButtonName.Ztkd:
                // The Ztkd case opens ChangePasswordForm without consulting any privilege flag.
                FormHelper.ActivateOrCreateForm<ChangePasswordForm>(false);
                break;
            default:
                // Any button name without a case shows a translated prefix followed by the raw
                // Name, which makes unhandled buttons visible at run time.
                MessageBox.Show(MultiLanguage.Translate("功能按钮") + button.Name);
                break;
        }
    }

    /// <summary>
    /// 创建菜单栏
    /// </summary>
    /// <param name="btns"></param>
    /// <param name="size"></param> 
    /// <param name="isDispaly"></param>
    public void BuildMenuStrip(string[] btns, Size size, bool isDispaly)
    {
        // The strip created below is given the name MainFormButtonName.TextSystemMaintenance. On a
        // repeat call, this loop finds the strip already in Controls and recolours it from the
        // current skin's colour map.
        foreach (Control control in this.Controls)
        {
            if (control.Name == MainFormButtonName.TextSystemMaintenance)
            {
                //跨线程调用三方控件，会造成程序崩溃
                this.Invoke(new Action(delegate
                {
                    control.BackColor = SkinManager.GetColorMap()[MainFormButtonName.TextSystemMaintenance];
                    // A white background is the only case that also changes the text colour. It
                    // reads the "Color"-prefixed key for the same name, so text does not end up
                    // invisible on white.
                    if (control.BackColor == Color.White)
                    {
                        control.ForeColor = SkinManager.GetColorMap()["Color" + MainFormButtonName.TextSystemMaintenance];
                    }
                }));
            }
        }
        // The translated notice is passed to the strip as its CorporateName.
        string corporateNamev = MultiLanguage.Translate("注意：产品开发视操作系统版本不同界面显示尺寸可能不同");
        // The translated labels are kept index for index with btns: DisplayOptionsv[i] is the
        // translation of btns[i]. An empty btns gives two empty arrays.
        string[] DisplayOptionsv = new string[btns.Length];
        for (int i = 0; i < btns.Length; i++)
        {
            DisplayOptionsv[i] = MultiLanguage.Translate(btns[i]);
        }
        // The logo is written from the embedded bitmap only when the file is absent. An existing
        // logo.png on disk is therefore kept and used instead of the built-in one.
        string ss = @"./image/logo.png";
        if (!File.Exists(ss)) { ImageResources.GetBitmap11().Save(ss); }
        // The raw keys (DisplayOptions) and their translations (DisplayOptionsName) are both
        // handed to the strip. The strip is placed at the top edge, directly right of the
        // navigation bar.
        menuStrip = new MenuStrip.MenuStrip(SkinManager.GetColorMap())
        {
            CorporateName = corporateNamev,
            DisplayOptions = btns,
            DisplayOptionsName = DisplayOptionsv,

            Location = new Point(this.navigationBar.Right, 0),
            Name = MainFormButtonName.TextSystemMaintenance,
            SoftSize = size,
            LeftMenuDispaly = isDispaly,
            CorporateLogoPath = ss
        };
        // The size is scaled from a 1920x1080 reference using integer division, which truncates.
        // For a 1920x1080 size the result is 1632x142 with the left menu shown and 1898x142 with
        // it hidden. For 1366x768 it is 1161x100 shown and 1350x100 hidden. The narrower width
        // leaves room for the left menu.
        if (isDispaly)
        {
            menuStrip.Size = new Size((size.Width * 1632 / 1920), (size.Height * 142 / 1080));
        }
        else
        {
            menuStrip.Size = new Size((size.Width * 1898 / 1920), (size.Height * 142 / 1080));
        }
        // Option clicks on the strip arrive in ShowSubMenu, which builds the popup menu for the
        // clicked option.
        menuStrip.Btn_OptionClick += new MenuStrip.MenuStrip.BtnClickHandle(ShowSubMenu);
        // The strip is added to this.Controls and is not removed here.
        this.Controls.Add(menuStrip);
    }

    /// <summary>
    /// 创建右键菜单
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>

    private void ShowSubMenu(object sender, EventArgs e)
    {
        // Builds and shows a new popup menu for the clicked strip option, chosen by the button's
        // Name. Menus that require a privilege use return rather than break, so nothing is built
        // or shown when the flag is off.
        Button btn = (Button)sender;

        // Each case assigns a new ContextMenuStrip to contextMenu2, so every click rebuilds the
        // menu from scratch with current translations and privilege values.
        switch (btn.Name)
        {
            case MainFormButtonName.TextFunctionOperation: //功能操作

                if (!UserPrivilegesHelper.CurrentUserPrivileges.SystemOperation)
                { MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege, MainFormButtonName.TextFunctionOperation)); return; }

                #region //功能操作
                // These items have no Visible binding; once the SystemOperation check passes,
                // login, password change and restart are always listed.
                ToolStripMenuItem dh = new ToolStripMenuItem()//登入
                {
                    Name = MainFormButtonName.TextLogin,
                    Text = MultiLanguage.Translate(MessageTagText.UserLogin, "登录")
                };
                // Every leaf item in these menus uses the same handler, OnMenuItemClick. The
                // item's Name is what tells the clicks apart.
                dh.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem xgmm = new ToolStripMenuItem()//修改密码
                {
                    Name = MainFormButtonName.TextChangePassWord,
                    Text = MultiLanguage.Translate("修改密码", "修改密码")
                };
                xgmm.Click += new System.EventHandler(OnMenuItemClick);

                // activeMenuItem is created once and StartMenuTask runs only on that first
                // creation. Later popups reuse the same instance instead of starting the task
                // again.
                if (activeMenuItem == null)
                {
                    activeMenuItem = new ToolStripMenuItem()
                    {
                        Name = MainFormButtonName.Ztkd
                    };
                    StartMenuTask(activeMenuItem);
                }
                // The caption is re-translated on every popup, so a language change shows up on
                // the cached item without recreating it. No Click handler is attached to it in
                // this method.
                activeMenuItem.Text = MultiLanguage.Translate(MainFormButtonName.Ztkd, MainFormButtonName.Ztkd);

                ToolStripMenuItem cz = new ToolStripMenuItem()//重载按钮
                {
                    Name = MainFormButtonName.TextReload,
                    Text = MultiLanguage.Translate(MessageTagText.Restart, "重启")
                };
                cz.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem languageMenu = BuildLanguageMenu();

                // This parent item holds the skin choices as sub-items.
                ToolStripMenuItem skin = new ToolStripMenuItem()//带子菜单的
                {
                    Name = MainFormButtonName.Language,
                    Text = MultiLanguage.Translate(MessageTagText.Languageswitching, MessageTagText.Languageswitching)
                };

                // Every skin sub-item gets the same Name, CurrentUseLanguageName. Only Tag (the
                // dictionary value) and Text (the dictionary key) tell them apart. An empty
                // SkinNames leaves the parent with no sub-items.
                foreach (KeyValuePair<string, string> skinName in SkinManager.SkinNames)
                {
                    ToolStripMenuItem skinItemToolStripMenu = new ToolStripMenuItem()
                    {
                        Name = MainFormButtonName.CurrentUseLanguageName,
                        Tag = skinName.Value,
                        Text = skinName.Key,
                    };
                    skinItemToolStripMenu.Click += new System.EventHandler(OnMenuItemClick);
                    skin.DropDownItems.Add(skinItemToolStripMenu);
                }

                // This array sets the display order. A ToolStripItem can have only one owner, so
                // adding the cached activeMenuItem to the new menu moves it out of any earlier
                // popup.
                var Btns = new ToolStripItem[] { dh, xgmm, activeMenuItem, cz, languageMenu, skin };
                contextMenu2 = new ContextMenuStrip();
                contextMenu2.Items.AddRange(Btns);

                // Only this menu and the maintenance menu are passed through ApplySkin. The other
                // menus colour each item individually from the colour map.
                SkinManager.ApplySkin(contextMenu2, true);
                // The menu opens at the clicked button's lower-left corner: x = 0 and y =
                // btn.Height in the button's own coordinates.
                contextMenu2.Show(btn, new Point(0, btn.Height));

                #endregion

                break;

            case MainFormButtonName.TextSystemMaintenance: // 系统维护
                // SystemMaintenance gates the whole menu. Inside it, each item's Visible is bound
                // to its own flag, so a user with this right but no item rights sees an empty
                // menu.
                if (!UserPrivilegesHelper.CurrentUserPrivileges.SystemMaintenance)
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege)); return;
                }
                #region Button按钮        

                // Hidden items stay in the Items collection with Visible set to false. They are
                // not omitted, so the array below always has the same length.
                ToolStripMenuItem meter = new ToolStripMenuItem()//表头
                {
                    Name = MainFormButtonName.TextWeightHeader,
                    Text = MultiLanguage.Translate("仪表选项"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.MeterOptions
                };
                meter.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem chnt = new ToolStripMenuItem()
                {
                    Name = MainFormButtonName.TextControlModule,
                    Text = MultiLanguage.Translate("控制卡选项"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.ControlModule
                };
                chnt.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem axu = new ToolStripMenuItem()//车轴
                {
                    Name = MainFormButtonName.TextAxleOption,
                    Text = MultiLanguage.Translate("车轴选项"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.AxleOptions
                };
                axu.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem card1 = new ToolStripMenuItem()
                {
                    Name = MainFormButtonName.TextNetworkCardReader1,
                    Text = MultiLanguage.Translate("本地抓拍"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.NetworkCardReader
                };
                card1.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem camera = new ToolStripMenuItem()//摄像头
                {
                    Name = MainFormButtonName.TextCameraOption,
                    Text = MultiLanguage.Translate("相机设置"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.CameraOptions
                };
                camera.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem TextIdentifyTheCamera = new ToolStripMenuItem()
                {
                    Name = MainFormButtonName.TextIdentifyTheCamera,
                    Text = MultiLanguage.Translate("识别相机"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.RecgCamera
                };
                TextIdentifyTheCamera.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem capture = new ToolStripMenuItem()//抓拍
                {
                    Name = MainFormButtonName.TextSnapCamera,
                    Text = MultiLanguage.Translate("抓拍相机"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.SnapCamera
                };
                capture.Click += new System.EventHandler(OnMenuItemClick);
                // The two camera items are nested under camera instead of sitting at the top
                // level. The parent item's own Click is also wired to OnMenuItemClick.
                camera.DropDownItems.AddRange(new ToolStripItem[] { TextIdentifyTheCamera, capture });//抓拍相机

                ToolStripMenuItem Scanner = new ToolStripMenuItem()//扫码
                {
                    Name = MainFormButtonName.Scanner,
                    Text = MultiLanguage.Translate(MessageTagText.Scanner, MessageTagText.Scanner),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.Scanner
                };
                Scanner.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem Axle = new ToolStripMenuItem()//轴型
                {
                    Name = MainFormButtonName.AI_Axle,
                    Text = MultiLanguage.Translate("抓拍配置", "AxleType"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.AI_Axle
                };
                Axle.Click += new System.EventHandler(OnMenuItemClick);
                // Both capture-configuration items are governed by the same AI_Axle flag, so they
                // always appear or disappear together.
                ToolStripMenuItem AxleLimit = new ToolStripMenuItem()//轴型
                {
                    Name = MainFormButtonName.AI_Axle_Limit,
                    Text = MultiLanguage.Translate("抓拍策略", "Axle Limit"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.AI_Axle
                };
                AxleLimit.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem TextLedAndVoice = new ToolStripMenuItem()//硬件设置
                {
                    Name = MainFormButtonName.TextLedAndVoice,
                    Text = MultiLanguage.Translate("屏幕语音"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.LEDAndVoice
                };
                TextLedAndVoice.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem Elec = new ToolStripMenuItem()//lde广告
                {
                    Name = MainFormButtonName.TextLEDScreen,
                    Text = MultiLanguage.Translate("电子屏"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.LEDScreen
                };
                Elec.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem TextVoice1 = new ToolStripMenuItem()//语音设置
                {
                    Name = MainFormButtonName.TextSpeakSetting1,
                    Text = MultiLanguage.Translate("语音设置1"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.LEDAndVoice
                };
                TextVoice1.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem TextVoice2 = new ToolStripMenuItem()//语音设置
                {
                    Name = MainFormButtonName.TextSpeakSetting2,
                    Text = MultiLanguage.Translate("语音设置2"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.LEDAndVoice
                };
                TextVoice2.Click += new System.EventHandler(OnMenuItemClick);

                // Both voice entries are sub-items of the screen-and-voice item and share its
                // LEDAndVoice flag.
                TextLedAndVoice.DropDownItems.AddRange(new ToolStripItem[] { TextVoice1, TextVoice2 });//语音屏幕设置

                ToolStripMenuItem TextMeterList = new ToolStripMenuItem()//磅秤列表
                {
                    Name = MainFormButtonName.TextMeterList,
                    Text = MultiLanguage.Translate("磅秤列表"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.MeterList
                };
                TextMeterList.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem CARD = new ToolStripMenuItem()//身份证识别
                {
                    Name = MainFormButtonName.TextSystemCard,
                    Text = MultiLanguage.Translate("器材设置", "CardRead1"),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.CardReader
                };
                CARD.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem Face = new ToolStripMenuItem()
                {
                    Name = MainFormButtonName.TextFaceRecognition,
                    Text = MultiLanguage.Translate("人脸设置", MessageTagText.FaceRecognition),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.FaceRecognition
                };
                Face.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem TextPLC = new ToolStripMenuItem()//PLC控制
                {
                    Name = MainFormButtonName.TextIsPLC,
                    Text = MultiLanguage.Translate(MessageTagText.PLCControl),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.PLC
                };
                TextPLC.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem TextCobranetControl = new ToolStripMenuItem()//对讲机
                {
                    Name = MainFormButtonName.TextIsCobranet,
                    Text = MultiLanguage.Translate("对讲机", MessageTagText.BroadcastConfig),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.Cobranet
                };
                TextCobranetControl.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem TextSocketControl = new ToolStripMenuItem()//Socket设置
                {
                    Name = MainFormButtonName.TextIsSocketConfig,
                    Text = MultiLanguage.Translate("SOCKET", MessageTagText.SOCKETConfig),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.SocketConfig
                };
                TextSocketControl.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem TextVICControl = new ToolStripMenuItem()//大华语音Config设置
                {
                    Name = MainFormButtonName.TextIsVICConfig,
                    Text = MultiLanguage.Translate("大华对讲机", MessageTagText.VICConfig),
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.VICConfig
                };
                TextVICControl.Click += new System.EventHandler(OnMenuItemClick);
                // The display order comes from this array, not from the creation order above. The
                // nested camera and voice items are absent because they sit under their parent
                // items.
                var btn1 = new ToolStripItem[]
                {
                    meter, chnt, axu, card1, camera
                    ,Scanner,Axle,AxleLimit
                    , TextLedAndVoice,Elec, Face, TextPLC
                    , TextMeterList
                    , CARD
                    ,TextCobranetControl,TextSocketControl,TextVICControl
                };
                contextMenu2 = new ContextMenuStrip();
                contextMenu2.Items.AddRange(btn1);
                SkinManager.ApplySkin(contextMenu2, true);
                contextMenu2.Show(btn, new Point(0, btn.Height));
                #endregion
                break;

            case MainFormButtonName.OrderManagement://删除
                // The order menu's three items have no per-item visibility, so this flag alone
                // decides access to delete, modify and invalidate.
                if (!UserPrivilegesHelper.CurrentUserPrivileges.OrderManagement)
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                    return;
                }
                #region 删除
                // These items are coloured from the "DeleteOnMouseLeave" and "DeleteOnMouseEnter"
                // entries of the colour map instead of through ApplySkin. A missing key would
                // throw when the dictionary is read.
                ToolStripMenuItem TextDeleteOrder = new ToolStripMenuItem()//删除订单
                {
                    Name = MainFormButtonName.TextDeleteOrder,
                    Text = MultiLanguage.Translate("删除订单"),
                    BackColor = SkinManager.GetColorMap()["DeleteOnMouseLeave"],
                    ForeColor = SkinManager.GetColorMap()["DeleteOnMouseEnter"]
                };
                TextDeleteOrder.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem TextModifyOrder = new ToolStripMenuItem()//修改订单
                {
                    Name = MainFormButtonName.TextModifyOrder,
                    Text = MultiLanguage.Translate("修改订单"),
                    BackColor = SkinManager.GetColorMap()["DeleteOnMouseLeave"],
                    ForeColor = SkinManager.GetColorMap()["DeleteOnMouseEnter"]
                };
                TextModifyOrder.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem TextInvalidateOrder = new ToolStripMenuItem()//作废订单
                {
                    Name = MainFormButtonName.TextInvalidateOrder,
                    Text = MultiLanguage.Translate("作废订单"),
                    BackColor = SkinManager.GetColorMap()["DeleteOnMouseLeave"],
                    ForeColor = SkinManager.GetColorMap()["DeleteOnMouseEnter"]
                };
                TextInvalidateOrder.Click += new System.EventHandler(OnMenuItemClick);
                var btn2 = new ToolStripItem[] { TextDeleteOrder
                , TextModifyOrder, TextInvalidateOrder};
                contextMenu2 = new ContextMenuStrip();
                contextMenu2.Items.AddRange(btn2);
                contextMenu2.Show(btn, new Point(0, btn.Height));
                #endregion
                break;
            case MainFormButtonName.BookingManagement://预约
                // The booking menu follows the same pattern as the order menu: one gate for the
                // whole menu and fixed colours per item.
                if (!UserPrivilegesHelper.CurrentUserPrivileges.BookingManagement)
                {
                    MessageBox.Show(MultiLanguage.Translate(MessageTagText.NoPrivilege));
                    return;
                }
                #region 预约
                ToolStripMenuItem TextPreorderAppointment = new ToolStripMenuItem()//预约列表
                {
                    Name = MainFormButtonName.TextPreorderList,
                    Text = MultiLanguage.Translate("预约列表"),
                    BackColor = SkinManager.GetColorMap()["DeleteOnMouseLeave"],
                    ForeColor = SkinManager.GetColorMap()["DeleteOnMouseEnter"]
                };
                TextPreorderAppointment.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem TextAppointmentCheduling = new ToolStripMenuItem()//预约排产
                {
                    Name = MainFormButtonName.TextAppointmentScheduling,
                    Text = MultiLanguage.Translate("预约排产"),
                    BackColor = SkinManager.GetColorMap()["DeleteOnMouseLeave"],
                    ForeColor = SkinManager.GetColorMap()["DeleteOnMouseEnter"]
                };
                TextAppointmentCheduling.Click += new System.EventHandler(OnMenuItemClick);
                ToolStripMenuItem TextHistoryAppointment = new ToolStripMenuItem()//预约记录
                {
                    Name = MainFormButtonName.TextHistoryAppointment,
                    Text = MultiLanguage.Translate("预约记录"),
                    BackColor = SkinManager.GetColorMap()["DeleteOnMouseLeave"],
                    ForeColor = SkinManager.GetColorMap()["DeleteOnMouseEnter"]
                };
                TextHistoryAppointment.Click += new System.EventHandler(OnMenuItemClick);
                var btn3 = new ToolStripItem[] {
                        TextPreorderAppointment
                        ,TextAppointmentCheduling
                        ,TextHistoryAppointment
                };
                contextMenu2 = new ContextMenuStrip();
                contextMenu2.Items.AddRange(btn3);
                contextMenu2.Show(btn, new Point(0, btn.Height));
                #endregion
                break;
            // The data menu has no gate of its own. The weighing item is always shown, while the
            // history and operation-record items depend on DbSync and Upgrade respectively.
            case MainFormButtonName.TextDataCenter://数据

                #region 数据
                ToolStripMenuItem TextWeigth1 = new ToolStripMenuItem()//称重
                {
                    Name = MainFormButtonName.TextWeigth1,
                    Text = MultiLanguage.Translate("称重"),
                    BackColor = SkinManager.GetColorMap()["DeleteOnMouseLeave"],
                    ForeColor = SkinManager.GetColorMap()["DeleteOnMouseEnter"]
                };
                TextWeigth1.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem TextWeigth2 = new ToolStripMenuItem()//历史数据
                {
                    Name = MainFormButtonName.TextHistoryData,
                    Text = MultiLanguage.Translate("历史数据"),
                    BackColor = SkinManager.GetColorMap()["DeleteOnMouseLeave"],
                    ForeColor = SkinManager.GetColorMap()["DeleteOnMouseEnter"],
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.DbSync
                };
                TextWeigth2.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem TextWeigth3 = new ToolStripMenuItem()//操作记录
                {
                    Name = MainFormButtonName.TextOperationRecord,
                    Text = MultiLanguage.Translate("操作记录"),
                    BackColor = SkinManager.GetColorMap()["DeleteOnMouseLeave"],
                    ForeColor = SkinManager.GetColorMap()["DeleteOnMouseEnter"],
                    Visible = UserPrivilegesHelper.CurrentUserPrivileges.Upgrade
                };
                TextWeigth3.Click += new System.EventHandler(OnMenuItemClick);
                // BuildLayoutMenu supplies the fourth item, a layout submenu that is built again
                // on each popup.
                ToolStripMenuItem layoutMenu = BuildLayoutMenu();
                var btn4 = new ToolStripItem[] { TextWeigth1, TextWeigth2, TextWeigth3, layoutMenu };
                contextMenu2 = new ContextMenuStrip();
                contextMenu2.Items.AddRange(btn4);
                contextMenu2.Show(btn, new Point(0, btn.Height));
                #endregion
                break;
            // The help menu has no privilege check, and both of its items are always visible.
            case MainFormButtonName.TextHelp://帮助
                #region 帮助
                ToolStripMenuItem TextKnowAbout = new ToolStripMenuItem()//关于
                {
                    Name = MainFormButtonName.TextKnowAbout,
                    Text = MultiLanguage.Translate("关于", MessageTagText.About),
                    BackColor = SkinManager.GetColorMap()["DeleteOnMouseLeave"],
                    ForeColor = SkinManager.GetColorMap()["DeleteOnMouseEnter"]
                };
                TextKnowAbout.Click += new System.EventHandler(OnMenuItemClick);

                ToolStripMenuItem TextPrecautions = new ToolStripMenuItem()//注意事项
                {
                    Name = MainFormButtonName.TextPrecautions,
                    Text = MultiLanguage.Translate("注意事项"),
                    BackColor = SkinManager.GetColorMap()["DeleteOnMouseLeave"],
                    ForeColor = SkinManager.GetColorMap()["DeleteOnMouseEnter"]
                };
                TextPrecautions.Click += new System.EventHandler(OnMenuItemClick);
                var btn5 = new ToolStripItem[] { TextKnowAbout, TextPrecautions };
                contextMenu2 = new ContextMenuStrip();
                contextMenu2.Items.AddRange(btn5);
                contextMenu2.Show(btn, new Point(0, btn.Height));
                #endregion
                break;
            default:
                // An option name with no case still creates and shows a popup, but the popup has
                // no items in it.
                var noobj = new ToolStripItem[] { };
                contextMenu2 = new ContextMenuStrip();
                contextMenu2.Items.AddRange(noobj);
                contextMenu2.Show(btn, new Point(0, btn.Height));
                break;
        }
    }
}
