/*
 * Polls a PLC over Modbus TCP every 500 ms and raises IOEvent for each X, Y or M bit that changed
 * since the last poll. The timer handler sets an updata flag before each Read. dataAnalysis runs
 * on the base client's receive callback, matches the reply to a pending read by function code and
 * length byte, stores it in PLC_X, PLC_Y or PLC_M and clears that flag. The property setters
 * compare old and new values bit by bit. The class also sets serial-port parameters and passes
 * byte payloads to a port by writing registers and a trigger coil.
 */
using System;
using System.Net;
using Weighing.PLC;

namespace Weighing.PLC
{
    public class DeltaPLC_TCP : ModbusTCP
    {
        /// <summary>
        /// Device names compared by GetSerialPort. All three start empty, so an empty name matches
        /// COM1 until they are set.
        /// </summary>
        public string PenetrateCOM1 = string.Empty;
        public string PenetrateCOM2 = string.Empty;
        public string PenetrateCOM3 = string.Empty;
        /// <summary>
        /// Pending-read markers. The timer sets one before each Read and dataAnalysis clears it
        /// when a matching reply is stored, so a reply is only taken while its flag is set.
        /// </summary>
        public bool updataX = false;
        public bool updataY = false;
        public bool updataM = false;
        /// <summary>
        /// Fires every 500 ms once AfterConnect enables it. The Elapsed handler runs on a
        /// thread-pool thread.
        /// </summary>
        public readonly System.Timers.Timer updateValue = new System.Timers.Timer(500);

        /// <summary>
        /// Static, so PenetrateSend calls are serialised across every instance, not only within
        /// one.
        /// </summary>
        private static readonly object lockr = new object();

        /// <summary>
        /// coilType is "X", "Y" or "M". index is the bit position 0–15, and status is the bit's new
        /// value.
        /// </summary>
        public delegate void IOChange(string coilType, int index, bool status);

        public DeltaPLC_TCP(IPEndPoint RemoteServer) : base(RemoteServer)
        {
        }

        public event IOChange IOEvent;

        /// <summary>
        /// Public backing fields. Writing them directly changes the stored state without raising
        /// IOEvent.
        /// </summary>
        public int _PLC_X = 0x0;
        public int _PLC_Y = 0x0;
        public int _PLC_M = 0x0;

        /// <summary>
        /// The setter XORs the new value with the old one and raises IOEvent for each set bit among
        /// the low 16, passing the bit's new state. Example: old 0x0005, new 0x0006 gives diff
        /// 0x0003, so it raises ("X",0,false) and then ("X",1,true). The field is assigned after
        /// the events, so handlers that read PLC_X still see the old value.
        /// </summary>
        public int PLC_X
        {
            get { return _PLC_X; }
            set
            {
                if (_PLC_X != value)
                {
                    ushort readBitMask = 0x1;
                    int Xdiffs = value ^ _PLC_X;
                    for (int i = 0; i < 16; i++)
                    {
                        if ((Xdiffs & readBitMask) > 0)
                        {
                            // Nothing is raised while IOEvent has no subscriber.
                            IOEvent?.Invoke("X", i, (value & readBitMask) > 0);
                        }
                        readBitMask <<= 1;
                    }
                }
                _PLC_X = value;
            }
        }

        /// <summary>
        /// Same change detection as PLC_X. dataAnalysis assigns one byte here, so only bits 0–7 can
        /// change.
        /// </summary>
        public int PLC_Y
        {
            get { return _PLC_Y; }
            set
            {
                if (_PLC_Y != value)
                {
                    ushort readBitMask = 0x01;
                    int Ydiffs = value ^ _PLC_Y;
                    for (int i = 0; i < 16; i++)
                    {
                        if ((Ydiffs & readBitMask) > 0)
                            IOEvent?.Invoke("Y", i, (value & readBitMask) > 0);
                        readBitMask <<= 1;
                    }
                }
                _PLC_Y = value;
            }
        }

