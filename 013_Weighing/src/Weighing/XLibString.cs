namespace Weighing
{
    /// <summary>
    /// The shared texts that FaceRecognition_ZK uses (the HTTP pieces of its receive server and
    /// middleware address, the commands it looks for in a request body, the log folder and
    /// encoding names). Their texts are hidden strings of the original code (they read as empty).
    /// </summary>
    public static class XLibString
    {
        public static readonly string AppNamespace_Weighing = Weighing.Comm.Extensions.JoinStr();
        public static readonly string AppRoot = Weighing.Comm.Extensions.JoinStr();
        public static readonly string POS_EncodeTypeUTF8 = Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_BodyBegin = Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_checkpicture = Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_dataupload = Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_getheart = Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_getheart_suffix = Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_getuser = Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Body_cmd_visitlog = Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_HeaderContentType_text = Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Prefix = Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_StringFormat_address_port = Weighing.Comm.Extensions.JoinStr();
        public static readonly string http_Suffix = Weighing.Comm.Extensions.JoinStr();
    }
}
