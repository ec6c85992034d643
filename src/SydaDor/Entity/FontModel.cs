/*
 * Plain in-memory record of a code, name, sort code, hit count, row and size; it has no FreeSql
 * attributes.
 */
namespace SydaDor.Entity
{
    public class FontModel
    {
        private string _Code;
        private string _Name;
        /// <summary>
        /// A new instance has SortCode 99 instead of 0, while every other field starts at its type
        /// default.
        /// </summary>
        private int _SortCode = 99;
        private long _Hits;
        private int _Row;
        private int _Width;
        private int _Height;

        public string Code { get => _Code; set => _Code = value; }
        public string Name { get => _Name; set => _Name = value; }
        public int SortCode { get => _SortCode; set => _SortCode = value; }
        public long Hits { get => _Hits; set => _Hits = value; }
        public int Row { get => _Row; set => _Row = value; }
        public int Width { get => _Width; set => _Width = value; }
        public int Height { get => _Height; set => _Height = value; }
    }
}
