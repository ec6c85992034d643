using System;
using System.Runtime.InteropServices;


namespace ArcSoft.Free
{
    /// <summary>
    /// Thin wrappers over Marshal for feature and image buffers kept outside the managed heap.
    /// </summary>
    public class MemoryUtil
    {
        /// <summary>
        ///  申请指定大小内存
        /// </summary>
        /// <param name="len">大小</param>
        /// <returns>IntPtr</returns>
        public static IntPtr Malloc(Int32 len)
        {
            // Memory returned here is not collected by the GC; release it with Free exactly once.
            return Marshal.AllocHGlobal(len);
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        /// <param name="ptr">指针</param>
        public static void Free(IntPtr ptr)
        {
            // Only pass pointers from Malloc or AllocHGlobal; freeing the same pointer twice
            // corrupts the native heap.
            Marshal.FreeHGlobal(ptr);
        }

        /// <summary>
        /// 拷贝对象
        /// </summary>
        /// <param name="source">原始数组</param>
        /// <param name="startIndex">开始下标</param>
        /// <param name="destination">目标地址</param>
        /// <param name="length">拷贝长度</param>
        public static void Copy(byte[] source, int startIndex, IntPtr destination, int length)
        {
            // Throws if startIndex plus length runs past the end of source; destination must hold
            // at least length bytes.
            Marshal.Copy(source, startIndex, destination, length);
        }

        /// <summary>
        ///  拷贝对象
        /// </summary>
        /// <param name="source">原始地址</param>
        /// <param name="destination">目标数组</param>
        /// <param name="startIndex">开始下表</param>
        /// <param name="length">拷贝长度</param>
        public static void Copy(IntPtr source, byte[] destination, int startIndex, int length)
        {
            Marshal.Copy(source, destination, startIndex, length);
        }

        /// <summary>
        /// 将非托管内存指针转换为托管对象
        /// </summary>
        /// <typeparam name="T">转换对象</typeparam>
        /// <param name="ptr">原始指针</param>
        /// <returns></returns>
        public static T PtrToStructure<T>(IntPtr ptr)
        {
            return Marshal.PtrToStructure<T>(ptr);
        }

        /// <summary>
        /// 将托管对象转换为指针
        /// </summary>
        /// <typeparam name="T">对象</typeparam>
        /// <param name="t">对象</param>
        /// <param name="ptr">转换指针</param>
        public static void StructureToPtr<T>(T t, IntPtr ptr)
        {
            // Passing false means old contents at ptr are not released first, so ptr may be fresh
            // uninitialised memory.
            Marshal.StructureToPtr<T>(t, ptr, false);
        }

        /// <summary>
        /// 返回非托管代码对象的大小（以字节为单位）
        /// </summary>
        /// <typeparam name="T">对象</typeparam>
        public static int SizeOf<T>()
        {
            return Marshal.SizeOf<T>();
        }
    }
}
