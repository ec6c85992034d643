using System;
using System.Collections.Generic;

namespace Customize.VelbeTra
{
    /// <summary>
    /// Transfer shape for a booking record, with nested visitors and extension data.
    /// </summary>
    public class AppointmentRecord
    {
        /// <summary>
        /// The visitor list and extensions are created here, so a newly built record never holds
        /// null for them.
        /// </summary>
        public AppointmentRecord()
        {
            visitorList = new List<VisitorModel>();
            extensions = new ExtensionModel();
        }
        /// <summary>
        /// 校园ID
        /// </summary>
        public string campusId { get; set; }
        /// <summary>
        /// 校园名称
        /// </summary>
        public string campusName { get; set; }
        /// <summary>
        /// 入校部门ID
        /// </summary>
        public string deptId { get; set; }
        /// <summary>
        /// 入校部门名称
        /// </summary>
        public string deptName { get; set; }
        /// <summary>
        /// 访客类型ID
        /// </summary>
        public string visitorTypeId { get; set; }
        /// <summary>
        /// 访客类型名称
        /// </summary>
        public string visitorTypeName { get; set; }
        /// <summary>
        /// 预约记录ID
        /// </summary>
        public string appointRecordId { get; set; }
        /// <summary>
        /// 预约单号
        /// </summary>
        public string orderId { get; set; }
        /// <summary>
        /// 来访缘由
        /// </summary>
        public string visitPurpose { get; set; }
        /// <summary>
        /// 来访缘由名称
        /// </summary>
        public string visitPurposeName { get; set; }
        /// <summary>
        /// 预约结束时间
        /// </summary>
        public DateTime visitEndTime { get; set; }
        /// <summary>
        /// 入校事由
        /// </summary>
        public string receptionistId { get; set; }
        /// <summary>
        /// 入校事由名称
        /// </summary>
        public string receptionistName { get; set; }
        /// <summary>
        /// 指定资源
        /// </summary>
        public string designatedResources { get; set; }
        /// <summary>
        /// 预约开始时间
        /// </summary>
        public DateTime visitStartTime { get; set; }
        /// <summary>
        /// 授权权限组名
        /// </summary>
        public string privilegeGroupNames { get; set; }
        /// <summary>
        /// 访客列表
        /// </summary>
        public List<VisitorModel> visitorList { get; set; }
        /// <summary>
        /// 扩展字段
        /// </summary>
        public ExtensionModel extensions { get; set; }
        /// <summary>
        /// No description is given for this field. It is kept as a string as received.
        /// </summary>
        public string oneOrPeople { get; set; }
    }
}
