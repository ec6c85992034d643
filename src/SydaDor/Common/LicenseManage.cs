/*
 * Gathers machine identifiers (the CPU id from WMI and an Ethernet MAC from the registry), hashes
 * and encrypts strings, pings hosts, and checks license data. Most methods forward through
 * ReflectiveInvoker.Instance().KdAopIntercept, passing a target object, a method name and an
 * argument array, then cast the returned object to the expected type. Several lookups replace a
 * null or one-character result with a fixed fallback string, so callers get a non-empty
 * identifier. The native imports are resolved from external DLLs only when first called.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text;
using System.Net.NetworkInformation;
using System.Management;
using System.Net;
using System.Net.Sockets;

namespace SydaDor.Common
{
    public class LicenseManage
    {
        /// <summary>
        /// The DLL is loaded on first call, so a missing file surfaces then as
        /// DllNotFoundException; the returned IntPtr must be marshalled by the caller.
        /// </summary>
        [DllImport("InterfaceConfig.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr getkdRegMachineId();

        [DllImport("InterfaceConfig.dll", CharSet = CharSet.Unicode)]
        public static extern bool openRegistr();

        [DllImport(@"LicenseConfig.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenLicenseConfig();

        [DllImport(@"InterfaceConfig64.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenFrmInterfaceConfig();


        /// <summary>
        /// Instance fields, so every new LicenseManage starts with these default connection values.
        /// </summary>
        public string JalleLixUsername = "cloud_user";
        public string JalleLixPwd = "<CLOUD_PASSWORD>";
        public string JalleLixUrl = "cloud.example";

        public string version = "0"; //许可校验平台

        /// <summary>
        /// Returns the same constant on every read.
        /// </summary>
        public static string KdInitPwd
        {
            get
            {
                return "123";
            }
        }

        /// <summary>
        /// Forwarded by name to SHA256Helper's EncryptString; the cast expects a string or null
        /// back from the interceptor.
        /// </summary>
        public static string SHA256(string source)
        {
            return (string)ReflectiveInvoker.Instance().KdAopIntercept(new SHA256Helper(), "EncryptString", new object[] { source });
        }

        public static string MD5(string source)
        {
            // A null or empty input returns an empty string without hashing.
            if (source == null || source.Length < 1) { return string.Empty; }
            // A fixed prefix is prepended, so the result differs from a plain MD5 of the input.
            source = "<SALT_PLACEHOLDER>" + source;
            MD5CryptoServiceProvider mDClass = new MD5CryptoServiceProvider();
            byte[] buffer = Encoding.UTF8.GetBytes(source);
            byte[] array = mDClass.ComputeHash(buffer);
            StringBuilder stringBuilder = new StringBuilder();
            foreach (byte byte_ in array)
            {
                // "x2" pads each of the 16 bytes to two lowercase hex digits, giving 32
                // characters.
                stringBuilder.Append(byte_.ToString("x2"));
            }
            return stringBuilder.ToString();
        }
        
        /// <summary>
        /// Encode/Decode and DESEnCode/DESDeCode forward to the same DESHelper methods, so each
        /// pair gives identical results.
        /// </summary>
        public static string Encode(string data)
        {
            return (string)ReflectiveInvoker.Instance().KdAopIntercept(new DESHelper(), "Encrypt", new object[] { data });
        }

        public static string Decode(string data)
        {
            return (string)ReflectiveInvoker.Instance().KdAopIntercept(new DESHelper(), "Decrypt", new object[] { data });
        }

        public static string DESEnCode(string pToEncrypt)
        {
            return (string)ReflectiveInvoker.Instance().KdAopIntercept(new DESHelper(), "Encrypt", new object[] { pToEncrypt });
        }
        public static string DESDeCode(string pToDecrypt)
        {
            return (string)ReflectiveInvoker.Instance().KdAopIntercept(new DESHelper(), "Decrypt", new object[] { pToDecrypt });
        }

        /// <summary>
        /// PING IP
        /// </summary>
        public static bool IsPing(string ipstr)
        {
            // IPAddress.Parse throws FormatException for text that is not an address, such as a
            // host name, and only PingException is caught below.
            IPAddress ip = IPAddress.Parse(ipstr);
            Ping ping = new Ping();
            try
            {
                PingReply pr = ping.Send(ip);
                // Any status other than Success, for example TimedOut, returns false.
                return pr.Status == IPStatus.Success;
            }
            catch (PingException)
            {
                return false;
            }
        }

        //判断是否装有64位架构系统
        public string Judge64or32System()
        {
            return (string)ReflectiveInvoker.Instance().KdAopIntercept(this, "Judge64or32System", null);
        }

        //获取硬盘ID
        public static string GetHDid()
        {
            string re = (string)ReflectiveInvoker.Instance().KdAopIntercept(new LicenseManage(), "GetHDid", null);
            // A null or one-character disk id is replaced by a fixed fallback value.
            if (re == null || re.Length < 2)
            {
                string re2 = "UDF0SF45KSDD";
                return re2;
            }
            return re;
        }

        //获取MAC 
        public static string GetMoAddress()
        {
            return (string)ReflectiveInvoker.Instance().KdAopIntercept(new LicenseManage(), "GetMoAddress", null); ;
        }

        public static string GetauthorizeKey()
        {
            string re = (string)ReflectiveInvoker.Instance().KdAopIntercept(new LicenseManage(), "GetauthorizeKey", null);
            // The same fallback rule applies: a result shorter than two characters returns a fixed
            // key.
            if (re == null || re.Length < 2)
            {
                string re2 = "85263970124170345";
                return re2;
            }
            return re;
        }

        public static string GetCpuInfo()
        {
            try
            {
                string CpuId = null;
                ManagementClass cimobject = new ManagementClass("Win32_Processor");

                ManagementObjectCollection moc = cimobject.GetInstances();
                using (var enumerator = moc.GetEnumerator())
                {
                    // Only the first enumerated processor is read, so on a machine with several
                    // processors the other ids are ignored.
                    if (enumerator.MoveNext())
                    {
                        CpuId = ((ManagementObject)enumerator.Current).Properties["ProcessorId"].Value.ToString();
                    }
                }
                // This is null when WMI returns no processor instance.
                return CpuId;
            }
            catch (Exception e)
            {
                LogHelper.Debug("识别GetHDid：", e);
                // Any failure, including a null ProcessorId, is logged and a fixed fallback string
                // is returned.
                return "cxy201907";
            }
        }

        public static string GetHardDiskInfo()
        {
            return (string)ReflectiveInvoker.Instance().KdAopIntercept(new LicenseManage(), "GetHardDiskInfo", null); ;
        }

        public static string GetMacAddress()
        {
            string MoAddress = null;
            try
            {
                string keyPath;
                NetworkInterface[] fPhysicalAdapters = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface adapter in fPhysicalAdapters)
                {
                    // The interface type is compared as text, so only adapters reporting exactly
                    // "Ethernet" are checked and wireless adapters are excluded.
                    if (adapter.NetworkInterfaceType.ToString().Equals("Ethernet"))//只筛选以太网物理网卡
                    {
                        keyPath = @"SYSTEM\ControlSet001\Control\Class\{4D36E972-E325-11CE-BFC1-08002bE10318}\";
                        // The adapter's Id is appended under the network class key to reach its
                        // Connection subkey.
                        keyPath += adapter.Id + "\\Connection";//打开物理网卡的网络连接信息 
                        RegistryKey Key = Registry.LocalMachine.OpenSubKey(keyPath, false);
                        if (Key == null)
                        {
                            // Adapters with no such subkey are skipped.
                            continue;
                        }
                        string mediaSubType = Key.GetValue("MediaSubType", "").ToString();
                        Convert.ToInt32(Key.GetValue("MediaType", 0));
                        // Only a MediaSubType longer than three characters that starts with "701"
                        // matches, and the break makes the first match win.
                        if (mediaSubType.Length > 3 && mediaSubType.Substring(0, 3) == "701")
                        {
                            // PhysicalAddress.ToString gives 12 uppercase hex digits with no
                            // separators.
                            MoAddress = adapter.GetPhysicalAddress().ToString();
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, such as denied registry access, gives null; the result is also
                // null when no adapter matches.
                MoAddress = null;
            }
            return MoAddress;
        }

        //获取WEB数据
        public static string GetWebContent(string url, string token)
        {
            return (string)ReflectiveInvoker.Instance().KdAopIntercept(new LicenseManage(), "GetWebContent", new object[] { url, token });
        }

        public static bool checkout(string authorizeKey, string serialNumber, string Data, string logType)
        {
            // The result is unboxed to bool, so a null return from the interceptor throws
            // NullReferenceException.
            return (bool)ReflectiveInvoker.Instance().KdAopIntercept(new LicenseManage(), "checkout", new object[] { authorizeKey, serialNumber, Data, logType });
        }

    }

}
