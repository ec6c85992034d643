/*
 * Creates an RFID reader from the port record with ID 9. Its Model picks the reader class, then
 * its port name and baud/port value are copied onto the reader. Returns null if the record is
 * missing or the model matches none of the four cases.
 */
using System;
using System.Windows.Forms;
using Weighing.BLL;
using Weighing.Entity;

namespace Weighing

{
    public class RFIDReaderHelper
    {
        public RFIDReaderHelper()
        {
        }

        /// <summary>
        /// 读卡器
        /// </summary>
        /// <returns></returns>
        public static RFIDReader LoadCardWriter()
        {
            RFIDReader reader = null;

            var db = CommPortBLL.Instance;
            var def = db.Get(t => t.ID == 9);
            if (def == null) return null;

            switch (def.Model)
            {
                case "金泰克NE-UHF800":
                    reader = new JTUHFReader();
                    break;
                case "科立UHF":
                    reader = new KLUHFReader();
                    break;
                case "美豪485":
                    reader = new MHReader(false);
                    break;
                case "美豪485WG":
                    reader = new MHReader(true);
                    break;

                default:
                    return null;
            }
            reader.Model = def.Model;
            string portStr = def.ComName;
            // TCP is chosen only for names longer than three characters that start with "tcp" in
            // any case, so "TCP1" is TCP while "TCP" or "COM3" is serial.
            bool isTcp = portStr.Length > 3 && portStr.ToUpper().Substring(0, 3) == "TCP";
            reader.PortType = isTcp ? KDPortType.Tcp : KDPortType.SerialPort;
            reader.COMOrIP = portStr;
            reader.BaudOrPort = def.ComBaudrate.ToInt32();
            return reader;
        }
    }
}
