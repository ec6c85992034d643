/*
 * Pushes completed local weighings into a partner ticketing table and copies matched car plan data
 * into the order before weighing. BeforeWeighing looks up the plan for the car number and copies
 * the first matching row's columns into OrderInfo. It never cancels the weighing. ReUpload runs
 * ReUploadData, which may first reset failed upload states, fetches serial numbers and passes each
 * one to ReuploadData. That method loads the record and skips it unless it is confirmed. If the
 * partner row exists, it updates it only when DhdzCanEditData is set; otherwise it inserts a new
 * row. It then marks the local upload state by the affected row count.
 */
using HslCommunication.LogNet;
using Newtonsoft.Json;
using NLog.LayoutRenderers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using Weighing;
using Weighing.BLL;
using Weighing.Entity;

namespace Customize.DalnoTia
{
    [CustomizeKey("45FDD38A-A35E-4A62-9467-86EA9A5C04B4", "示例电子")]
    public class DalnoTia : CustomizerBase
    {
        #region 单列实例
        /// <summary>
        /// Filled lazily by Instance; the options form reads and writes the flags on this shared
        /// object.
        /// </summary>
        private static DalnoTia instance;
        private static readonly object locker = new object();
        private static bool IsExcuteReUpload = false;
        private readonly weight_informationBLL weightInformationBLL = weight_informationBLL.Instance;

        public static DalnoTia Instance
        {
            get
            {
                // Double-checked locking: the outer test avoids taking the lock once the instance
                // exists, and the inner test stops two threads that both passed the outer test
                // from each creating one.
                if (instance == null)
                {
                    lock (locker)
                    {
                        if (instance == null)
                        {
                            instance = new DalnoTia();
                        }
                    }
                }
                return instance;
            }
        }

        public DalnoTia()
        {
            // Set in the constructor, so every instance, Instance included, starts with re-upload
            // on in the base class.
            ReuploadEnable= true;
        }
        #endregion

        #region 相关属性
        /// <summary>
        /// 已上传数据可编辑
        /// </summary>
        [Option("DhdzCanEditData")]
        public bool DhdzCanEditData { get; set; }

        /// <summary>
        /// 启用对接
        /// </summary>
        [Option("DhdzEnable")]
        public bool DhdzEnable { get; set; }
        #endregion

        #region 重写事件
        public override void ReUpload()
        {
            // 重新上传数据
            ReUploadData();
        }
        public override CustomizeResponse BeforeWeighing(WeighEventArgs e)
        {
            // Cancel is never set to true, so the only effect of this method is on OrderInfo.
            CustomizeResponse response = new CustomizeResponse { Cancel = false };
            string carno = e.CarNumber;

            // When several plans match, only the first row is used below.
            System.Data.DataTable dt = Weighing.BLL.car_planBLL.Instance.MathPlanCarNo(carno, out int planCount, false);
            // A null table makes the lifted comparison false, so it is logged as unmatched rather
            // than throwing.
            if (dt?.Rows.Count > 0)
            {
                #region 备份车牌匹配到的计划数据

                TraceLog($"备份匹配到的车牌记录,{Weighing.Json.ToJson(dt)}");
                // Each value is stored as text; a DBNull cell becomes an empty string, and a
                // column missing from the table makes the row indexer throw.
                OrderInfo["PLAN_NO"] = dt.Rows[0]["PLAN_NO"].ToString();//计划编号
                OrderInfo["GATE_CODE"] = dt.Rows[0]["GATE_CODE"].ToString();
                OrderInfo["CONTRACT_PLAN_NO"] = dt.Rows[0]["CONTRACT_PLAN_NO"].ToString();//合同编号
                OrderInfo["FACTORY_AREA"] = dt.Rows[0]["FACTORY_AREA"].ToString();
                OrderInfo["DELIVERY_TIME"] = dt.Rows[0]["DELIVERY_TIME"].ToString();
                OrderInfo["SHELVES_NAME"] = dt.Rows[0]["SHELVES_NAME"].ToString();
                OrderInfo["WORKSHOP_CODE"] = dt.Rows[0]["WORKSHOP_CODE"].ToString();
                OrderInfo["MATERIAL_NAME"] = dt.Rows[0]["MATERIAL_NAME"].ToString();
                OrderInfo["STORAGE_NO"] = dt.Rows[0]["STORAGE_NO"].ToString();
                OrderInfo["DELIVERY_NUM"] = dt.Rows[0]["DELIVERY_NUM"].ToString();
                OrderInfo["DELIVERY_QTY"] = dt.Rows[0]["DELIVERY_QTY"].ToString();
                OrderInfo["DELIVERY_QTY_UNIT"] = dt.Rows[0]["DELIVERY_QTY_UNIT"].ToString();
                OrderInfo["FACTORY_CODE"] = dt.Rows[0]["FACTORY_CODE"].ToString();
                OrderInfo["BUSINESS_TYPE"] = dt.Rows[0]["BUSINESS_TYPE"].ToString();
                OrderInfo["STORAGE_LOCATION_CODE"] = dt.Rows[0]["STORAGE_LOCATION_CODE"].ToString();

                OrderInfo["VEHICLE_NO"] = dt.Rows[0]["VEHICLE_NO"].ToString();
                OrderInfo["FRAME_ID"] = dt.Rows[0]["FRAME_ID"].ToString();
                OrderInfo["FRAME_NAME"] = dt.Rows[0]["FRAME_NAME"].ToString();
                OrderInfo["FRAME_WEIGHT"] = dt.Rows[0]["FRAME_WEIGHT"].ToString();
                #endregion


            }
            else
            {
                TraceLog($"未匹配到计划,{carno}");
            }
            return response;
        }
        #endregion

