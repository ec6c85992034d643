/*
 * Serves a MES middleware through web endpoints: one receives an order document as JSON and
 * inserts or updates one MesOrder row per document line, and two look up weighing records by
 * document number, with optional line number, material code and barcode filters. Each order row is
 * keyed by document number joined to line number. A new row gets an expiry OrderLifespan hours
 * after it is received. An existing row whose data_status is above zero is not overwritten. The
 * lookups read the weighing table through weight_informationBLL. QueryCompletedOnly and
 * OrderLifespan are static, so every caller of the single Instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using HslCommunication.Reflection;
using Weighing;
using Weighing.BLL;
using Weighing.Comm;
using Weighing.DB;
using Weighing.Entity;

namespace Customize.dalrira
{
    /// <summary>
    /// Mes中间件Api
    /// </summary>
    [WebApi("MesWeight")]
    public class MesApiService
    {
        /// <summary>
        /// The constructor is private, so the static Instance is the only object of this class and
        /// the one the web API attributes expose.
        /// </summary>
        private MesApiService() { }

        /// <summary>
        /// 创建实现单例类
        /// </summary>
        public static readonly MesApiService Instance = new MesApiService();

        /// <summary>
        /// 只查询已称完过磅信息
        /// </summary>
        private static bool screenOk = false;
        /// <summary>
        /// When true, GetMesWeightList reports a single matching record whose data_status is not
        /// "1" as an error, but still returns that record's data with it.
        /// </summary>
        public static bool QueryCompletedOnly
        {
            get => screenOk;
            set => screenOk = value;
        }
        
        /// <summary>
        /// 订单有效期（订单过期时间初始值）（小时）
        /// </summary>
        private static int validity = 24;
        /// <summary>
        /// Hours added to the receipt time to set expired_time on order lines created by MesOrder;
        /// with the default 24, a line received at 08:00 expires at 08:00 the next day.
        /// </summary>
        public static int OrderLifespan
        {
            get => validity;
            set => validity = value;
        }

        /// <summary>
        /// 定义过磅信息数据表操作
        /// </summary>
        /// <returns></returns>
        private weight_informationBLL weightService()
        {
            return weight_informationBLL.Instance;
        }


        /// <summary>
        /// 定义物料单数据表操作
        /// </summary>
        /// <returns></returns>
        private MesOrderBLL orderService()
        {
            return MesOrderBLL.Instance;
        }
        /// <summary>
        /// MES中间件保存物料单 Api
        /// </summary>
        /// <param name="strJson">Json参数</param>
        /// <returns></returns>
        [TextApi("MesOrder", "")]
        public OrderResponse MesOrder(string strJson)
        {
            // Starts as an error carrying the raw JSON, so an early exit or an exception still
            // echoes the request; it is replaced by a success response only after some line is
            // written.
            var response = OrderResponse.Error("保存物料单信息", strJson);
            response.data = strJson;

            //无效小计数，物料行号重复不保存物料小计，物料行号不重复则保存
            int effectiveCount = 0;
            
            // Collects one message per line skipped because it is already weighed; these are
            // merged into the final message after the loop.
            List<string> msgs = new List<string>();
            try
            {
                LogHelper.Customize("接收到中间件请求参数：" + strJson);
                // A null result is handled by the null-conditional read of list below, which then
                // takes the empty-list branch.
                var orderDto = strJson.DeserializeObject<MesOrderDto>();

                //物料单程序内部编号（物料单 + 物料行号）
                string uid;
                MesOrderEntity entity;
                DateTime now;
                var docLineList = orderDto?.list;
                // The line list is checked before the document number, so a request with no lines
                // reports the empty-list message even when docNumber is also blank.
                if (docLineList != null && docLineList.Count() > 0)
                {
                    response.data = orderDto;
                    if (!string.IsNullOrEmpty(orderDto.docNumber))
                    {
                        foreach (var item in docLineList)
                        {
                            // The key is the document number followed directly by the line number
                            // with no separator; for example "SO100" and line "10" give "SO10010".
                            uid = orderDto.docNumber + item.docLineNumber;
                            bool isInsert = false, isExists = true;
                            now = DateTime.Now;
                            // An existing row decides between update and insert; only a new entity
                            // gets created_time and expired_time set here.
                            entity = orderService().Get(x => x.id == uid);
                            if(entity == null)
                            {
                                isInsert = true;
                                entity = new MesOrderEntity
                                {
                                    expired_time = now.AddHours(OrderLifespan),
                                    created_time = now
                                };
                            }
                            else
                            {
                                isInsert = false;
                                //订单存储信息已称完网点：不再保存订单
                                if(entity.data_status > 0)
                                {
                                    // A status above zero marks the line as fully weighed, so the
                                    // stored row is left untouched and the line is reported in
                                    // msgs.
                                    isExists = false;
                                    msgs.Add("对象单号：" + orderDto.docNumber + "，行号："+ item.docLineNumber + "已称重完毕，不再保存订单信息。");
                                    LogHelper.Customize("唯一ID：" + uid + "已称重完毕，不再保存订单信息。");
                                }
                            }
                            if (isExists)
                            {
                                // The header DTO is copied before the line item, so a property
                                // present on both ends up with the line's value.
                                entity.id = uid;
                                entity.updated_time = now;
                                ReflectionHelper.CopyProperties(orderDto, entity, true);
                                ReflectionHelper.CopyProperties(item, entity, true);
                                if (isInsert)
                                {
                                    // Insert and Update return affected row counts, which add up
                                    // across lines in effectiveCount.
                                    effectiveCount += orderService().Dapper.Insert(entity);
                                }
                                else
                                {
                                    effectiveCount += orderService().Dapper.Update(entity, uid);
                                }
                                // effectiveCount is cumulative, so once any line is written the
                                // response stays a success for the rest of the loop and reports
                                // the running total against all lines received; for example, three
                                // lines with the second already weighed end with "2" saved of "3".
                                if (effectiveCount > 0)
                                {
                                    response = OrderResponse.Success($"保存物料单信息成功，总共保存{effectiveCount}条物料信息，共接收{docLineList?.Count()}条物料信息。", orderDto);
                                }
                                else
                                {
                                    // This is reached only while no line has been saved yet, so
                                    // each failing line appends its text to the same error
                                    // message.
                                    response.message += "保存物料信息失败。";
                                }
                            }
                        }
                    }
                    else
                    {
                        response.message = "对象单号为空，不保存物料单信息。";
                    }
                }
                else
                {
                    response.message = "物料小计为空，不保存物料单信息。";
                }

                // The main result message is put first and the skipped-line messages follow,
                // joined by the Chinese enumeration comma.
                if(msgs.Count() > 0)
                {
                    msgs.Insert(0, response.message);
                    response.message = string.Join("、", msgs);
                }

            }
            catch (Exception ex)
            {
                response.message = "保存物料单信息异常：" + ex.Message;
                LogHelper.Error("保存物料单信息时出现异常：" + ex.Message);
            }
            // Null fields are kept in the logged JSON, so the log shows the full shape of the
            // reply.
            LogHelper.Customize("返回中间件保存完物料单响应：" + response?.SerializeObject(ignoreNull: false));
            return response;
        }

        /// <summary>
        /// MES中间件获取过磅信息（Hsl）
        /// </summary>
        /// <param name="stationId">称重站号StationId</param>
        /// <param name="type">称重类型</param>
        /// <param name="docNumber">对象单号</param>
        /// <param name="docLineNumber">对象单号行号</param>
        /// <param name="materialCode">物料代码</param>
        /// <param name="barcodeNumber">物料条码</param>
        /// <returns></returns>
        [HslMqttApi(HttpMethod = "POST")]
        public WeightResponse GetMesWeightListV1(string stationId, string type, string docNumber, string docLineNumber, string materialCode, string barcodeNumber)
        {
            // This error is returned unchanged only if an exception occurs before any later
            // assignment.
            var response = WeightResponse.Error("中间件获取过磅信息", null);

            try
            {
                // This anonymous object is built only so the request can be logged as one JSON
                // value.
                var reqParam = new
                {
                    stationId,
                    type,
                    docNumber,
                    docLineNumber,
                    materialCode,
                    barcodeNumber
                };

                LogHelper.Customize("接收到中间件请求参数：" + reqParam?.SerializeObject(ignoreNull: false));

                // Both values are required, but stationId is only checked for presence and is not
                // used in the query conditions below.
                if (string.IsNullOrEmpty(stationId) || string.IsNullOrEmpty(docNumber))
                {
                    stationId = stationId?.Trim();
                    docNumber = docNumber?.Trim();
                    type = type?.Trim();
                    return WeightResponse.Error("称重站号或对象单号为空，不返回过磅信息。", null);

                }

                //查询条件
                string netParam = $"memo11 = '{docNumber.Replace("'", "''")}' ";
                // Each optional filter is trimmed and appended with single quotes doubled inside
                // the literal; docNumber always matches memo11, and line number, material code and
                // barcode match memo12, memo13 and memo14.
                if (!string.IsNullOrEmpty(docLineNumber))
                {
                    docLineNumber = docLineNumber.Trim();
                    netParam += $"AND memo12 = '{docLineNumber.Replace("'", "''")}' ";
                }
                if (!string.IsNullOrEmpty(materialCode))
                {
                    materialCode = materialCode.Trim();
                    netParam += $"AND memo13 = '{materialCode.Replace("'", "''")}' ";
                }
                if (!string.IsNullOrEmpty(barcodeNumber))
                {
                    barcodeNumber = barcodeNumber.Trim();
                    netParam += $"AND memo14 = '{barcodeNumber.Replace("'", "''")}' ";
                }

                //DataTable查询，计算实重
                string dataParam = "SUM(CONVERT(DECIMAL(18,3),IIF(ISNUMERIC(gross_weight) = 1 and ISNUMERIC(tare_weight) = 1, gross_weight - tare_weight, 0))) as net_weight";
                // The sum covers only rows with data_status = 1 and counts a row as 0 when either
                // weight is not numeric; for example, gross 25.5 and tare 10.2 add 15.300. An
                // aggregate without GROUP BY always returns exactly one row, which makes Rows[0]
                // valid below.
                string dtSql = $"SELECT {dataParam} FROM {weightService().TableName} WHERE data_status = 1 AND {netParam}";
                var dt = weightService().GetDataTable(dtSql);


                //数据对象查询车牌信息
                string dataSql = $"SELECT top 50 * FROM {weightService().TableName} WHERE {netParam}";
                // This list has no status filter and is capped at 50 rows, so its plates can
                // include weighings that are left out of the net weight sum.
                var weightList = weightService().GetList(dataSql);

                //数据对象第一过磅对象（最早的过磅信息）
                var weight = weightList.OrderBy(x => x.first_weighing_time).FirstOrDefault();
                var weightDto = new MesWeightDto();
                // Each plate is prefixed with a comma and the first comma is removed afterwards;
                // for example, "A1" and "B2" become ",A1,B2" and then "A1,B2".
                foreach (var item in weightList)
                {
                    weightDto.car_number += ("," + item.car_number);
                }
                if (!string.IsNullOrEmpty(weightDto.car_number))
                {
                    weightDto.car_number = weightDto.car_number.Substring(1);
                }
                // All fields except net weight and plates come from the earliest record by
                // first_weighing_time.
                if (weight != null)
                {
                    //对象单号对应的上一次过磅时间
                    weightDto.weighing_time = weight.weighing_time;
                    weightDto.net_weight = dt.Rows[0]["net_weight"].ToDecimal();

                    //对象单号对应的第一次过磅时间
                    weightDto.first_weighing_time = weight.first_weighing_time;
                    //对象单号对应的第二次过磅时间
                    weightDto.second_weighing_time = weight.second_weighing_time;

                    //条件查询参数
                    weightDto.docNumber = weight.memo11;
                    // The returned stationId is the record's memo10, while type echoes the request
                    // value.
                    weightDto.stationId = weight.memo10;
                    weightDto.type = type;
                    weightDto.unit1 = weight.unit1;
                    weightDto.update_user = weight.update_user;
                    weightDto.update_time = weight.update_time;
                    weightDto.remarks = weight.remarks;
                    weightDto.docLineNumber = weight.memo12;
                    weightDto.materialCode = weight.memo13;
                    weightDto.barcodeNumber = weight.memo14;

                    if (weightDto != null)
                    {
                        response = WeightResponse.Success("获取过磅信息成功", weightDto);
                    }
                    else
                    {
                        response = WeightResponse.Error("过磅信息为空。", null);
                    }
                }
                else
                {
                    response = WeightResponse.Error("过磅信息为空。", null);
                }
            }
            catch (Exception ex)
            {
                // Any exception becomes an error response whose message carries the exception
                // text.
                LogHelper.Error("获取过磅信息时出现异常：" + ex.Message);
                response = WeightResponse.Error("获取过磅信息异常：" + ex.Message, null);
            }
            return response;
        }

        /// <summary>
        /// MES中间件获取过磅信息
        /// </summary>
        /// <param name="reqJson">条件参数Json</param>
        /// <returns></returns>
        [TextApi("GetMesWeightList", "")]
        public WeightResponse GetMesWeightList(string reqJson)
        {
            var response = WeightResponse.Error("中间件获取过磅信息", null);
            try
            {
                // If the JSON deserializes to null, the property reads below throw, and the catch
                // block returns the exception error.
                var reqParam = reqJson.DeserializeObject<WeightQueryParam>();

                string stationId = reqParam.stationId?.Trim();
                string type = reqParam.type?.Trim();
                string docNumber = reqParam.docNumber?.Trim();
                string docLineNumber = reqParam.docLineNumber?.Trim();
                string materialCode = reqParam.materialCode?.Trim();
                string barcodeNumber = reqParam.barcodeNumber?.Trim();

                LogHelper.Customize("接收到中间件请求参数：" + reqParam?.SerializeObject(ignoreNull: false));

                //过磅信息查询

                //条件查询参数
                if (string.IsNullOrEmpty(stationId) || string.IsNullOrEmpty(docNumber))
                {
                    stationId = stationId?.Trim();
                    docNumber = docNumber?.Trim();
                    type = type?.Trim();
                    return WeightResponse.Error("称重站号或对象单号为空，不返回过磅信息。", null);

                }

                //dapper查询参数
                Dictionary<string, object> param = new Dictionary<string, object>();
                // docNumber is always non-empty here, so memo11 is always a condition, which keeps
                // listParam from being empty and the WHERE clause valid.
                if (!string.IsNullOrEmpty(docNumber))
                {
                    param["memo11"] = docNumber;
                }
                if (!string.IsNullOrEmpty(docLineNumber))
                {
                    param["memo12"] = docLineNumber;
                }
                if (!string.IsNullOrEmpty(materialCode))
                {
                    param["memo13"] = materialCode;
                }
                if (!string.IsNullOrEmpty(barcodeNumber))
                {
                    param["memo14"] = barcodeNumber;
                }
                //查询过磅信息
                string listOrder = "1 = 1 ORDER BY weighing_time DESC";
                // The dictionary keys serve as both column names and Dapper parameter names; for
                // example, docNumber plus materialCode gives "memo11 = @memo11 AND memo13 =
                // @memo13".
                string listParam = string.Join(" AND ", param.Keys.Select(x => $@"{x} = @{x}"));              
                // listOrder is joined after AND, so "1 = 1" closes the condition list and the
                // ORDER BY ends the statement with the newest weighing first.
                string listSql = $@"SELECT * FROM {weightService().TableName} WHERE {listParam} AND {listOrder}";
                var weightList = weightService().Dapper.Query2<weight_informationEntity>(listSql, param);
                if (weightList != null && weightList.Count() > 0)
                {
                    //MES中间件接口过磅信息赋值
                    if (weightList.Count() == 1)
                    {
                        var weight = weightList.FirstOrDefault();
                        var weightDto = weight.ToMesWeight();
                        // data_status is compared as the string "1", so any other value, including
                        // null, counts as not completed when QueryCompletedOnly is set.
                        if (QueryCompletedOnly && weight.data_status != "1")
                        {
                            response = WeightResponse.Error("存在过磅信息，但未称完", weightDto);
                        }
                        else
                        {
                            response = WeightResponse.Success("获取过磅信息成功", weightDto);
                        }
                    }
                    else
                    {
                        // Several matches are reported as an error that carries every record,
                        // sorted oldest first by weighing_time, so the operator can see which
                        // duplicates to remove.
                        response = WeightResponse.Error($"存在{weightList.Count()}条过磅信息，请称重员保留一条。",
                            weightList.OrderBy(x => x.weighing_time).Select(x => x.ToMesWeight()));
                    }
                }
                else
                {
                    response = WeightResponse.Error("过磅信息为空。", null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取过磅信息异常：" + ex.Message);
                response = WeightResponse.Error("获取过磅信息异常：" + ex.Message, null);
            }
            return response;
        }

        /// <summary>
        /// 过磅信息查询参数
        /// </summary>
        public class WeightQueryParam
        {
            /// <summary>
            /// 称重站号StationId
            /// </summary>
            public string stationId { get; set; }
            /// <summary>
            /// 称重类型
            /// </summary>
            public string type { get; set; }
            /// <summary>
            /// 对象单号
            /// </summary>
            public string docNumber { get; set; }
            /// <summary>
            /// 对象单号行号
            /// </summary>
            public string docLineNumber { get; set; }
            /// <summary>
            /// 物料代码
            /// </summary>
            public string materialCode { get; set; }
            /// <summary>
            /// 物料条码
            /// </summary>
            public string barcodeNumber { get; set; }
        }
    }
}
