using System;
using System.Runtime.InteropServices;

namespace Weighing
{
    // 对应于SDK中的定义
    public struct NET_USER_GROUP_INFO_EX2
    {
        /// <summary>
        /// 结构的字节数大小
        /// </summary>
        public uint dwSize;
        /// <summary>
        /// 用户组ID
        /// </summary>
        public uint dwID;
        /// <summary>
        /// 用户组名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string name;
        /// <summary>
        /// 用户组有效权限个数
        /// </summary>
        public uint dwRightNum;
        /// <summary>
        /// 用户组权限列表
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public UInt32[] rights;
        /// <summary>
        /// 用户组备注
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string memo;
        /// <summary>
        /// Lists show the group name. The fixed sizes above (128, 1024, 32) set the unmanaged
        /// layout, and rights needs at least 1024 elements when marshaled.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }
}
