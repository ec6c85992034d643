/*
 * Classes mirroring two JSON response shapes: a token reply and a device-list reply. Each wraps a
 * code and a message with a payload, whose dataFmt sits beside a results member. For the token
 * reply, results is one object holding access_token and expires_in; for the device list it is an
 * array of ConnectedDeviceInfo. Every member is a plain read/write property over a private field,
 * so a serializer can fill each level by its lowercase key name.
 */
using Newtonsoft.Json;

namespace Weighing
{
    #region 取得 Token
    public class GetTokenResponse
    {
        private string pCode, pMessage;
        public string code { get { return this.pCode; } set { this.pCode = value; } }
        public string message { get { return this.pMessage; } set { this.pMessage = value; } }
        private GetTokenPayload pPayload;
        public GetTokenPayload payload { get { return this.pPayload; } set { this.pPayload = value; } }
    }
    public class GetTokenPayload
    {
        private string pdataFmt;
        public string dataFmt { get { return this.pdataFmt; } set { this.pdataFmt = value; } }
        private GetTokenResults presults;
        public GetTokenResults results { get { return this.presults; } set { this.presults = value; } }
    }
    public class GetTokenResults
    {
        private string paccess_token;
        /// <summary>
        /// Kept as a string like the other values here, so any expiry arithmetic must parse it
        /// first.
        /// </summary>
        private string pexpires_in;
        public string access_token { get { return this.paccess_token; } set { this.paccess_token = value; } }
        public string expires_in { get { return this.pexpires_in; } set { this.pexpires_in = value; } }
    }
    #endregion

    #region 中介服务器获取设备列表
    public class GetDeviceListResponse
    {
        private string pCode, pMessage;
        public string code { get { return this.pCode; } set { this.pCode = value; } }
        public string message { get { return this.pMessage; } set { this.pMessage = value; } }
        private GetDeviceListPayload pPayload;
        public GetDeviceListPayload payload { get { return this.pPayload; } set { this.pPayload = value; } }
    }
    public class GetDeviceListPayload
    {
        private string pdataFmt;
        public string dataFmt { get { return this.pdataFmt; } set { this.pdataFmt = value; } }
        /// <summary>
        /// Stays null, not empty, when a reply carries no results key, so check it before
        /// iterating.
        /// </summary>
        private ConnectedDeviceInfo[] presults;
        public ConnectedDeviceInfo[] results { get { return this.presults; } set { this.presults = value; } }
    }
    #endregion 中介服务器获取设备列表
}
