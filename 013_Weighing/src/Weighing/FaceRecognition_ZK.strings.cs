namespace Weighing
{
    /// <summary>
    /// The request texts of the face terminal middleware (X60x10): API paths, methods, content
    /// types and the JSON pieces FaceRecognition_ZK builds its requests from. Their texts are
    /// hidden strings of the original code (they read as empty).
    /// </summary>
    public partial class FaceRecognition_ZK
    {
        private static readonly string ResponseCode_OK = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_ContentType = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_ContentType_POST = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_Method = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_Method_POST = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_token = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_API_token_client_secret = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_AddDevice = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_Action = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_GetDeviceListAction = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_PayloadParams_Suffix = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_PayloadParams_results_Suffix = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_ReuploadAction_Setting = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_ReuploadAction_Setting_Suffix = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_ReuploadAction_Suffix = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_SN = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_SNs = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_SearchAction = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_SetAction_Suffix = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_SetAction_URL = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_Suffix = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_Token = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Body_URL = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_DeleteDevice = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_GetDeviceList = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_ReUpload = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_RebootDevice = Weighing.Comm.Extensions.JoinStr();
        private static readonly string X60x10_POST_Request_Search = Weighing.Comm.Extensions.JoinStr();
    }
}