        #region 业务处理

        /// <summary>
        /// 重新上传数据
        /// </summary>
        private void ReUploadData()
        {
            // Any exception from the reset, the fetch or a single record ends the whole pass and
            // is only logged, so the remaining records wait for the next call.
            try
            {
                // Runs before the fetch, so records just restored from the error state can be
                // picked up in this same pass.
                ResetErrorZcUpload();
                IEnumerable<string> zcUploadRecords = weightInformationBLL.GetZcUploadHasCarPlan(100, true);
                // A null or empty result ends the pass with a trace message.
                if (zcUploadRecords == null || zcUploadRecords.Count() <= 0)
                {
                    TraceLog("没有需要重新上传的数据");
                    return;
                }

                foreach (var recordId in zcUploadRecords)
                {
                    ReuploadData(recordId);
                }
            }
            catch (Exception ex)
            {
                ErrorLog("重新上传异常:" + ex.Message);
            }
        }

        /// <summary>
        /// 重置错误上传的状态，10分钟重置一次
        /// </summary>
        private void ResetErrorZcUpload()
        {
            // Resets only when more than 10 minutes have passed since LastReUploadTime. For
            // example, if that time is t, a call at t+5 min returns here and a call at t+11 min
            // resets.
            if (DateTime.Now <= LastReUploadTime.AddMinutes(10)) return;
            int resetReUploadCounts = weightInformationBLL.ResetErrorZcUploadState();
            TraceLog($"采购重新上传恢复状态:{resetReUploadCounts}");
        }

