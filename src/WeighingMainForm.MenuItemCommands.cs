/*
 * Routes main-window menu clicks by the clicked ToolStripMenuItem's Name. Each case does one of
 * three things: brings an already-open window forward, opens a settings or query form, or acts on
 * the record in RecordGrid's current row (edit, print, split, void). Most form cases call
 * FormHelper.ActivateForm<T>() first and build a new instance only when it returns false. Modal
 * dialogs take the menu item's Text as their title and are disposed by using when they return.
 * Record actions read the number in the row's colNo cell and query or update through
 * weight_informationBLL. Checks against UserPrivilegesHelper.CurrentUserPrivileges guard the
 * editing, printing, booking and voiding entries. Skin change and re-login end by calling
 * LoadSettingsAndDevices.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DeviceKit.Device;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.Process;
using Weighing.Entity;

public sealed partial class WeighingMainForm : Form, IProcessMessage
{
    /// <summary>
    /// One handler serves all the menu items. The sender is cast straight to ToolStripMenuItem, so
    /// any other sender throws InvalidCastException. Names without a case reach default and return
    /// without doing anything.
    /// </summary>
    private void OnMenuItemClick(object b, EventArgs c)
    {
        ToolStripMenuItem by = (ToolStripMenuItem)b;
        switch (by.Name)
        {
            case "aCarPlan":
                // Non-modal, left to ActivateOrCreateForm with hasOpen: false. Only the aChangePwd
                // and aBackgroundManagement cases pass true.
                FormHelper.ActivateOrCreateForm<ComboSelectForm>(hasOpen: false);
                break;
            case "aLoadWeigh":
                // If a WeighingRecordForm is already open, it is only brought forward, and both
                // the EditRecord check and the row check below are skipped.
                if (FormHelper.ActivateForm<WeighingRecordForm>())
                {
                    break;
                }
                // The message text says the user lacks permission for this operation; the same
                // text is shown at every privilege gate in this handler.
                if (!UserPrivilegesHelper.CurrentUserPrivileges.EditRecord)
                {
                    MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                }
                else
                {
                    // Null when there is no current row, when the colNo cell is missing, or when
                    // its value is null. Example: an empty grid has CurrentRow null, so recordNo
                    // is null and the message below is shown instead of opening an editor.
                    string recordNo = RecordGrid.CurrentRow == null ? null : RecordGrid.Rows[RecordGrid.CurrentRow.Index].Cells["colNo"]?.Value?.ToString();
                    if (recordNo == null)
                    {
                        MessageBox.Show(StringResources.gwx(1031742473));
                        break;
                    }
                    // The editor is non-modal. HookFormClosed is called before Show so the close
                    // handling is attached before the user can close the window.
                    Form form = new WeighingRecordForm(recordNo);
                    HookFormClosed(form);
                    form.Show();
                }

                break;
            case "aLoadWeighFast":
                FormHelper.ActivateOrCreateForm<SoftKeyForm>(hasOpen: false);
                break;
            case "aUnLoadWeigh":
                FormHelper.ActivateOrCreateForm<BrandingForm>(hasOpen: false);
                break;
            case "aG117":
                {
                    using ScaleSettingsForm op = new ScaleSettingsForm();
                    // Modal with this form as owner. There is no activate check here, so every
                    // click builds a fresh ScaleSettingsForm, which using disposes when the dialog
                    // returns.
                    op.ShowDialog(this);
                    break;
                }
            case "M1D":
                {
                    using PortSettingsForm operatorLoading = new PortSettingsForm(CommPortDeviceType.UpFasterRFID);
                    // The three PortSettingsForm cases differ only in the CommPortDeviceType they
                    // pass. The title comes from the menu item, so one form class serves each port
                    // kind under its own caption.
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "HT3X":
                {
                    using PortSettingsForm operatorLoading = new PortSettingsForm(CommPortDeviceType.DownFasterRFID);
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "DOOR":
                {
                    using PortSettingsForm operatorLoading = new PortSettingsForm(CommPortDeviceType.OtherDevices);
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "Snipe68":
                {
                    using DeviceSettingsForm operatorLoading = new DeviceSettingsForm(DeviceKind.PrintStationType);
                    // The DeviceSettingsForm cases share this pattern and differ only in the
                    // DeviceKind passed: PrintStationType, StationType, StationType1 and
                    // StationType2.
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "BarCodePrint1":
                {
                    using DeviceSettingsForm operatorLoading = new DeviceSettingsForm(DeviceKind.StationType);
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "BarCodePrint2":
                {
                    using DeviceSettingsForm operatorLoading = new DeviceSettingsForm(DeviceKind.StationType1);
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aSmallPlatform":
                {
                    // The activate check runs before construction. A true result means an instance
                    // is already open, and break leaves the switch before a second modal copy is
                    // created.
                    if (FormHelper.ActivateForm<EncryptionPasswordForm>()) { break; }
                    using EncryptionPasswordForm operatorLoading = new EncryptionPasswordForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "UpperVehiclePasser":
                {
                    using DeviceSettingsForm operatorLoading = new DeviceSettingsForm(DeviceKind.StationType2);
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "BelowVehiclePasser":
                {
                    // Same open-or-bring-forward pattern as above, here for NetPortSettingsForm.
                    if (FormHelper.ActivateForm<NetPortSettingsForm>()) { break; }
                    using NetPortSettingsForm operatorLoading = new NetPortSettingsForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aAutoPrinter":
                {
                    if (FormHelper.ActivateForm<MainForm2>()) { break; }
                    using MainForm2 operatorLoading = new MainForm2();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aAccounts":
                {
                    if (FormHelper.ActivateForm<DeviceLedSettingsForm>()) { break; }
                    using DeviceLedSettingsForm operatorLoading = new DeviceLedSettingsForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aEnterLog":
                {
                    // aEnterLog and aStatistics run identical code and open SettingsForm in
                    // PageMode.广播. The activate check is by type, so a SettingsForm opened from
                    // either entry is brought forward by the other.
                    if (FormHelper.ActivateForm<SettingsForm>()) { break; }
                    using SettingsForm operatorLoading = new SettingsForm(PageMode.广播);
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aStatistics":
                {
                    if (FormHelper.ActivateForm<SettingsForm>()) { break; }
                    using SettingsForm operatorLoading = new SettingsForm(PageMode.广播);
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aBackDatabase":
                {
                    if (FormHelper.ActivateForm<MeterListForm>()) { break; }
                    using MeterListForm operatorLoading = new MeterListForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aChangePwd":
                {
                    // hasOpen: true here, as in aBackgroundManagement; the other
                    // ActivateOrCreateForm calls pass false.
                    FormHelper.ActivateOrCreateForm<MainForm3>(hasOpen: true);
                    break;
                }
            case "aRestoreDatabase":
                {
                    if (FormHelper.ActivateForm<FaceRecognitionForm>()) { break; }
                    using FaceRecognitionForm operatorLoading = new FaceRecognitionForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aBackgroundManagement":
                {
                    FormHelper.ActivateOrCreateForm<PlcSettingsForm>(hasOpen: true);
                    break;
                }
            case "aDayLog":
                // Two gates in order: first the user's DayLog privilege, then sysOptions.IsDayLog.
                // The second message says the log-writing system is not configured and tells the
                // user to press Ctrl+Shift+F12 to open the vendor configuration tool.
                if (!UserPrivilegesHelper.CurrentUserPrivileges.DayLog)
                {
                    MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                }
                else if (!sysOptions.IsDayLog)
                {
                    MessageBox.Show(MultiLanguage.Translate("未配置写入日志系统，请同时按Ctrl+Shift+F12打开厂家配置工具"));
                }
                else
                {
                    // The break inside this block leaves the switch, so the using form is never
                    // built when a DayLogForm is already open.
                    if (FormHelper.ActivateForm<DayLogForm>()) { break; }
                    using DayLogForm operatorLoading = new DayLogForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                }

                break;
            case "aDataSend":
                {
                    if (FormHelper.ActivateForm<DatabaseSyncForm>()) { break; }
                    using DatabaseSyncForm operatorLoading = new DatabaseSyncForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aDataConf":
                // The whole launch is wrapped in try, so a failure while building or starting the
                // process is logged through LogHelper.Error and does not leave the click handler.
                try
                {
                    string arguments = StringResources.gwx(1031742695);
                    // A missing executable is reported with its full path. FileInfo resolves a
                    // relative name against the current directory. The case then ends without
                    // starting anything.
                    if (!File.Exists(arguments))
                    {
                        FileInfo fileInfo = new FileInfo(arguments);
                        MessageBox.Show(StringResources.gwx(1031742652) + fileInfo.FullName);
                        break;
                    }
                    string text2 = StringResources.gwx(1031681202);
                    AppDomainSetup setupInformation = AppDomain.CurrentDomain.SetupInformation;
                    // Built from the current AppDomain's ApplicationBase and ApplicationName, then
                    // appended to the launched program's arguments after the two fixed prefixes.
                    string path = setupInformation.ApplicationBase + setupInformation.ApplicationName;
                    new Process
                    {
                        StartInfo =
                    {
                        FileName = arguments,
                        Arguments = text2 + StringResources.gwx(1031712587) + path
                    }
                    }.Start();
                }
                catch (Exception ex)
                {
                    LogHelper.Error(StringResources.gwx(1031742631), ex);
                }

                break;
            case "aDataPara":
                {
                    if (FormHelper.ActivateForm<MainForm>()) { break; }
                    using MainForm operatorLoading = new MainForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aHardwareTest":
                {
                    if (FormHelper.ActivateForm<NetworkSettingsForm>()) { break; }
                    using NetworkSettingsForm operatorLoading = new NetworkSettingsForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aPlatformTestWindow":
                {
                    if (FormHelper.ActivateForm<VicSettingsForm>()) { break; }
                    using VicSettingsForm operatorLoading = new VicSettingsForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aPreZeroing":
                // Prepared privilege gate. Putting ActivateForm in the else-if condition means an
                // open OrderInfoForm is only brought forward.
                if (!UserPrivilegesHelper.CurrentUserPrivileges.Prepared)
                {
                    MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                }
                else if (!FormHelper.ActivateForm<OrderInfoForm>())
                {
                    using OrderInfoForm operatorLoading = new OrderInfoForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                }

                break;
            case "aPrintSet":
                FormHelper.ActivateOrCreateForm<CarPlanQueryForm>(hasOpen: false);
                break;
            case "aPrint2":
                {
                    // Prints the record in the current row. The privilege is checked first; an
                    // empty grid then ends the case without a message.
                    if (!UserPrivilegesHelper.CurrentUserPrivileges.Print)
                    {
                        MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                        break;
                    }

                    if (RecordGrid.Rows.Count < 1)
                    {
                        break;
                    }

                    // The colNo value of the current row is placed between two fixed fragments to
                    // form the query. The full sql text is logged when no row comes back.
                    string sql = StringResources.gwx(1031716736) + RecordGrid.Rows[RecordGrid.CurrentRow.Index].Cells["colNo"].Value?.ToString() + StringResources.gwx(1031701449);
                    DataTable dataTable = weight_informationBLL.Instance.GetDataTable(sql);
                    if (dataTable.Rows.Count < 1)
                    {
                        LogHelper.Error(StringResources.gwx(1031713468) + sql);
                        break;
                    }

                    // PrintWeighingReport takes a DataSet, so the single result table is wrapped
                    // in a new one. StatusFlags["IsPrintMessage"] is set only after the print call
                    // returns.
                    DataSet dataSet = new DataSet();
                    dataSet.Tables.Add(dataTable);
                    PrintWeighingReport(dataSet, 2);
                    StatusFlags["IsPrintMessage"] = true;
                    break;
                }
            case "aEnterCarInfo":
                // These three entries call existing handlers directly, so they pass null or empty
                // event arguments rather than a real sender.
                OnPrintClick(null, null);
                break;
            case "aQuitCarInfo":
                ShowCaptureDialog(null, new EventArgs());
                break;
            case "aLeaveRecordInfo":
                ExportImages(null, new EventArgs());
                break;
            case "aRetract":
                {
                    // Needs at least one selected row. The record number itself is read from the
                    // current row's colNo cell.
                    if (RecordGrid.SelectedRows.Count < 1)
                    {
                        break;
                    }

                    string randomCardNo = RecordGrid.Rows[RecordGrid.CurrentRow.Index].Cells["colNo"].Value.ToString();
                    weight_informationEntity modelByNo = weight_informationBLL.Instance.GetModelByNo(randomCardNo);
                    // If the number no longer matches a stored record, there is nothing to split
                    // and the case ends silently.
                    if (modelByNo == null)
                    {
                        break;
                    }

                    // Copies variety, specification and memo fields into the plan handed to the
                    // split dialog. memo11–memo15 map to memo1–memo5 and memo17–memo19 map to
                    // memo7–memo9; memo6 is not set.
                    CarPlanModel carPlan = new CarPlanModel();
                    carPlan.variety = modelByNo.variety;
                    carPlan.specification = modelByNo.specification;
                    carPlan.memo1 = modelByNo.memo11;
                    carPlan.memo2 = modelByNo.memo12;
                    carPlan.memo3 = modelByNo.memo13;
                    carPlan.memo4 = modelByNo.memo14;
                    carPlan.memo5 = modelByNo.memo15;
                    carPlan.memo7 = modelByNo.memo17;
                    carPlan.memo8 = modelByNo.memo18;
                    carPlan.memo9 = modelByNo.memo19;
                    using GoodsSplitForm splitForm = new GoodsSplitForm(modelByNo.variety, Weighing.Utils.StrToDouble(modelByNo.net_weight.ToString(), 0.0), carPlan, randomCardNo);
                    splitForm.StartPosition = FormStartPosition.CenterScreen;
                    splitForm.Location = new Point(500, 500);
                    // OnSplitBillReceived is registered before ShowDialog, so messages raised
                    // while the split dialog is open reach this form.
                    splitForm.AddMessageHandler(OnSplitBillReceived);
                    splitForm.ShowDialog();
                    break;
                }
            case "aCancelWeighted":
                {
                    // Either DiscardData or VoidUnDone lets the user continue. A user with only
                    // VoidUnDone faces the extra status check further down.
                    if (!UserPrivilegesHelper.CurrentUserPrivileges.DiscardData && !UserPrivilegesHelper.CurrentUserPrivileges.VoidUnDone)
                    {
                        MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                        break;
                    }

                    LogHelper.Track(StringResources.gwx(1031742317));
                    if (RecordGrid.SelectedRows.Count < 1)
                    {
                        break;
                    }

                    object value = RecordGrid.Rows[RecordGrid.CurrentRow.Index].Cells["colNo"].Value;
                    // Any answer other than OK abandons the void before any query runs.
                    if (MessageBox.Show(MultiLanguage.Translate("确定删除当前选中的记录？"), MultiLanguage.Translate("提示"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    {
                        break;
                    }

                    string sql;
                    // Only for users who have VoidUnDone without DiscardData. The record's status
                    // is looked up; if a row exists and its status differs from the fixed value,
                    // the action is refused. If no row is found, the void proceeds.
                    if (!UserPrivilegesHelper.CurrentUserPrivileges.DiscardData && UserPrivilegesHelper.CurrentUserPrivileges.VoidUnDone)
                    {
                        sql = string.Format(StringResources.gwx(1031742267), value);
                        DataTable dataTable2 = weight_informationBLL.Instance.GetDataTable(sql);
                        if (dataTable2.Rows.Count > 0 && dataTable2.Rows[0]["status"].ToString() != StringResources.gwx(1031713630))
                        {
                            MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                            break;
                        }
                    }

                    string logText = string.Format(StringResources.gwx(1031742437), value);
                    LogHelper.Track(logText);
                    // The update statement is built from the current time, formatted with a fixed
                    // pattern, and the record number. Exactly one of the two branches below
                    // executes it.
                    sql = StringResources.gwx(1031716177) + DateTime.Now.ToString(StringResources.gwx(1031703269)) + StringResources.gwx(1031716331) + value + StringResources.gwx(1031701449);
                    weight_informationEntity modelByNo2 = weight_informationBLL.Instance.GetModelByNo(value?.ToString());
                    // A record that can't be loaded shows the permission message and stops before
                    // anything is executed.
                    if (modelByNo2 == null)
                    {
                        MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                        break;
                    }

                    // Deduction path, taken when IsRechangeDeduct is on, data_status equals the
                    // fixed value and consignee is not blank. The customer entry is rewritten with
                    // Amount 0 and OldAmount set to the stored money. Example: money 120.50 gives
                    // OldAmount 120.50; null money gives 0 through GetValueOrDefault. The void
                    // statement runs only after UpdateDeductionTrans returns success.
                    if (sysOptions.IsRechangeDeduct && modelByNo2.data_status == StringResources.gwx(1031716297) && !string.IsNullOrWhiteSpace(modelByNo2.consignee))
                    {
                        CustDeductionModel customerInfo = new CustDeductionModel
                        {
                            SerialNumber = modelByNo2.serial_number,
                            CustName = modelByNo2.consignee,
                            OldCustName = modelByNo2.consignee,
                            Amount = 0m,
                            OldAmount = modelByNo2.money.GetValueOrDefault(),
                            Description = StringResources.gwx(1031716281),
                            ActionUser = UserLoginManager.UserName
                        };
                        ActionResult<T_ConsigneeDeductionRecordEntity> actionResult = T_ConsigneeDeductionRecordBLL.Instance.UpdateDeductionTrans(customerInfo);
                        if (actionResult.Code == ResultCode.success)
                        {
                            // Here the statement goes through T_ConsigneeDeductionRecordBLL. Its
                            // row count is not checked, and no DayLog entry is written on this
                            // path.
                            T_ConsigneeDeductionRecordBLL.Instance.Execute(sql);
                            MessageBox.Show(MultiLanguage.Translate("作废记录成功！"));
                        }
                        else
                        {
                            // On failure the returned Msg is shown, and break skips the grid
                            // reload.
                            MessageBox.Show(StringResources.gwx(1031742387) + actionResult.Msg);
                            break;
                        }
                    }
                    else if (weight_informationBLL.Instance.Execute(sql) > 0)
                    {
                        // The log entry and success message appear only when at least one row
                        // changed. Zero changed rows still reaches the reload below.
                        DayLogBLL.Instance.WriteLog(logText);
                        MessageBox.Show(MultiLanguage.Translate("作废记录成功！"));
                    }

                    // Refreshes the grid after both branches, except when the deduction update
                    // failed.
                    LoadMainGridAsync(StringResources.gwx(1031705540));
                    break;
                }
            case "aGridView":
                // Toggles RecordGrid between two layouts scaled from a 1632×938 reference. Shorter
                // than half its parent: expand to 840/938 of the panel height at the top.
                // Otherwise: shrink to 247/938, placed at 593/938. Example: a 1632×938 panel gives
                // 1573×840 at (18,0), or 1573×247 at (18,593). Multiplying before dividing keeps
                // integer precision.
                if (RecordGrid.Height < RecordGrid.Parent.Height / 2)
                {
                    RecordGrid.Size = new Size(contentPanel.Width * 1573 / 1632, contentPanel.Height * 840 / 938);
                    RecordGrid.Location = new Point(contentPanel.Width * 18 / 1632, 0);
                    RecordGrid.BringToFront();
                }
                else
                {
                    RecordGrid.Size = new Size(contentPanel.Width * 1573 / 1632, contentPanel.Height * 247 / 938);
                    RecordGrid.Location = new Point(contentPanel.Width * 18 / 1632, contentPanel.Height * 593 / 938);
                    RecordGrid.BringToFront();
                }

                break;
            case "aPrint":
                {
                    // Prints every row whose first cell's formatted value equals a fixed marker.
                    // Each print runs on its own thread with its own BackgroundJob.
                    for (int i = 0; i < RecordGrid.Rows.Count; i++)
                    {
                        if (RecordGrid.Rows[i].Cells[0].FormattedValue.ToString() != StringResources.gwx(1031716759))
                        {
                            continue;
                        }

                        BackgroundJob printJob = new BackgroundJob();
                        printJob.Owner = this;
                        string sql = StringResources.gwx(1031716736) + RecordGrid.Rows[i].Cells["colNo"].Value.ToString() + StringResources.gwx(1031701449);
                        printJob.Table = weight_informationBLL.Instance.GetDataTable(sql);
                        if (printJob.Table.Rows.Count < 1)
                        {
                            LogHelper.Error(StringResources.gwx(1031713468) + sql);
                            // return, not continue: a marked row with no matching data ends the
                            // whole handler, so later marked rows are not printed. Threads already
                            // started keep running.
                            return;
                        }

                        Thread thread = new Thread(printJob.Print);
                        thread.IsBackground = true;
                        // SetApartmentState must be called before Start. IsBackground means these
                        // threads won't keep the process alive once the application exits.
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.Start();
                    }

                    break;
                }
            case "aHelpDoc":
                // Hands the fixed help target to the shell through Process.Start.
                Process.Start(StringResources.gwx(1031742374));
                break;
            case "aQualityRecord":
                // BookingManagement gates this case and the aBBSNotification, aManualReminder and
                // aWaitRegister cases.
                if (!UserPrivilegesHelper.CurrentUserPrivileges.BookingManagement)
                {
                    MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                    break;
                }

                if (FormHelper.ActivateForm<RechargeForm>())
                {
                    break;
                }

                using (RechargeForm operatorLoading = new RechargeForm())
                {
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                }

                break;
            case "aBBSNotification":
                if (!UserPrivilegesHelper.CurrentUserPrivileges.BookingManagement)
                {
                    MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                    break;
                }

                if (FormHelper.ActivateForm<RechargeHistoryForm>())
                {
                    break;
                }

                using (RechargeHistoryForm operatorLoading = new RechargeHistoryForm())
                {
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                }

                break;
            case "aDealRecord":
                // Guarded by the Prepared privilege, like aPreZeroing.
                if (!UserPrivilegesHelper.CurrentUserPrivileges.Prepared)
                {
                    MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                    break;
                }

                if (FormHelper.ActivateForm<OrderQueryForm>())
                {
                    break;
                }

                using (OrderQueryForm operatorLoading = new OrderQueryForm())
                {
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                }

                break;
            case "aManualReminder":
                if (!UserPrivilegesHelper.CurrentUserPrivileges.BookingManagement)
                {
                    MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                    break;
                }

                if (FormHelper.ActivateForm<CustGoodsInfoForm>())
                {
                    break;
                }

                using (CustGoodsInfoForm operatorLoading = new CustGoodsInfoForm())
                {
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                }

                break;
            case "Adefault":
                {
                    var options = sysOptions;
                    // The skin name comes from the menu item's Tag, which must be set or ToString
                    // throws. It is applied to SkinManager and stored in SkinFormula before the
                    // option is saved. The skin is then reset, and settings and devices are
                    // reloaded at the current size.
                    string skinFormula = by.Tag.ToString();
                    SkinManager.SkinName = skinFormula;
                    options.SkinFormula = skinFormula;
                    OptionsHelper.SaveOption(StringResources.gwx(1031742359));
                    SkinManager.Reset();
                    LoadSettingsAndDevices(Width, Height, true);
                    break;
                }
            case "aWaitRegister":
                if (!UserPrivilegesHelper.CurrentUserPrivileges.BookingManagement)
                {
                    MessageBox.Show(MultiLanguage.Translate("没有进行该操作的权限"));
                    break;
                }

                if (FormHelper.ActivateForm<GoodsPriceForm>())
                {
                    break;
                }

                {
                    using GoodsPriceForm operatorLoading = new GoodsPriceForm();
                    operatorLoading.Text = by.Text;
                    operatorLoading.ShowDialog(this);
                    break;
                }
            case "aExitSystem":
                {
                    using LoginForm operatorLoading = new LoginForm();
                    // The main form hides and is marked busy while the modal login dialog is up. A
                    // fixed ini key is written before the dialog is shown.
                    Hide();
                    SetBusy(true);
                    new IniFile(StringResources.gwx(1031730235), 10240).Write(StringResources.gwx(1031704025), StringResources.gwx(1031679716), StringResources.gwx(1031787366));
                    operatorLoading.ShowDialog();
                    // OK means a login succeeded. Privileges are refreshed for the user who signed
                    // in, settings and devices are reloaded, and the form is shown again. Any
                    // other result closes this form.
                    if (operatorLoading.DialogResult == DialogResult.OK)
                    {
                        SetBusy(false);
                        UserPrivilegesHelper.RefreshCurrent();
                        LoadSettingsAndDevices(Width, Height, true);
                        Show();
                        break;
                    }
                    Close();
                    break;
                }
            default:
                // Unhandled item names return at once.
                return;
        }
    }
}
