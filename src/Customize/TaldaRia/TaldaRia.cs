/*
 * Decides whether the gate may open after a weighing is saved by asking a remote truck-status
 * service. IsOpenGateAfterSaved passes the serial number to CheckGateOpenPermition, which loads
 * the record and adds lane, plate and gross weight to the configured URL. The gate opens only when
 * the JSON reply's code is "ok"; otherwise the reason goes to the LED and the main window.
 */
using System;
using Weighing;
using Weighing.BLL;

namespace Customize.TaldaRia
{
    [CustomizeKey("C1E41DCA-34A7-4F1D-9976-01855398DDF0", "示例港口")]
    public class TaldaRia : CustomizerBase
    {
        #region 单例实现

        private static TaldaRia instance;
        private readonly weight_informationBLL weightInfo = weight_informationBLL.Instance;

        private static readonly object obj = new object();

        private string _ApiGetTruckStatus = "http://api-gateway.example/api/freight/service/truck/5555?TOKEN=YOUR_TOKEN";

        private TaldaRia()
        {
        }

        public static TaldaRia Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        // The second null check inside the lock stops two threads that both saw
                        // null from creating two instances.
                        if (instance == null) instance = new TaldaRia();
                    }
                }
                return instance;
            }
        }

        #endregion

        #region 可配置
        /// <summary>
        /// 查询车辆状态URL
        /// </summary>
        [Option("ZJGApiGetTruckStatus")]
        public string ApiGetTruckStatus
        {
            get
            {
                return _ApiGetTruckStatus;
            }
            set
            {
                _ApiGetTruckStatus = value;
            }
        }
        #endregion

        public override bool IsOpenGateAfterSaved(string serialNumber)
        {
            return CheckGateOpenPermition(serialNumber);
        }

        public bool CheckGateOpenPermition(string serialNumber)
        {
            // Each early exit, an empty reply, a code other than "ok" and any exception leave this
            // false, so the gate stays shut.
            bool ok = false;
            try
            {
                if (string.IsNullOrWhiteSpace(Options.LaneNum))
                    return ok;

                if (string.IsNullOrWhiteSpace(serialNumber)) return ok;

                var wi = weightInfo.GetModelByNo(serialNumber);
                if (wi == null) return ok;

                var truckWeight = wi.gross_weight.ToInt32();
                var plate = wi.car_number;
                // Parameters are joined with '&', so the configured URL must already carry a query
                // string. Example: lane 3, plate A123 and gross 49000 append
                // &LaneId=3&TruckId=A123&TruckWeight=49000.
                var api = $"{ApiGetTruckStatus}&LaneId={Options.LaneNum}&TruckId={plate}&TruckWeight={truckWeight}";
                var json = HttpHelper.Get(api,null,null,5000);

                if (!string.IsNullOrWhiteSpace(json))
                {
                    var jsonModel = json.DeserializeObject<ZJGResponse>();

                    // The match is case-sensitive, so a code of "OK" refuses passage.
                    ok = jsonModel?.Code == "ok";

                    TraceLog($"CustomerKey:{CustomizerName}调用请求车辆状态响应:{jsonModel?.Code} {jsonModel.Message} {api}");

                    if (!ok)
                    {
                        // The plate is removed from the server message because it is shown
                        // separately in front of it.
                        var msg = jsonModel?.Message?.Replace(plate, string.Empty);
                        IMain?.LedDisplay(plate, msg, "红灯", string.Empty);
                        IMain?.ShowMsg(plate + " " + msg + "禁止通行");
                    }
                }
                else
                {
                    IMain?.LedDisplay(plate, "保存称重数据失败", "红灯", string.Empty);
                    IMain?.ShowMsg("未收到返回数据，禁止通行");
                    TraceLog($"CustomerKey:{CustomizerName}调用请求车辆状态无数据！禁止通行");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Trace("CheckGateOpenPermition EX. " + ex.Message);
            }

            return ok;
        }

        public class ZJGResponse : ZJGResponse<object>
        {
        }

        public class ZJGResponse<T> where T : new()
        {
            public string Code { get; set; }
            public string Message { get; set; }
            public T Data { get; set; }
        }
        public override void Dispose()
        {
            // Clearing the static reference makes the next Instance access build a fresh object.
            instance = null;
            base.Dispose();
        }
    }
}
