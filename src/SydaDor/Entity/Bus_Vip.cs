using FreeSql.DataAnnotations;
using SydaDor.Common;
using System;
using System.Collections.Generic;

namespace SydaDor.Entity
{
    /// <summary>
    /// Maps to the Bus_Vip table; the string primary key has to be supplied by the caller, as no
    /// identity is generated.
    /// </summary>
    [FreeSql.DataAnnotations.Table(Name = "Bus_Vip")]
    public class Bus_Vip : BaseEntity
    {
        /// <summary>
        /// 主键
        /// </summary>
        [FreeSql.DataAnnotations.Column(IsIdentity = false, IsPrimary = true, StringLength = 50)]
        public string F_Id { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string F_Name { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string F_Tel { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string F_Address { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string F_Remark { get; set; }

        /// <summary>
        /// 优惠折扣
        /// </summary>
        public decimal F_Discount { get; set; }

        /// <summary>
        /// 车牌
        /// </summary>
        public string F_CarNumber { get; set; }

        /// <summary>
        /// 人脸
        /// </summary>
        [Column(IsIgnore = true)]
        public IntPtr F_Face { get; set; }

        /// <summary>
        /// 车牌号列表
        /// </summary>
        [Column(IsIgnore = true)]
        public List<string> CarNumberList { get; set; }
    }
}
