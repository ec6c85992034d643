/*
 * Holds the display and export settings of one table column, from its name and Excel mapping
 * through width, colors, font and alignment to its summary settings and value type. Every property
 * stores whatever is assigned, with no checks or side effects, so any rule on these values is left
 * to the code that reads them.
 */
using System;
using System.Drawing;

namespace SydaDor.Common
{
    /// <summary>
    /// 列模型
    /// </summary>
   public class ColumnModel
    {
       /// <summary>
       /// Starts null, as do ExcelColumn, SummaryType and SummaryText; nothing here fills them, so
       /// readers must expect null.
       /// </summary>
       private string column = null;
       /// <summary>
       /// 列
       /// </summary>
       public string Column
       {
           get { return column; }
           set { column = value; }
       }

       private string excelColumn = null;
       /// <summary>
       /// Excel 列
       /// </summary>
       public string ExcelColumn
       {
           get { return excelColumn; }
           set { excelColumn = value; }
       }

       private int width;
       /// <summary>
       /// 宽度
       /// </summary>
       public int Width
       {
           get { return width; }
           set { width = value; }
       }

       /// <summary>
       /// Color is a struct, so an unset color is Color.Empty rather than null and is tested with
       /// IsEmpty; the same holds for Background.
       /// </summary>
       private Color foreColor;
       /// <summary>
       /// 字体颜色
       /// </summary>
       public Color ForeColor
       {
           get { return foreColor; }
           set { foreColor = value; }
       }

       private Color background;
       /// <summary>
       /// 背景
       /// </summary>
       public Color Background
       {
           get { return background; }
           set { background = value; }
       }

       private string font;
       /// <summary>
       /// 字体
       /// </summary>
       public string Font
       {
           get { return font; }
           set { font = value; }
       }

       /// <summary>
       /// Font size is held as a short and is 0 until set.
       /// </summary>
       private short point;
       /// <summary>
       /// 字体大小
       /// </summary>
       public short Point
       {
           get { return point; }
           set { point = value; }
       }

       /// <summary>
       /// Alignment is free text; no value is checked or limited here.
       /// </summary>
       private string alignment;
       /// <summary>
       /// 对齐方式
       /// </summary>
       public string Alignment
       {
           get { return alignment; }
           set { alignment = value; }
       }

       private string summaryType = null;
       /// <summary>
       /// SUM合计方式
       /// </summary>
       public string SummaryType
       {
           get { return summaryType; }
           set { summaryType = value; }
       }


       private string summaryText = null;
       /// <summary>
       /// SUM合计文本
       /// </summary>
       public string SummaryText
       {
           get { return summaryText; }
           set { summaryText = value; }
       }


       /// <summary>
       /// Holds a System.Type, not a type name, and stays null until assigned.
       /// </summary>
       private Type dataType;
       /// <summary>
       /// 数据类型
       /// </summary>
       public Type DataType
       {
           get { return dataType; }
           set { dataType = value; }
       }
       
    }
}
