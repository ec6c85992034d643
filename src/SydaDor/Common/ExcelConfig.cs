using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace SydaDor.Common
{
    /// <summary>
    /// How a table is written to a spreadsheet (DataTable.ToExcel): the file, a title row in the given
    /// font and size, the columns (ColumnModel: Column is the table's field, ExcelColumn the heading;
    /// every column of the table when none are given) and whether the columns are sized to their text.
    /// </summary>
    public class ExcelConfig
    {
        public string FileName { get; set; }
        public string Title { get; set; }
        public string TitleFont { get; set; }
        public short TitlePoint { get; set; }
        public bool IsAllSizeColumn { get; set; }
        public List<ColumnModel> ColumnModels { get; set; }
    }

    public static class ExcelExtensions
    {
        /// <summary>
        /// Writes the table to config.FileName (.xls as Excel 97-2003, else .xlsx): the title in row 1,
        /// the headings in row 2, the rows below. A column the table does not have stays empty.
        /// </summary>
        public static void ToExcel(this DataTable table, ExcelConfig config)
        {
            IWorkbook book = Path.GetExtension(config.FileName).ToLower() == ".xls" ? new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = book.CreateSheet(string.IsNullOrEmpty(config.Title) ? "Sheet1" : config.Title);
            var columns = new List<ColumnModel>();
            if (config.ColumnModels != null && config.ColumnModels.Count > 0)
            {
                columns.AddRange(config.ColumnModels);
            }
            else
            {
                foreach (DataColumn c in table.Columns)
                {
                    columns.Add(new ColumnModel { Column = c.ColumnName, ExcelColumn = c.ColumnName });
                }
            }

            int rowIndex = 0;
            if (!string.IsNullOrEmpty(config.Title))
            {
                IFont font = book.CreateFont();
                font.FontName = config.TitleFont;
                font.FontHeightInPoints = config.TitlePoint;
                ICellStyle style = book.CreateCellStyle();
                style.SetFont(font);
                ICell titleCell = sheet.CreateRow(rowIndex++).CreateCell(0);
                titleCell.SetCellValue(config.Title);
                titleCell.CellStyle = style;
            }

            IRow header = sheet.CreateRow(rowIndex++);
            for (int i = 0; i < columns.Count; i++)
            {
                header.CreateCell(i).SetCellValue(columns[i].ExcelColumn ?? columns[i].Column);
            }
            foreach (DataRow dataRow in table.Rows)
            {
                IRow row = sheet.CreateRow(rowIndex++);
                for (int i = 0; i < columns.Count; i++)
                {
                    string field = columns[i].Column;
                    row.CreateCell(i).SetCellValue(field != null && table.Columns.Contains(field) ? dataRow[field].ToString() : string.Empty);
                }
            }
            if (config.IsAllSizeColumn)
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    sheet.AutoSizeColumn(i);
                }
            }

            using (var stream = new FileStream(config.FileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream);
            }
        }
    }
}
