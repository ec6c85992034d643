/*
 * Defines plain response holders and a set of MIME type constants for HTTP exchanges. MesResponse
 * wraps a MesResponseData payload together with a message and an integer code, while
 * SignOffResponse carries a string code, a message and a nullable boolean result. Each holder has
 * only a public parameterless constructor and properties that read and write private fields with
 * no checks, so every value keeps its type default until it is set. HttpContentType holds
 * content-type strings as compile-time constants that callers can use wherever a content type is
 * needed.
 */
using System;
using Customize.albevex;
using System.CodeDom.Compiler;
using System.Security;
using System.Security.Cryptography;


namespace Customize
{
    /// <summary>
    /// Envelope whose code is an int, unlike SignOffResponse where code is a string, so code checks
    /// must use the matching type for each response.
    /// </summary>
    public class MesResponse
    {
        /// <summary>
        /// Stays null until assigned, so readers of data must handle a response that carries no
        /// payload.
        /// </summary>
        MesResponseData data_field;

        string message_field;

        /// <summary>
        /// Defaults to 0 when never set, which cannot be told apart from a code explicitly set to
        /// 0.
        /// </summary>
        int code_field;

    public MesResponse() { }
     
        public MesResponseData data { get => data_field; set => data_field = value; }
        
        public string message { get => message_field; set => message_field = value; }
        
        public int code { get => code_field; set => code_field = value; }


    }
    /// <summary>
    /// Payload made of four independent strings, each null until set; resFlag is text rather than a
    /// boolean, so any flag test is a string comparison.
    /// </summary>
    public class MesResponseData
        {
            string tableURL_field;

            string resFlag_field;

            string tableNO_field;

            string errorMsg_field;
      public MesResponseData() { }
            public string tableURL
            {
                get
                {
                    return this.tableURL_field;
                }
                set
                {
                    this.tableURL_field = value;
                }
            }

            public string resFlag
            {
                get
                {
                    return this.resFlag_field;
                }
                set
                {
                    this.resFlag_field = value;
                }
            }

            public string tableNO
            {
                get
                {
                    return this.tableNO_field;
                }
                set
                {
                    this.tableNO_field = value;
                }
            }
            public string errorMsg
            {
                get
                {
                    return this.errorMsg_field;
                }
                set
                {
                    this.errorMsg_field = value;
                }
            }
    }
    

    /// <summary>
    /// Result holder whose code is text rather than a number, so comparisons against it are string
    /// comparisons.
    /// </summary>
    public class SignOffResponse
    {
        string code_field;

        string msg_field;

        /// <summary>
        /// Nullable, so an unset result reads as null rather than false; check HasValue before
        /// reading Value, which throws InvalidOperationException when no value is present.
        /// </summary>
        System.Nullable<bool> data_field;

    public SignOffResponse() { }
      
      public string code
        {
            get
            {
                return this.code_field;
            }
            set
            {
                this.code_field = value;
            }
        }

        
        public string msg
        {
            get
            {
                return this.msg_field;
            }
            set
            {
                this.msg_field = value;
            }
        }

        
        public System.Nullable<bool> data
        {
            get
            {
                return this.data_field;
            }
            set
            {
                this.data_field = value;
            }
        }
    }
}
namespace Customize
{
    /// <summary>
    /// HTTP协议支持的格式类型
    /// </summary>
    public static class HttpContentType
    {
        /// <summary>
        /// 文本格式：text/html
        /// </summary>
        public const string text_html = "text/html";
        /// <summary>
        /// 文本格式：text/plain
        /// </summary>
        public const string text_plain = "text/plain";
        /// <summary>
        /// 文本格式：text/xml
        /// </summary>
        public const string text_xml = "text/xml";
        /// <summary>
        /// 图片格式：image/jpeg
        /// </summary>
        public const string image_jpeg = "image/jpeg";
        /// <summary>
        /// 图片格式：image/png
        /// </summary>
        public const string image_png = "image/png";
        /// <summary>
        /// 视频格式：video/mpeg4
        /// </summary>
        public const string video_mpeg4 = "video/mpeg4";
        /// <summary>
        /// 以application/xhtml+xml为主体
        /// </summary>
        public const string app_xhtml_xml = "application/xhtml+xml";
        /// <summary>
        /// 以application/xml为主体
        /// </summary>
        public const string app_xml = "application/xml";
        /// <summary>
        /// application/json
        /// </summary>
        public const string app_json = "application/json";
        /// <summary>
        /// 以application/pdf
        /// </summary>
        public const string app_pdf = "application/pdf";
        /// <summary>
        /// 以application/octet-stream为主体
        /// </summary>
        public const string app_octet_stream = "application/octet-stream";
        /// <summary>
        /// 以application/x-www-form-urlencoded为主体
        /// </summary>
        public const string app_x_www_form_urlencode = "application/x-www-form-urlencoded";
        /// <summary>
        /// 上传文件：multipart/form-data
        /// </summary>
        public const string multipart_form_data = "multipart/form-data";
    }
}
