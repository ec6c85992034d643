/*
 * Configures a wireless network axle board from a stored net-port record, starts it through the
 * PortDevice base class, and turns the bytes it receives into axle notifications. Init looks up
 * the record and copies its address, port, model and enable flag onto the device; Run then starts
 * the base device only when the board is enabled. Each received packet is decoded as JSON. Type 0
 * messages store the axle order in LastAxleNum and raise OnReceiveAxleNum, and every packet, even
 * a malformed one, refreshes heartTime. Reset clears LastAxleNum so that the next axle can be
 * detected.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq.Expressions;
using System.Text;
using System.Timers;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// VID02的网络轴无线板卡
    /// </summary>
    [ArxOne.MrAdvice.Annotation.Before]
    public class AINetAxle:PortDevice
    {
        /// <summary>
        /// Lock object for LastAxleNum and heartTime, which the receive handler and Reset can touch
        /// from different threads.
        /// </summary>
        private readonly object obj = new object();
        private static readonly string DEVICEID_RECVICE_BOARD1 = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string DEVICEID_RECVICE_BOARD2 = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string PORTMODEL_SERVER = global::Weighing.Comm.Extensions.JoinStr();
        /// <summary>
        /// Set to the current time in the receive handler's finally block, so it marks the last
        /// packet of any kind, valid or not.
        /// </summary>
        private DateTime heartTime;
        private System.Timers.Timer timer;

        /// <summary>
        /// 
        /// </summary>
        public AINetAxle()
        {
        }

        /// <summary>
        /// Stays false until InitNetPort finds a record, so Run does nothing if no record was
        /// found.
        /// </summary>
        private bool enabled = false;
        /// <summary>
        /// 
        /// </summary>
        public bool Enabled { get => enabled; private set => enabled = value; }


        /// <summary>
        /// Null means no axle message has arrived since construction or since the last Reset.
        /// </summary>
        private int? lastAxleNum = null;

        /// <summary>
        /// 
        /// </summary>
        public int? LastAxleNum { get => lastAxleNum; private set => lastAxleNum = value; }


        /// <summary>
        /// Raised only for type 0 messages whose Axle_Order parses as an integer.
        /// </summary>
        public event EventHandler<AxleEventArgs> OnReceiveAxleNum;


        /// <summary>
        /// 
        /// </summary>
        /// <param name="netPortId"></param>
        [ArxOne.MrAdvice.Annotation.Exception]
        public void Init(int netPortId)
        {
            // Lookup or port-parsing errors are logged and not rethrown, so InitAndRun still goes
            // on to call Run.
            try
            {
                InitNetPort(netPortId);
                LogHelper.Trace(string.Format("网络轴编号设置为{0}", netPortId));
            }
            catch (Exception ex)
            {

                LogHelper.Error(string.Format("网络轴编号设置为{0}", netPortId) + ex.ToString());
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="netPortId"></param>
        private void InitNetPort(int netPortId)
        {
            // When no record matches, nothing below is assigned and the device keeps its earlier
            // settings.
            NetPortEntity netPort = NetPortBLL.Instance.Get(m => m.id == netPortId);
            string deviceId = string.Empty;
            // Any id other than the two board values leaves deviceId empty, and that empty id is
            // still stored if a record exists.
            if (netPortId == (int)EquipmentEnum.AINetAxle1)
            {
                deviceId = DEVICEID_RECVICE_BOARD1;
            }
            else if (netPortId == (int)EquipmentEnum.AINetAxle2)
            {
                deviceId = DEVICEID_RECVICE_BOARD2;
            }

            if (netPort != null)
            {
                this.Enabled = netPort.Enble;
                this.DeviceID = deviceId;
                DeviceName = netPort.DeviceID;
                Model = netPort.Model;
                COMOrIP = netPort.IP;
                // The port text is parsed to an integer, with 0 passed as the fallback value.
                BaudOrPort = Utils.StrToInt(netPort.Port, 0);
                // This is an exact string match against the server model constant; any other model
                // runs the device as a client.
                IsServer = Model == PORTMODEL_SERVER;
            }
        }


        /// <summary>
        /// 
        /// </summary>
        public override void Run()
        {
            if (Enabled)
            {
                base.Run();
                LogHelper.Trace($"网络轴:{DeviceID}初始化信息");
            }

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="netPortId"></param>
        public void InitAndRun(int netPortId)
        {
            Init(netPortId);
            Run();
        }

        /// <summary>
        /// 
        /// </summary>
        public void Reset()
        {
            // When the value is already null, the lock is not taken.
            if (LastAxleNum.HasValue)
            {
                lock (obj)
                {
                    LastAxleNum = null;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="data"></param>
        [ArxOne.MrAdvice.Annotation.Trace]
        protected override void OnDataReceived(byte[] data)
        {
            // Passes this instance as the sender to the private handler, which does the parsing.
            this.OnDataReceived(this, data);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [ArxOne.MrAdvice.Annotation.Exception]
        [ArxOne.MrAdvice.Annotation.Before]
        [ArxOne.MrAdvice.Annotation.Trace]
        private void OnDataReceived(object sender, byte[] e)
        {

            try
            {
                // Uses the platform's default encoding. That is the system code page on .NET
                // Framework and UTF-8 on .NET Core.
                string str = Encoding.Default.GetString(e);

                LogHelper.Trace("接收到网络轴数据" + str);

                JObject jobject = JObject.Parse(str);

                // Only 0 and 1 are accepted; for example, "MsgType":2 or "abc" is logged and
                // dropped. A missing key throws here and is caught below.
                if (!int.TryParse(jobject["MsgType"].ToString(), out int MsgType) || MsgType < 0 || MsgType > 1)
                {
                    LogHelper.Trace("网络轴数据格式不正确" + str);
                    return;
                }

                switch (MsgType)
                {
                    case 0: //轴有通讯信息
                        if (!int.TryParse(jobject["Axle_Order"].ToString(), out int Axle_Order))
                        {
                            LogHelper.Trace("网络轴数据格式不正确" + str);
                            return;
                        }
                        // If Direction fails to parse, it becomes 0, so the event reports it as 1.
                        int.TryParse(jobject["Direction"].ToString(), out int Direction);

                        lock (obj)
                        {
                            LastAxleNum = Axle_Order;
                        }

                        if (OnReceiveAxleNum != null)
                        { 
                            // The direction is shifted by one: a raw value of 0 becomes 1 and a
                            // raw value of 1 becomes 2.
                            AxleEventArgs envargs = new AxleEventArgs() { AxleNum = Axle_Order,Direction=Direction+1 };
                            OnReceiveAxleNum(this,envargs);
                        }

                        break;
                    // Self-check messages do nothing beyond the heartTime refresh in finally.
                    case 1: //自检

                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("Communication_ReceivedEvent" + ex.ToString());
            }
            finally
            {
                // Runs even after an early return or a caught exception, so any packet that
                // arrives counts as a sign of life.
                lock (obj)
                {
                    heartTime = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [ArxOne.MrAdvice.Annotation.Exception]
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (Enabled)
                {

                }

            }
            catch (Exception ex)
            {

                LogHelper.Error("定时装置监测" + ex.ToString());
            }
        }
    }
}
