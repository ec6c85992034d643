/*
 * Publishes finished weighing records as JSON messages to a RabbitMQ exchange and records the
 * outcome of each attempt as an upload state on the record. ReUpload drives each pass: it resets
 * errored records at most once every 300 seconds, fetches a batch of pending serial numbers and
 * hands each one to UploadWeight. UploadWeight looks up the record's material in the goods
 * presets, builds an UploadData message and passes it to Send, then stores state 1 on success, 2
 * on failure or exception, or 4 when the material is blank or unknown. Send reuses one connection
 * and channel held in fields, opens them when needed, and drops them after any publish error so
 * the next call reconnects.
 */
using RabbitMQ.Client;
using System;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Weighing;
using Weighing.Entity;

namespace Customize.garbeto
{
    [CustomizeKey("C3626F98FD2648F2A977D9F6CC9B9FFA", "garbeto")]
    public class WeltaRen : CustomizerBase
    {
        /// <summary>
        /// Shared weighing-record service that every read and every upload-state change in this
        /// class goes through.
        /// </summary>
        private readonly Weighing.BLL.weight_informationBLL wb = Weighing.BLL.weight_informationBLL.Instance;
        /// <summary>
        /// Goods presets whose Code is matched against a record's variety; the numbered Field1 to
        /// Field7 supply the material and order fields of the message.
        /// </summary>
        private readonly Weighing.BLL.PresetInfoBLL presetBllV2 = new Weighing.BLL.PresetInfoBLL(PresetType.GoodPresetInfo);

        /// <summary>
        /// Defaults used until the Option properties below overwrite them; they are read only when
        /// a connection is built, so changes reach the broker only after the current connection is
        /// dropped.
        /// </summary>
        private string mqServer = "127.0.0.1";
        private int mqPort = 5672;
        private string mqUser = "guest";
        private string mqPassword = "guest";

        private string mqExchange = "mining.weighbridge.exchange";
        private string mqRoutingKey = "mining.weighbridge.order.upload";
        private string mqQueue = "mining.weighbridge.order.queue";

        /// <summary>
        /// Empty unless configured; copied unchanged into every message.
        /// </summary>
        private string miningAreaId = "";
        private string miningAreaName = "";
        private string transportBuildingNo = "";

        /// <summary>
        /// Shape of the JSON message body; miningCode and goods have no source of their own and are
        /// copied from other fields after construction.
        /// </summary>
        public class UploadData
        {
            public string serialNo { get; set; } // 称重唯一序号 
            public string orderId { get; set; } // 厂区订单ID 
            public string orderCode { get; set; } // 厂区订单编码 
            public int orderType { get; set; } // 订单类型 
            public string customerId { get; set; } // 卖家客户ID 
            public string customerCode { get; set; } // 客户编码 
            public string miningCode { get; set; } // 采区编码 
            public string miningAreaId { get; set; } // 采区编码 
            public string miningAreaName { get; set; } // 采区名称 
            public string mineralName { get; set; } // 物料名称 
            public string mineralType { get; set; } // 物料类型 
            public string goods { get; set; } // 物料名称 
            public string plateNumber { get; set; } // 车牌号 
            public string fleet { get; set; } // 车队名称 
            public decimal netWeight { get; set; } // 物料净重 
            public decimal price { get; set; } // 商品单价 
            public decimal totalAmount { get; set; } // 总金额 
            public string transportBuildingNo { get; set; } // 运输楼宇编号 
            public string entrance_time { get; set; } // 进厂时间 
            public string call_time { get; set; } // 叫号时间 
            public string exit_time { get; set; } // 出厂时间 
            public int status { get; set; } // 状态 
            public string originalSerialNo { get; set; } // 原始称重业务流水号 
        }

        #region 单例
        private WeltaRen() { } //构造方法是private类型,防止被实例化
        /// <summary>
        /// Single shared instance; the private constructor leaves this field as the only way to
        /// obtain the class.
        /// </summary>
        public static readonly WeltaRen Instance = new WeltaRen(); //公开静态成员,其他类通过这个来调用
        #endregion

        [Option("CYTETIA_MQServer")]
        public string MQServer { get => mqServer; set => mqServer = value; }

