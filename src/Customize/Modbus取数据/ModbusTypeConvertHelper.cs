/*
 * Converts values to and from the 16-bit registers of a ModbusDataCollection<ushort>, starting at
 * a given index. Times take two registers of seconds since 1970 UTC. Strings pack UTF-8 bytes two
 * per register. Floats take two registers and longs four. All of them put the most significant
 * word and byte first, except WriteFloat_CDAB, which swaps the two words. Readers undo the
 * matching writers, and nothing is kept between calls. Only ModbusDataAdd checks bounds, so
 * callers must leave room for every register a value needs.
 */
using Modbus.Data;
using System;
using System.Linq;
using System.Text;

namespace Customize.Modbus取数据
{
    public class ModbusTypeConvertHelper
    {
        /// <summary>
        /// 将时间写入到指定地址
        /// </summary>
        /// <param name="registers">ModbusDataCollection</param>
        /// <param name="startIndex">开始地址</param>
        /// <param name="time">时间</param>
        public static void WriteTimeToRegisters(ModbusDataCollection<ushort> registers, int startIndex, DateTime time)
        {
            // The time is turned into whole seconds since 1970 UTC, and the cast to int drops any
            // fraction of a second.
            int seconds = (int)(time.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;

            // The high word goes first. For example, 70000 seconds is 0x00011170, stored as 0x0001
            // then 0x1170.
            registers[startIndex] = (ushort)(seconds >> 16);
            registers[startIndex + 1] = (ushort)seconds;
        }

        /// <summary>
        /// 从指定的的地址读取时间
        /// </summary>
        /// <param name="registers">ModbusDataCollection</param>
        /// <param name="startIndex">开始地址</param>
        /// <returns></returns>
        public static DateTime ReadTimeFromRegisters(ModbusDataCollection<ushort> registers, int startIndex)
        {
            ushort regData0 = registers[startIndex];
            ushort regData1 = registers[startIndex + 1];

            // This rebuilds the value written by WriteTimeToRegisters, so 0x0001 and 0x1170 give
            // 70000 seconds.
            int seconds = (regData0 << 16) | regData1;
            DateTime timeStamp = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            timeStamp = timeStamp.AddSeconds(seconds);
            // The time is returned as local time, so a local time written by WriteTimeToRegisters
            // reads back as the same local time, less any fraction of a second.
            return timeStamp.ToLocalTime();
        }

        /// <summary>
        /// 将string写入到指定的地址中
        /// </summary>
        /// <param name="registers"></param>
        /// <param name="startIndex"></param>
        /// <param name="text"></param>
        public static void WriteStringToRegisters(ModbusDataCollection<ushort> registers, int startIndex, string text)
        {
            // A null or empty text writes nothing, and the registers keep their old contents.
            if (!string.IsNullOrEmpty(text))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                // The text fills as many registers as half its byte count, rounded up. Registers
                // after that are not cleared, so the remains of a longer old string can stay
                // behind the new one.
                int registerIndex = startIndex;

                // Packs two UTF-8 bytes per register, first byte in the high half, and pads an odd
                // final byte with 0. "SOLMEREN" takes two registers: 0x4142, 0x4300. A Chinese
                // character takes three bytes.
                for (int i = 0; i < bytes.Length; i += 2)
                {
                    byte b1 = bytes[i];
                    byte b2 = (i + 1 < bytes.Length) ? bytes[i + 1] : (byte)0;
                    registers[registerIndex] = (ushort)((b1 << 8) | b2);
                    registerIndex++;
                }
            }
        }

        /// <summary>
        /// 从Register中读取String
        /// </summary>
        /// <param name="registers"></param>
        /// <param name="startIndex"></param>
        /// <param name="lengthInRegisters"></param>
        /// <returns></returns>
        public static string ReadStringFromRegisters(ModbusDataCollection<ushort> registers, int startIndex, int lengthInRegisters)
        {
            // The buffer holds two bytes per register, taken high byte first to mirror
            // WriteStringToRegisters.
            byte[] resultBytes = new byte[lengthInRegisters * 2];
            for (int i = 0; i < lengthInRegisters; i++)
            {
                // 先高后低字节
                resultBytes[i * 2] = (byte)(registers[startIndex + i] >> 8);
                resultBytes[i * 2 + 1] = (byte)registers[startIndex + i];
            }
            // Trailing NUL bytes from padding or empty registers are trimmed. For example, 0x4142
            // and 0x4300 read as "ABC".
            return System.Text.Encoding.UTF8.GetString(resultBytes).TrimEnd('\0');
        }
        /// <summary>
        ///  将float转换为 ABCD 并写入到register中
        /// </summary>
        /// <param name="registers"></param>
        /// <param name="startIndex"></param>
        /// <param name="value"></param>
        public static void WriteFloatToRegisters(ModbusDataCollection<ushort> registers, int startIndex, float value)
        {
            // BitConverter gives the bytes in machine order. On a little-endian machine bytes[3]
            // is the most significant, so 1.0f (0x3F800000) is written as 0x3F80 then 0x0000.
            byte[] bytes = BitConverter.GetBytes(value);
            // 高字节在前
            registers[startIndex] = (ushort)((bytes[3] << 8) | bytes[2]); // 高16位
            registers[startIndex + 1] = (ushort)((bytes[1] << 8) | bytes[0]); // 低16位
        }