        /// <summary>
        /// Same change detection as PLC_X. Only bits 0–7 are ever fed in, from an 8-coil reply.
        /// </summary>
        public int PLC_M
        {
            get { return _PLC_M; }
            set
            {
                if (_PLC_M != value)
                {
                    ushort readBitMask = 0x01;
                    int Mdiffs = value ^ _PLC_M;
                    for (int i = 0; i < 16; i++)
                    {
                        if ((Mdiffs & readBitMask) > 0)
                        {
                            IOEvent?.Invoke("M", i, (value & readBitMask) > 0);
                        }
                        readBitMask <<= 1;
                    }
                }
                _PLC_M = value;
            }
        }

        /// <summary>
        /// Called by the base class after the stream is obtained. Removing the handler before
        /// adding it keeps exactly one subscription across reconnects, and AutoReset keeps the
        /// timer repeating.
        /// </summary>
        public override void AfterConnect()
        {
            updateValue.Elapsed -= UpdateValue_Elapsed;
            updateValue.Elapsed += UpdateValue_Elapsed;
            updateValue.AutoReset = true;
            updateValue.Enabled = true;
        }

        /// <summary>
        /// Checks the names in the order COM1, COM2, COM3 and returns the first match as its
        /// PenetrateCom value, or -1 when none match. A null Device throws NullReferenceException.
        /// </summary>
        public int GetSerialPort(string Device)
        {
            if (Device.Equals(PenetrateCOM1))
            {
                return (int)PenetrateCom.com1;
            }
            if (Device.Equals(PenetrateCOM2))
            {
                return (int)PenetrateCom.com2;
            }
            if (Device.Equals(PenetrateCOM3))
            {
                return (int)PenetrateCom.com3;
            }
            return -1;
        }

