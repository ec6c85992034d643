namespace Customize.浙建.Models
{
    /// <summary>
    /// Metadata returned for an uploaded file in UploadFileResponse.data. Most numbers such as
    /// img_w, img_h and is_delete arrive as strings, while file_size is a double.
    /// </summary>
    public class UploadFileData
    {

        /// <summary>
        /// Identifier of the stored file; no documented format.
        /// </summary>
        private string _file_id;

        /// <summary>
        /// 系统编码
        /// </summary>
        private string _system_no;

        /// <summary>
        /// 文件媒体类型
        /// </summary>
        private string _content_type;

        /// <summary>
        /// 文件后缀名
        /// </summary>
        private string _file_ext;

        /// <summary>
        /// 字节尺寸
        /// </summary>
        private double _file_size;

        /// <summary>
        /// 文件上传者
        /// </summary>
        private string _uploader;

        /// <summary>
        /// 上传者类型  ADM管理控制中心  MOB移动APP  WEB网页端
        /// </summary>
        private string _uploader_type;

        /// <summary>
        /// 上传时间
        /// </summary>
        private string _upload_date;

        /// <summary>
        /// File name as returned, kept separate from file_path and file_ext.
        /// </summary>
        private string _file_name;

        /// <summary>
        /// 存储媒介类型
        /// </summary>
        private string _store_type;

        /// <summary>
        /// 相对路径
        /// </summary>
        private string _file_path;

        /// <summary>
        /// 宽度像素
        /// </summary>
        private string _img_w;

        /// <summary>
        /// 高度像素
        /// </summary>
        private string _img_h;

        /// <summary>
        /// No remarks given; kept as raw text from the response.
        /// </summary>
        private string _module;

        /// <summary>
        /// 是否已删除
        /// </summary>
        private string _is_delete;

        /// <summary>
        /// 关联内容的唯一ID
        /// </summary>
        private string _rela_id;

        /// <summary>
        /// Extra response keys with no remarks, stored as received.
        /// </summary>
        private string _content_type_name;

        private string _create_name;

        /// <summary>
        /// Keys again mirror the response, so the names must stay in lower snake case.
        /// </summary>
        public string file_id { get => _file_id; set => _file_id = value; }

        /// <summary>
        /// 系统编码
        /// </summary>
        public string system_no { get => _system_no; set => _system_no = value; }

        /// <summary>
        /// 文件媒体类型
        /// </summary>
        public string content_type { get => _content_type; set => _content_type = value; }

        /// <summary>
        /// 文件后缀名
        /// </summary>
        public string file_ext { get => _file_ext; set => _file_ext = value; }

        /// <summary>
        /// 字节尺寸
        /// </summary>
        public double file_size { get => _file_size; set => _file_size = value; }

        /// <summary>
        /// 文件上传者
        /// </summary>
        public string uploader { get => _uploader; set => _uploader = value; }

        /// <summary>
        /// 上传者类型  ADM管理控制中心  MOB移动APP  WEB网页端
        /// </summary>
        public string uploader_type { get => _uploader_type; set => _uploader_type = value; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public string upload_date { get => _upload_date; set => _upload_date = value; }

        public string file_name { get => _file_name; set => _file_name = value; }

        /// <summary>
        /// 存储媒介类型
        /// </summary>
        public string store_type { get => _store_type; set => _store_type = value; }

        /// <summary>
        /// 相对路径
        /// </summary>
        public string file_path { get => _file_path; set => _file_path = value; }

        /// <summary>
        /// 宽度像素
        /// </summary>
        public string img_w { get => _img_w; set => _img_w = value; }

        /// <summary>
        /// 高度像素
        /// </summary>
        public string img_h { get => _img_h; set => _img_h = value; }

        public string module { get => _module; set => _module = value; }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public string is_delete { get => _is_delete; set => _is_delete = value; }

        /// <summary>
        /// 关联内容的唯一ID
        /// </summary>
        public string rela_id { get => _rela_id; set => _rela_id = value; }

        public string content_type_name { get => _content_type_name; set => _content_type_name = value; }

        public string create_name { get => _create_name; set => _create_name = value; }
    }
}