        [Option("CYTETIA_MQPort")]
        public int MQPort { get => mqPort; set => mqPort = value; }

        [Option("CYTETIA_MQUser")]
        public string MQUser { get => mqUser; set => mqUser = value; }

        [Option("CYTETIA_MQPassword")]
        public string MQPassword { get => mqPassword; set => mqPassword = value; }

        [Option("CYTETIA_MQExchange")]
        public string MQExchange { get => mqExchange; set => mqExchange = value; }

        [Option("CYTETIA_MQRoutingKey")]
        public string MQRoutingKey { get => mqRoutingKey; set => mqRoutingKey = value; }

        [Option("CYTETIA_MQQueue")]
        public string MQQueue { get => mqQueue; set => mqQueue = value; }

        [Option("CYTETIA_MiningAreaId")]
        public string MiningAreaId { get => miningAreaId; set => miningAreaId = value; }

        [Option("CYTETIA_MiningAreaName")]
        public string MiningAreaName { get => miningAreaName; set => miningAreaName = value; }

        [Option("CYTETIA_TransportBuildingNo")]
        public string TransportBuildingNo { get => transportBuildingNo; set => transportBuildingNo = value; }

        public override void ReUpload()
        {
            try
            {
                // Runs before the fetch, so records reset here can already be picked up in this
                // same pass.
                ResetErrorZcUploadState();

                var zcUploadList = wb.GetZcUploadSerialNumbers(100, true, false);
                if (zcUploadList != null && zcUploadList.Count() > 0)
                {
                    TraceLog($"开始ReUpload:{zcUploadList?.Count()}");
                    // UploadWeight catches its own exceptions, so one failing record does not stop
                    // the rest of the batch.
                    foreach (var item in zcUploadList)
                    {
                        UploadWeight(item);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"ReUpload异常:{ex.Message}");
            }
        }

        public void UploadWeight(string sn)
        {
            try
            {
                var model = wb.GetModelByNo(sn);

                // A null record also fails this comparison and returns here, and so does any other
                // status; the upload state stays as it was.
                if (model?.data_status != "已完成倒入时间")
                {
                    return;
                }

                if (string.IsNullOrWhiteSpace(model.variety))
                {
                    TraceLog($"{sn}:物料名称为空");
                    wb.SetZcUploadState(sn, 4, string.Empty);
                    return;
                }

                // The preset list is fetched again for every record; if several presets share a
                // Code, the first one wins.
                var varietyInfo = presetBllV2.GetList()?.FirstOrDefault(i => i.Code == model.variety);
                if (varietyInfo == null)
                {
                    TraceLog($"{sn}:物料名称不存在,{model.variety}");
                    wb.SetZcUploadState(sn, 4, string.Empty);
                    return;
                }

                // Missing weight, price or amount values become 0, call_time and exit_time both
                // take the second weighing time, and status is always 0.
                var data = new UploadData
                {
                    serialNo = model.serial_number,
                    plateNumber = model.car_number, 
                    netWeight = model.net_weight ?? 0, 
                    mineralName = varietyInfo.Field1, 
                    mineralType = varietyInfo.Field2, 
                    orderType = varietyInfo.Field3.ToInt32(),
                    orderId = varietyInfo.Field4, 
                    orderCode = varietyInfo.Field5, 
                    customerId = varietyInfo.Field6, 
                    customerCode = varietyInfo.Field7, 
                    miningAreaId = MiningAreaId, 
                    miningAreaName = MiningAreaName, 
                    price = model.price ?? 0, 
                    totalAmount = model.money ?? 0, 
                    transportBuildingNo = TransportBuildingNo, 
                    entrance_time = model.first_weighing_time, 
                    call_time  = model.second_weighing_time, 
                    exit_time  = model.second_weighing_time, 
                    status = 0, 
                    originalSerialNo = model.serial_number, 
                    fleet = string.Empty
                };
                data.miningCode = data.customerCode;
                data.goods = data.mineralType;

                var params2 = JsonExt.SerializeObject(data, false);
                TraceLog($"开始上传:{sn}");

                // Send returns false without throwing when no connection could be opened, so that
                // case is also recorded as state 2.
                if (Send(params2))
                {
                    wb.SetZcUploadState(sn, 1, string.Empty);
                    TraceLog($"上传成功,修改状态:{sn}");
                }
                else
                {
                    wb.SetZcUploadState(sn, 2, string.Empty);
                    TraceLog($"上传失败:{sn}");
                }
            }
            catch (Exception ex)
            {
                // An exception in the lookup, mapping or serialization also leaves state 2 rather
                // than letting the record stay pending.
                wb.SetZcUploadState(sn, 2, string.Empty);
                ErrorLog($"{sn}上传异常:{ex}");
            }
        }

        /// <summary>
        /// Returns true only after BasicPublish returns on an open connection; null basic
        /// properties mean the message carries no persistence flag of its own.
        /// </summary>
        private bool Send(string data)
        {
            try
            {
                // Covers the first call and every call after an error nulled the fields.
                if(!IsConnected())
                    SetupConnection();

                if (IsConnected())
                {
                    var msg = Encoding.UTF8.GetBytes(data);
                    channel.BasicPublish(exchange: MQExchange, routingKey: MQRoutingKey, basicProperties: null, body: msg);
                    TraceLog($"数据发送成功:" + data);
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorLog($"数据发送异常:{ex.Message}");
                // Dropping the connection here makes the next Send build a fresh one instead of
                // reusing a broken channel.
                CloseConnection();
            }
            return false;
        }

        private bool IsConnected()
        {
            // A null connection counts as not connected.
            return connection?.IsOpen ?? false;
        }

        private void SetupConnection()
        {
            try
            {
                var factory = new ConnectionFactory()
                {
                    HostName = MQServer,
                    Port = MQPort,
                    UserName = MQUser,
                    Password = MQPassword
                };

                connection = factory.CreateConnection();
                channel = connection.CreateModel();


                // Declares a durable, non-auto-deleted direct exchange; if one with that name
                // already exists with other settings, the broker rejects the call, and the catch
                // below closes the connection.
                if (!string.IsNullOrEmpty(MQExchange))
                {
                    channel.ExchangeDeclare(MQExchange, "direct", true, false);
                }


                // With an empty exchange name nothing is bound, and AMQP's default exchange routes
                // by queue name, so the routing key must then equal the queue name.
                if (!string.IsNullOrEmpty(MQQueue))
                {
                    // Durable, non-exclusive queue that is not auto-deleted, bound with the same
                    // routing key that Send publishes under.
                    channel.QueueDeclare(MQQueue, true, false, false);

                    if (!string.IsNullOrEmpty(MQExchange))
                    {
                        channel.QueueBind(MQQueue, MQExchange, MQRoutingKey);
                    }
                }

                TraceLog($"连接MQ成功");
            }
            catch (Exception ex)
            {
                ErrorLog($"连接MQ失败:{ex.Message}");
                CloseConnection();
            }
        }

        /// <summary>
        /// The finally block clears both fields even when Close throws, so IsConnected reports
        /// false and the next Send reconnects.
        /// </summary>
        private void CloseConnection()
        {
            try
            {
                channel?.Close();
                connection?.Close();
            }
            catch (Exception ex)
            {
                ErrorLog($"关闭MQ连接失败:{ex.Message}");
            }
            finally
            {
                channel = null;
                connection = null;
            }
        }

        /// <summary>
        /// Shared by Send, SetupConnection and CloseConnection; null whenever no connection is
        /// held.
        /// </summary>
        private IConnection connection;
        private IModel channel;

        private void ResetErrorZcUploadState()
        {
            // Throttles the reset, for example with LastReUploadTime at 10:00:00, a call at
            // 10:04:00 (240 s) skips it and one at 10:05:01 (301 s) runs it and moves the
            // timestamp.
            if ((DateTime.Now - LastReUploadTime).TotalSeconds > 300)
            {
                int n = wb.ResetErrorZcUploadState();
                if (n > 0)
                {
                    TraceLog($"重置自动同步为待同步,{n}个");
                }
                // Updated even when nothing was reset, so the next reset waits another full 300
                // seconds.
                LastReUploadTime = DateTime.Now;
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            // Closes the broker channel and connection after the base disposal runs.
            CloseConnection();
        }
    }
}
