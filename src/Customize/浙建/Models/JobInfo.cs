namespace Customize.浙建.Models
{
    /// <summary>
    /// One project entry in LoginData.job_list. Its job_id is the kind of value a record's
    /// project_id holds. All fields are strings and stay null when the response omits them.
    /// </summary>
    public class JobInfo
    {

        /// <summary>
        /// 项目编码
        /// </summary>
        private string _job_id;

        /// <summary>
        /// 项目名称
        /// </summary>
        private string _job_name;

        /// <summary>
        /// 公司id
        /// </summary>
        private string _company_id;

        /// <summary>
        /// 部门编码
        /// </summary>
        private string _dept_no;

        /// <summary>
        /// 部门名称
        /// </summary>
        private string _dept_name;

        /// <summary>
        /// 机构编码
        /// </summary>
        private string _org_no;

        /// <summary>
        /// 机构名称
        /// </summary>
        private string _org_name;

        /// <summary>
        /// 用户id
        /// </summary>
        private string _user_id;

        /// <summary>
        /// 项目编码
        /// </summary>
        public string job_id { get => _job_id; set => _job_id = value; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string job_name { get => _job_name; set => _job_name = value; }

        /// <summary>
        /// 公司id
        /// </summary>
        public string company_id { get => _company_id; set => _company_id = value; }

        /// <summary>
        /// 部门编码
        /// </summary>
        public string dept_no { get => _dept_no; set => _dept_no = value; }

        /// <summary>
        /// 部门名称
        /// </summary>
        public string dept_name { get => _dept_name; set => _dept_name = value; }

        /// <summary>
        /// 机构编码
        /// </summary>
        public string org_no { get => _org_no; set => _org_no = value; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string org_name { get => _org_name; set => _org_name = value; }

        /// <summary>
        /// 用户id
        /// </summary>
        public string user_id { get => _user_id; set => _user_id = value; }
    }
}
