// Stand-in for the helper side of the vendor library IOmodule: the dispatcher KC (hash, text
// encoding, DES, web request) and the machine queries that LicenseManage calls. The licence
// queries (authorisation key, dongle serial, machine id) find nothing here.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace IOmodule
{
    public enum Algorithm { IM, IQ, IR, IS, IV, IW }

    public partial class IOmodule
    {
        public static IOmodule Instance { get; } = new IOmodule();

        /// <summary>IM SHA-256 hex, IQ/IR Base64 encode/decode, IV/IW DES encrypt/decrypt with the key, IS a GET of the URL with the token.</summary>
        public string KC(Algorithm algorithm, string key, string data)
        {
            switch (algorithm)
            {
                case Algorithm.IM:
                    using (var sha = SHA256.Create())
                        return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(data))).Replace("-", "").ToLower();
                case Algorithm.IQ:
                    return Convert.ToBase64String(Encoding.UTF8.GetBytes(data));
                case Algorithm.IR:
                    return Encoding.UTF8.GetString(Convert.FromBase64String(data));
                case Algorithm.IV:
                case Algorithm.IW:
                    using (var des = DES.Create())
                    {
                        des.Key = des.IV = Encoding.UTF8.GetBytes((key ?? "").PadRight(8, '0').Substring(0, 8));
                        if (algorithm == Algorithm.IV)
                        {
                            byte[] plain = Encoding.UTF8.GetBytes(data);
                            return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
                        }
                        byte[] cipher = Convert.FromBase64String(data);
                        return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
                    }
                default:
                    var request = (HttpWebRequest)WebRequest.Create(key);
                    request.Headers["token"] = data;
                    using (var response = request.GetResponse())
                    using (var reader = new StreamReader(response.GetResponseStream()))
                        return reader.ReadToEnd();
            }
        }

        public string Stsyetetm(object caller) { return Environment.Is64BitOperatingSystem ? "64" : "32"; }

        public string GetCpu() { return Environment.ProcessorCount + "x" + Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER"); }

        public string GetHard() { return Environment.MachineName; }

        public string GetauthorizeKey() { return ""; }

        public string GetDogSerial() { return ""; }

        public string GetMid() { return ""; }
    }
}
