/*
 * Gathers static helpers: string transforms and hashes, reading and writing values under
 * HKEY_CURRENT_USER, a ping check, and machine identifiers such as the MAC address of the first
 * PCI Ethernet adapter. Most transforms and hardware queries pass straight through to the shared
 * IOmodule instance, while Sha1Signature, MD5, the registry methods, IsPing and GetMacAddress do
 * their work here. Verify2023 combines them: it reads a stored value with Read, passes it through
 * Decode and compares the resulting time with now.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Net;
using System.Management;
using Weighing.Comm;

namespace Weighing
{
    public partial class LicenseManage
    {
        /// <summary>
        /// 初始化密码
        /// </summary>
        public static string KdInitPwd
        {
            get
            {

                return "INIT_PWD_HASH_PLACEHOLDER";
            }
        }

        private static LicenseManage _instance = new LicenseManage();
        public static LicenseManage Instance => _instance;

        private static string str = null;
        /// <summary>
        /// Each char converts to int, so this is int multiplication; unchecked lets the product
        /// wrap on overflow instead of failing to compile, and the result is stored as decimal
        /// text.
        /// </summary>
        public string version = unchecked((char)23786 * (char)31446 * (char)33017).ToString();
        public LicenseManage()
        {


        }

        /// <summary>
        /// Returns whatever IOmodule's KC gives for this input with an empty second argument;
        /// Encode, Decode and the DES methods follow the same pattern with other selectors, and
        /// GetWebContent passes the url there instead.
        /// </summary>
        public static string SHA256(string source) 
            => IOmodule.IOmodule.Instance.KC(IOmodule.Algorithm.IM, "", source);

        /// <summary>
        /// Encodes the text (UTF-8 when no encoding is given), hashes the bytes and returns the
        /// 20-byte SHA-1 digest as 40 lowercase hex characters, two per byte, e.g. 0x0A becomes 0a.
        /// </summary>
        public static string Sha1Signature(string str, Encoding encoding = null)
        {
            if (encoding == null)
                encoding = Encoding.UTF8;
            byte[] bytes = encoding.GetBytes(str);  //字符串转字节数组
            byte[] hash = SHA1.Create().ComputeHash(bytes);
            StringBuilder result = new StringBuilder();
            foreach (byte b in hash)
            {
                result.Append(b.ToString("x2"));
            }
            return result.ToString();
        }

        public static string MD5(string source)
        {
            if (source == null || source.Length < 1)
                return string.Empty;
            // Because of the fixed prefix, the result differs from a plain MD5 of the same text,
            // so stored values must be produced and compared through this method.
            source = "SALT_PLACEHOLDER" + source;
            return Comm.Md5Helper.Md5(source);
        }

        public static string Encode(string data)
        {
            return IOmodule.IOmodule.Instance.KC(IOmodule.Algorithm.IQ, "", data);
        }

        public static string Decode(string data)
        {
            // Blank input returns an empty string without calling IOmodule; Encode has no such
            // guard.
            if (string.IsNullOrWhiteSpace(data))
                return string.Empty;
            return IOmodule.IOmodule.Instance.KC(IOmodule.Algorithm.IR, "", data);     
        }

        public static string DESEnCode(string pToEncrypt)
                    => IOmodule.IOmodule.Instance.KC(IOmodule.Algorithm.IV, "", pToEncrypt);



        public static string DESDeCode(string pToDecrypt)
           => IOmodule.IOmodule.Instance.KC(IOmodule.Algorithm.IW, "", pToDecrypt);

        /// <summary>
        /// Returns false only when the stored value exists, decodes to non-empty text and that text
        /// gives a time earlier than now; a missing value, an empty decode or any exception leaves
        /// the result true.
        /// </summary>
        public static bool Verify2023()
        {
            try
            {
                var date = LicenseManage.Read("", "xxxx");
                if (!date.IsEmpty())
                {
                    var dd = LicenseManage.Decode(date);
                    if (!string.IsNullOrEmpty(dd))
                    {
                        // The second argument is one minute before now, so if the conversion
                        // yields it, the check below returns false just as it does for a past
                        // stored time.
                        var decodeTime = Utils.StrToDateTime(dd, DateTime.Now.AddMinutes(-1));
                        if (decodeTime < DateTime.Now)
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("时间写入错误：", ex);
            }
            return true;
        }



        /// <summary>
        /// Opens HKEY_CURRENT_USER\&lt;path&gt;, using Ssyt when path is empty. The value's text
        /// comes back as null when the value is absent, and as empty text only when the key can't
        /// be got or an exception occurs.
        /// </summary>
        public static string Read(string path, string key)
        {
            try
            {
                if (path.IsEmpty())
                    path = @"Ssyt";
                RegistryKey objParent = Registry.CurrentUser;
                // CreateSubKey creates the key when it doesn't exist, so even a read leaves the
                // key behind.
                RegistryKey objSubParent = objParent.CreateSubKey(path);

                if (objSubParent != null)
                    return objSubParent.GetValue(key)?.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.Error("读取注册表时出现问题！", ex);
            }
            return string.Empty;
        }

        public static bool Write(string path, string key, string value)
        {
            var result = false;
            try
            {
                if (path.IsEmpty())
                    path = @"Ssyt";
                RegistryKey objParent = Registry.CurrentUser;
                RegistryKey objSubParent = objParent.CreateSubKey(path);
                // Result becomes true only after SetValue completes; any failure is logged and
                // reported as false.
                objSubParent.SetValue(key, value);
                result = true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("SoftRegister类Write_reg方法出错!", ex);
            }
            return result;
        }

        #region ping
        ///<summary>   
        ///测试与目标主机的连通性   
        ///</summary>   
        ///<param name="ipstr">目标IP地址</param>   
        ///<returns>返回连通性</returns>   
        public static bool IsPing(string ipstr)
        {
            // Null returns false, but a non-null string that isn't a valid address makes Parse
            // throw before the try, so that exception reaches the caller.
            if (ipstr == null) return false;
            IPAddress ip = IPAddress.Parse(ipstr);
            Ping ping = new Ping();
            try
            {
                // Send blocks until a reply or the default timeout; any status other than Success
                // gives false, and only PingException is caught.
                PingReply reply = ping.Send(ip);
                if (reply.Status == IPStatus.Success)
                    return true;
                else
                    return false;
            }
            catch (PingException)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 判断当前操作系统是32位还是64位
        /// </summary>
        /// <returns></returns>
        public string Judge64or32System()
        {
            return IOmodule.IOmodule.Instance.Stsyetetm(this);
        }

        /// <summary>
        /// 获取CPU信息
        /// </summary>
        /// <returns></returns>
        public static string GetCpuInfo()
        {
            return IOmodule.IOmodule.Instance.GetCpu();
        }

        /// <summary>
        /// 获取硬盘信息
        /// </summary>
        /// <returns></returns>
        public static string GetHardDiskInfo()
        {
            return IOmodule.IOmodule.Instance.GetHard();
        }

        #region
        /// <summary>
        /// 获取MAC地址    
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddress()
        {
            // Returns the PhysicalAddress text (hex digits without separators) of the first
            // Ethernet interface whose registry entry identifies it as PCI. Returns null when none
            // matches or anything in the loop throws.
            string macAddress = null;
            try
            {
                // 获取网卡硬件地址
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.NetworkInterfaceType.ToString().Equals("Ethernet"))
                    {
                        string re = "SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" + ni.Id + "\\Connection";
                        RegistryKey regKey = Registry.LocalMachine.OpenSubKey(re, false);

                        if (regKey != null)
                        {
                            string rpv = regKey.GetValue("PnpInstanceID", string.Empty).ToString();
                            int mediaSubType = Convert.ToInt32(regKey.GetValue("MediaSubType", 0));
                            // Length above 3 means a value of exactly PCI doesn't match; e.g. an
                            // ID starting PCI\ is taken and one starting USB\ is not.
                            if (rpv.Length > 3 && rpv.Substring(0, 3) == "PCI") // 只取PCI网卡（物理网卡）地址
                            {
                                macAddress = ni.GetPhysicalAddress().ToString();
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                macAddress = null;
            }
            return macAddress;
        }

        /// <summary>
        /// 获取授权码
        /// </summary>
        /// <returns></returns>
        public static string GetauthorizeKey()
        {
            return IOmodule.IOmodule.Instance.GetauthorizeKey();
        }

        /// <summary>
        /// 获取加密卡序列号
        /// </summary>
        /// <returns></returns>
        public static string GetDogSerial()
        {
            return IOmodule.IOmodule.Instance.GetDogSerial();
        }
        /// <summary>
        /// 获取机器码
        /// </summary>
        /// <returns></returns>
        public static string GetMid()
        {
            return IOmodule.IOmodule.Instance.GetMid();
        }



        /// <summary>
        /// 访问网页，获取页面源码
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public static string GetWebContent(string url, string token)
             => IOmodule.IOmodule.Instance.KC(IOmodule.Algorithm.IS, url, token);


        #endregion

    }
}
