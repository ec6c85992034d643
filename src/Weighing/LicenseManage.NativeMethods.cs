using System.Runtime.InteropServices;
using System;

namespace Weighing
{
    partial class LicenseManage
    {
        //打开接口配置
        [DllImport("InterfaceConfig.dll", CharSet = CharSet.Unicode)]
        public static extern bool openfrmInterfaceConfig();

        //获取kdRegMachineId
        [DllImport("InterfaceConfig.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr getkdRegMachineId();
        //打开注册界面
        [DllImport("InterfaceConfig.dll", CharSet = CharSet.Unicode)]
        public static extern bool openRegistr();

        //开启license
        [DllImport("LicenseConfig.dll", CharSet = CharSet.Auto,
            CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenLicenseConfig();

    }
}
