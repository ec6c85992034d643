/*
 * Lazily created singleton over DataDB for weight_information_waring records. Insert maps a
 * WaringModel through GetInsertEntity and writes it with db. It reports success as an affected
 * count above zero and returns false after logging any exception. GetUploadList reads the records
 * that match the inherited IsNull condition, oldest update_time first.
 */
using System;
using System.Collections.Generic;
using Weighing.Entity;

namespace Weighing
{
    public class WaringBll : DataDB<weight_information_waring>
    {
        /// <summary>
        /// Private so the only instance is the one handed out by Instance.
        /// </summary>
        private WaringBll() { }
        private static WaringBll instance = null;
        private static readonly object locker = new object();

        /// <summary>
        /// 获取实例
        /// </summary>
        public static WaringBll Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (locker)
                    {
                        if (instance == null)
                        {
                            instance = new WaringBll();
                        }
                    }
                }
                return instance;
            }
        }

        private weight_information_waring GetInsertEntity(WaringModel model)
        {
            // A new GUID on each call, so inserting the same model twice creates two separate
            // records.
            weight_information_waring waringEntity = new weight_information_waring() { id = Guid.NewGuid().ToString() };
            waringEntity.serial_number = model.Serial_number;
            waringEntity.car_number = model.CarNumber;
            waringEntity.stationid = opt.stationid;
            waringEntity.stationname = opt.StationName;
            waringEntity.pound_type = PoundTypes.WeighingWarning.ToString();
            waringEntity.data_status = "1";
            // One timestamp of 14 digits, year through second, is shared by all four time fields,
            // so they always match on a new record.
            var curTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            waringEntity.first_weighing_time = curTime;
            waringEntity.gross_weight_time = curTime;
            waringEntity.update_time = curTime;
            waringEntity.weighing_time = curTime;
            waringEntity.gross_weight = model.Weight;
            waringEntity.gross_pound_number = model.GateName;
            waringEntity.weighing_type = "";
            waringEntity.variety = model.AlarmTypeName.GetDescription();
            // When the exception type is None, specification is left unset.
            if (model.ExceptionType != ExceptionTypeEnum.None)
            {
                waringEntity.specification = model.ExceptionType.GetDescription();
            }
            waringEntity.remarks = model.AlarmContent.ToString();
            waringEntity.gross_weighman = UserLoginManager.UserName;
            waringEntity.update_user = UserLoginManager.UserName;
            return waringEntity;
        }

        public bool Insert(WaringModel model)
        {
            int count = 0;
            try
            {
                var insertEntity = GetInsertEntity(model);
                count = db.Insert(insertEntity);
            }
            catch (Exception ex)
            {
                LogHelper.Error("入库报警记录错误", ex);
            }
            return count > 0;
        }

        public List<weight_information_waring> GetUploadList()
        {
            // IsNull is a string spliced straight into the where clause, so it must be valid SQL
            // on its own.
            return db.Fetch<weight_information_waring>("where " + IsNull + " order by update_time asc ");
        }

    }
}
