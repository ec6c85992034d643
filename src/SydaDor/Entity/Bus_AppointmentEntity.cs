/*
 * Maps one appointment row of the Bus_Appointment table and fills its bookkeeping fields. Create
 * prepares a new record with a fresh GUID key, equal create and modify times, a zero delete mark
 * and status 1. Modify takes an existing key and refreshes only the modify time, leaving creation
 * data, status and user fields as they were.
 */
using SydaDor.Common;
using System;

namespace SydaDor.Entity
{
    /// <summary>
    /// F_Id is a non-identity primary key, so the database does not generate it, and Create
    /// supplies it from code.
    /// </summary>
    [FreeSql.DataAnnotations.Table(Name = "Bus_Appointment")]
    public class Bus_AppointmentEntity : BaseEntity
    {
        #region 实体成员
        /// <summary>
        /// 记录记键
        /// </summary>             
        [FreeSql.DataAnnotations.Column(IsIdentity = false, IsPrimary = true, StringLength = 50)]
        public string F_Id { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>             
        public string F_CustName { get; set; }
        /// <summary>
        /// 油品名称
        /// </summary>             
        public string F_Variety { get; set; }
        /// <summary>
        /// 车牌
        /// </summary>             
        public string F_CarNumber { get; set; }
        /// <summary>
        /// 司机
        /// </summary>             
        public string F_Driver { get; set; }
        /// <summary>
        /// 预约卡
        /// </summary>             
        public string F_CardNo { get; set; }
        /// <summary>
        /// 计划重量
        /// </summary>             
        public decimal F_PreWeight { get; set; }
        /// <summary>
        /// 预约时间
        /// </summary>             
        public DateTime F_AppointmentDate { get; set; }
        /// <summary>
        /// 有效标志
        /// </summary>             
        public int F_DeleteMark { get; set; }
        /// <summary>
        /// 排序码
        /// </summary>             
        public int F_SortCode { get; set; }
        /// <summary>
        /// 预约状态
        /// </summary>             
        public int F_Status { get; set; }
        /// <summary>
        /// 备注
        /// </summary>             
        public string F_Remark { get; set; }
        /// <summary>
        /// 创建人Id
        /// </summary>             
        public string F_CreateUserId { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>             
        public string F_CreateUserName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>             
        public DateTime F_CreateDate { get; set; }
        /// <summary>
        /// 更新人Id
        /// </summary>             
        public string F_ModifyUserId { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>             
        public string F_ModifyUserName { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>             
        public DateTime F_ModifyDate { get; set; }
        #endregion

        #region 扩展操作
        public override void Create()
        {
            // Guid.ToString() gives the hyphenated 36-character form, which fits the 50-character
            // column limit on F_Id.
            this.F_Id = Guid.NewGuid().ToString();
            // DateTime.Now is local time, and the modify date copies this value so that both dates
            // match exactly instead of coming from two separate Now calls.
            this.F_CreateDate = DateTime.Now;
            this.F_ModifyDate = this.F_CreateDate;
            this.F_DeleteMark = 0;
            this.F_Status = 1;
        }

        /// <summary>
        /// Because keyValue is dynamic, its conversion to the string F_Id happens at runtime. A key
        /// of another type, such as an int, fails at the assignment with a runtime binder
        /// exception.
        /// </summary>
        public override void Modify(dynamic keyValue)
        {
            this.F_Id = keyValue;
            this.F_ModifyDate = DateTime.Now;
        }
        #endregion
    }
}
