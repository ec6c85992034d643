using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;
using Weighing;



/// <summary>
/// 系统设置窗体
/// </summary>
public sealed partial class ComboSelectForm : Form
{
    /// <summary>
    /// 保存系统选项
    /// </summary>
    private void SaveOptions()
    {
        // This check runs before any write, so an early return leaves both the ini file and the
        // option store unchanged.
        if (ign.Checked && string.IsNullOrEmpty(igo.Text))
        {
            MessageBox.Show("启动自动开票必须输入磅房账号！");
            return;
        }

        // These two ini values are written at once, so they stay changed even if the store save
        // below reports failure.
        ide.Write("power", "msAcc", idt.Checked.ToString());
        ide.Write("system", "root", igo.Text);

        // The assignments below only change the in-memory options; nothing reaches the store until
        // SaveAllOptions runs at the end.
        idg.AutoRoot = ign.Checked;
        idg.SaveYZTable = iji.Checked;
        idg.IsWeightShortTime = ihq.Checked;
        idg.WeightShortTime = ihr.Text.ToInt32();
        idg.IsWeightLongTime = iht.Checked;
        idg.WeightLongTime = ihu.Text.ToInt32();
        idg.EntranceTimeEnable = iim.Checked;
        idg.EntranceGuardDataTime = iin.Text.ToInt32();
        idg.StandardMerge = iey.Checked;
        idg.StandardMergeWPC = iez.Checked;
        idg.PrintReportType = ifa.Checked;
        idg.PrintDefault = ifc.Checked;
        idg.LeftMenuVisible = igq.Checked;
        idg.LeftMenuCloseTime = igr.Text.ToInt32();
        idg.ScreenLock = igt.Checked;
        idg.AutoLockTime = igu.Text.ToInt32();
        // The option is stored 1-based, so the first image is saved as 1 and no selection (-1) is
        // saved as 0.
        idg.LockImageIndex = ifr.SelectedIndex + 1;
        idg.Telephone = telephoneBox.Text;
        idg.IsOpenMonitor = ige.Checked;
        idg.MonitorWinPercent = igh.Text.ToInt32(20, 60);
        idg.IsDownToSave = ijc.Checked;
        idg.DownWeightPercent = ijb.Text.ToInt32();
        // The option is stored 1-based, like LockImageIndex, so no selection is saved as 0.
        idg.SaveStableDataType = iit.SelectedIndex + 1;
        idg.GetCarNumAfterStable = idu.Checked;
        idg.SelectPrinter = idy.Checked;
        idg.IsDayLog = idx.Checked;
        idg.IsWriteComLog = idv.Checked;
        idg.IsWritePriberaLog = ids.Checked;
        idg.IsResetAfterSave = ihw.Checked;
        idg.ResetAfterTimes = ihx.Text.ToInt32();
        idg.IsMatchingLastRecord = idi.Checked;
        idg.MatchingLastRecordTime = idj.Text.ToInt32();
        idg.StableToSave = iip.Checked;
        idg.StableMinTimes = iiq.Text.ToInt32();
        idg.ReUpLoadTime = ikh.Text.ToInt32();
        idg.FailReUpLoadTime = ikn.Text.ToInt32();
        idg.IsInOut = ilk.Checked;
        idg.DownLoadOrder = iko.Checked;
        idg.FilterCarNumber = ihe.Checked;
        idg.ShowMainGrid = ify.Checked;

        idg.IsAxleDelay = iiv.Checked;
        idg.AxleDelaySeconds = iiw.Text.ToInt32();
        //黑名单系统
        idg.BlacklistEnable = ijr.Checked;
        // This is null when nothing is selected, because of the null-conditional operator.
        idg.BlacklistTable = ijq.SelectedValue?.ToString();
        //白名单系统
        idg.WhitelistEnable = ili.Checked;
        // This is null when nothing is selected, the same as the blacklist table.
        idg.WhitelistTable = ilh.SelectedValue?.ToString();
        //称重倒计时
        idg.IsWeighDelay = iiy.Checked;
        idg.WeighDelaySeconds = iiz.Text.ToInt32();
        idg.MainFormTitle = mainFormTitleBox.Text;
        idg.ReadCardOnSignal = idw.Checked;
        idg.IsPrintCopies = ifh.Checked;
        idg.PrintCopies = ifi.Text.ToInt32();
        idg.IsSetNoNumber = iig.Checked;
        idg.SetNoNumberSeconds = iih.Text.ToInt32();
        idg.MatchOneWrongNum = ihg.Checked;
        idg.MatchTwoWrongNum = ihh.Checked;
        idg.ResetAfterException = iib.Checked;
        idg.ExceptionResetSeconds = iie.Text.ToInt32();
        idg.IsRechangeDeduct = imr.Checked;
        idg.InputRechartDeductAmount = ims.Checked;
        idg.SaveInTons = ifb.Checked;
        idg.CloseGateWhenResetting = ill.Checked;
        idg.IsOrderMaintain = ilf.Checked;
        idg.IsOrderPrompt = ijt.Checked;
        idg.OrderQuantityPrompt = iju.Text.ToInt32();
        idg.IsPrintFirstWeighing = idz.Checked;
        idg.IsDeleteTempCard = iea.Checked;
        idg.AutoRefreshMainGrid = igx.Checked;
        idg.MainGridRefreshInterval = igy.Text.ToInt32();
        idg.HideSumPanel = iga.Checked;
        idg.NoCarNumNotWeight = ihf.Checked;
        idg.IsPlatformWeighing = ieb.Checked;
        idg.IsBRIDATIXInstrument = img.Checked;
        idg.IsOrificeLoading = iek.Checked;
        idg.DownloadQRCode = ikj.Checked;
        idg.DownloadCarPlan = iku.Checked;
        idg.DownloadConsigner = ikt.Checked;
        idg.DownloadConsignee = iks.Checked;
        idg.DownloadConsigneeDeduction = ikr.Checked;
        idg.IsEquipmentAbnormalAlarm = ies.Checked;
        idg.HasEntranceGuard = iec.Checked;
        idg.IsAddHistoryCarNumber = igc.Checked;
        idg.IsAddWeightDataByCarNumber = igb.Checked;
        idg.OverloadLimit = iij.Checked;
        // This is parsed as a float, so a fractional percentage can be kept.
        idg.OverloadLimitPercent = iik.Text.ToSingle();
        idg.CarFileEnable = ihm.Checked;
        idg.GetTareToStandard = igd.Checked;
        idg.ExceptionVoiceEnable = ieu.Checked;
        idg.ExceptionLEDEnable = iev.Checked;
        idg.ShowWeighingChart = igv.Checked;
        idg.CarPlanWeighOnly = ied.Checked;
        idg.OpenGateOnSignal = iet.Checked;
        idg.FirstWeightIsTare = iei.Checked;
        idg.SaveTareToCarFile = ihl.Checked;
        idg.SaveAxleToCarFile = ijo.Checked;
        idg.SaveToCarFile = ijn.Checked;
        idg.ShowTotalInMainGrid = igj.Checked;
        idg.IsReSetPlate = ihi.Checked;
        idg.IsReSetAfterDown = ihz.Checked;
        idg.WeightAfterDownPercent = iia.Text.ToInt32();
        idg.ShowLogTextBox = igl.Checked;
        idg.IsLoadingAreaWeight = ief.Checked;
        idg.LoadingAreaWeightRange = ieg.Text.ToInt32();
        idg.TareWeightRange = iej.Text.ToInt32();
        idg.IsSerialNoPrefix = ife.Checked;
        idg.SerialNoPrefix = iff.Text;
        idg.IsOpenInfraRed = ieq.Checked;
        idg.AutoSelectPoundType = ifz.Checked;
        idg.IsDelayPrint = ifk.Checked;
        idg.DelayPrintSeconds = ifl.Text.ToInt32();
        idg.IsPrintPreCarNumber = ijm.Checked;
        idg.DonotUpdateLoading = iel.Checked;
        idg.MainGridPageSize = igk.Text.ToInt32();
        idg.IsUploadOrderSummary = ikw.Checked;
        idg.DownloadCustomerGoodsPrice = ikp.Checked;
        idg.DownloadConsignerPrice = ikq.Checked;
        idg.DownloadCarNumbers = ikv.Checked;
        idg.DownloadRechargeRecord = ikk.Checked;
        idg.DownloadGoods = iki.Checked;
        idg.MustSelectGoods = ije.Checked;
        idg.FixedInOut = ijj.Checked;
        idg.SingleCardReaderMode = ijf.Checked;
        idg.ReverseCardNumber = ijg.Checked;
        idg.IgnoreIRWhenManual = ier.Checked;
        idg.IsStandardAndOverload = ifw.Checked;
        idg.IsShowNineRows = ifx.Checked;
        idg.DoubleClickToOpenEditor = ifv.Checked;
        idg.IsSavePicVideo2Gdzc = ikx.Checked;
        idg.PubWeighingEnable = ijk.Checked;
        idg.NotClearTextOnPlate = ijl.Checked;
        idg.IsOverloadManualCheck = ijv.Checked;
        idg.EnableAccessWhiteList = ile.Checked;
        idg.SerialNumberCnt = ijx.Text.ToInt32();
        idg.IoInpuSignalIsInfrared = ijy.Checked;
        idg.IRAlarmVoice = ijz.Checked;
        idg.NotCarFileToWarning = ilj.Checked;
        idg.IsOverloadRecheckPrint = ilm.Checked;
        idg.OverloadNotSaved = iln.Checked;
        idg.Task_SyncMark = this.iky.Checked;
        // The schedule expression is trimmed so stray spaces from the editor or typing are not
        // saved.
        idg.Task_Cron = this.imb.Text.Trim();
        idg.Axle_Enable = this.ilb.Checked;
        idg.Axle_FilePath = this.ila.Text.Trim();
        idg.DrawCameraRecgizeArea = ilo.Checked;
        idg.DoNotRequiredFirst = ilp.Checked;
        idg.LinkOverLoadBillCode = ilq.Checked;
        idg.IsAxleMeter = ilr.Checked;
        idg.IsAutoWeighing = ils.Checked;
        idg.SaveAfterPlate = ilt.Checked;
        idg.ManualPay = ilu.Checked;
        idg.ManualPrint = ilv.Checked;
        idg.MqttUploadWeightInfo = ilw.Checked;
        idg.MqttPaymentStatus = ilx.Checked;
        idg.CarNumberModify = ily.Checked;
        idg.DownloadUIConfig = imd.Checked;
        idg.DownloadUIConfigUrl = ikd.Text;

        idg.SaveWeighingScreen = ime.Checked;

        idg.SensorIp = imh.Text.Trim();


        // 预约是月结
        idg.AppointmentIsMonthPayment = imi.Checked;

        //隐藏缴费按钮
        idg.HiddenPaymentButton = imj.Checked;

        idg.WeighingSavePrint = imk.Checked;

        // 启用皮重误差值
        idg.TareErrorPercentEnable = imn.Checked;

        // 皮重误差值
        idg.TareErrorPercent = imm.Text.ToInt32(0);

        // 启用余额不足提醒
        idg.EnableBalanceReminder = imq.Checked;

        // 网络故障语音提示
        idg.NetworkFailureVoicePrompt = imt.Checked;

        // 缴费超时时间
        idg.PaymentTimeout = imu.Text.StrToInt(240);

        // 手动称重不需要车辆计划
        idg.ManualWeighingNoNeedCarPlan = imv.Checked;

        // 备份过磅数据
        idg.IsBackupWeighingData = imy.Checked;

        // 备份月份数
        idg.BackupWeighingMonth = imz.Text.StrToInt(3);

        //取消拆单限制
        idg.IsCancelSplitLimit = inb.Checked;

        //理论重量拆单
        idg.TheoreticalWeightSplit = ind.Checked;

        // 重量异常预警
        idg.WeightExceptionAlarm = inf.Checked;

        // 限制客户车辆数
        idg.IsLimitCustCarCnt = ing.Checked;

        // 是否皮重异常
        idg.IsTareException = inh.Checked;

        idg.IsOverloadByArchAlex = ini.Checked;

        // 是否超限
        idg.IsOrderOverload = inj.Checked;

        // 初始化称重员
        idg.InitWeighingRole = ink.Checked;

        // 有车辆计划的情况下会自动开闸
        idg.HasCarPlanOpenGate = inl.Checked;

        // 是否混货
        idg.IsMixedCargo = inm.Checked;


        // 自动打印计划单
        idg.CarPlanPrint = this.inn.Checked;


        idg.IsOverloadGateOpen = ino.Checked;

        // 是否超重
        idg.IsOverloadVehicle = inp.Checked;

        //按照车牌号匹配订单
        idg.IsAddOrderIdByCarNumber = inq.Checked;

        //启用缓存
        idg.EnableCache = inr.Checked;

        //已转临时客户自动转
        idg.IsTemporaryCustomers = inu.Checked;

        //超出订单欠称预警
        idg.IsOrderForwardWarn = inw.Checked;

        //超出订单欠称值
        idg.OrderForwardWeight = inx.Text.ToInt32();

        //订单超出自动失效
        idg.IsOrderErrorBurst = iob.Checked;

        //订单超出自动失效值
        idg.OrderErrorWeight = ioc.Text.ToInt32();

        //分站点称重
        idg.IsSeparationStation = iny.Checked;

        //超限合并重新称重
        idg.IsOverloadReweighing = inz.Checked;

        //下载订单内的车辆
        idg.IsDownLoadOrderCarNum = iof.Checked;

        //下载订单超磅车计划
        idg.IsDownLoadSecondWeighOverload = iog.Checked;

        //显示皮重称重按钮
        idg.ShowTareSavingButton = ioh.Checked;

        //现金客户不开闸
        idg.NotOpenGateForCashCustomer = ioi.Checked;

        //保持前检查装卸完成状态
        idg.CheckLoadingStatusBeforeSaving = ioj.Checked;

        //外部信号保存称重
        idg.IsSaveByExternalSignal = ioo.Checked;

        //超出范围值重称
        idg.OutRangeReWeighing = iol.Checked;

        // Unlike the neighbouring options, this value is parsed as a decimal.
        idg.OutRangeValue = iom.Text.Trim().StrToDecimal(20);

        // 验证生成报警日志
        idg.IsWriteAlarmLog = ion.Checked;

        // 没有车辆计划，获取车辆分类信息
        idg.NoCarPlanGetCarInfo = iop.Checked;

        //远程监控
        idg.RemoteControlMonitor = iot.Checked;
        // SelectedItem can be null when no port is chosen, and then the option is saved as null.
        idg.RemoteControlComPort = iou.SelectedItem?.ToString();

        //启用纸质单据通知
        idg.EnablePaperNotification = iov.Checked;

        //微信消息
        idg.WeiXinMessage = ioq.Checked;

        // 按照车牌号队列叫号
        idg.CarPlateNoQueue = ior.Checked;

        // If any of these four features is on, the broker settings are reset to local defaults on
        // every save, replacing earlier values. If all are off, the broker settings are left as
        // they were, and MqttEnable is not switched off.
        if (idg.IsBRIDATIXInstrument || idg.CarNumberModify || idg.MqttUploadWeightInfo || idg.IsEquipmentAbnormalAlarm)
        {
            idg.MqttEnable = true;
            idg.MqttPort = 1883;
            idg.MqttUrl = "127.0.0.1";
            idg.MqttUserName = "weighing";
            idg.MqttPassword = "weighing@123456..";
        }


        //添加车牌号识别处理
        if (idg.CarNumberModify)
        {
            // Each topic record is created only when none exists, so saving again adds no
            // duplicates. Existing records, including their enable flag, are left unchanged.
            var mqttDevice = MqttDeviceBLL.Instance.Get(p => p.TopicType == Topics.CarNumberReq);
            if (mqttDevice == null)
            {
                mqttDevice = new MqttDeviceEntity
                {
                    DeviceName = "车牌号请求",
                    TopicType = Topics.CarNumberReq,
                    Senonds = "15",
                    F_Enable = true
                };
                MqttDeviceBLL.Instance.Save(mqttDevice);
            }

            // The vehicle-category topic gets the same create-if-missing treatment as the plate
            // request.
            var mqttDevice2 = MqttDeviceBLL.Instance.Get(p => p.TopicType == Topics.CarCategory);
            if (mqttDevice2 == null)
            {
                mqttDevice2 = new MqttDeviceEntity
                {
                    DeviceName = "车辆分类识别",
                    TopicType = Topics.CarCategory,
                    Senonds = "15",
                    F_Enable = true
                };
                MqttDeviceBLL.Instance.Save(mqttDevice2);
            }
        }

        // A count above zero is taken as success. The form closes only then, so after a failure
        // the operator's entries stay on screen for another try.
        var count = OptionsHelper.SaveAllOptions();
        if (count > 0)
        {
            MessageBox.Show(MultiLanguage.Translate("设置保存成功！"));
            Close();
        }
        else
        {
            MessageBox.Show(MultiLanguage.Translate("设置保存失败！"));
        }
    }

