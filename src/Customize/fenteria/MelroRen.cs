/*
 * Screens each recognised plate against its car plan before weighing and copies the plan into the
 * shared OrderInfo, then acts on the plan again after a record is saved. AfterNewPlate checks for
 * an incomplete weighing order first. Only when there is none does it load the valid plan and
 * either cancel with LED, voice and notify messages or hand the plan to AssionPlan.
 * ProcessAfterSaving runs only in in/out mode: it looks up the saved record by serial number and
 * passes its car_serial to ReeableCarPlan.
 */
namespace Customize.fenteria {
    using System;
    using System.ServiceModel;
    using System.Runtime.CompilerServices;
    using Weighing;
    using Weighing.BLL;
    using Weighing.Entity;

    [CustomizeKey("D2ECA0BF-C4EA-4712-AEC7-F840417AE539", "fenteria")]
    public class MelroRen : CustomizerBase {
        /// <summary>
        /// Both BLL fields hold the shared Instance objects, so every call on this customizer goes
        /// through the same BLL instances.
        /// </summary>
        private readonly car_planBLL myCarPlanBLL = car_planBLL.Instance;
        private readonly weight_informationBLL myInformationBLL = weight_informationBLL.Instance;
        /// <summary>
        /// With the constructor private, this static field is the only instance there is.
        /// </summary>
        public static MelroRen Instance = new MelroRen();

        // 禁止外部实例化
        private MelroRen() { }

        #region 重载方法
        /// <summary>
        /// 根据车牌号获取计划
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override CustomizePlateResponse AfterNewPlate(PlateInfo info) {
            // 创建应答数据
            CustomizePlateResponse response = new CustomizePlateResponse {
                Cancel = false
            };

            var plate = info.Plate;

            // Plan checks run only when the plate has no incomplete order. Otherwise the
            // response goes back with Cancel false and the order is left untouched.
            if (!myInformationBLL.ExistsIncompletedOrder(plate)) {

                #region 禁止未完成过磅的情况
                var plan = myCarPlanBLL.GetValidCarPlanByPlate(plate);
                // A missing plan cancels the weighing and returns early, so OrderInfo keeps
                // whatever it already held.
                if (plan == null) {
                    response.Cancel = true;
                    response.LEDMessage = $"{plate}无计划";
                    response.VoiceMessage = $"{plate}无计划禁止过磅";
                    response.NotifyMessage = $"{plate}无计划禁止过磅";
                    this.TraceLog($"车牌号码{plate}无效，禁止计量");
                    return response;
                } else if (string.IsNullOrWhiteSpace(plan.consignee) || string.IsNullOrWhiteSpace(plan.consigner) || string.IsNullOrWhiteSpace(plan.variety)) {
                    // A consignee, consigner or variety that is null, empty or whitespace-only is
                    // enough to cancel; the LED then shows only the plate.
                    response.Cancel = true;
                    response.LEDMessage = $"{plate}";
                    response.VoiceMessage = $"{plate}计划异常";
                    response.NotifyMessage = $"{plate}计划异常,不能过磅";
                    this.TraceLog($"车牌号码{plate}的计划单位或销售单位或商品名称为空，禁止计量");
                    return response;
                } else {
                    // This branch is the only one that fills OrderInfo, and the response still
                    // goes back with Cancel false.
                    AssionPlan(plan);
                }
                #endregion
            }
            return response;
        }

        /// <summary>
        /// The result is null on every path, so this override never returns a response object.
        /// </summary>
        public override CustomizeSavedResponse ProcessAfterSaving(string serialNumber) {
            if (Options.IsInOut) {
                weight_informationEntity model = myInformationBLL.GetModelByNo(serialNumber);
                // The null-conditional also covers a serial number with no record: a null model
                // gives a null car_serial and leads to the error log.
                if (!string.IsNullOrWhiteSpace(model?.car_serial)) {
                    myCarPlanBLL.ReeableCarPlan(model.car_serial);
                } else {
                    this.ErrorLog("更新计划可用状态失败");
                }
            }
            return null;
        }
        #endregion

        #region 逻辑方法
        private void AssionPlan(car_planEntity plan) {
            try {
                if (plan != null) {
                    OrderInfo["car_number"] = plan.car_number;
                    OrderInfo["consignee"] = plan.consignee;    // 收货单位
                    OrderInfo["consigner"] = plan.consigner;    // 发货单位
                    OrderInfo["specification"] = plan.specification;    // 规格
                    OrderInfo["variety"] = plan.variety;    // 商品品种
                    OrderInfo["memo1"] = plan.memo1;
                    OrderInfo["memo2"] = plan.memo2;
                    OrderInfo["memo3"] = plan.memo3;
                    OrderInfo["memo4"] = plan.memo4;
                    OrderInfo["memo5"] = plan.memo5;
                    OrderInfo["memo6"] = plan.memo6;
                    OrderInfo["memo7"] = plan.memo7;
                    OrderInfo["memo8"] = plan.memo8;
                    OrderInfo["memo9"] = plan.memo9;
                    OrderInfo["memo10"] = plan.memo10;
                    OrderInfo["memo11"] = plan.memo11;
                    OrderInfo["memo12"] = plan.memo12;
                    OrderInfo["memo13"] = plan.memo13;
                    OrderInfo["memo14"] = plan.memo14;
                    OrderInfo["memo15"] = plan.memo15;
                    OrderInfo["memo16"] = plan.memo16;
                    OrderInfo["memo17"] = plan.memo17;
                    OrderInfo["memo18"] = plan.memo18;
                    // After the plan fields are written, the loop below removes every OrderInfo
                    // entry whose text is blank, not only the ones set here.
                    OrderInfo["id"] = plan.id;
                    // 移除为空数据
                    foreach (var item in OrderInfo) {
                        // For example, a memo3 of "" is removed, so the key is absent rather than
                        // holding an empty value.
                        if (string.IsNullOrWhiteSpace(item.Value?.ToString())) {
                            OrderInfo.TryRemove(item.Key, out object _);
                        }
                    }
                }
            } catch (Exception e) {
                // A failure is only logged; AfterNewPlate still returns its response with Cancel
                // false.
                this.ErrorLog($"赋值计划单失败{e.Message}");
            }
        }
        #endregion
    }
}
