/*
 * Drives a board-type port device whose settings come from a stored network-port record.
 * InitAndRun loads that record by id through NetPortBLL and copies its device id, name, model,
 * address and port into the PortDevice base. It then opens the port through the base Run only if
 * the record marked it enabled. If no record is found, or loading throws, the helper stays
 * disabled and Run does nothing.
 */
namespace Weighing.BLL
{
    using System;
    using global::Weighing.Comm;
    using global::Weighing.Entity;

    public class ZqwlIOHelper : PortDevice
    {
        /// <summary>
        /// Stays false until a loaded record sets it, which keeps Run from opening an unconfigured
        /// port.
        /// </summary>
        private bool _Enabled;

        public ZqwlIOHelper()
        {
            base._portType = KDPortType.Board;
        }

        private void SetEnabled(bool value)
        {
            this._Enabled = value;
        }

        private void SetVariety(int netPortId)
        {
            NetPortEntity model = NetPortBLL.Instance.GetModel(netPortId);
            if (model != null)
            {
                this.SetEnabled(model.Enble);
                base.DeviceID = model.DeviceID;
                base.DeviceName = model.PortName;
                base.Model = model.Model;
                base.COMOrIP = model.IP;
                base.BaudOrPort = Utils.StrToInt(model.Port, 0);
                // Case-sensitive match: a model containing SERVER makes the device a server. A
                // null Model throws here, which Init catches and logs.
                base.IsServer = base.Model.Contains("SERVER");
            }
            LogHelper.Trace("串口参数:" + base.DeviceName);
        }

        public void Init(int netPortId)
        {
            try
            {
                this.SetVariety(netPortId);
                LogHelper.Trace(string.Format("端口已初始化:{0}", netPortId));
            }
            catch (Exception exception)
            {
                LogHelper.Error(string.Format("端口初始化失败:{0}", netPortId) + exception.ToString());
            }
        }

        public override void Run()
        {
            if (this.Enabled)
            {
                base.Run();
                LogHelper.Trace("端口打开:" + base.DeviceID);
            }
        }

        public void InitAndRun(int netPortId)
        {
            this.Init(netPortId);
            this.Run();
        }

        protected override void OnDataReceived(byte[] data)
        {
        }

        public bool Enabled
        {
            get
            {
                return this._Enabled;
            }
        }
    }
}
