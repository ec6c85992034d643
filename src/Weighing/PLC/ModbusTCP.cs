/*
 * Builds Modbus TCP request frames and sends them through the base client's SendData. Every frame
 * starts with the header: a big-endian transaction number from frameNumber, protocol id 0, a
 * two-byte length and the unit id slaveAddress. The function code, big-endian start address and
 * count follow. All three methods share frameNumber and increment it after each send, wrapping
 * after 65535; reply matching in this code does not use it. Write values arrive as hex text, two
 * characters per byte, most significant first.
 */
using System.Net;

namespace Weighing.PLC
{
    public class ModbusTCP : MyTCPclient
    {
        /// <summary>
        /// 设备地址
        /// </summary>
        public byte slaveAddress = 1;

        /// <summary>
        /// 帧编号，发送后将+1
        /// </summary>
        public ushort frameNumber = 0;

        public ModbusTCP(IPEndPoint RemoteServer) : base(RemoteServer)
        {
        }

        /// <summary>
        /// 读取寄存器或线圈
        /// </summary>
        /// <param name="functionCode">功能码 1：读线圈1 2：读线圈2 3：读寄存器</param>
        /// <param name="starAddress">起始地址</param>
        /// <param name="count">元素数量</param>
        public void Read(byte functionCode, ushort starAddress, ushort count)
        {
            // Fixed 12-byte frame. Its length field of 6 covers the unit id, function, address and
            // count. Example: Read(1, 0x0500, 8) with frameNumber 3 sends 00 03 00 00 00 06 01 01
            // 05 00 00 08.
            byte[] sendBuffer = new byte[12];
            sendBuffer[0] = (byte)((frameNumber & 0xFF00) >> 8);
            sendBuffer[1] = (byte)(frameNumber & 0x00FF);
            sendBuffer[2] = 0x00;
            sendBuffer[3] = 0x00;
            sendBuffer[4] = 0x00;
            sendBuffer[5] = 0x06; //后面报文的长度
            sendBuffer[6] = slaveAddress;
            sendBuffer[7] = functionCode;
            sendBuffer[8] = (byte)((starAddress & 0xFF00) >> 8);
            sendBuffer[9] = (byte)(starAddress & 0x00FF);
            sendBuffer[10] = (byte)((count & 0xFF00) >> 8);
            sendBuffer[11] = (byte)(count & 0x00FF);

            SendData(sendBuffer);
            // Incremented even when SendData dropped the frame because no stream exists.
            frameNumber++;
        }

        /// <summary>
        /// 写入线圈
        /// </summary>
        /// <param name="starAddress">起始地址</param>
        /// <param name="count">元素数量</param>
        /// <param name="value">值，高位在左</param>
        public void WriteCoil(ushort starAddress, ushort count, string value)
        {
            // Rounds count up to whole bytes at 8 coils per byte. Example: count 1 gives 1 byte
            // and count 9 gives 2.
            ushort byteNumber = (ushort)(count / 8);
            if ((count % 8) != 0)
            {
                byteNumber++;
            }
            byte[] sendBuffer = new byte[13 + byteNumber];

            sendBuffer[0] = (byte)((frameNumber & 0xFF00) >> 8);
            sendBuffer[1] = (byte)(frameNumber & 0x00FF);
            sendBuffer[2] = 0x00;
            sendBuffer[3] = 0x00;
            sendBuffer[4] = 0x00;
            // 7 covers the unit id, function, address, count and byte-count fields, and the packed
            // data bytes follow.
            sendBuffer[5] = (byte)(7 + byteNumber);//后面报文的长度
            sendBuffer[6] = slaveAddress;
            sendBuffer[7] = 0x0F;
            sendBuffer[8] = (byte)((starAddress & 0xFF00) >> 8);
            sendBuffer[9] = (byte)(starAddress & 0x00FF);
            sendBuffer[10] = (byte)((count & 0xFF00) >> 8);
            sendBuffer[11] = (byte)(count & 0x00FF);
            sendBuffer[12] = (byte)byteNumber;
            // Fills data bytes from hex pairs. If value is short, the remaining bytes stay 0, and
            // extra or odd trailing characters are ignored. Non-hex text throws FormatException.
            for (int i = 0; i < byteNumber && i < value.Length / 2; i++)
            {
                sendBuffer[13 + i] = byte.Parse(value.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            SendData(sendBuffer);
            frameNumber++;
        }

        /// <summary>
        /// 写入寄存器
        /// </summary>
        /// <param name="starAddress">起始地址</param>
        /// <param name="count">元素数量</param>
        /// <param name="value">值，高位在左</param>
        public void WriteRegister(ushort starAddress, ushort count, string value)
        {
            // Two bytes per register for function 0x10. Example: WriteRegister(0x1064, 1, "0003")
            // sends data bytes 00 03 with byte count 2 and length 9.
            ushort byteNumber = (ushort)(count * 2);

            byte[] sendBuffer = new byte[13 + byteNumber];

            sendBuffer[0] = (byte)((frameNumber & 0xFF00) >> 8);
            sendBuffer[1] = (byte)(frameNumber & 0x00FF);
            sendBuffer[2] = 0x00;
            sendBuffer[3] = 0x00;
            sendBuffer[4] = 0x00;
            sendBuffer[5] = (byte)(7 + byteNumber);//后面报文的长度
            sendBuffer[6] = slaveAddress;
            sendBuffer[7] = 0x10;
            sendBuffer[8] = (byte)((starAddress & 0xFF00) >> 8);
            sendBuffer[9] = (byte)(starAddress & 0x00FF);
            sendBuffer[10] = (byte)((count & 0xFF00) >> 8);
            sendBuffer[11] = (byte)(count & 0x00FF);
            sendBuffer[12] = (byte)byteNumber;
            for (int i = 0; i < byteNumber && i < value.Length / 2; i++)
            {
                sendBuffer[13 + i] = byte.Parse(value.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            SendData(sendBuffer);
            frameNumber++;
        }
    }
}
