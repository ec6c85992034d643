/*
 * Builds fixed-layout command frames for an IO controller that drives signal lights, and pulls a
 * frame back out of received bytes. Each frame starts with 0x48 0x3A, then an address byte fixed
 * at 0x01, a command byte and a data field. The 15-byte frames carry a checksum from
 * StaticClass.CS at index 12, and every frame ends with 0x45 0x44. WriteReadGreen15 reads its two
 * light states from GlobalVars.Current.IOControlSignal_Y. The other builders use only their
 * arguments. CheckAndReadData takes the same 15-byte layout back out of a received buffer.
 */
using System;
using System.Linq;

namespace Weighing
{
    public class RedGreenControl
    {
       


        /// <summary>
        /// 返回红绿灯控制列表，这是一种简化的红绿灯方法，上位机通过发送1表示打开信号灯，0表示关闭信号灯
        /// </summary>
        public static byte[] WriteReadGreen15()
        {
            // The array needs at least two entries: element 0 sets data byte 4 and element 1 sets
            // data byte 5, while data bytes 6 to 11 stay zero.
            bool[] IOControlSignal_Ys = GlobalVars.Current.IOControlSignal_Y;
            #region 红绿灯控制


            byte[] sendbyte = new byte[15];
            sendbyte[0] = 0x48;//起始码
            sendbyte[1] = 0x3A;
            sendbyte[2] = 0x01;//地址域（1-255）可以根据需求自行设置

            sendbyte[3] = 0x57; //这个是命令域 0x57 acsii码的 “w”

            if (IOControlSignal_Ys[0] == true)//数据域
            {
                sendbyte[4] = 0x01;//常开
            }
            else
            {
                sendbyte[4] = 0x00;//常关
            }

            if (IOControlSignal_Ys[1] == true)//数据域
            {
                sendbyte[5] = 0x01;//常开
            }
            else
            {
                sendbyte[5] = 0x00;//常关
            }


            sendbyte[6] = 0x00;//数据域
            sendbyte[7] = 0x00;//数据域
            sendbyte[8] = 0x00;//数据域
            sendbyte[9] = 0x00;//数据域
            sendbyte[10] = 0x00;//数据域
            sendbyte[11] = 0x00;//数据域

             //校验码
            byte yz = StaticClass.CS(sendbyte, 12);
            // StaticClass.CS is given the frame and the count 12, so it must run only after bytes
            // 0 to 11 are filled.
            sendbyte[12] = yz;

            sendbyte[13] = 0x45;//结尾码 0x45 expand的 “E”
            sendbyte[14] = 0x44;//结尾码 0x44 Dog的 “D”

            string str1 = BitConverter.ToString(sendbyte);
            string dateTime = DateTime.Now.ToString("yyyyMMdd HH:mm:ss.ffff");
            str1.Replace('-', ' ');

            return sendbyte;
            #endregion


        }


        /// <summary>
        /// 返回红绿灯控制列表，这是一种简化的红绿灯方法，上位机通过发送1表示打开信号灯，0表示关闭信号灯
        /// </summary>
        public static byte[] SendData15(byte orderByte, bool[] dataBool)
        {
           
            #region 

            // Exactly eight flags are required because they fill data bytes 4 to 11, right up to
            // the checksum at index 12. Any other length logs a trace and returns null, so callers
            // must check for null.
            if (dataBool.Length != 8)
            {
                LogHelper.Trace("命令长度不是8，请按照手册控制返回指定长度的命令");
                return null;
            }
            byte[] sendbyte;

            sendbyte = new byte[15];
            sendbyte[0] = 0x48;//起始码
            sendbyte[1] = 0x3A;
            sendbyte[2] = 0x01;//地址域（1-255）可以根据需求自行设置

            // Passing 0x57 with eight flags gives the same layout WriteReadGreen15 builds from two
            // flags and six zeros.
            sendbyte[3] = orderByte; //这个是命令域 字母转换为acsii码

            for (int i = 0; i < dataBool.Length; i++)
            {
                if (dataBool[i] == true)//数据域
                {
                    sendbyte[i + 4] = 0x01;//常开
                }
                else
                {
                    sendbyte[i + 4] = 0x00;//常关
                }
            }

          


            //校验码
            byte yz = StaticClass.CS(sendbyte, 12);
            sendbyte[12] = yz;

            sendbyte[13] = 0x45;//结尾码 0x45 expand的 “E”
            sendbyte[14] = 0x44;//结尾码 0x44 Dog的 “D”

            string str1 = BitConverter.ToString(sendbyte);
            string dateTime = DateTime.Now.ToString("yyyyMMdd HH:mm:ss.ffff");
            str1.Replace('-', ' ');

            return sendbyte;
            #endregion


        }






