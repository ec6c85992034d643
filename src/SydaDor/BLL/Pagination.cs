using FreeSql.Internal.Model;

namespace SydaDor.BLL
{
    /// <summary>
    /// 数据库查询分页类
    /// </summary>
    public class Pagination
    {
        /// <summary>
        /// 分页条数
        /// </summary>
        private int _rows = 50;
        /// <summary>
        /// 页码
        /// </summary>
        private int _page = 1;
        /// <summary>
        /// EF过滤器
        /// </summary>
        private DynamicFilterInfo _filterInfo;
        /// <summary>
        /// EF查询排序字段
        /// </summary>
        private string _sidx = "Id";
        /// <summary>
        /// EF查询排序方式
        /// </summary>
        private OrderEnum _sord = OrderEnum.Desc;
        /// <summary>
        /// 总记录数
        /// </summary>
        private int _records;
        /// <summary>
        /// 查询条件
        /// </summary>
        private string _queryJson;
        /// <summary>
        /// 查询条目
        /// </summary>
        private object _items;

        /// <summary>
        /// 页尺寸
        /// </summary>
        public int rows { get => _rows; set => _rows = value; }
        /// <summary>
        /// 当前页码
        /// </summary>
        public int page { get => _page; set => _page = value; }
        /// <summary>
        /// 查询对象 IFreeSqlExtensions.WhereDynamicFilter（自动构建查询条件的扩展方法）
        /// </summary>
        public DynamicFilterInfo filterInfo { get => _filterInfo; set => _filterInfo = value; }
        /// <summary>
        /// 排序字段
        /// </summary>
        public string sidx { get => _sidx; set => _sidx = value; }
        /// <summary>
        /// 排序方向。
        /// </summary>
        public OrderEnum sord { get => _sord; set => _sord = value; }
        /// <summary>
        /// 总记录数
        /// </summary>
        public int records
        {
            get { return _records; }
            set { _records = value; }
        }
        /// <summary>
        /// 总页数。
        /// </summary>
        public int total
        {
            get
            {
                // Page count is the ceiling of records divided by rows. For example, 101 records
                // at 50 rows give 3 pages. rows must be nonzero whenever records is above 0.
                if (records > 0)
                {
                    if (records % rows != 0)
                    {
                        return (records / rows) + 1;
                    }
                    return records / rows;
                }
                return 0;
            }
        }

        /// <summary>
        /// 查询条件(Json)
        /// </summary>
        public string queryJson { get => _queryJson; set => _queryJson = value; }
        /// <summary>
        /// 查询数据列表
        /// </summary>
        public object items { get => _items; set => _items = value; }
    }
}
