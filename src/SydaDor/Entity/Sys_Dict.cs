/*
 * Maps the Sys_Dict table, whose string key F_Id is supplied by the caller rather than generated
 * by the database.
 */
using FreeSql.DataAnnotations;
using SydaDor.Common;
using System;

namespace SydaDor.Entity
{
    [Table(Name = "Sys_Dict")]
    public class Sys_Dict : BaseEntity
    {
        /// <summary>
        /// IsIdentity false means F_Id must be set before insert, and StringLength limits the
        /// column to 50 characters.
        /// </summary>
        [Column(IsIdentity = false, IsPrimary = true, StringLength = 50)]
        public string F_Id { get; set; }
        public string F_Type { get; set; }
        public string F_Name { get; set; }
        public int F_SortCode { get; set; }
        public int F_DeleteMark { get; set; }
        public DateTime F_CreateDate { get; set; }
    }
}