        /// <summary>
        /// ConnectToServer only starts a non-blocking connect. Before the first connection
        /// completes the stream is still null, so SendData silently drops the reads in this tick.
        /// </summary>
        private void UpdateValue_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (!IsConnected)
                {
                    ConnectToServer();
                }
                // The flag is set before the request so the reply can be matched. The two 50 ms
                // pauses keep the three requests apart, so each tick takes at least 100 ms.
                updataX = true;
                // Function 2 reads 16 inputs from 0x0400, so the reply carries 2 data bytes and
                // its length byte is 5.
                Read(2, 0x0400, 16);
                System.Threading.Thread.Sleep(50);
                updataY = true;
                // Function 1 reads 8 coils. The reply carries 1 data byte and its length byte is
                // 4.
                Read(1, 0x0500, 8);
                System.Threading.Thread.Sleep(50);
                updataM = true;
                Read(1, 0x0800, 8);
            }
            catch (Exception ex)
            {
                LogHelper.Error("【PLC老架构TCP】---->>" + ex.Message);
            }
        }

        /// <summary>
        /// Offsets follow the Modbus TCP reply: byte 5 is the length of what follows the header,
        /// byte 7 the function code, byte 8 the byte count, and data starts at byte 9. The checks
        /// require the whole frame and data[5] ≥ 4, so data[9] exists; data[10] exists when data[5]
        /// is 5. Only the first frame in a buffer is examined, and unmatched replies are ignored.
        /// </summary>
        public override void dataAnalysis(byte[] data)
        {
            if (data.Length < 6)
            {
                return;
            }
            if (data.Length < (data[5] + 6) || data[5] < 4)
            {
                return;
            }
            if (updataX && 2 == data[7] && 5 == data[5])
            {
                // The first data byte holds inputs 0–7 and the second holds 8–15. Example: 0x03,
                // 0x80 gives 0x8003.
                PLC_X = (data[10] << 8) | data[9];
                updataX = false;
                return;
            }
            // Y and M replies have the same shape. While both flags are set, the next such reply
            // goes to Y first, so matching relies on replies arriving in request order.
            if (updataY && 0x01 == data[7] && 0x04 == data[5])
            {
                PLC_Y = data[9];
                updataY = false;
                return;
            }
            if (updataM && 0x01 == data[7] && 0x04 == data[5])
            {
                PLC_M = data[9];
                updataM = false;
                return;
            }
        }

        /// <summary>
        /// Packs param into one register value: bit 0 is dataBit, bits 1–2 are check, bit 3 is
        /// stopBit and bits 4–7 are Baud. Example: dataBit true, check 2, stopBit false, Baud 3
        /// gives 0x01|0x04|0x30 = 0x35, sent as "0035". It then writes the port's coil from
        /// param.type. An unknown comNo leaves both indexes at -1, so nothing is sent.
        /// </summary>
        public void SetSerialPortParam(int comNo, PlcSerialPortParam param)
        {
            int regIndex = -1;
            int coilIndex = -1;
            ushort writeValue = 0;
            switch (comNo)
            {
                case (int)PenetrateCom.com1:
                    regIndex = 0x1198;
                    coilIndex = 0xA00;
                    break;

                case (int)PenetrateCom.com2:
                    regIndex = 0x1199;
                    coilIndex = 0xA01;
                    break;

                case (int)PenetrateCom.com3:
                    regIndex = 0x119A;
                    coilIndex = 0xA02;
                    break;

                default: break;
            }
            if (param.dataBit)
            {
                writeValue |= 0x1;
            }
            // Only two bits of check survive. Example: check 5 gives 10 & 6 = 2.
            writeValue |= (byte)(param.check << 1 & 0x6);
            if (param.stopBit)
            {
                writeValue |= 0x8;
            }
            // Baud is kept to 4 bits, so values 0–15 are stored as given.
            writeValue |= (byte)(param.Baud << 4 & 0xF0);
            // One register written from "X4" text is read as two bytes, so it fills the whole
            // register.
            string value = writeValue.ToString("X4");

            if (regIndex > -1)
            {
                WriteRegister((ushort)regIndex, 0x0001, value);
            }
            if (coilIndex > -1)
            {
                // With count 1 only the low bit is written; the coil value follows param.type.
                WriteCoil((ushort)coilIndex, 0x0001, param.type == true ? "01" : "00");
            }
        }

        /// <summary>
        /// Sends the bytes as they are, with no Modbus header or frame number.
        /// </summary>
        public void SendLedData(byte[] data)
        {
            SendData(data);
        }

        /// <summary>
        /// Each payload byte goes into the low byte of its own register with a zero high byte.
        /// Example: {0x41, 0x42} becomes 00 41 00 42 across two registers from 0x106E. The length
        /// is then written to 0x1064 and the port's coil is set to 1, in that order. The lock stops
        /// two callers from interleaving these three writes. An unknown comNo still writes data and
        /// length but sets no coil.
        /// </summary>
        public void PenetrateSend(int comNo, byte[] data)
        {
            lock (lockr)
            {
                byte[] Pdata = new byte[data.Length * 2];
                for (int i = 0; i < data.Length; i++)
                {
                    Pdata[2 * i + 1] = data[i];
                }
                // BitConverter text with the dashes removed is plain hex, which WriteRegister
                // parses back two characters per byte.
                WriteRegister(0x106E, (ushort)data.Length, System.BitConverter.ToString(Pdata).Replace("-", string.Empty));
                // "X4" gives two bytes, so the length fills the whole register.
                WriteRegister(0x1064, 1, data.Length.ToString("X4"));
                switch (comNo)
                {
                    case (int)PenetrateCom.com1:
                        WriteCoil(0xD20, 0x0001, "01");
                        break;

                    case (int)PenetrateCom.com2:
                        WriteCoil(0xC62, 0x0001, "01");
                        break;

                    case (int)PenetrateCom.com3:
                        WriteCoil(0xD24, 0x0001, "01");
                        break;

                    default: break;
                }
            }
        }

        /// <summary>
        /// Spaces are removed first. An odd-length string gets a 0 inserted before its last digit,
        /// so "SOLMEREN" is read as "AB0C". Non-hex text throws FormatException.
        /// </summary>
        public byte[] StrToHexByte(string hexString)
        {
            // Example: "1A 2B" becomes "1A2B".
            hexString = hexString.Replace(" ", string.Empty);
            if ((hexString.Length % 2) != 0)
            {
                hexString = hexString.Insert(hexString.Length - 1, "0");
            }

            // Each pair of hex digits becomes one byte, so "1A2B" gives {0x1A, 0x2B}. An empty
            // string gives an empty array.
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }
    }
}