    /// <summary>
    /// 绑定下拉列表
    /// </summary>
    private void BindDropDownList()
    {
        // This builds keys and values "1" to "20". Both dropdowns are bound to the same
        // dictionary.
        idf = Enumerable.Range(0, 20).Select(d => d + 1).ToDictionary(p => p.ToString(), p => p.ToString());
        ijq.SetDataSouce(idf, true);
        ilh.SetDataSouce(idf, true);
    }

    /// <summary>
    /// 获取一个控件的所在的TabPage
    /// </summary>
    /// <param name="control">控件</param>
    /// <returns></returns>
    private TabPage GetParentTab(Control control)
    {
        // This returns null for a null control or a control not placed inside any TabPage.
        if (control == null) return null;
        var parent = control.Parent;
        // The loop walks up the parent chain until it reaches a TabPage or the top of the chain.
        while (parent != null && !(parent is TabPage))
        {
            parent = parent.Parent;
        }
        return parent as TabPage;
    }

    /// <summary>
    /// 高亮显示控件
    /// </summary>
    /// <param name="control">控件</param>
    private void HghlightControl(Control control)
    {
        if (control == null) return;
        var tab = GetParentTab(control);
        if (tab != null)
        {
            // The tab is selected and refreshed before drawing so the outline is not painted over
            // by the tab's own repaint. It is drawn through CreateGraphics and is not persistent,
            // so the next repaint of the parent erases it.
            idp.SelectedTab = tab;
            tab.Refresh();
            using (var g = control.Parent.CreateGraphics())
            {
                // The rectangle is in the parent's coordinates. For Left 10 and Width 100 it
                // starts at x 9 with width 101, so DrawRectangle covers columns 9 through 110, one
                // pixel outside the control on each side.
                var rect = new Rectangle(control.Left - 1, control.Top - 1, control.Width + 1, control.Height + 1);
                g.DrawRectangle(Pens.Red, rect);
            }

        }
        // This runs for any non-null control, even one not on a tab, and always opens the ijd
        // dropdown.
        ijd.Focus();
        ijd.DroppedDown = true;
    }

