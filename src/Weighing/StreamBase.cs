/*
 * Abstract byte stream contract. Subclasses supply reading, writing, length, position, truncation
 * and seeking, while the base adds closing and single-byte helpers built on Read and Write.
 */
using System;

namespace Weighing
{
    /// <summary>
    /// 将字节流的读取和写入抽象为通用的数据接口。
    /// </summary>
    internal abstract partial class StreamBase : IDisposable
    {
        protected StreamBase() { }

        public abstract bool CanRead();

        public abstract bool CanReadStream();

        public abstract bool CanWrite();

        public abstract void Flush();

        public abstract long GetLength();

        public abstract long GetPosition();

        public abstract int Read(byte[] buffer, int offset, int count);

        public abstract void Write(byte[] buffer, int offset, int count);

        public abstract void SetLength2(long value);

        public abstract long Seek2(long offset, int origin);

        public abstract void Truncate(long value);

        /// <summary>
        /// 关闭当前流并释放资源。
        /// </summary>
        public virtual void Close() { Dispose2(true); GC.SuppressFinalize(this); }

        /// <summary>
        /// 释放由 Stream 占用的所有资源。
        /// </summary>
        public void Dispose() { this.Close(); }

        /// <summary>
        /// Close calls this with true and Dispose calls Close, so a subclass releases its resources
        /// by overriding this method.
        /// </summary>
        protected virtual void Dispose2(bool disposing) { }

        /// <summary>
        /// 从流中读取一个字节并提升流中的位置。
        /// </summary>
        public virtual int ReadByte()
        {
            byte[] oneByteArray = new byte[1];
            // A zero-byte read marks the end of the stream and yields -1. Otherwise the byte is
            // returned in the range 0 to 255, so the byte 255 stays 255 and is never confused with
            // -1.
            if (Read(oneByteArray, 0, 1) == 0)
                return -1;
            return oneByteArray[0];
        }

        /// <summary>
        /// 将一个字节写入流中的当前位置。
        /// </summary>
        public virtual void WriteByte(byte value)
        {
            byte[] oneByteArray = new byte[1];
            oneByteArray[0] = value;
            Write(oneByteArray, 0, 1);
        }
    }
}
