// Stands in for the Aliyun OSS SDK (Aliyun.OSS, not served by any registry): OssClient with put,
// head and presigned-URL calls made over HTTP with OSS's V1 header and URL signatures.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Aliyun.OSS.Common;

namespace Aliyun.OSS.Common
{
    public class OssException : Exception
    {
        public OssException(string message) : base(message)
        {
        }
    }
}

namespace Aliyun.OSS
{
    public enum SignHttpMethod
    {
        Get,
        Put
    }

    public class ObjectMetadata
    {
    }

    public class PutObjectResult
    {
        public string ETag { get; set; }
    }

    public class GeneratePresignedUriRequest
    {
        public GeneratePresignedUriRequest(string bucketName, string key, SignHttpMethod method)
        {
            BucketName = bucketName;
            Key = key;
            Method = method;
        }

        public string BucketName { get; }
        public string Key { get; }
        public SignHttpMethod Method { get; }
        public DateTime Expiration { get; set; } = DateTime.Now.AddMinutes(15);
    }

    public class OssClient
    {
        private const string ContentType = "application/octet-stream";
        private readonly Uri endpoint;
        private readonly string accessKeyId;
        private readonly string accessKeySecret;
        private readonly string securityToken;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken)
        {
            this.endpoint = new Uri(endpoint.Contains("://") ? endpoint : "http://" + endpoint);
            this.accessKeyId = accessKeyId;
            this.accessKeySecret = accessKeySecret;
            this.securityToken = securityToken;
        }

        public PutObjectResult PutObject(string bucketName, string key, string fileToUpload, ObjectMetadata metadata)
        {
            using (var stream = File.OpenRead(fileToUpload))
                return PutObject(bucketName, key, stream, metadata);
        }

        public PutObjectResult PutObject(string bucketName, string key, Stream content, ObjectMetadata metadata)
        {
            HttpWebRequest request = NewRequest("PUT", bucketName, key, ContentType);
            using (Stream body = request.GetRequestStream())
                content.CopyTo(body);
            using (HttpWebResponse response = Send(request))
                return new PutObjectResult { ETag = response.Headers["ETag"] };
        }

        /// <summary>HEAD of the object; throws OssException when it is missing.</summary>
        public ObjectMetadata GetObjectMetadata(string bucketName, string key)
        {
            HttpWebRequest request = NewRequest("HEAD", bucketName, key, string.Empty);
            using (Send(request))
                return new ObjectMetadata();
        }

        public Uri GeneratePresignedUri(GeneratePresignedUriRequest request)
        {
            string expires = ((long)(request.Expiration.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
            string resource = "/" + request.BucketName + "/" + request.Key;
            if (!string.IsNullOrEmpty(securityToken))
                resource += "?security-token=" + securityToken;
            string verb = request.Method == SignHttpMethod.Put ? "PUT" : "GET";
            string signature = Sign(verb + "\n\n\n" + expires + "\n" + resource);

            var url = new StringBuilder(ObjectUrl(request.BucketName, request.Key));
            url.Append("?Expires=").Append(expires)
                .Append("&OSSAccessKeyId=").Append(Uri.EscapeDataString(accessKeyId))
                .Append("&Signature=").Append(Uri.EscapeDataString(signature));
            if (!string.IsNullOrEmpty(securityToken))
                url.Append("&security-token=").Append(Uri.EscapeDataString(securityToken));
            return new Uri(url.ToString());
        }

        private string ObjectUrl(string bucketName, string key)
        {
            var path = new StringBuilder();
            foreach (string part in key.Split('/'))
            {
                if (path.Length > 0)
                    path.Append('/');
                path.Append(Uri.EscapeDataString(part));
            }
            return endpoint.Scheme + "://" + bucketName + "." + endpoint.Authority + "/" + path;
        }

        private HttpWebRequest NewRequest(string verb, string bucketName, string key, string contentType)
        {
            var request = (HttpWebRequest)WebRequest.Create(ObjectUrl(bucketName, key));
            request.Method = verb;
            request.Date = DateTime.UtcNow;
            string date = request.Headers[HttpRequestHeader.Date];
            if (contentType.Length > 0)
                request.ContentType = contentType;
            string ossHeaders = string.Empty;
            if (!string.IsNullOrEmpty(securityToken))
            {
                request.Headers["x-oss-security-token"] = securityToken;
                ossHeaders = "x-oss-security-token:" + securityToken + "\n";
            }
            string toSign = verb + "\n\n" + contentType + "\n" + date + "\n" + ossHeaders + "/" + bucketName + "/" + key;
            request.Headers[HttpRequestHeader.Authorization] = "OSS " + accessKeyId + ":" + Sign(toSign);
            return request;
        }

        private string Sign(string text)
        {
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(accessKeySecret ?? string.Empty)))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        private static HttpWebResponse Send(HttpWebRequest request)
        {
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                using (var response = (HttpWebResponse)ex.Response)
                using (var reader = new StreamReader(response.GetResponseStream() ?? Stream.Null))
                    throw new OssException("OSS answered " + (int)response.StatusCode + ": " + reader.ReadToEnd());
            }
        }
    }
}