        /// <summary>
        /// 发送指令返回IO列表,这个表示外部控制器端口
        /// </summary>
        public static byte[] WriteReadGreen10(bool trafficlight,  int addrId)
        {

            // The 10-byte form has no checksum: command 0x70, a channel byte, one on/off byte, two
            // zero bytes, then the end code.
            byte[] sendbyte = new byte[10];
            sendbyte[0] = 0x48;//起始码
            sendbyte[1] = 0x3A;
            sendbyte[2] = 0x01;//地址域（1-255）可以根据需求自行设置

            //IO口控制
            sendbyte[3] = 0x70;//这个是命令域 0x70 acsii码的 “p”
            // Only addrId 2 selects channel byte 0x02; every other value, such as 0 or 3, falls
            // back to 0x01.
            if (addrId == 2)
            {
                sendbyte[4] = 0x02; //IO0,通道口
            }
            else
            {
                sendbyte[4] = 0x01;//IO1 IO1控制称臭灯
            }
            

            if (trafficlight == true)//数据域0x01指令打开，0x00指令关闭
            {
                sendbyte[5] = 0x01;//常开
            }
            else
            {
                sendbyte[5] = 0x00;//常关
            }


            sendbyte[6] = 0x00;//数据域

            sendbyte[7] = 0x00;//保留数据

            sendbyte[8] = 0x45;//结尾码 0x45 expand的 “E”
            sendbyte[9] = 0x44;//结尾码 0x44 Dog的 “D”

            string str1 = BitConverter.ToString(sendbyte);
            string dateTime = DateTime.Now.ToString("yyyyMMdd HH:mm:ss.ffff");
            str1.Replace('-', ' ');

            return sendbyte;
        }

        /// <summary>
        /// 检查返回值并读取所有数据
        /// </summary>
        /// <param name="dataLength">传入的数据的长度</param>
        public static byte[] CheckAndReadData(byte[] data, int dataLength = 8)
        {
           
            // The result is always 15 bytes, sized for the default dataLength of 8. Positions
            // never matched stay zero, so a missing or bad frame comes back as a zeroed or partly
            // filled array, never null.
            byte[] bytes = new byte[15];

            int index = 0;
            int recv = 0;
            bool flag = false;
            // Only indexes below 15 are examined, so the end code at header+13 is only reached
            // when the header sits at index 0 or 1.
            for (; index < data.Length && index < 15; ++index)
            {
                //如果当前字节是帧头  且该字节的下一个字节不为数组的最后一个字节 后面两个字节为下位机返回的完整命令的帧头
                if (index < data.Length - 1 && data[index].Equals(0x48) && data[index + 1].Equals(0x3A))
                {
                    flag = true;
                    // Each later byte is stored at its offset from recv. A full frame needs 15
                    // bytes from the header. When fewer remain, no checksum is checked and the
                    // header bytes are not copied, but the data and end bytes that follow still
                    // are.
                    recv = index;//记录帧头位置 
                    //如果该帧头是下位机返回的正确命令的帧头
                    if (index + 12 <= data.Length - 3)
                    {
                        //计算校验码
                        byte num = StaticClass.CS(data.Skip(recv).Take(4+dataLength).ToArray(), 4 + dataLength);
                        //比较计算校验码和返回命令的校验码 判断是否是结束码之前的合法数据
                        if (num != data[recv + 4 + dataLength])
                            break;
                        //否则说明下位机返回的是合法的命令 则把该命令的数据接收 
                        bytes[index - recv] = data[index];
                        bytes[index - recv + 1] = data[index + 1];
                        // With dataLength 8 and the header at 0, the checksum covers data[0..11]
                        // and is compared with data[12]. A mismatch has already ended the scan, so
                        // this stored value always equals the frame's own.
                        bytes[4 + dataLength] = num;
                    }
                }
                else if (flag && index - recv >= 2 && index - recv < 4 + dataLength) //当前读到的字符个数大于等于2小于数据长度 此时正在读取数据域 数据域开始位置是命令位置+2
                    bytes[index - recv] = data[index];
                else if (flag && index < data.Length - 1 && data[index].Equals(0x45) && data[index + 1].Equals(0x44))
                {
                    //如果读到结束码
                    bytes[index - recv] = data[index];
                    // The end code is copied at its offset from the header, so for a frame
                    // starting at index 0 it lands at 13 and 14.
                    bytes[index - recv + 1] = data[index + 1];
                }
            }
            string str = BitConverter.ToString(bytes);
            string dateTime = DateTime.Now.ToString("yyyyMMdd HH:mm:ss.ffff");
            str.Replace('-', ' ');

            return bytes;
        }







    }
}
