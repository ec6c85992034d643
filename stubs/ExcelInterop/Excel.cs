// Stand-in for the COM library Microsoft.Office.Interop.Excel (no COM here): a workbook of
// cells that SaveCopyAs writes as an .xlsx file through NPOI.
using System.Collections.Generic;
using System.IO;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class Workbooks
    {
        public _Workbook Add(object template) { return new Workbook(); }
    }

    public interface _Workbook
    {
        Sheets Worksheets { get; }
        bool Saved { get; set; }
        void SaveCopyAs(string fileName);
    }

    public class Workbook : _Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();
        public bool Saved { get; set; }

        public void SaveCopyAs(string fileName)
        {
            var book = new XSSFWorkbook();
            foreach (Worksheet sheet in Worksheets.All)
            {
                var target = book.CreateSheet("Sheet" + (book.NumberOfSheets + 1));
                foreach (var cell in sheet.Cells.Values)
                {
                    var row = target.GetRow(cell.Key.Item1 - 1) ?? target.CreateRow(cell.Key.Item1 - 1);
                    row.CreateCell(cell.Key.Item2 - 1).SetCellValue(cell.Value?.ToString() ?? "");
                }
            }
            using (var stream = File.Create(fileName))
                book.Write(stream);
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> All = new List<Worksheet> { new Worksheet() };
        public object this[int index] => All[index - 1];
    }

    public interface _Worksheet
    {
        Range Cells { get; }
        Range Columns { get; }
    }

    public class Worksheet : _Worksheet
    {
        public Range Cells { get; } = new Range();
        public Range Columns => Cells;
    }

    public class Range
    {
        internal readonly SortedDictionary<(int, int), object> Values = new SortedDictionary<(int, int), object>();
        public object this[int row, int column]
        {
            get { return Values.TryGetValue((row, column), out object value) ? value : null; }
            set { Values[(row, column)] = value; }
        }
        public Range EntireColumn => this;
        public object AutoFit() { return true; }
    }
}
