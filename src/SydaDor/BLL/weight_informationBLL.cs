using System.Collections.Generic;
using FreeSql.Internal.Model;
using SydaDor.Common;
using SydaDor.Entity;

namespace SydaDor.BLL
{
    /// <summary>
    /// 称重记录 (weight_information); the kiosk keeps the weighing in progress in Bus_Weight and copies it here.
    /// </summary>
    public class weight_informationBLL : DataDB<weight_information>
    {
        /// <summary>
        /// 单例构造函数
        /// </summary>
        public static weight_informationBLL Instance => Instance<weight_informationBLL>.Create();

        /// <summary>
        /// 把Bus_Weight中该单号的记录复制到weight_information (a row with the same id is replaced); returns the rows written
        /// </summary>
        public int CopyTable(string serialNumber)
        {
            var source = Bus_WeightBLL.Instance.Select.Where(x => x.serial_number == serialNumber).ToOne();
            if (source == null)
            {
                return 0;
            }
            var entity = ConvertHelper.CopyProperties<Bus_Weight, weight_information>(source);
            return Save(entity) != null ? 1 : 0;
        }

        /// <summary>
        /// 根据卡号取最新的称重记录 (dataStatus, when given, must match as well)
        /// </summary>
        public weight_information GetModelByCardId(string cardId, string dataStatus = "")
        {
            if (cardId.IsEmpty())
            {
                return null;
            }
            var query = Select.Where(x => x.card_id == cardId);
            if (!dataStatus.IsEmpty())
            {
                query = query.Where(x => x.data_status == dataStatus);
            }
            return query.OrderByDescending(x => x.weighing_time).ToOne();
        }

        /// <summary>
        /// 根据车牌号取最新的称重记录
        /// </summary>
        public weight_information GetModelByCarNumber(string carNumber)
        {
            return Select.Where(x => x.car_number == carNumber).OrderByDescending(x => x.weighing_time).ToOne();
        }

        /// <summary>
        /// 称重记录分页查询: weighed between begin and end (text as "yyyy-MM-dd HH:mm:ss"), the keyword in
        /// the plate or serial number, the status (a DataStatusEnum name, "all" for every one). The page
        /// goes into pagination.items as a table, newest first, and the count of all matches into records.
        /// </summary>
        public Pagination GetTable(Pagination pagination, string begin, string end, string keyword, string status)
        {
            var filter = new DynamicFilterInfo
            {
                Logic = DynamicFilterLogic.And,
                Filters = new List<DynamicFilterInfo>
                {
                    new DynamicFilterInfo { Field = nameof(weight_information.weighing_time), Operator = DynamicFilterOperator.GreaterThanOrEqual, Value = begin },
                    new DynamicFilterInfo { Field = nameof(weight_information.weighing_time), Operator = DynamicFilterOperator.LessThanOrEqual, Value = end }
                }
            };
            if (!keyword.IsEmpty())
            {
                filter.Filters.Add(new DynamicFilterInfo
                {
                    Logic = DynamicFilterLogic.Or,
                    Filters = new List<DynamicFilterInfo>
                    {
                        new DynamicFilterInfo { Field = nameof(weight_information.car_number), Operator = DynamicFilterOperator.Contains, Value = keyword },
                        new DynamicFilterInfo { Field = nameof(weight_information.serial_number), Operator = DynamicFilterOperator.Contains, Value = keyword }
                    }
                });
            }
            if (!status.IsEmpty() && status != "all")
            {
                filter.Filters.Add(new DynamicFilterInfo { Field = nameof(weight_information.data_status), Operator = DynamicFilterOperator.Equal, Value = status });
            }
            pagination.items = Select.WhereDynamicFilter(filter).Count(out long total)
                .Page(pagination.page, pagination.rows)
                .OrderBy("weighing_time DESC").ToDataTable();
            pagination.records = total.ToInt();
            return pagination;
        }
    }
}
