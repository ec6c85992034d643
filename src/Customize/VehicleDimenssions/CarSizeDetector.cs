/*
 * Records a vehicle's length, width and height against its plate once both the plate and a
 * profile-scanner reading are known. The plate arrives through AfterNewPlate and the profile
 * through the VIC service event. Each stores its half and calls VICResponseReceived, so the two
 * can come in either order. Reset clears both halves.
 */
using System;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.BLL.VIC;
using Weighing.Entity;

namespace Customize.VehicleDimenssions
{
    [CustomizeKey("6E48C179-9CCD-4C9D-AC28-433BBE170FB2", "车辆轮廓采集")]
    public class CarSizeDetector : CustomizerBase
    {
        private readonly AbstractVICService VICService;
        private string CurCarNo;
        private IMI_BESVehicle CurProfileModel;
        /// <summary>
        /// Weight threshold, read once from the first enabled weighbridge; the bridge must weigh
        /// more than this for a save.
        /// </summary>
        private readonly double MORE_THAN;

        private void VICResponseReceived()
        {
            var plate = CurCarNo;
            var model = CurProfileModel;

            if (string.IsNullOrWhiteSpace(plate) || model == null) return;

            var l = model.carriageLength;
            var w = model.carriageWidth;
            var h = model.carriageHeight + model.baseHeight; //车高=厢高+平台高？

            var weight = IMain.BridgeWeight;

            // A zero or negative length, width or height skips the save.
            if (string.IsNullOrWhiteSpace(plate) || l <= 0 || w <= 0 || h <= 0) return;

            // Example: with a threshold of 500, a reading of 480 is logged and skipped, while 520
            // goes on to the save.
            if (weight <= MORE_THAN)
            {
                TraceLog($"车辆尺寸检测 重量[{weight}] 小于[{MORE_THAN}] 不予采集", false);
                return;
            }

            if (PresetInfo10BLL.Instance.SaveCarDimenssions(plate, l, w, h) > 0)
            {
                var msg = $"车辆尺寸已采集：{plate} 长：{l} 宽：{w} 高：{h}";
                TraceLog(msg, false);
                IMain?.ShowMsg(msg);
            }
            else TraceLog($"车辆尺寸采集保存数据库失败,", false);
        }

        private void CurProfileModel_DataChanged(object o, string e)
        {
            try
            {
                var model = e.DeserializeObject<IMI_BESVehicle>();
                if (model != null)
                {
                    // Both fields stay set until Reset, so a later profile event for the same
                    // plate saves again.
                    CurProfileModel = model;
                    TraceLog($"收到车辆档案数据 {e}", false);
                    VICResponseReceived();
                }
            }
            catch (Exception ex)
            {
                this.ErrorLog("车辆尺寸检测CurProfileModel_DataChanged" + ex.Message);
            }
        }

        public CarSizeDetector()
        {
            MORE_THAN = BaseTypeExt.ToDouble((WeighbridgeSettingBLL.Instance.FirstEnableBridge)?.Morethan);
            VICService = VICServiceFactory.Create(Options.VehicleProfileModel);
            VICService.OriginalVehicleInfoReceive += CurProfileModel_DataChanged;
        }

        public static CarSizeDetector Instance => Singleton<CarSizeDetector>.Instance;

        public override CustomizePlateResponse AfterNewPlate(PlateInfo carInfo)
        {
            CurCarNo = carInfo.Plate;
            TraceLog("车辆尺寸检测 新磅单：" + CurCarNo);
            VICResponseReceived();
            return null;
        }

        public override void Reset()
        {
            base.Reset();
            CurCarNo = null;
            CurProfileModel = null;
        }
    }
}
