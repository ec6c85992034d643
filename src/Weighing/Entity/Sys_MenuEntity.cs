using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 菜单表
    /// </summary>
    [TableAttribute("Sys_Menu")]
    [PrimaryKeyAttribute("F_Id", AutoIncrement = false)]
    public class Sys_MenuEntity: BaseEntity
    {
        #region 实体成员
        /// <summary>
        /// F_Id
        /// </summary>
        public string F_Id { get; set; }
        /// <summary>
        /// F_ParentId
        /// </summary>
        public string F_ParentId { get; set; } = "-1";
        /// <summary>
        /// F_SystemId
        /// </summary>
        public string F_SystemId { get; set; } = "-1";
        /// <summary>
        /// F_MenuType
        /// </summary>
        public string F_MenuType { get; set; } = "1";
        /// <summary>
        /// F_MenuCode
        /// </summary>
        public string F_MenuCode { get; set; }
        /// <summary>
        /// F_MenuName
        /// </summary>
        public string F_MenuName { get; set; }
        /// <summary>
        /// F_MenuIcon
        /// </summary>
        public string F_MenuIcon { get; set; }
        /// <summary>
        /// F_ClassName
        /// </summary>
        public string F_ClassName { get; set; }
        /// <summary>
        /// F_DeleteMark
        /// </summary>
        public int F_DeleteMark { get; set; }
        /// <summary>
        /// F_SortCode
        /// </summary>
        public int F_SortCode { get; set; }
        /// <summary>
        /// F_Status
        /// </summary>
        public int F_Status { get; set; }
        /// <summary>
        /// F_Remark
        /// </summary>
        public string F_Remark { get; set; }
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
        public DateTime F_CreateDate { get; set; }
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
        public DateTime F_ModifyDate { get; set; }
        #endregion
        /// <summary>
        /// 创建
        /// </summary>
        public override void Create()
        {
            // The primary key is not auto-incremented, so a new GUID string is produced for each
            // menu row here.
            this.F_Id = Guid.NewGuid().ToString();
            // DateTime.Now records local time, not UTC.
            this.F_CreateDate = DateTime.Now;
            // The modify date is set equal to the create date, so a new row starts out as never
            // modified.
            this.F_ModifyDate = F_CreateDate;
            // A new menu row starts as not deleted (0) and with status 1; these two values are set
            // here, not taken from the database.
            F_DeleteMark = 0;
            F_Status = 1;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="keyValue"></param>
        public override void Modify(object keyValue)
        {
            // The dynamic conversion assigns the key to F_Id and throws at run time if the key is
            // not a string.
            this.F_Id = (dynamic)keyValue;
            // Only F_ModifyDate is changed here; the modifier id and name fields are left for the
            // caller to set.
            this.F_ModifyDate = DateTime.Now;
        }
    }
}
