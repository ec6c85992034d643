/*
 * Wraps an Aliyun OSS client bound to one fixed endpoint and bucket, created from an access key
 * pair and a security token. The two Upload overloads store a local file or an in-memory byte
 * array under a key, and BuildUrl hands out a signed download link. Every method logs failures
 * instead of throwing.
 */
using System;
using System.IO;
using Aliyun.OSS;
using Aliyun.OSS.Common;

namespace Weighing.BLL
{
    public class OssHelper
    {
        private OssClient _client;
        private string EndPoint = "https://oss-cn-fenlaviag.aliyuncs.com";
        private string BucketName = "stldweighing";
        public OssHelper(string keyId, string keySecret, string keyToken)
        {
            _client = new OssClient(EndPoint, keyId, keySecret, keyToken);
        }

        public void Upload(string ossPath, string filePath)
        {
            try
            {
                // Backslashes become forward slashes, so a Windows-style path such as
                // img\lane1\a.jpg is stored under the key img/lane1/a.jpg.
                ossPath = ossPath.Replace('\\', '/').Replace("\\", "/");
                var metadata = new ObjectMetadata();
                var result = _client.PutObject(BucketName, ossPath, filePath, metadata);
                if (result != null)
                    LogHelper.Trace("oss 上传文件：" + filePath + "到 " + ossPath + " 成功。返回值：" + Json.ToJson(result));
            }
            catch (OssException ex)
            {
                // OssException is caught ahead of the general case so that service errors get
                // their own log text.
                LogHelper.Error("上传图片失败：failed with error info: {0}", ex.Message);
            }
            catch (Exception ex)
            {
                LogHelper.Error("上传图片失败：{0}", ex.Message);
            }
        }
        /// <summary>
        /// In this overload filePath only labels the log message; the bytes are uploaded from a
        /// MemoryStream that is disposed after the put.
        /// </summary>
        public void Upload(string ossPath, string filePath, byte[] file)
        {
            try
            {
                ossPath = ossPath.Replace('\\', '/').Replace("\\", "/");
                var metadata = new ObjectMetadata();
                using (var stream = new MemoryStream(file))
                {
                    var result = _client.PutObject(BucketName, ossPath, stream, metadata);
                    if (result != null)
                        LogHelper.Trace("oss 上传文件：" + filePath + "到 " + ossPath + " 成功。返回值：" + Json.ToJson(result));
                }
            }
            catch (OssException ex)
            {
                LogHelper.Error("上传图片失败：failed with error info: {0}", ex.Message);
            }
            catch (Exception ex)
            {
                LogHelper.Error("上传图片失败：{0}", ex.Message);
            }
        }
        /// <summary>
        /// objectName is used as given, without the slash conversion that Upload applies, so pass
        /// the stored key.
        /// </summary>
        public string BuildUrl(string objectName)
        {
            string url = string.Empty;
            try
            {
                var metadata = _client.GetObjectMetadata(BucketName, objectName);
                // The signed GET link expires seven days after it is generated; any failure leaves
                // the result as an empty string.
                GeneratePresignedUriRequest req = new GeneratePresignedUriRequest(BucketName, objectName, SignHttpMethod.Get)
                {
                    Expiration = DateTime.Now.AddDays(7),
                };

                var signedUrl = _client.GeneratePresignedUri(req);
                url = signedUrl.OriginalString;
            }
            catch (Exception ex)
            {
                LogHelper.Error("生成Url失败：{0}", ex);
            }
            return url;
        }
    }
}
