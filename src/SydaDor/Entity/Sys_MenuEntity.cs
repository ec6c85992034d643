/*
 * Maps the Sys_Menu table and overrides Create and Modify to fill the key, status and audit dates
 * before the row is saved.
 */
using FreeSql.DataAnnotations;
using SydaDor.Common;
using System;

namespace SydaDor.Entity {
    [Table(Name = "Sys_Menu")]
    public class Sys_MenuEntity : BaseEntity {
        /// <summary>
        /// Non-identity key of up to 50 characters; the 36-character GUID string from Create fits
        /// within it.
        /// </summary>
        [Column(IsIdentity = false, IsPrimary = true, StringLength = 50)]
        public string F_Id { get; set; }
        public string F_ParentId { get; set; }
        public string F_SystemId { get; set; }
        public string F_MenuName { get; set; }
        public string F_MenuIcon { get; set; }
        public string F_ClassName { get; set; }

        public int F_DeleteMark { get; set; }
        public int F_SortCode { get; set; }
        public int F_Status { get; set; }
        public string F_Remark { get; set; }

        public string F_CreateUserId { get; set; }
        public string F_CreateUserName { get; set; }
        public DateTime F_CreateDate { get; set; }

        public string F_ModifyUserId { get; set; }
        public string F_ModifyUserName { get; set; }
        public DateTime F_ModifyDate { get; set; }

        /// <summary>
        /// Assigns a new GUID key, gives the create and modify dates the same instant so they
        /// compare equal, and sets F_DeleteMark to 0 and F_Status to 1; the user id and name fields
        /// are left unset.
        /// </summary>
        public override void Create() {
            F_Id = Guid.NewGuid().ToString();
            F_CreateDate = DateTime.Now;
            F_ModifyDate = F_CreateDate;
            F_DeleteMark = 0;
            F_Status = 1;
        }

        /// <summary>
        /// keyValue is dynamic, so its conversion to the string F_Id is checked only at run time;
        /// only F_ModifyDate is restamped, and the create fields are left unchanged.
        /// </summary>
        public override void Modify(dynamic keyValue) {
            F_Id = keyValue;
            F_ModifyDate = DateTime.Now;
        }
    }
}
