/*
 * Holds a font's code, name, size and usage figures; SortCode is 99 on each new instance unless it
 * is set.
 */
namespace Weighing.Entity
{
    public class FontModel
    {
        private int _SortCode =99;
        public string Code { get; set; }
        public string Name { get; set; }
        public int SortCode { get{
            return _SortCode;
        } set{
            _SortCode =value;
        } }

        public long Hits { get; set; }
        public int Row { get; set; }
        public int Width { get; set; }

        public int Height { get; set; }
    }
}
