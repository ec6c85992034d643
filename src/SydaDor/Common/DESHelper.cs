namespace SydaDor.Common
{
    /// <summary>
    /// DES加解密 (LicenseManage.Encode/Decode call it through ReflectiveInvoker); the DES work is Weighing.Encrypt's.
    /// </summary>
    public class DESHelper
    {
        public string Encrypt(string data)
        {
            return new Weighing.Encrypt().doEncrypt(data);
        }

        public string Decrypt(string data)
        {
            return new Weighing.Encrypt().doDecrypt(data);
        }
    }

    /// <summary>
    /// SHA256加密 (LicenseManage.SHA256 calls it through ReflectiveInvoker)
    /// </summary>
    public class SHA256Helper
    {
        public string EncryptString(string source)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
            {
                var bytes = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(source ?? string.Empty));
                var sb = new System.Text.StringBuilder();
                foreach (var b in bytes) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
