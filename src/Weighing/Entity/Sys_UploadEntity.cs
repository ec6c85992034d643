/*
 * Maps one Sys_Upload row recording an uploaded file: a GUID string key, type, serial number,
 * local path, picture type, download address and two timestamps. Create stamps a new key and
 * dates; Modify keeps the key the caller gives and refreshes only the update date.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// AutoIncrement is off because the key is a GUID string made in Create, not a database
    /// counter.
    /// </summary>
    [TableAttribute("Sys_Upload")]//表名称
    [PrimaryKeyAttribute("F_Id", AutoIncrement = false)]//是否是自增主键
    public class Sys_UploadEntity : BaseEntity
    {
        #region 实体成员
        /// <summary>
        /// F_Id
        /// </summary>
        [ColumnAttribute("F_Id")]
        public string F_Id { get; set; }
        /// <summary>
        /// F_Type
        /// </summary>
        [ColumnAttribute("F_Type")]
        public string F_Type { get; set; }
        /// <summary>
        /// F_SerialNumber
        /// </summary>
        [ColumnAttribute("F_SerialNumber")]
        public string F_SerialNumber { get; set; }
        /// <summary>
        /// F_FilePath
        /// </summary>
        [ColumnAttribute("F_FilePath")]
        public string F_FilePath { get; set; }
        /// <summary>
        /// F_PicType
        /// </summary>
        [ColumnAttribute("F_PicType")]
        public string F_PicType { get; set; }
        /// <summary>
        /// F_DownloadUrl
        /// </summary>
        [ColumnAttribute("F_DownloadUrl")]
        public string F_DownloadUrl { get; set; }
        /// <summary>
        /// F_UploadDate
        /// </summary>
        [ColumnAttribute("F_UploadDate")]
        public DateTime F_UploadDate { get; set; }
        /// <summary>
        /// F_UpdateDate
        /// </summary>
        [ColumnAttribute("F_UpdateDate")]
        public DateTime F_UpdateDate { get; set; }
        #endregion
        /// <summary>
        /// 创建
        /// </summary>
        public override void Create()
        {
            // Create must run before an insert, since it is the only place a new key is produced;
            // each call makes a fresh GUID, so calling it twice changes the key.
            this.F_Id = Guid.NewGuid().ToString();
            this.F_UploadDate = DateTime.Now;
            // Copying the one captured value keeps both dates identical, where two separate
            // DateTime.Now reads could differ.
            this.F_UpdateDate = F_UploadDate;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="keyValue"></param>
        public override void Modify(object keyValue)
        {
            this.F_Id = (dynamic)keyValue;
            // F_UploadDate is left alone, so it keeps the first-upload time while F_UpdateDate
            // moves forward on each edit.
            this.F_UpdateDate = DateTime.Now;
        }
    }
}
