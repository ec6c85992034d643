/*
 * Implements one device protocol as a singleton on top of AbstractVICService. In byte mode a frame
 * must start with 0x02 and have 0x03 as its second-to-last byte. The bytes between those markers
 * are decoded as UTF-8 text of space-separated key/value pairs, turned into a Vehicle and raised
 * through OnReceiveVehicleInfo, while a hex dump goes to OnReceiveDeviceMsg. In JSON mode the text
 * is deserialized, and for a vi_reports command both the raw string and a Vehicle are raised.
 * Detect sends a JSON read command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Weighing.Entity;

namespace Weighing.BLL.VIC
{
    public class IMIBESVICService : AbstractVICService
    {
        /// <summary>
        /// 接收设备信息,规则为每逢8个进行换行操作
        /// </summary>
        public override event EventHandler<string> OnReceiveDeviceMsg;

        /// <summary>
        /// 住宅车辆影像信息
        /// </summary>
        public override event EventHandler<Vehicle> OnReceiveVehicleInfo;

        /// <summary>
        ///不解析的车辆信息传输
        /// </summary>
        public override event EventHandler<string> OriginalVehicleInfoReceive;

        /// <summary>
        /// 车辆到达
        /// </summary>
        public override event EventHandler OnVehicleArrive;

        /// <summary>
        /// 构造函数
        /// </summary>
        private IMIBESVICService() { }


        /// <summary>
        /// 单例
        /// </summary>
        public readonly static IMIBESVICService Instance = new IMIBESVICService();

        /// <summary>
        /// 接收车辆阴影信息
        /// </summary>
        /// <param name="buffer"></param>
        protected override void ReceiveVICInfo(byte[] buffer)
        {
            var length = buffer.Length;

            LogHelper.Trace($"ReceiveVICInfo:{buffer}");

            //如果长度小于4，直接睡眠1秒
            if (length < 4)
            {
                LogHelper.Trace("车辆仪器仪表长度不符合规范:" + length.ToString());
                Thread.Sleep(1000);
                return;
            }

            //判断协议
            //数据头
            if (buffer[0] != 0x02)
            {
                LogHelper.Trace("协议头错误：-"+Newtonsoft.Json.JsonConvert.SerializeObject(buffer));
                Thread.Sleep(1000);
                return;
            }

            // The end marker is expected second from last, which leaves one trailing byte after it
            // that is never inspected.
            if (buffer[length - 2] != 0x03)
            {
                LogHelper.Trace("尾部判断不对："+Newtonsoft.Json.JsonConvert.SerializeObject(buffer));
                Thread.Sleep(1000);
                return;
            }

            //数据头位置
            int start = Array.IndexOf(buffer, (byte)0x02);

            //尾部位置
            int end = Array.IndexOf(buffer, (byte)0x03);

            // Example: a 10-byte frame with 0x02 at 0 and the first 0x03 at 8 copies bytes 1 to 7,
            // a 7-byte payload.
            byte[] tmpBuffer = new byte[end - start-1];
            Array.Copy(buffer, start + 1, tmpBuffer, 0, end-start-1);

            //数据长度判断
            if ((tmpBuffer.Length % 2) == 0)
            {
                LogHelper.Trace("数据长度不符合规范：" + Newtonsoft.Json.JsonConvert.SerializeObject(buffer));
                Thread.Sleep(1000);
                return;
            }

            this.UnpackVICInfo(tmpBuffer);

            if (this.OnReceiveDeviceMsg != null)
            {
                // The hex dump is built only while someone subscribes; for example, bytes 0x41
                // 0x42 become "41 42".
                string str = BitConverter.ToString(tmpBuffer).Replace('-', ' ');
                this.OnReceiveDeviceMsg?.Invoke(this, str);
            }
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="data"></param>
        protected override void UnpackVICInfo(byte[] data)
        {
            // Decoding happens only while OnReceiveVehicleInfo has a subscriber.
            if (this.OnReceiveVehicleInfo != null)
            {
                Dictionary<string, string> dic = GetDataMap(data);

                Vehicle vehicle = new Vehicle();
                // Each value is copied only when its label appears as a key. Convert.ToInt32
                // throws on non-numeric text; that ends this call, and the receive loop's catch
                // logs it.
                if (dic.ContainsKey("宽"))
                {
                    vehicle.Width = Convert.ToInt32(dic["宽"]);
                }

                if (dic.ContainsKey("高"))
                {
                    vehicle.Height = Convert.ToInt32(dic["高"]);
                }

                if (dic.ContainsKey("长"))
                {
                    vehicle.Length = Convert.ToInt32(dic["长"]);
                }

                if (dic.ContainsKey("道号"))
                {
                    vehicle.Lane = Convert.ToInt32(dic["道号"]);
                }

                if (dic.ContainsKey("轴"))
                {
                    vehicle.Axles = Convert.ToInt32(dic["轴"]);
                }

                this.OnReceiveVehicleInfo.Invoke(this, vehicle);
            }
        }

        /// <summary>
        /// 车辆到达
        /// </summary>
        /// <param name="data"></param>
        protected virtual void OnVehicleArrived(byte[] data)
        {
            if (this.OnVehicleArrive != null)
            {
                this.OnVehicleArrive?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 数据解码
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetDataMap(byte[] b)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            // Splits the UTF-8 text on single spaces into alternating key and value tokens; for
            // example, "长 4200 宽 1800" gives the keys 长 and 宽.
            var item = Encoding.UTF8.GetString(b).Split(' ');
            var length = item.Length;

            // When the first token contains 长2, it is prefixed onto the second token and replaced
            // by the key 车厢宽, which keeps the key/value order for the loop below.
            if (item[0].Contains("长2"))
            {
                var tmp = item[0];
                item[0] = "车厢宽";
                item[1] = tmp + item[1];
            }

            // Tokens are taken two at a time, so the count must be even; a repeated key makes
            // Dictionary.Add throw ArgumentException.
            for (var i = 0; i < length; i += 2)
            {
                map.Add(item[i], item[i + 1]);
            }

            return map;
        }

        public override bool Detect()
        {
            // The result stays false whether or not the send succeeds; any reply comes back
            // through the normal receive path.
            bool ret = false;
            try
            {
                var obj = new Dictionary<string, object>()
                {
                    ["cmd"] = "read",
                    ["data"] = 1
                };
                var json = JsonExt.SerializeObject(obj);
                // The serialized command is sent as ASCII bytes through SendData, which drops it
                // without error when not connected.
                var buffer = Encoding.ASCII.GetBytes(json);

                this.SendData(buffer);

                LogHelper.Trace("发送检测判断:" + json);
            }
            catch (Exception ex)
            {
                LogHelper.Error("测试连接状态异常:" + ex.Message);
            }

            return ret;
        }

        /// <summary>
        /// 接收车辆信息
        /// </summary>
        /// <param name="str"></param>
        protected override void ReceiveVICInfo(string str)
        {
            // Deserialization and the vi_reports check run only while OnReceiveVehicleInfo has
            // subscribers, so a listener on OriginalVehicleInfoReceive alone gets nothing.
            if (this.OnReceiveVehicleInfo != null)
            {
                var receptJson = Json.ToObject<IMI_BESVehicle>(str);

                // A null parse result fails this comparison and is treated as a non-report.
                if (receptJson?.cmd == "vi_reports")
                {
                    this.OriginalVehicleInfoReceive?.Invoke(this, str);

                    //解析数据
                    Vehicle info = new Vehicle()
                    {
                        Length = receptJson.length,
                        Width = receptJson.width,
                        Height = receptJson.height,
                        CarriageLength = receptJson.carriageLength,
                        CarriageWidth = receptJson.carriageWidth,
                        CarriageHeight = receptJson.carriageHeight,
                        Axles = receptJson.axleCount,
                    };
                    
                    //触发事件
                    this.OnReceiveVehicleInfo?.Invoke(this, info);
                }
            }

            // Every received string, report or not, is forwarded to OnReceiveDeviceMsg and logged.
            this.OnReceiveDeviceMsg?.Invoke(this, str);

            LogHelper.Trace("车辆信息:"+str);
        }
    }
}
