// Stand-in for the vendor library IOmodule (the IO module's Modbus RTU frame builder and parser):
// builds read-coil and write-coil requests with their CRC and reads the module's replies.
using System;

namespace IOmodule
{
    public partial class IOmodule
    {
        public byte[] ReadCoil(int address, int start, int count, string protocol)
        {
            return Frame((byte)address, 0x01, start, count);
        }

        public byte[] WriteCoil(int address, int coil, int value, string protocol)
        {
            return Frame((byte)address, 0x05, coil, value);
        }

        public byte[] WriteMultipleCoils(int address, int start, int count, int value, string protocol)
        {
            int bytes = (count + 7) / 8;
            byte[] frame = new byte[9 + bytes];
            byte[] head = Frame((byte)address, 0x0F, start, count);
            Array.Copy(head, frame, 6);
            frame[6] = (byte)bytes;
            for (int i = 0; i < bytes; i++) frame[7 + i] = (byte)(value >> (8 * i));
            byte[] body = new byte[7 + bytes];
            Array.Copy(frame, body, body.Length);
            uint crc = Crc16Bit(body);
            frame[7 + bytes] = (byte)crc;
            frame[8 + bytes] = (byte)(crc >> 8);
            return frame;
        }

        /// <summary>Modbus CRC-16 (polynomial 0xA001, start 0xFFFF); the low byte is sent first.</summary>
        public UInt32 Crc16Bit(byte[] data)
        {
            return Crc16(data, data.Length);
        }

        /// <summary>The Modbus CRC-16 of the first bytes of data, which the other Modbus stand-ins use too.</summary>
        public static ushort Crc16(byte[] data, int length)
        {
            uint crc = 0xFFFF;
            for (int n = 0; n < length; n++)
            {
                crc ^= data[n];
                for (int i = 0; i < 8; i++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return (ushort)crc;
        }

        /// <summary>
        /// Reads the reply at the start of data: { address, "in" | "out" | "allout", register, value },
        /// or { "Error" } when the frame is short, its CRC is wrong or its function is unknown.
        /// Bytes after the first frame (a later reply that ran into it) are not read.
        /// </summary>
        public string[] EquipmentStatus(byte[] data, string protocol)
        {
            if (data == null || data.Length < 5) return new[] { "Error" };
            int length = (data[1] == 0x01 || data[1] == 0x02 ? 3 + data[2] : 6);
            if (data.Length < length + 2) return new[] { "Error" };
            byte[] body = new byte[length];
            Array.Copy(data, body, length);
            uint crc = Crc16Bit(body);
            if (data[length] != (crc & 0xFF) || data[length + 1] != (crc >> 8)) return new[] { "Error" };
            switch (data[1])
            {
                case 0x01:
                case 0x02:
                    int value = 0;
                    for (int i = 0; i < data[2] && i < 4; i++) value |= data[3 + i] << (8 * i);
                    return new[] { data[0].ToString(), "in", "", value.ToString() };
                case 0x05:
                    return new[] { data[0].ToString(), "out", ((data[2] << 8) | data[3]).ToString(), ((data[4] << 8) | data[5]).ToString() };
                case 0x0F:
                    return new[] { data[0].ToString(), "allout", ((data[2] << 8) | data[3]).ToString(), ((data[4] << 8) | data[5]).ToString() };
                default:
                    return new[] { "Error" };
            }
        }

        private byte[] Frame(byte address, byte function, int register, int value)
        {
            byte[] frame = { address, function, (byte)(register >> 8), (byte)register, (byte)(value >> 8), (byte)value, 0, 0 };
            uint crc = Crc16Bit(new[] { frame[0], frame[1], frame[2], frame[3], frame[4], frame[5] });
            frame[6] = (byte)crc;
            frame[7] = (byte)(crc >> 8);
            return frame;
        }
    }
}