        /// <summary>
        /// This is the reverse of WriteFloatToRegisters: it rebuilds the machine-order bytes from
        /// two registers, high word first, so 0x3F80 and 0x0000 give 1.0f.
        /// </summary>
        public static float ReadFloat(ModbusDataCollection<ushort> registers, int startIndex)
        {

            byte[] bytes = new byte[4];
            bytes[3] = (byte)(registers[startIndex] >> 8);      // 第一个寄存器高8位
            bytes[2] = (byte)registers[startIndex];             // 第一个寄存器低8位
            bytes[1] = (byte)(registers[startIndex + 1] >> 8);  // 第二个寄存器高8位
            bytes[0] = (byte)registers[startIndex + 1];         // 第二个寄存器低8位
            return BitConverter.ToSingle(bytes, 0);
        }

        /// <summary>
        /// 将float转换为 CDAB 并写入到register中
        /// </summary>
        /// <param name="registers"></param>
        /// <param name="startIndex"></param>
        /// <param name="value"></param>
        public static void WriteFloat_CDAB(ModbusDataCollection<ushort> registers, int startIndex, float value)
        {
            // This uses the same bytes as WriteFloatToRegisters with the words swapped, so 1.0f is
            // written as 0x0000 then 0x3F80. ReadFloat expects the other order.
            byte[] bytes = BitConverter.GetBytes(value);
            // 低16位放在前面
            registers[startIndex] = (ushort)((bytes[1] << 8) | bytes[0]); // 低16位
            registers[startIndex + 1] = (ushort)((bytes[3] << 8) | bytes[2]); // 高16位

        }

        /// <summary>
        /// 将Long类型位转为4个Register
        /// </summary>
        /// <param name="registers"></param>
        /// <param name="startIndex">Long 8字节，需要四个Register</param>
        /// <param name="value"></param>
        public static void WriteLongToRegisters(ModbusDataCollection<ushort> registers, int startIndex, long value)
        {

            // Four registers are written, most significant word first. For example,
            // 0x0102030405060708 becomes 0x0102, 0x0304, 0x0506, 0x0708.
            byte[] bytes = BitConverter.GetBytes(value);
            registers[startIndex] = (ushort)((bytes[7] << 8) | bytes[6]);
            registers[startIndex + 1] = (ushort)((bytes[5] << 8) | bytes[4]);
            registers[startIndex + 2] = (ushort)((bytes[3] << 8) | bytes[2]);
            registers[startIndex + 3] = (ushort)((bytes[1] << 8) | bytes[0]);
        }

        /// <summary>
        /// 从Register中读取Long类型
        /// </summary>
        /// <param name="registers"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public static long ReadLongToRegisters(ModbusDataCollection<ushort> registers, int startIndex)
        {
            // The eight bytes are rebuilt in machine order from four registers, high word first,
            // which is the reverse of WriteLongToRegisters.
            byte[] bytes = new byte[8];
            bytes[7] = (byte)(registers[startIndex] >> 8);
            bytes[6] = (byte)(registers[startIndex]);

            bytes[5] = (byte)(registers[startIndex + 1] >> 8);
            bytes[4] = (byte)(registers[startIndex + 1]);

            bytes[3] = (byte)(registers[startIndex + 2] >> 8);
            bytes[2] = (byte)(registers[startIndex + 2]);

            bytes[1] = (byte)(registers[startIndex + 3] >> 8);
            bytes[0] = (byte)(registers[startIndex + 3]);

            return BitConverter.ToInt64(bytes, 0);
        }

        /// <summary>
        /// 将数据添加到Modbus的Register中
        /// </summary>
        /// <param name="dataStore"></param>
        /// <param name="newData"></param>
        /// <param name="startIndex"></param>
        public static void ModbusDataAdd(ModbusDataCollection<ushort> dataStore, ushort[] newData, int startIndex)
        {
            // Copies newData into the store from startIndex on and skips silently any value that
            // would land at or past Count. For example, with Count 10, start 8 and four values,
            // only two are written.
            for (int i = 0; i < newData.Length; i++)
            {
                if (startIndex + i < dataStore.Count)
                {
                    dataStore[startIndex + i] = newData[i];
                }
            }
        }
    }
}