        /// <summary>
        /// SQL 文本转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote, so a'b becomes a''b and stays inside its SQL literal. A
            // null value stays null and interpolates as empty text, giving ''.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 重新上传数据
        /// </summary>
        /// <param name="serialNumber">称重流水号</param>
        private void ReuploadData(string serialNumber)
        {
            Weighing.LogHelper.Debug("TorveNo上传主流程" + serialNumber);
            // serialNumber is the local serial_number. It is also sent as WEIGHBRIDGE_ID, which is the key
            // used on the partner side.
            weight_informationEntity tempWeight = weightInformationBLL.Get(w1 => w1.serial_number == serialNumber);
            // Filled only when the lookup finds a record; otherwise the method returns before any
            // SQL runs.
            CaldaTiaWeight Weighinfo = new CaldaTiaWeight();
            if (tempWeight != null)
            {
                // Compares case-insensitively against the enum name, so only records already in
                // ConfirmReceive go on to the partner table.
                if (tempWeight.data_status.ToLower() != WeighDataStatus.ConfirmReceive.ToString().ToLower()) //若记录状态非已确认状态（即已第二次过磅）
                {
                    Weighing.LogHelper.Debug(serialNumber + "未到第二次过磅" + tempWeight.data_status);
                    return;
                }
                Weighing.LogHelper.Debug(serialNumber + "状态" + tempWeight.data_status);
                Weighinfo.WEIGHBRIDGE_MACHINE = tempWeight.tare_pound_number;//称重设备编码,皮重榜编号
                // If weighing_time does not parse, tempTime stays DateTime.MinValue and that value
                // is sent.
                DateTime.TryParse(tempWeight.weighing_time, out DateTime tempTime);
                Weighinfo.TRANSACTION_DATE = tempTime;//交易时间,称重时间
                Weighinfo.LICENSE_PLATE = tempWeight.car_number;//车牌号
                Weighinfo.ITEM_NUMBER = tempWeight.variety;//物料编码,货物品种
                Weighinfo.SHELVES_NAME = tempWeight.memo3;
                // A null weight is sent as 0.
                Weighinfo.TARE = tempWeight.tare_weight ?? 0;
                Weighinfo.CROSS_WEIGHT = tempWeight.gross_weight ?? 0;
                Weighinfo.NET_WT_WEIGHT = tempWeight.net_weight ?? 0;
                Weighinfo.TRANSACTION_ID = 0;
                Weighinfo.ORGANIZATION_CODE = tempWeight.memo14.IsEmpty() ? "" : tempWeight.memo14;//厂区编码
                Weighinfo.WEIGHBRIDGE_ID = tempWeight.serial_number;
            }
            else
            {
                Weighing.LogHelper.Debug(serialNumber + "未查找到称重记录");
                return;
            }

            // Holds the affected row count from whichever statement runs. It decides Success or
            // Rejected below.
            int i = 0;
            // The existence check reads the CAR_YARD view by WEIGHBRIDGE_ID, while the writes
            // below go to XIN_TICKETING_INFO.
            long Count = ThirdPartyBLL.Instance.ExecuteScalar($"SELECT COUNT(*) FROM CAR_YARD.V_XIN_TICKETING_INFO WHERE WEIGHBRIDGE_ID= '{SqlText(Weighinfo.WEIGHBRIDGE_ID)}'");
            if (Count > 0)
            {
                // When the row exists and editing is off, the method returns without calling
                // SetZcUploadState, so the local upload state is left as it was.
                if (DhdzCanEditData)
                {
                    Weighing.LogHelper.Debug(Weighinfo.WEIGHBRIDGE_ID + "可以编辑，执行修改操作");
                    // The DateTime goes in as its default string form and is read by Oracle
                    // to_date with the given pattern. Decimals are inlined as their default string
                    // forms.
                    string sqlupdate = $"UPDATE  XIN_TICKETING_INFO SET WEIGHBRIDGE_MACHINE = '{SqlText(Weighinfo.WEIGHBRIDGE_MACHINE)}'" +
                        $" ,TRANSACTION_DATE=to_date('{ Weighinfo.TRANSACTION_DATE}', 'yyyy-MM-dd hh24:mi:ss')" +
                        $",LICENSE_PLATE = '{SqlText(Weighinfo.LICENSE_PLATE)}' ,ITEM_NUMBER='{SqlText(Weighinfo.ITEM_NUMBER)}',SHELVES_NAME ='{SqlText(Weighinfo.SHELVES_NAME)}',TARE={Weighinfo.TARE}" +
                        $",CROSS_WEIGHT={Weighinfo.CROSS_WEIGHT},NET_WT_WEIGHT={Weighinfo.NET_WT_WEIGHT},ORGANIZATION_CODE='{SqlText(Weighinfo.ORGANIZATION_CODE)}' WHERE WEIGHBRIDGE_ID='{SqlText(Weighinfo.WEIGHBRIDGE_ID)}'";
                    i = ThirdPartyBLL.Instance.Execute(sqlupdate);
                    Weighing.LogHelper.Debug($"HISTORY_KEY={Weighinfo.WEIGHBRIDGE_ID}，第三方表：{sqlupdate}保存结果{i}");
                }
                else
                {
                    Weighing.LogHelper.Debug(Weighinfo.WEIGHBRIDGE_ID + "不可以执行修改操作");
                    return;
                }

            }
            else
            {
                Weighing.LogHelper.Debug($"HISTORY_KEY={Weighinfo.WEIGHBRIDGE_ID}第三方表无当前重数据{Weighing.Json.ToJson(Weighinfo)}");
                // The column list has no TRANSACTION_DATE or TRANSACTION_ID, so the table supplies
                // those on insert.
                string sqlinsert = $"insert into XIN_TICKETING_INFO(WEIGHBRIDGE_MACHINE" +
                    $",LICENSE_PLATE,ITEM_NUMBER,SHELVES_NAME," +
                    $" TARE, CROSS_WEIGHT ,NET_WT_WEIGHT,ORGANIZATION_CODE,WEIGHBRIDGE_ID)" +
                    $"  VALUES('{SqlText(Weighinfo.WEIGHBRIDGE_MACHINE)}'" +
                    $",'{SqlText(Weighinfo.LICENSE_PLATE)}','{SqlText(Weighinfo.ITEM_NUMBER)}','{SqlText(Weighinfo.SHELVES_NAME)}',{Weighinfo.TARE},{Weighinfo.CROSS_WEIGHT},{Weighinfo.NET_WT_WEIGHT},'{SqlText(Weighinfo.ORGANIZATION_CODE)}','{SqlText(Weighinfo.WEIGHBRIDGE_ID)}')";
                i = ThirdPartyBLL.Instance.Execute(sqlinsert);
                Weighing.LogHelper.Debug($"Weighinfo.WEIGHBRIDGE_ID：{Weighinfo.WEIGHBRIDGE_ID}，执行插入操作{sqlinsert}，插入结果{i}");

            }
            //若插入成功
            if (i > 0)
            {
                // Any positive count from the update or insert marks Success, and 0 marks
                // Rejected.
                Weighing.LogHelper.Debug($"{serialNumber}插入成功" );
                SetZcUploadState(serialNumber, ThirdUploadState.Success);
            }
            else
            {
                Weighing.LogHelper.Debug($"{serialNumber}插入失败" );
                SetZcUploadState(serialNumber, ThirdUploadState.Rejected);
            }
        }
        #endregion
    }
}
