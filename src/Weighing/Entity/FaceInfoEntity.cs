using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 人脸信息实体类
    /// </summary>
    [Table("FaceInfo")]
    [PrimaryKey("Id", AutoIncrement = false)]
    public class FaceInfoEntity : BaseEntity
    {
        /// <summary>
        /// 主键id
        /// </summary>
        [ColumnInfo(ColumnName = "Id", IsPk = true, ColumnType = ColumnType.String, Length = 50)]
        public String id { get; set; }

        /// <summary>
        /// 状态, 默认：1 正常  0 删除
        /// </summary>
        [ColumnInfo(ColumnName = "data_status", DefaultValue = 1, ColumnType = ColumnType.Boolean)]
        public Boolean data_status { get; set; }

        /// <summary>
        /// 个人姓名
        /// </summary>
        [ColumnInfo(ColumnName = "person_name", NotNull = true, ColumnType = ColumnType.String, Length = 255)]
        public String person_name { get; set; }

        /// <summary>
        /// 个人身份号(153 类型)
        /// </summary>
        [ColumnInfo(ColumnName = "person_id", ColumnType = ColumnType.String, Length = 255)]
        public String person_id { get; set; }

        /// <summary>
        /// 车牌号(131 类型)
        /// </summary>
        [ColumnInfo(ColumnName = "car_number", ColumnType = ColumnType.String, Length = 255)]
        public String car_number { get; set; }

        /// <summary>
        /// 拓展属性(留做使用)
        /// </summary>
        [ColumnInfo(ColumnName = "remarks", ColumnType = ColumnType.String, Length = 255)]
        public String remarks { get; set; }

        /// <summary>
        /// 存储的人脸文件名称
        /// </summary>
        [ColumnInfo(ColumnName = "face_name", ColumnType = ColumnType.String, Length = 255)]
        public String face_name { get; set; }

        /// <summary>
        /// 人脸图片
        /// </summary>
        [ColumnInfo(ColumnName = "face_data",ColumnType = ColumnType.Blob)]
        public String face_data { get; set; }
        /// <summary>
        /// 人脸特征
        /// </summary>
        [ColumnInfo(ColumnName = "face_feature",ColumnType = ColumnType.Blob)]
        public String face_feature {  get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [ColumnInfo(ColumnName = "created_by",ColumnType = ColumnType.String, Length = 255)]
        public String created_by {  get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [ColumnInfo(ColumnName = "created_time",ColumnType = ColumnType.DateTime)]
        public DateTime created_time { get; set; }

        /// <summary>
        /// 更新人
        /// </summary>
        [ColumnInfo(ColumnName = "updated_by",ColumnType = ColumnType.String, Length = 255)]
        public String updated_by {  get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        [ColumnInfo(ColumnName = "updated_time",ColumnType = ColumnType.DateTime)]
        public DateTime updated_time {  get; set; }
    }
}
