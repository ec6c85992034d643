/*
 * Maps rows of the order_Info table for FreeSql, holding only a database-generated integer id and
 * a business_no string.
 */
using System.ComponentModel.DataAnnotations;
using SydaDor.Common;
using FreeSql.DataAnnotations;

namespace SydaDor.Entity
{
    /// <summary>
    /// DisableSyncStructure stops FreeSql from creating or altering this table automatically, so
    /// the table must already exist with matching columns.
    /// </summary>
    [Table(Name = "order_Info", DisableSyncStructure = true)]
    public class order_InfoEntity : BaseEntity
    {
        #region 实体成员
        /// <summary>
        /// id
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true)]
        public int id { get; set; }

        /// <summary>
        /// business_no
        /// </summary>
        public string business_no { get; set; }
        #endregion
    }
}
