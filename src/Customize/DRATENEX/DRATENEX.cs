/*
 * Gates vehicles at the weighbridge by queue status, whether the plate comes from plate
 * recognition (AfterNewPlate) or from a scanned QR code (OnQRCodeReceived); both paths lead into
 * CheckQueue. The check runs only when the HYJCISChekQueue option is on. Plates listed in the
 * preset table pass straight through, as do vehicles that already have an incomplete weighing
 * record. Only a vehicle with no incomplete record and no queue entry gets a response with Cancel
 * set and LED, voice and notification texts. The static Instanse object holds the option value
 * that the settings form edits.
 */
using System;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.DRATENEX
{
    [CustomizeKey("43cd7aae-b6bd-4fce-b15b-bcf4807c673b", "evlalor")]
    public class DRATENEX : CustomizerBase
    {

        readonly QueueInfoBLL QBLL = QueueInfoBLL.Instance;
        readonly NetPortBLL NPBLL = NetPortBLL.Instance;
        readonly WeighbridgeSettingBLL WBSBLL = WeighbridgeSettingBLL.Instance;
        readonly car_planBLL CarPlanBLL = car_planBLL.Instance;
        readonly weight_informationBLL WeighInformationbll = weight_informationBLL.Instance;

        // 准入供应商
        PresetInfoBLL PresetBLL = new PresetInfoBLL(PresetType.武穴惠誉建材计供应商);

        /// <summary>
        /// 是否启用二维码检查队列
        /// </summary>
        [Option("HYJCISChekQueue")]
        public bool HYJCISChekQueue { get; set; }



        #region 单例

        /// <summary>
        /// Created once when the type is initialised; the settings form reads and writes the option
        /// through this same object.
        /// </summary>
        private static DRATENEX _instanse = new DRATENEX(); // 确保线程安全

        public static DRATENEX Instanse
        {
            get { return _instanse; }
        }


        #endregion

        #region 无牌检查队列
        /// <summary>
        /// The recognised plate text goes straight to CheckQueue, and its response is returned
        /// unchanged.
        /// </summary>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo info)
        {
            var plateNumber = info.Plate;
            return CheckQueue(plateNumber);
        }
        #endregion



        #region 二维码检查队列


        /// <summary>
        /// TrimStart removes every leading U+FEFF mark, so the JSON parser sees the opening brace
        /// first; null or empty input is returned as is.
        /// </summary>
        public static string RemoveBom(string json)
        {
            if (string.IsNullOrEmpty(json))
                return json;

            // 移除开头的 BOM（如果存在）
            json = json.TrimStart('\uFEFF');
            return json;
        }

        /// <summary>
        /// Any failure, such as text that doesn't parse as CarPlanQRCode or a null model, is
        /// logged, and the freshly built default response is returned instead of a queue result.
        /// </summary>
        public override CustomizeResponse OnQRCodeReceived(string qrCode)
        {
            var rstResponse = new CustomizePlateResponse();

            try
            {
                qrCode = RemoveBom(qrCode);

                var model = qrCode.DeserializeObject<CarPlanQRCode>();
                LogHelper.Customize($"客户化惠誉建材收到的二维码为{qrCode}");
                LogHelper.Customize($"客户化惠誉建材车牌号为{model.carNumber}");
                rstResponse = CheckQueue(model.carNumber);
            }
            catch (Exception ex)
            {
                LogHelper.Customize($"客户化接口惠誉建材处理二维码出现异常:" + ex.Message);
            }

            return rstResponse;
        }

        #endregion



        #region 检查队列

        /// <summary>
        /// Example: option on, plate not in the preset table, no incomplete record, no queue entry
        /// gives Cancel with "&lt;plate&gt;未排队"; the same plate with an incomplete record passes as
        /// a default response.
        /// </summary>
        public CustomizePlateResponse CheckQueue(string carNumber)
        {

            var rstResponse = new CustomizePlateResponse();
            if (HYJCISChekQueue)
            {
                // 添加日志信息，显示配置寄存器值
                LogHelper.Customize(string.Format("客户化接口惠誉建材控制箱配置寄存器值为:{0}", this.HYJCISChekQueue));

                if (PresetBLL.Get(x => x.Field1 == carNumber) != null) //如果是准入供应商返回
                {

                    return rstResponse;
                }

                // 没有未完成的磅单时检查排队信息
                var noIncompletedOrder = WeighInformationbll.GetIncompletedOrderByCarNumber(carNumber) == null;
                if (noIncompletedOrder)
                {
                    LogHelper.Customize(string.Format("客户化接口惠誉建材车辆无未完成磅单:{0}", noIncompletedOrder));

                    var queueInfo = QBLL.GetQueueInfoByCarNumber(carNumber);
                    if (queueInfo == null)
                    {
                        LogHelper.Debug(string.Format("客户化接口惠誉建材车辆未排队:{0}", queueInfo));
                        rstResponse = new CustomizePlateResponse()
                        {
                            Cancel = true,
                            LEDMessage = carNumber + "未排队",
                            VoiceMessage = carNumber + "未排队，请先排队",
                            NotifyMessage = carNumber + "未排队，请先排队"
                        };
                        return rstResponse;
                    }
                }

            }

            return rstResponse;
        }



        #endregion
    }
}
