/*
 * Decodes binary frames from a vehicle-information device and turns them into events.
 * ReceiveVICInfo(byte[]) checks the frame's header, length and tail, then sends it on by its
 * command byte: to UnpackVICInfo for vehicle data, to OnVehicleArrived for arrivals, or to
 * HeartBeat. After any accepted frame it also raises OnReceiveDeviceMsg with the frame as hex
 * text. Subscribers attach to the single shared Instance.
 */
using System;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Weighing.Entity;

namespace Weighing.BLL.VIC
{
    public class VICService : AbstractVICService
    {
        private VICService() { }

        /// <summary>
        /// The private constructor makes this field the only instance, and VICServiceFactory hands
        /// out this same object.
        /// </summary>
        public static readonly VICService Instance = new VICService();

        public override event EventHandler<string> OnReceiveDeviceMsg;
        public override event EventHandler<Vehicle> OnReceiveVehicleInfo;

        public override event EventHandler<string> OriginalVehicleInfoReceive;
        public override event EventHandler OnVehicleArrive;

        protected override void ReceiveVICInfo(byte[] buffer)
        {
            // Byte 3 holds the frame length. A buffer of three bytes or fewer gives 0, so the
            // check below rejects it.
            int lenth = buffer.Length > 3 ? buffer[3] : 0;
            // Header, command and length all sit in the first four bytes, so a shorter length is
            // invalid. A length past the buffer end would make the tail check read outside the
            // array.
            if (lenth < 4 || lenth > buffer.Length)
            {
                LogHelper.Trace(Res.AsgParaError + lenth);
                // A rejected frame blocks the receiving thread for one second and raises no event.
                Thread.Sleep(1000);
                return;
            }
            if (buffer[0] != 0xff)
            {
                LogHelper.Trace(Res.AsgFrameHeadError + JsonConvert.SerializeObject(buffer));
                Thread.Sleep(1000);
                return;
            }
            if (buffer[lenth - 1] != 0xee)
            {
                LogHelper.Trace(Res.AsgFrameTailError + JsonConvert.SerializeObject(buffer));
                Thread.Sleep(1000);
                return;
            }
            // Bytes past the stated length are dropped. For example, a 20-byte buffer with
            // buffer[3] = 0x10 keeps 16 bytes, and its tail was checked at index 15.
            var data = buffer.Take(lenth).ToArray();
            // The command byte at index 2 picks the handler. An unknown code is only logged, but
            // it is still reported through OnReceiveDeviceMsg below.
            var asg = data[2];
            switch (asg)
            {
                case 0x01:
                    UnpackVICInfo(data);
                    break;
                case 0x02:
                    OnVehicleArrived(data);
                    break;
                case 0x05:
                    HeartBeat(data);
                    break;
                default:
                    LogHelper.Trace(Res.AsgCodeError + BitConverter.ToString(data));
                    break;
            }
            if (this.OnReceiveDeviceMsg != null)
            {
                // For example, the bytes FF 00 01 become "FF-00-01" and then "FF 00 01".
                var recvData = BitConverter.ToString(data).Replace('-', ' ');
                this.OnReceiveDeviceMsg?.Invoke(this, recvData);
            }
        }

        protected override void UnpackVICInfo(byte[] data)
        {
            if (this.OnReceiveVehicleInfo != null)
            {
                // The fields are read from fixed offsets 4 to 15, so a 0x01 frame must be at least
                // 16 bytes long. The object is built only when someone is subscribed.
                var vehicle = new VICVehicle();
                vehicle.SerialNum = data[4];//车辆序列号
                // The length, width and height are 16-bit values with the high byte first: 0x01,
                // 0x2C gives 300.
                vehicle.Length = (data[5] & 0xFF) << 8 | data[6];//车辆长度
                vehicle.Width = (data[7] & 0xFF) << 8 | data[8];//车辆宽度
                vehicle.Height = (data[9] & 0xFF) << 8 | data[10];//车辆高度
                vehicle.Model = data[11];//车辆类型
                vehicle.Direction = data[12];//行驶方向
                vehicle.Lane = data[13];//车道信息
                vehicle.Speed = data[14];//车辆速度
                vehicle.Axles = data[15];//轴数
                this.OnReceiveVehicleInfo?.Invoke(this, vehicle);
            }
        }

        protected virtual void OnVehicleArrived(byte[] data)
        {
            if (this.OnVehicleArrive != null)
            {
                // The arrival event carries no frame data.
                this.OnVehicleArrive?.Invoke(this, EventArgs.Empty);
            }
        }

        public override bool Detect()
        {
            return false;
        }

        protected override void ReceiveVICInfo(string recvData)
        {
        }
    }
}
