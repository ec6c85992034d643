/*
 * Holds one page of a paged result: total record count, current page number, page size, total page
 * count, and the array of items of type T. Each property simply reads or writes its backing field
 * with no validation, and nothing computes totalPage from total and pageSize.
 */
namespace Customize.velvinex
{
    /// <summary>
    /// 二次开发客户端响应接口实体对象
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PageData<T>
    {
        /**
        * 总记录数
        */
        private int _total;

        /**
         * 当前页码
         */
        private int _pageNo;

        /**
         * 每页记录数
         */
        private int _pageSize;

        /**
         * 总页数
         */
        private int _totalPage;

        /**
         * 当前页的list结果集
         */
        private T[] _list;
        /// <summary>
        /// The parameterless constructor leaves every count at zero and list null until the
        /// properties are set.
        /// </summary>
        public PageData()
        {
        }

        public int total
        {
            get
            {
                return _total;
            }
            set
            {
                this._total = value;
            }
        }

        public int pageNo
        {
            get
            {
                return _pageNo;
            }
            set
            {
                this._pageNo = value;
            }
        }

        public int pageSize
        {
            get
            {
                return _pageSize;
            }
            set
            {
                this._pageSize = value;
            }
        }

        public int totalPage
        {
            get
            {
                return _totalPage;
            }
            set
            {
                this._totalPage = value;
            }
        }

        /// <summary>
        /// list may be null. Nothing checks that its length matches pageSize or total.
        /// </summary>
        public T[] list
        {
            get
            {
                return _list;
            }
            set
            {
                this._list = value;
            }
        }
    }
}
