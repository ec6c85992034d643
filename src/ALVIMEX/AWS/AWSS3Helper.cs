/*
 * Wraps an Amazon S3 client so the program can upload objects and get back time-limited download
 * links. The constructor builds one client from an S3Option and keeps it for every later call.
 * Each public UploadObjectAndGetURL overload uploads either a byte array or a file on disk through
 * a private UploadObject. Only when that put returns HTTP 200 does it ask GetPreUrl for a
 * presigned HTTPS GET URL; otherwise it returns null.
 */
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using Weighing;
using System;
using System.IO;

namespace Alvimex.AWS
{
    public class AWSS3Helper
    {
        /// <summary>
        /// Client built once in the constructor; it stays null if CreateS3 caught an exception.
        /// </summary>
        private readonly IAmazonS3 s3;

        /// <summary>
        /// 注入S3選項
        /// </summary>
        /// <param name="option"></param>
        public AWSS3Helper(S3Option option)
        {
            s3 = CreateS3(option);
        }

        /// <summary>
        /// 上传图片到S3并获取访问URL。
        /// </summary>
        /// <param name="buffer">文件内容</param>
        /// <param name="objectKey">服务器存放的键名，不要存在就添加，如：no123/pic1.jpg。</param>
        /// <param name="bucketName">桶的名字，生产环境不要使用中划线等特殊字符。</param>
        /// <param name="expiredDays"></param>
        /// <returns></returns>
        public string UploadObjectAndGetURL(byte[] buffer, string objectKey, string bucketName, int expiredDays)
        {
            string result_url =null;

            // A null buffer short-circuits before any upload, so the method returns null without
            // calling S3.
            if (buffer!=null && UploadObject(buffer, objectKey, bucketName))
            {
                result_url = GetPreUrl(bucketName, objectKey, expiredDays);
            }

            return result_url;
        }

        /// <summary>
        /// 上传图片并获取URL
        /// </summary>
        /// <param name="path"></param>
        /// <param name="objectKey"></param>
        /// <param name="bucketName"></param>
        /// <param name="expiredDays"></param>
        /// <returns></returns>
        public string UploadObjectAndGetURL(string path,string objectKey, string bucketName, int expiredDays)
        {
            string result_url = null;

            // The result stays null unless the file upload reports HTTP 200.
            if (UploadObject(path, objectKey, bucketName))
            {
                result_url = GetPreUrl(bucketName, objectKey, expiredDays);
            }

            return result_url;
        }

        /// <summary>
        /// 上传到S3 Bucket。
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="objectKey"></param>
        /// <param name="bucketName"></param>
        /// <returns></returns>
        private bool UploadObject(byte[] bytes, string objectKey, string bucketName)
        {
            bool res = false;

            if (bytes != null)
            {
                // The stream is disposed at the end of this block, so the request must be sent
                // inside it; moving the call out would hand the SDK a closed stream.
                using (MemoryStream sm = new MemoryStream(bytes))
                {
                    PutObjectRequest request = new PutObjectRequest()
                    {
                        BucketName = bucketName,
                        Key = objectKey,
                        InputStream = sm
                    };

                    // A null response or any status other than 200 leaves the result false;
                    // exceptions from the SDK are not caught here and reach the caller.
                    if (s3.PutObject(request)?.HttpStatusCode == System.Net.HttpStatusCode.OK)
                    {
                        res = true;
                    }
                }
            }

            return res;
        }


        /// <summary>
        /// 上传对象。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="objectKey"></param>
        /// <param name="bucketName"></param>
        private bool UploadObject(string path,string objectKey,string bucketName)
        {
            bool res = false;

            // FilePath makes the SDK read the file from disk itself, so no stream is opened here.
            PutObjectRequest request = new PutObjectRequest()
            {
                BucketName = bucketName,
                Key = objectKey,
                FilePath = path
            };

            if (s3.PutObject(request)?.HttpStatusCode == System.Net.HttpStatusCode.OK)
            {
                res = true;
            }

            return res;
        }

        /// <summary>
        /// 得到已经上传了的文件资源链接
        /// </summary>
        /// <param name="bucketName"></param>
        /// <param name="objectKey"></param>
        /// <param name="expiredDays"></param>
        /// <returns></returns>
        private string GetPreUrl(string bucketName, string objectKey, int expiredDays)
        {
            string url = null;
            // Expires is local time plus the given days, so expiredDays = 7 yields a link valid
            // for a week from now; the URL is forced to HTTPS and allows only GET.
            GetPreSignedUrlRequest request = new GetPreSignedUrlRequest()
            {
                BucketName = bucketName,
                Key = objectKey,
                Expires = DateTime.Now.AddDays(expiredDays),
                Protocol = Protocol.HTTPS,
                Verb = HttpVerb.GET
            };

            url = s3.GetPreSignedURL(request);
            // Every generated URL is also written to the console.
            Console.WriteLine("S3地址：" + url);

            return url;
        }

        /// <summary>
        /// 创建S3代理对象。
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        private IAmazonS3 CreateS3(S3Option option)
        {
            IAmazonS3 amazonS3 = null;
            // If building the config or the client throws, the error is logged and null is
            // returned rather than rethrown.
            try
            {
                AmazonS3Config amazonS3Config = new AmazonS3Config()
                {
                    ServiceURL = option.ServiceURL,

                    ForcePathStyle = option.ForcePathStyle, // 使用路徑模式。
                    SignatureVersion = option.SignatureVersion
                };

                amazonS3 = new AmazonS3Client(option.AccessKey, option.SecretKey, amazonS3Config);
            }
            catch (Exception ex)
            {
                LogHelper.Error($"创建S3代理对象出现异常：" + ex);
            }
            return amazonS3;
        }

    }
}