    private void btnChooseReportFile_Click(object sender, EventArgs e)
    {
        // The chosen path goes into ila, which SaveOptions stores as Axle_FilePath.
        var dialog = new OpenFileDialog();
        dialog.Filter = @"报表文件(*.frx)|*.frx";
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            if (string.IsNullOrEmpty(dialog.FileName))
            {
                MessageBox.Show("请选择报表文件");
                return;
            }
            ila.Text = dialog.FileName;
        }
    }

    private void btnChooseSerialPrefix_Click(object sender, EventArgs e)
    {
        var frm = new FieldPickerForm();
        // The picker is seeded with the saved prefix from idg, not the unsaved text currently in
        // iff.
        frm.SearchText(idg.SerialNoPrefix);
        frm.ShowDialog();
        // Only OK replaces the prefix text. Cancel keeps what is already typed.
        if (frm.DialogResult == DialogResult.OK)
        {
            iff.Text = frm.SearchText();
        }
    }

    private void btnSyncCron_Click(object sender, EventArgs e)
    {
        var frm = new CronEditorForm(this.imb.Text);
        try
        {
            frm.ShowDialog(this);
            // The text is replaced with ExpressionResult whatever the dialog returns.
            this.imb.Text = frm.ExpressionResult;
        }
        finally { frm.Dispose(); }
    }

    protected override void Dispose(bool disposing)
    {
        // idh is released only on explicit disposal, not on the finalizer path, before the base
        // form disposes its components.
        if (disposing && (idh != null))
        {
            idh.Dispose();
        }
        base.Dispose(disposing);
    }
}
