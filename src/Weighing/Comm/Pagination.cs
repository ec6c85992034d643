/*
 * Holds a paging request and its result: page size, page number, sort column and direction as
 * strings, total record count, a JSON filter string and the page's data. The total property
 * derives the page count from records and rows.
 */
namespace Weighing.Comm
{
    public class Pagination
    {
        /// <summary>
        /// 每页行数
        /// </summary>
        private int _rows;

        public int rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        /// <summary>
        /// 第几页
        /// </summary>
        private int _page;

        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        public Pagination()
        {
        }

        private string _sidx;

        public string sidx
        {
            get { return _sidx; }
            set { _sidx = value; }
        }

        private string _sord;

        public string sord
        {
            get { return _sord; }
            set { _sord = value; }
        }

        /// <summary>
        /// 总记录
        /// </summary>
        private int _records;

        public int records
        {
            get { return _records; }
            set { _records = value; }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int total
        {
            // Rounds records/rows up: 21 records with 10 rows gives 3 pages, 20 records give 2,
            // and 0 records give 0. rows must be nonzero whenever records is positive, or the
            // division throws.
            get
            {
                if (this.records > 0)
                {
                    if (this.records % this.rows != 0)
                    {
                        return (this.records / this.rows + 1);
                    }
                    else
                    {
                        return this.records / this.rows;
                    }
                }
                return 0;
            }
        }

        private string _queryJson;

        /// <summary>
        /// Kept as raw text; nothing in this class parses it.
        /// </summary>
        public string queryJson
        {
            get { return _queryJson; }
            set { _queryJson = value; }
        }

        private object _Datas;

        public object Datas
        {
            get { return _Datas; }
            set { _Datas = value; }
        }
    }
}
