namespace Weighing
{
    /// <summary>
    /// The texts of the face terminal's middleware protocol (X60x10) that FaceRecognition_ZK sends
    /// and compares: hidden strings of the original code, taken through the hidden-string stand-in.
    /// </summary>
    public partial class FaceRecognition_ZK
    {
        private static readonly string X60x10_API = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_ContentType = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_ContentType_POST = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_Method = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_Method_POST = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_token = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_token_client_secret = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_AddDevice = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_Action = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_GetDeviceListAction = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_PayloadParams_Suffix = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_PayloadParams_results_Suffix = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_ReuploadAction_Setting = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_ReuploadAction_Setting_Suffix = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_ReuploadAction_Suffix = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_SN = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_SNs = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_SearchAction = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_SetAction_Suffix = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_SetAction_URL = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_Suffix = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_Token = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_URL = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_DeleteDevice = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_GetDeviceList = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_ReUpload = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_RebootDevice = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Search = global::Weighing.Comm.Extensions.JoinStr();
        private static readonly string ResponseCode_OK = global::Weighing.Comm.Extensions.JoinStr();

    }

    /// <summary>
    /// The program's shared texts (paths, HTTP framing, message commands) that FaceRecognition_ZK
    /// uses: hidden strings of the original code, taken through the hidden-string stand-in.
    /// </summary>
    public static class XLibString
    {
        public static readonly string AppNamespace_Weighing = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string AppRoot = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string POS_EncodeTypeUTF8 = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_BodyBegin = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_checkpicture = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_dataupload = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_getheart = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_getheart_suffix = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_getuser = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_visitlog = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_HeaderContentType_text = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Prefix = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_StringFormat_address_port = global::Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Suffix = global::Weighing.Comm.Extensions.JoinStr();
    }
}
