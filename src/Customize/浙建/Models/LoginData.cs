using System.Collections.Generic;

namespace Customize.浙建.Models
{
    /// <summary>
    /// Payload of a successful login, read from LoginResponse.data. Every field except sid is a
    /// string, so flags such as is_admin and status arrive as text and need parsing before use.
    /// </summary>
    public class LoginData
    {

        /// <summary>
        /// User id as text. JobInfo.user_id carries the same kind of value for each project.
        /// </summary>
        private string _user_id;

        /// <summary>
        /// 公司id
        /// </summary>
        private string _comp_id;

        /// <summary>
        /// 公司名称
        /// </summary>
        private string _domain_name;

        /// <summary>
        /// 组织编码
        /// </summary>
        private string _org_no;

        /// <summary>
        /// 部门编码
        /// </summary>
        private string _dept_no;

        /// <summary>
        /// 是否系统最高管理员
        /// </summary>
        private string _is_admin;

        /// <summary>
        /// 账号类型
        /// </summary>
        private string _user_type;

        /// <summary>
        /// 账号编码
        /// </summary>
        private string _user_no;

        /// <summary>
        /// 账号姓名
        /// </summary>
        private string _user_name;

        /// <summary>
        /// 手机号
        /// </summary>
        private string _phone;

        /// <summary>
        /// 邮箱
        /// </summary>
        private string _mail;

        /// <summary>
        /// 头像
        /// </summary>
        private string _avatar;

        /// <summary>
        /// 状态
        /// </summary>
        private string _status;

        /// <summary>
        /// 系统组
        /// </summary>
        private string _system_no;

        /// <summary>
        /// Only numeric field here. It defaults to 0 when the response omits it, so 0 cannot be
        /// told apart from absent.
        /// </summary>
        private int _sid;

        /// <summary>
        /// 权限名
        /// </summary>
        private string[] _privileges;

        /// <summary>
        /// 登录标识符 请保存
        /// </summary>
        private string _access_token;

        /// <summary>
        /// 刷新标识符 请保存
        /// </summary>
        private string _refresh_token;

        /// <summary>
        /// 项目列表
        /// </summary>
        private List<JobInfo> _job_list;

        /// <summary>
        /// Property names mirror the response keys; changing spelling or case breaks binding for
        /// name-based deserializers.
        /// </summary>
        public string user_id { get => _user_id; set => _user_id = value; }

        /// <summary>
        /// 公司id
        /// </summary>
        public string comp_id { get => _comp_id; set => _comp_id = value; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string domain_name { get => _domain_name; set => _domain_name = value; }

        /// <summary>
        /// 组织编码
        /// </summary>
        public string org_no { get => _org_no; set => _org_no = value; }

        /// <summary>
        /// 部门编码
        /// </summary>
        public string dept_no { get => _dept_no; set => _dept_no = value; }

        /// <summary>
        /// 是否系统最高管理员
        /// </summary>
        public string is_admin { get => _is_admin; set => _is_admin = value; }

        /// <summary>
        /// 账号类型
        /// </summary>
        public string user_type { get => _user_type; set => _user_type = value; }

        /// <summary>
        /// 账号编码
        /// </summary>
        public string user_no { get => _user_no; set => _user_no = value; }

        /// <summary>
        /// 账号姓名
        /// </summary>
        public string user_name { get => _user_name; set => _user_name = value; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string phone { get => _phone; set => _phone = value; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string mail { get => _mail; set => _mail = value; }

        /// <summary>
        /// 头像
        /// </summary>
        public string avatar { get => _avatar; set => _avatar = value; }

        /// <summary>
        /// 状态
        /// </summary>
        public string status { get => _status; set => _status = value; }

        /// <summary>
        /// 系统组
        /// </summary>
        public string system_no { get => _system_no; set => _system_no = value; }

        /// <summary>
        /// Value type, so it is never null; a missing key leaves it at 0.
        /// </summary>
        public int sid { get => _sid; set => _sid = value; }

        /// <summary>
        /// 权限名
        /// </summary>
        public string[] privileges { get => _privileges; set => _privileges = value; }

        /// <summary>
        /// 登录标识符 请保存
        /// </summary>
        public string access_token { get => _access_token; set => _access_token = value; }

        /// <summary>
        /// 刷新标识符 请保存
        /// </summary>
        public string refresh_token { get => _refresh_token; set => _refresh_token = value; }

        /// <summary>
        /// 项目列表
        /// </summary>
        public List<JobInfo> job_list { get => _job_list; set => _job_list = value; }
    }
}
