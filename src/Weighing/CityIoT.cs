/*
 * Plain string holders for the two parts of a packet exchange. One models the outer frame (head,
 * channel, encrypted payload, checksum, tail), the other models the response fields. No parsing,
 * length checks or checksum work happens here.
 */
using System;

namespace Weighing
{
    /// <summary>
    /// Outer frame of a packet; the cipher data is stored as given and is not decrypted here.
    /// </summary>
    public class CityIoTDataModel
    {
        /// <summary>
        /// 包头
        /// </summary>
        string head;

        public string Head
        {
            get { return head; }
            set { head = value; }
        }
        /// <summary>
        /// 通道类型
        /// </summary>
        string channel;

        public string Channel
        {
            get { return channel; }
            set { channel = value; }
        }
        /// <summary>
        /// 密文数据
        /// </summary>
        string cipherData;

        public string CipherData
        {
            get { return cipherData; }
            set { cipherData = value; }
        }
        /// <summary>
        /// 校验和
        /// </summary>
        string crc16;

        public string Crc16
        {
            get { return crc16; }
            set { crc16 = value; }
        }
        /// <summary>
        /// 包尾
        /// </summary>
        string tail;

        public string Tail
        {
            get { return tail; }
            set { tail = value; }
        }
    }

    /// <summary>
    /// Decoded response fields, each kept as a string; conversion to numbers or bytes is left to
    /// the code that fills or reads them.
    /// </summary>
    public class CityIoTResponse
    {
        /// <summary>
        /// 版本
        /// </summary>
        string version;

        public string Version
        {
            get { return version; }
            set { version = value; }
        }
        /// <summary>
        /// 后续内容字节数，下面的字段除Crc16
        /// </summary>
        string contentLength;

        public string ContentLength
        {
            get { return contentLength; }
            set { contentLength = value; }
        }
        /// <summary>
        /// 顺序ID，为交互双方通信指令数的低4字节值
        /// </summary>
        string seq;

        public string Seq
        {
            get { return seq; }
            set { seq = value; }
        }
        /// <summary>
        /// 指令类型
        /// </summary>

        string instructionType;
        public string InstructionType
        {
            get { return instructionType; }
            set { instructionType = value; }
        }

        /// <summary>
        /// 平台标识，固定为2
        /// </summary>
        string platID;
        /// <summary>
        /// The setter stores any value; the fixed value in the note above is not enforced by this
        /// class.
        /// </summary>
        public string PlatID
        {
            get { return platID; }
            set { platID = value; }
        }
        /// <summary>
        /// 设备编号
        /// </summary>
        string deviceID;
        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }
        /// <summary>
        /// 响应消息体长度，长度为200个字节
        /// </summary>
        string respLength;
        /// <summary>
        /// Stored as a string like every other field here, so the 200-byte length in the note is
        /// not checked.
        /// </summary>
        public string RespLength
        {
            get { return respLength; }
            set { respLength = value; }
        }
        /// <summary>
        /// 响应消息体
        /// </summary>
        string respContent;
        public string RespContent
        {
            get { return respContent; }
            set { respContent = value; }
        }
        /// <summary>
        /// 校验和
        /// </summary>
        string crc16;
        public string Crc16
        {
            get { return crc16; }
            set { crc16 = value; }
        }
    }
}
