using System;
using Weighing.Comm;
using Weighing.Entity;

namespace SydaDor.Scheduler
{
     /// <summary>
     /// 描 述：Sys_TaskEntity实体类
     /// </summary>
     [Table("Sys_Task")]
     [PrimaryKey("F_Id", AutoIncrement = false)]
    public class Sys_TaskEntity : BaseEntity
    {
        #region 属性成员
        
        /// <summary>
        /// F_Id
        /// </summary>
        public string F_Id { get; set; }
        /// <summary>
        /// F_JobName
        /// </summary>
        public string F_JobName { get; set; }
        /// <summary>
        /// F_JobGroup
        /// </summary>
        public string F_JobGroup { get; set; }
        /// <summary>
        /// F_JobType
        /// </summary>
        public string F_JobType { get; set; }
        /// <summary>
        /// F_BeginTime
        /// </summary>
        public DateTime F_BeginTime { get; set; } = DateTime.Now;
        /// <summary>
        /// F_EndTime
        /// </summary>
        public DateTime? F_EndTime { get; set; }
        /// <summary>
        /// F_Cron
        /// </summary>
        public string F_Cron { get; set; }
        /// <summary>
        /// F_RunTimes
        /// </summary>
        public int F_RunTimes { get; set; }
        /// <summary>
        /// F_Interval
        /// </summary>
        public int F_Interval { get; set; }
        /// <summary>
        /// F_TriggerType
        /// </summary>
        public int F_TriggerType { get; set; }
        /// <summary>
        /// F_Assembly
        /// </summary>
        public string F_Assembly { get; set; }
        /// <summary>
        /// F_RequestUrl
        /// </summary>
        public string F_RequestUrl { get; set; }
        /// <summary>
        /// F_RequestParameters
        /// </summary>
        public string F_RequestParameters { get; set; }
        /// <summary>
        /// F_Headers
        /// </summary>
        public string F_Headers { get; set; }
        /// <summary>
        /// F_RequestType
        /// </summary>
        public int F_RequestType { get; set; }
        /// <summary>
        /// F_MailTitle
        /// </summary>
        public string F_MailTitle { get; set; }
        /// <summary>
        /// F_MailContent
        /// </summary>
        public string F_MailContent { get; set; }
        /// <summary>
        /// F_MailTo
        /// </summary>
        public string F_MailTo { get; set; }
        /// <summary>
        /// F_Topic
        /// </summary>
        public string F_Topic { get; set; }
        /// <summary>
        /// F_Payload
        /// </summary>
        public string F_Payload { get; set; }
        /// <summary>
        /// F_Remark
        /// </summary>
        public string F_Remark { get; set; }
        /// <summary>
        /// F_Status
        /// </summary>
        public int? F_Status { get; set; }
        /// <summary>
        /// F_DeleteMark
        /// </summary>
        public int? F_DeleteMark { get; set; }
        /// <summary>
        /// F_SortCode
        /// </summary>
        public int? F_SortCode { get; set; }
        /// <summary>
        /// F_CreateUserId
        /// </summary>
        public string F_CreateUserId { get; set; }
        /// <summary>
        /// F_CreateUserName
        /// </summary>
        public string F_CreateUserName { get; set; }
        /// <summary>
        /// F_CreateDate
        /// </summary>
        public DateTime? F_CreateDate { get; set; }
        /// <summary>
        /// F_ModifyUserId
        /// </summary>
        public string F_ModifyUserId { get; set; }
        /// <summary>
        /// F_ModifyUserName
        /// </summary>
        public string F_ModifyUserName { get; set; }
        /// <summary>
        /// F_ModifyDate
        /// </summary>
        public DateTime? F_ModifyDate { get; set; }

        #endregion

        #region 扩展操作

        /// <summary>
        /// 新增调用
        /// </summary>
        public override void Create()
        {
            // The table's primary key is not auto-increment, so the id must be set here before
            // insert. A new GUID string is assigned every call, so calling Create twice on the
            // same object gives it a different key.
            this.F_Id = Guid.NewGuid().ToString();
			this.F_CreateDate = DateTime.Now;
			// The modify date is copied from the create date rather than read from the clock
			// again, so a new record starts with both stamps exactly equal instead of a few ticks
			// apart.
			this.F_ModifyDate = this.F_CreateDate;
			// A new record always starts with delete mark 0, whatever value the caller set before.
			this.F_DeleteMark = 0;

        }
        /// <summary>
        /// 编辑调用
        /// </summary>
        public override void Modify(object keyValue)
        {
            // keyValue is cast through dynamic, so a key that is not a string fails only at run
            // time with a binder exception, not at compile time. The key always overwrites F_Id,
            // so the row addressed is whatever the caller passes, even if the entity already held
            // another id.
            this.F_Id = (dynamic)keyValue;
			// Only the modify date is refreshed here. The create fields and the modify user fields
			// are left as the caller set them.
			this.F_ModifyDate = DateTime.Now;

        }

        #endregion
    }
}
