/*
 * Adds scan-and-weigh checks to the weighing screen through one shared instance. Before a record
 * is saved, a second weigh or a one-time weigh must have a net weight inside the configured
 * bounds. If it does not, the save is cancelled with a voice and on-screen message, and the serial
 * number is kept in IsNetError and ErrorSN. After a save, a finished record marks the code in its
 * car_number field as used, while a first weigh can reset the form a second later. Reset then
 * reads the kept error state to obsolete the rejected record and clears it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing; 
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.jaldaro
{
    [CustomizeKey("BC513476-6132-4E26-89DF-A82D62B500B7", "曲靖磷铁扫码称重")]
    public class QRWeighing : CustomizerBase
    {
        /// <summary>
        /// The weight unit is read once here from the first enabled weighbridge and stays null if
        /// there is none, so later bridge changes are not picked up.
        /// </summary>
        private QRWeighing()
        {
            btnQRCodeList.Click += BtnQRCode_Click;

            unit = WeighbridgeSettingBLL.Instance.FirstEnableBridge?.unit;
        }

        /// <summary>
        /// Single shared instance; the constructor is private, so every caller goes through this
        /// field.
        /// </summary>
        public static readonly QRWeighing Instance = new QRWeighing();

        [Option("QRWeigh_ResetAfterFirstWeigh")]
        public bool ResetAfterFirstWeigh { get; set; } = true;

        [Option("QRWeigh_AutoObsoleteInvalidWeight")]
        public bool AutoObsoleteInvalidWeight { get; set; } = true;

        [Option("QRWeigh_StdWeight")]
        public double StdWeight { get; set; } = 400;

        /// <summary>
        /// MinWeight and MaxWeight are inclusive bounds: with the defaults, nets of 397 and 403
        /// pass, while 396.99 and 403.01 are rejected.
        /// </summary>
        [Option("QRWeigh_MinWeight")]
        public double MinWeight { get; set; } = 397;

        [Option("QRWeigh_MaxWeight")]
        public double MaxWeight { get; set; } = 403;

        [Option("QRWeigh_ExpireHours")]
        public int PlanExpireHours { get; set; } = 72;

        [Option("QRWeigh_TipQRNotExists")]
        public string TipQRCodeNotExists { get; set; } = "请扫描有效二维码后再进行称重操作";

        [Option("QRWeigh_TipQRCodeIsUsed")]
        public string TipQRCodeIsUsed { get; set; } = "该二维码已被使用请扫描有效二维码后再进行称重操作";

        [Option("QRWeigh_TipQRCodeExpired")]
        public string TipQRCodeExpired { get; set; } = "该二维码已过期请扫描有效二维码后再进行称重操作";

        [Option("QRWeigh_TipNetWeightShort")]
        public string TipNetWeightShort { get; set; } = "净重偏差{重量偏差}{单位},请进行复检称重操作";

        [Option("QRWeigh_TipNetWeightOver")]
        public string TipNetWeightOver { get; set; } = "净重偏差{重量偏差}{单位},请进行复检称重操作";

        private Button btnQRCodeList = new Button { Text = "二维码列表" };

        private QRCodeBLL qrCodeBLL = QRCodeBLL.Instance;

        private string unit;

        /// <summary>
        /// IsNetError and ErrorSN carry a rejected save from BeforeSavingInProcess to Reset, which
        /// uses them to obsolete that record.
        /// </summary>
        public bool IsNetError { get; set; }

        public string ErrorSN { get; set; }

        public override IEnumerable<Button> MainButtons
        {
            get
            {
                return new Button[] { btnQRCodeList };
            }
        }

        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            CustomizeResponse response = new CustomizeResponse();
            // The flag is cleared on every save attempt, so only the latest attempt can leave it
            // set.
            IsNetError = false;
            string serialNumber = args.SerialNumber;

            // True for the second pass of a two-pass weighing or for a one-time weighing; a first
            // pass of a two-pass weighing is never range-checked.
            bool isweight = args.IsFirstWeigh == false || args.IsOneTimeWeigh == true;

            var qr = IMain.GetFieldText(nameof(weight_informationEntity.car_number));

            double dnw = IMain.GetFieldText("net_weight").ToDouble();

            if (isweight)
            {
                if (dnw > MaxWeight || dnw < MinWeight)
                {
                    // The deviation is measured from StdWeight, not from the bound that was
                    // crossed: a net of 396.456 gives |396.456 - 400| = 3.544, rounded to 3.54.
                    var d = Math.Round(Math.Abs(dnw - StdWeight), 2);
                    if (dnw > MaxWeight)
                    {
                        // Only the {重量偏差} and {重量} placeholders are replaced in the voice text;
                        // the notify text is built separately with the captured unit.
                        string msg = TipNetWeightOver?.Replace("{重量偏差}", d.ToString()).Replace("{重量}", dnw.ToString());
                        response.VoiceMessage = msg;
                        response.NotifyMessage = $"净重超出允许值{d}{unit},请进行复检称重操作";
                        // Setting Cancel stops the record from being saved.
                        response.Cancel = true;
                    }
                    else
                    {
                        string msg = TipNetWeightShort?.Replace("{重量偏差}", d.ToString()).Replace("{重量}", dnw.ToString());
                        response.VoiceMessage = msg;
                        response.NotifyMessage = $"净重低于允许值{d}{unit},请进行复检称重操作";
                        response.Cancel = true;
                    }
                    IsNetError = true;
                    // The serial number is kept so that a later Reset can obsolete this record.
                    ErrorSN = serialNumber;
                    return response;
                }
            }

            return response;
        }

        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // The response is never assigned, so this method always returns null.
            CustomizeSavedResponse response = null;

            try
            {
                var model = weight_informationBLL.Instance.GetModelByNo(serialNumber);

                var ds = model?.data_status;
                if (ds == "data_weighted")
                {
                    // The record's car_number value is passed as the code to mark, together with
                    // the gross weighman and the serial number.
                    var ret = qrCodeBLL.SetQRCodeUsed(model.car_number, model.gross_weighman, serialNumber);
                    TraceLog($"标记已使用 {ret}");
                }
                else if (ds == "data_weighting" && ResetAfterFirstWeigh)
                {
                    // Fire-and-forget, so the save handler returns at once; the reset runs about a
                    // second later on a pool thread.
                    Task.Run(new Action(TaskProc));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failure here never fails the save
                // itself.
                LogHelper.Error("保存成功事件处理异常" + ex.Message);
            }

            return response;
        }

        /// <summary>
        /// 重置表单标识 主要用于重置重刷信息
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            // Runs after the base reset, so a rejected record is obsoleted each time the form is
            // reset.
            BtnApplyWeighingInformation_Click();
        }

        private void BtnQRCode_Click(object sender, EventArgs e)
        {
            try
            {
                FormHelper.Open<FrmQRCodeList>();
            }
            catch (Exception ex)
            {
                LogHelper.Error("打开二维码列表窗口异常" + ex.Message);
            }
        }

        private void BtnApplyWeighingInformation_Click()
        {
            try
            {

                // All three conditions must hold: the option is enabled, the last save was
                // rejected, and a serial number was kept.
                if (AutoObsoleteInvalidWeight && IsNetError && !string.IsNullOrWhiteSpace(ErrorSN))
                {
                    // A return value above zero is treated as success; anything else is logged as
                    // a failed obsolete.
                    var ret = weight_informationBLL.Instance.ObsoleteUndone(ErrorSN, "缺陷废弃");

                    if (ret > 0)
                        TraceLog($"称重异常[缺陷]=>废弃={ErrorSN}");
                    else
                        TraceLog($"称重异常[缺陷]=>废弃失败={ErrorSN}");
                }
            }
            catch (Exception ex)
            {
                this.ErrorLog("称重异常[缺陷]=>废弃异常=>" + ex.Message);
            }
            finally
            {
                // The finally block clears the state even when the obsolete failed or threw, so
                // that record is not tried again on the next reset.
                IsNetError = false;
                ErrorSN = string.Empty;
            }
        }

        private void TaskProc()
        {
            // The one-second delay lets the save finish before the main form is reset.
            Thread.Sleep(1000);
            IMain?.Reset();
        }
    }
}
