/*
 * Customizes QR-scan weighing through one shared instance. InitUI resets field definitions, shows
 * extra columns and builds query options from QRCodeEntity's described properties.
 * BeforeSavingInProcess cancels a finishing weigh whose net weight falls outside
 * MinWeight..MaxWeight and records its serial number in IsNetError/ErrorSN. Reset then reads those
 * two values to obsolete that record, and clears them. ProcessAfterSaving marks QR codes used
 * after a second weigh completes, or resets the main screen shortly after a first weigh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;
using Customize.jaldaro;

namespace Customize.ElroLix
{
    [CustomizeKey("BC513476-6132-4E26-89DF-A82D62B500B7", "曲靖磷铁扫码称重")]
    public class QRWeighing : CustomizerBase
    {
        /// <summary>
        /// Read once in the constructor from the first enabled weighbridge; when none exists it is
        /// null and the weight messages carry no unit.
        /// </summary>
        readonly string eUnit;

        #region 界面管理
        public override bool InitUI()
        {
            Dictionary<string, string> dicExtCols = new Dictionary<string, string>()
            {
                ["DoorName"] = "地磅名称",
                ["Site"] = "放行口门点",
                ["DeliveryOrderNo"] = "提货单号",

                [TablesConst.QRCodeTable] = "关联计划"
            };

            FieldDefinitionBLL Bll = FieldDefinitionBLL.Instance;
            // 恢复默认设置
            Bll.ResetDefault(PoundTypes.Default);
            // Only a positive count from SetDisplay triggers RefreshFieldBox and makes InitUI
            // return true.
            bool blHasChanged = Bll.SetDisplay(dicExtCols.Keys.ToArray()) > 0;

            // 设置显示列与必填列
            Bll.SetRequiredFields(new string[] { dicExtCols.Keys.FirstOrDefault() });

            // This entry is added after SetDisplay has used the keys, so it only feeds the caption
            // update; if TableName equals TablesConst.QRCodeTable it overwrites that caption.
            string strTableName = qrcodeBLLInstance.TableName;
            dicExtCols[strTableName] = "扫码信息";
            MultiLanguage.Instance.UpdateCustLang(dicExtCols);

            // 更新查询常用字段
            var props = typeof(QRCodeEntity).GetProperties();
            var dicCols = new Dictionary<string, string>();
            var lsOptions = new List<FieldOptionEntity>();
            // Incremented only for kept properties, so list order stays 0, 1, 2… with no gaps.
            int nOrder = 0;
            foreach (var pi in props)
            {
                // Properties with no Description, or a blank one, get neither a caption nor a
                // query option.
                var des = pi.GetCustomAttribute<DescriptionAttribute>()?.Description;
                if (string.IsNullOrWhiteSpace(des))
                    continue;

                dicCols[pi.Name] = des;
                var fe = new FieldOptionEntity
                {
                    TableName = strTableName,
                    FieldName = pi.Name,
                    IsShowInList = true,
                    OrderInList = nOrder,
                };
                lsOptions.Add(fe);
                nOrder++;
            }

            MultiLanguage.Instance.UpdateCustLang(dicCols, strTableName);
            FieldOptionBLL.Instance.SetVisibleInQuery(lsOptions);

            // 刷新界面
            if (blHasChanged) IMain?.RefreshFieldBox();

            ControlProcessBLL controlProcessBLL = ControlProcessBLL.Instance;
            var cp = controlProcessBLL.ClearProcessByStep(WebUploadEvents.UploadQRCodeToLocalService, 1);
            // When a process step comes back, its GoUp is blanked and saved under the same event
            // key.
            if (null != cp)
            {
                cp.GoUp = string.Empty;
                controlProcessBLL.Dapper.Update(cp, WebUploadEvents.UploadQRCodeToLocalService);
            }

            return blHasChanged;
        }

        /// <summary>
        /// Each read builds a new array around the same button instance.
        /// </summary>
        public override IEnumerable<Button> MainButtons => new Button[] { btnQueryQR };

        /// <summary>
        /// Each read creates a new settings form.
        /// </summary>
        public override Form SettingForm => new FrmCustomizeOptions();

        public override CustomizeResponse BeforeSavingInProcess(WeighDataSaveEventArgs args)
        {
            var resp = new CustomizeResponse();
            // Cleared on every call, so a later passing save stops Reset from obsoleting an
            // earlier failed record; ErrorSN is left unchanged.
            IsNetError = false;
            string strSN = args.SerialNumber;
            // True for every second weigh and for one-time weighs; only the first pass of a
            // two-pass weigh skips the range check.
            bool blCheckNetWeight = !args.IsFirstWeigh || args.IsOneTimeWeigh;

            // 存档前检验净重范围
            var liCarNo = IMain.GetFieldText<string>(w => w.car_number);
            var liNetWeight = IMain.GetFieldText<decimal?>(w => w.net_weight).ToDouble();
            if (blCheckNetWeight)
            {
                // Both bounds are inclusive. With the defaults 397..403 and std 400, a net of 405
                // is over with dLoss 5, and 396 is short with dLoss 4.
                if (liNetWeight > MaxWeight || liNetWeight < MinWeight)
                {
                    // The deviation is measured from StdWeight, not from the bound that was
                    // crossed.
                    double dLoss = Math.Round(Math.Abs(liNetWeight - StdWeight), 2);
                    if (liNetWeight > MaxWeight)
                    {
                        // #STD# is replaced with the deviation and #NRT# with the net weight; a
                        // null template gives a null voice message.
                        string voice = TipNetWeightOver?.Replace(CONST_STDVAR, dLoss.ToString()).Replace(CONST_NRTVAR, liNetWeight.ToString());
                        resp.VoiceMessage = voice;
                        resp.NotifyMessage = string.Format("超过：{0}{1}", dLoss, eUnit);
                        resp.Cancel = true;
                    } else
                    {
                        string voice = TipNetWeightShort?.Replace(CONST_STDVAR, dLoss.ToString()).Replace(CONST_NRTVAR, liNetWeight.ToString());
                        resp.VoiceMessage = voice;
                        resp.NotifyMessage = string.Format("缺少：{0}{1}", dLoss, eUnit);
                        resp.Cancel = true;
                    }
                    this.IsNetError = true;
                    this.ErrorSN = strSN;
                }
            }
            return resp;
        }

        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber)
        {
            // Never assigned, so the method always returns null and its work lies in side effects.
            CustomizeSavedResponse resp = null;
            try
            {
                var wd = weight_informationBLL.Instance.GetModelByNo(serialNumber);
                // Stays null when no record matches the serial number, and then neither branch
                // runs.
                WeighDataStatus? ws = wd?.data_status.ToEnum<WeighDataStatus>(true);
                if (WeighDataStatus.SecondCompleted == ws)
                {
                    int cnt = qrcodeBLLInstance.SetQRCodeUsed(wd.car_number, wd.gross_weighman, serialNumber);
                    TraceLog($"保存完毕，QR关联完成，已更新({cnt})条", false);
                }
                else if (WeighDataStatus.FirstReceived == ws && ResetAfterFirstWeigh)
                {
                    // Runs in the background so this method returns without waiting out the
                    // one-second delay.
                    Task.Run(DelayAfterFirstWeigh);
                }
            } catch (Exception ex)
            {
                // Errors are logged and swallowed; the method still returns null.
                LogHelper.Error("QR称重过程中存档操作异常：" + ex.Message);
            }

            return resp;
        }
        #endregion 界面管理

        private QRCodeBLL qrcodeBLLInstance = QRCodeBLL.Instance;
        
        /// <summary>
        /// 称重后是否自动重置称重数据
        /// </summary>
        [Option("QRWeigh_ResetAfterFirstWeigh")]
        public bool ResetAfterFirstWeigh { get; set; } = true;

        /// <summary>
        /// 称重后净重异常时自动作废称重数据
        /// </summary>
        [Option("QRWeigh_AutoObsoleteInvalidWeight")]
        public bool AutoObsoleteInvalidWeight { get; set; } = true;

        #region 计划净重相关
        /// <summary>
        /// 标准计划重量
        /// </summary>
        [Option("QRWeigh_StdWeight")]
        public double StdWeight { get; set; } = DefaultStdWeight;

        /// <summary>
        /// 最低净重
        /// </summary>
        [Option("QRWeigh_MinWeight")]
        public double MinWeight { get; set; } = DefaultMinWeight;

        /// <summary>
        /// 最大净重
        /// </summary>
        [Option("QRWeigh_MaxWeight")]
        public double MaxWeight { get; set; } = DefaultMaxWeight;
        #endregion

        #region 计划状态相关
        /// <summary>
        /// 计划有效小时数
        /// </summary>
        [Option("QRWeigh_ExpireHours")]
        public int PlanExpireHours { get; set; } = DefaultPlanExpireHours;
        #endregion

        #region 提示信息相关
        /// <summary>
        /// 提示：计划编号不存在
        /// </summary>
        [Option("QRWeigh_TipQRNotExists")]
        public string TipQRCodeNotExists { get; set; } = TIP_QR_NOT_EXISTS;

        /// <summary>
        /// 提示：计划已使用
        /// </summary>
        [Option("QRWeigh_TipQRCodeIsUsed")]
        public string TipQRCodeIsUsed { get; set; } = TIP_QR_IS_USED;

        /// <summary>
        /// 提示：计划已过期
        /// </summary>
        [Option("QRWeigh_TipQRCodeExpired")]
        public string TipQRCodeExpired { get; set; } = TIP_QR_EXPIRED;

        /// <summary>
        /// 提示：净重缺少
        /// </summary>
        [Option("QRWeigh_TipNetWeightShort")]
        public string TipNetWeightShort { get; set; } = TIP_NETWEIGHT_SHORT;

        /// <summary>
        /// 提示：净重超差
        /// </summary>
        [Option("QRWeigh_TipNetWeightOver")]
        public string TipNetWeightOver { get; set; } = TIP_NETWEIGHT_EXTRA;
        #endregion

        /// <summary>
        /// Created once with the instance; its Click handler is attached in the constructor.
        /// </summary>
        private Button btnQueryQR = new Button() { Text = "关联计划" };
        private bool fIsNetError;
        public bool IsNetError
        {
            get => this.fIsNetError;
            set => this.fIsNetError = value;
        }

        private string fErrorSN;
        public string ErrorSN
        {
            get => this.fErrorSN;
            set => this.fErrorSN = value;
        }

        // Constants Area
        const string TIP_QR_NOT_EXISTS = "计划不存在，请确定计划或更换地磅运行！";
        const string TIP_QR_IS_USED = "计划异常，请更换计划！";
        const string TIP_QR_EXPIRED = "计划过期，请更换计划！";
        const string TIP_NETWEIGHT_SHORT = "称重作废，净重缺少！";
        const string TIP_NETWEIGHT_EXTRA = "称重作废，重量超差！";

        // Default Always
        const int DefaultPlanExpireHours = 72;
        /// <summary>
        /// The defaults give a band of ±3 around the standard weight.
        /// </summary>
        const double DefaultStdWeight = 400;
        const double DefaultMinWeight = 397;
        const double DefaultMaxWeight = 403;

        #region 构造函数
        QRWeighing()
        {
            btnQueryQR.Click += OnQueryQRCode;

            // Evaluated once, so changing the bridge unit later needs a new instance to take
            // effect.
            eUnit = WeighbridgeSettingBLL.Instance.FirstEnableBridge?.unit;
        }

        public static QRWeighing Instance => Singleton<QRWeighing>.Instance;
        #endregion

        private void OnQueryQRCode(object sender, EventArgs e)
        {
            try
            {
                FormHelper.ActivateOrCreateForm<FrmQRCodeList>();
            } catch (Exception ex)
            {
                LogHelper.Error("查询计划二维码异常：" + ex.Message);
            }
        }

        /// <summary>
        /// These tokens are replaced inside the net-weight tip templates.
        /// </summary>
        const string CONST_STDVAR = "#STD#";
        const string CONST_NRTVAR = "#NRT#";

        private void ObsoleteInvalidWeighData()
        {
            try
            {
                // ErrorSN is set only by a failed range check in BeforeSavingInProcess, so nothing
                // is obsoleted unless such a check failed and no later save cleared the flag.
                if (AutoObsoleteInvalidWeight && IsNetError && !string.IsNullOrWhiteSpace(ErrorSN))
                {
                    var obsoleteCount = weight_informationBLL.Instance.ObsoleteUndone(ErrorSN, "称重门过期数据强制作废");
                    if (obsoleteCount > 0) TraceLog("强制作废完毕: " + ErrorSN, false);
                    else TraceLog("强制作废失败: " + ErrorSN, false);
                }
            } catch (Exception ex)
            {
                ErrorLog("强制作废流水异常：" + ex.Message);
            } finally
            {
                // Runs even when obsoleting is disabled or throws, so each failed record is acted
                // on at most once.
                IsNetError = false;
                ErrorSN = string.Empty;
            }
        }

        private void DelayAfterFirstWeigh()
        {
            // Waits one second before resetting the main screen after a first weigh.
            Thread.Sleep(1000);
            IMain?.Reset();
        }

        public override void Reset()
        {
            base.Reset();
            // Runs after the base reset, using the error state left by the last save.
            ObsoleteInvalidWeighData();
        }
    }
}
