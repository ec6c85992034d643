using System;
using System.Drawing;

namespace Weighing.Entity
{
    /// <summary>
    /// 列信息
    /// </summary>
    public class ColumnModel
    {
        /// <summary>
        /// 字段
        /// </summary>
        public string Column { get; set; }

        /// <summary>
        /// Excel的列的名称
        /// </summary>
        public string ExcelColumn { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 前景色
        /// </summary>
        public Color ForeColor { get; set; }

        /// <summary>
        /// 后景色
        /// </summary>
        public Color Background { get; set; }

        /// <summary>
        /// 字体
        /// </summary>
        public string Font { get; set; }

        /// <summary>
        /// 字号
        /// </summary>
        public short Point { get; set; }

        /// <summary>
        /// 对齐方式
        /// </summary>
        public string Alignment { get; set; }


        /// <summary>
        /// 合计类型
        /// </summary>
        public string SummaryType { get; set; }
        /// <summary>
        /// 合计的文字
        /// </summary>
        public string SummaryText { get; set; }

        /// <summary>
        /// 列的数据类型
        /// </summary>
        public Type DataType { get; set; }
    }
}
