using System;
using System.Collections.Generic;

namespace Weighing
{
    /// <summary>
    /// 数据表结构
    /// </summary>
    public class TableStruct : ColumnInfo
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TableStruct()
        {
        }

        /// <summary>
        /// 系统配置
        /// </summary>
        public bool IsConfig { get; set; }

        /// <summary>
        /// 开发商
        /// </summary>
        public string DevCoName { get; set; }

        /// <summary>
        /// 云部署的公司才建
        /// </summary>
        public bool Limited { get; set; }

        /// <summary>
        /// 数据表名称
        /// </summary>
        public new string TableName { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public DateTime VerDate { get; set; }

        /// <summary>
        /// 表的列定义（整表建表时用）
        /// </summary>
        public List<ColumnInfo> columnInfo { get; set; }
    }
}
