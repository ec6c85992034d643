/*
 * Stores one vehicle tare record in a generic table of twenty-one string columns plus an integer
 * key. Typed accessors sit over the few columns in use, so plate, tare, modifier, modification
 * time and remark are read and written through Field1, Field2, Field11, Field12 and Field13. A
 * single shared data-access object on the DataDB base finds records by plate or ID and decides
 * whether a stored tare counts as preset. It inserts or updates records through Dapper, and runs
 * raw SQL updates to blank a plate's tare or set its vehicle number in Field15. Three further
 * classes are plain property bags for weighbridge, vehicle and production data, with no behaviour
 * of their own.
 */
using System;
using System.Linq;
using Weighing;
using Weighing.Comm;
using Weighing.Entity;

namespace Customize.zenvovel
{
    /// <summary>
    /// 皮重档案
    /// </summary>
    [Table("PresetInfo15")]
    [PrimaryKey("ID", AutoIncrement = true)]
    public class TareFile : BaseEntity
    {
        /// <summary>
        /// 标识
        /// </summary>
        private int id;
        /// <summary>
        /// 车牌号
        /// </summary>
        private string field1;
        /// <summary>
        /// 皮重值
        /// </summary>
        private string field2;
        /// <summary>
        /// Field3 backs VehiicleId, and Field7 and Field10 are written by the clearing SQL in
        /// TareFileBLL; the other columns from here to Field10 have no typed accessor in this file.
        /// </summary>
        private string field3;
        private string field4;
        private string field5;
        private string field6;
        private string field7;
        private string field8;
        private string field9;
        private string field10;
        /// <summary>
        /// 修改人
        /// </summary>
        private string field11;
        /// <summary>
        /// 修改时间，如：2017/6/9 10:25:21
        /// </summary>
        private string field12;
        /// <summary>
        /// 备注
        /// </summary>
        private string field13;
        /// <summary>
        /// Field14 has no typed accessor and is not touched by any SQL in this file.
        /// </summary>
        private string field14;
        /// <summary>
        /// 车辆编号
        /// </summary>
        private string field15;
        /// <summary>
        /// Field16 to Field21 are not read or written by any typed accessor or SQL in this file;
        /// they are reached only through their FieldN properties.
        /// </summary>
        private string field16;
        private string field17;
        private string field18;
        private string field19;
        private string field20;
        private string field21;

        /// <summary>
        /// Every string column starts null and ID starts at zero until something sets them.
        /// </summary>
        public TareFile()
        {

        }

        /// <summary>
        /// 标识
        /// </summary>
        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string Field1
        {
            get
            {
                return field1;
            }

            set
            {
                field1 = value;
            }
        }
        /// <summary>
        /// 皮重值
        /// </summary>
        public string Field2
        {
            get
            {
                return field2;
            }

            set
            {
                field2 = value;
            }
        }
        public string Field3
        {
            get
            {
                return field3;
            }

            set
            {
                field3 = value;
            }
        }
        public string Field4
        {
            get
            {
                return field4;
            }

            set
            {
                field4 = value;
            }
        }
        public string Field5
        {
            get
            {
                return field5;
            }

            set
            {
                field5 = value;
            }
        }
        public string Field6
        {
            get
            {
                return field6;
            }

            set
            {
                field6 = value;
            }
        }

        public string Field7
        {
            get
            {
                return field7;
            }

            set
            {
                field7 = value;
            }
        }

        public string Field8
        {
            get
            {
                return field8;
            }

            set
            {
                field8 = value;
            }
        }
        public string Field9
        {
            get
            {
                return field9;
            }

            set
            {
                field9 = value;
            }
        }
        public string Field10
        {
            get
            {
                return field10;
            }

            set
            {
                field10 = value;
            }
        }
        /// <summary>
        /// 修改人
        /// </summary>
        public string Field11
        {
            get
            {
                return field11;
            }

            set
            {
                field11 = value;
            }
        }
        /// <summary>
        /// 修改时间，如：2017/6/9 10:25:21
        /// </summary>
        public string Field12
        {
            get
            {
                return field12;
            }

            set
            {
                field12 = value;
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Field13
        {
            get
            {
                return field13;
            }

            set
            {
                field13 = value;
            }
        }
        public string Field14
        {
            get
            {
                return field14;
            }

            set
            {
                field14 = value;
            }
        }
        /// <summary>
        /// 车辆编号
        /// </summary>
        public string Field15
        {
            get
            {
                return field15;
            }

            set
            {
                field15 = value;
            }
        }
        public string Field16
        {
            get
            {
                return field16;
            }

            set
            {
                field16 = value;
            }
        }
        public string Field17
        {
            get
            {
                return field17;
            }

            set
            {
                field17 = value;
            }
        }
        public string Field18
        {
            get
            {
                return field18;
            }

            set
            {
                field18 = value;
            }
        }
        public string Field19
        {
            get
            {
                return field19;
            }

            set
            {
                field19 = value;
            }
        }
        public string Field20
        {
            get
            {
                return field20;
            }

            set
            {
                field20 = value;
            }
        }
        public string Field21
        {
            get
            {
                return field21;
            }

            set
            {
                field21 = value;
            }
        }


        #region 扩展

        /// <summary>
        /// The NotMap extension properties have no storage of their own; each one forwards to a
        /// FieldN column, so changing one is the same as changing that column.
        /// </summary>
        [NotMap]
        public string CarNumber
        {
            get => Field1;
            set => Field1 = value;
        }

        [NotMap]
        public decimal Tare
        {
            get
            {
                // When Field2 is null, empty or not a number, TryParse leaves r at 0, so a blanked
                // tare reads as 0. For example, "15320.5" reads as 15320.5, and "" reads as 0,
                // which IsPresetTare treats as not preset.
                decimal.TryParse(Field2,out var r);
                return r;
            }
            // The value is written with the current culture, the same culture TryParse reads it
            // back with, so the decimal separator stays consistent on one machine.
            set => Field2 = value.ToString();
        }
        [NotMap]
        public string VehiicleId
        {
            // VehiicleId is only an alias for Field3; the vehicle number written by
            // UpdateVehicleId goes to Field15, which is a different column.
            get => Field3;
            set => Field3 = value;
        }

        /// <summary>
        /// 车辆编号 (Field15, which UpdateVehicleId writes)
        /// </summary>
        [NotMap]
        public string VinNumber
        {
            get => Field15;
            set => Field15 = value;
        }

        [NotMap]
        public string UpdateBy
        {
            get => Field11;
            set => Field11 = value;
        }

        [NotMap]
        public DateTime UpdateTime
        {
            get
            {
                // When Field12 is empty or unparseable, TryParse sets r to DateTime.MinValue, so
                // callers cannot tell a missing time from a real one except by checking for that
                // value.
                DateTime.TryParse(Field12,out var r);
                return r;
            }
            // The "G" format is the current culture's short date plus long time, so seconds are
            // kept, fractions of a second are lost, and reading the text back depends on the same
            // culture.
            set => Field12 = value.ToString("G");
        }
        [NotMap]
        public string Remark
        {
            get => Field13;
            set => Field13 = value;
        }

        #endregion
    }

    public partial class TareFileBLL : Weighing.DataDB<TareFile>
    {
        /// <summary>
        /// The private constructor means the static Instance is the only TareFileBLL there is, and
        /// every caller shares it.
        /// </summary>
        private TareFileBLL() { }

        public static readonly TareFileBLL Instance = new TareFileBLL();

        /// <summary>
        /// 获取预置的皮重
        /// </summary>
        /// <param name="carNumber">车牌号</param>
        /// <returns></returns>
        public TareFile GetValidTare(string carNumber)
        {
            // This finds every record with exactly this plate, and the null-conditional guards a
            // null list. FirstOrDefault then returns the first record whose tare is above zero, or
            // null if none is. Which record counts as first when several qualify depends on the
            // order GetList returns.
            var r = this.GetList(p => p.Field1 == carNumber)?.FirstOrDefault(this.IsPresetTare);

            return r;
        }

        /// <summary>
        /// A preset tare is one whose value is still set (ClearTareFile blanks it).
        /// </summary>
        public bool IsPresetTare(TareFile tare)
        {
            // A null record is rejected first. Tare parses Field2, so blank, non-numeric, zero or
            // negative values all fail this test.
            return tare != null && tare.Tare > 0;
        }

        /// <summary>
        /// 获取皮重（包含过期或预置的）
        /// </summary>
        /// <param name="carNumber"></param>
        /// <returns></returns>
        public TareFile GetTare(string carNumber)
        {
            // Unlike GetValidTare, this does not check the tare, so it also returns a record whose
            // tare was blanked. Which record comes back when several share the plate is up to Get.
            return Get(p => p.Field1 == carNumber);
        }

        /// <summary>
        /// 根据指定ID获取一条皮重档案信息
        /// </summary>
        /// <param name="id">皮重ID</param>
        /// <returns>返回皮重档案实体类</returns>
        public TareFile GetTareById(int id)
        {
            return Get(p => p.ID == id);
        }

        /// <summary>
        /// 保存皮重(添加或更新)
        /// </summary>
        /// <param name="carNumber"></param>
        /// <param name="tare"></param>
        /// <returns></returns>
        public bool SaveTare(string carNumber, decimal tare)
        {
            // success stays false for a blank plate, for a tare of zero or less, and when an
            // exception is thrown, so false covers both rejected input and failed writes.
            var success = false;
            try
            {
                // For example, a tare of 0 or a plate of "  " returns false without touching the
                // database.
                if (!string.IsNullOrWhiteSpace(carNumber) && tare > 0)
                {
                    var isInsert = false;
                    // GetTare is used here rather than GetValidTare, so a plate whose tare was
                    // blanked gets its existing row updated instead of a second row being
                    // inserted.
                    var entity = GetTare(carNumber);
                    if (entity == null)
                    {
                        entity = new TareFile()
                        {
                            CarNumber = carNumber,
                        };
                        isInsert = true;
                    }

                    entity.Tare = tare;
                    // The modifier is whatever UserLoginManager.UserName holds at the moment of
                    // saving.
                    entity.UpdateBy = UserLoginManager.UserName;
                    entity.UpdateTime = DateTime.Now;
                    // The remark is replaced with fixed text on every save, so any earlier remark
                    // on the row is lost.
                    entity.Remark = "由张伟（HD-0001）采集";
                    if (isInsert)
                    {
                        // The insert counts as a success only when Dapper.Insert returns a
                        // positive number.
                        success = Dapper.Insert(entity) > 0;
                    }
                    else
                    {
                        // The update targets the ID of the row loaded by GetTare.
                        success = Dapper.Update(entity, entity.ID) > 0;
                    }

                }
            }
            catch (Exception e)
            {
                // The exception is only logged and not rethrown, so the caller sees just a false
                // return.
                LogHelper.Error("SaveTare方法异常：" + e.Message);
            }

            return success;
        }

        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int InsertTare(TareFile entity)
        {
            // -1 means a null entity or a blank plate, and no insert was attempted.
            var result = -1;
            if(!string.IsNullOrWhiteSpace(entity?.CarNumber))
            {
                result = Dapper.Insert(entity);
            }
            return result;
        }

        /// <summary>
        /// 修改一条记录
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateTare(TareFile entity)
        {
            var r = -1;
            if(entity!=null)
            {
                // Only null is checked here, not the plate, and the row is chosen by entity.ID.
                r = Dapper.Update(entity, entity.ID);
            }

            return r;
        }

        /// <summary>
        /// For every row with this plate, this blanks the tare (Field2), Field10 and the remark
        /// (Field13), and writes a fixed marker into Field7. Afterwards those rows fail
        /// IsPresetTare but GetTare still finds them. It returns -1 for a blank plate, otherwise
        /// the result of Execute.
        /// </summary>
        private int ClearTareFile(string carNumber)
        {
            var r = -1;
            if (!string.IsNullOrWhiteSpace(carNumber))
            {
                // Each single quote is doubled so the plate stays inside the SQL string literal;
                // for example, A'B becomes A''B.
                var safeCarNumber = carNumber.Replace("'", "''");
                string sql = $"update {TableName} set Field2='',Field10='',Field13='',Field7='清除过磅皮重'  where Field1='{safeCarNumber}'";
                r = Execute(sql);
            }
            return r;
        }

        /// <summary>
        /// 根据车牌号更新Field15
        /// </summary>
        /// <param name="carNumber"></param>
        /// <param name="vehicleId"></param>
        /// <returns></returns>
        public int UpdateVehicleId(string carNumber, string vehicleId)
        {
            // This method returns 0, not -1 as the other methods do, when either argument is
            // blank.
            var r = 0;
            if(!string.IsNullOrWhiteSpace(carNumber)&&!string.IsNullOrWhiteSpace(vehicleId))
            {
                var safeVehicleId = vehicleId.Replace("'", "''");
                var safeCarNumber = carNumber.Replace("'", "''");
                // Every row with this plate gets the new value, and Field15 is the column that
                // VinNumber reads.
                var sql = $"update {TableName} set Field15 ='{safeVehicleId}' where Field1='{safeCarNumber}'";
                r = Execute(sql);
            }
            return r;
        }
    }




    /// <summary>
    /// 车辆磅房信息
    /// </summary>
    public class VehicleBang
    {
        /// <summary>
        /// Every field is a string, including weights, times and rates, so callers must parse them
        /// before doing arithmetic.
        /// </summary>
        public VehicleBang() { }
        /// <summary>
        /// 单号
        /// </summary>
        public string recordid { get; set; }
        /// <summary>
        /// 砼或砂
        /// </summary>
        public string part { get; set; }
        /// <summary>
        /// 车辆编号
        /// </summary>
        public string vehicleid { get; set; }
        /// <summary>
        /// 车牌
        /// </summary>
        public string plate { get; set; }
        /// <summary>
        /// 地磅皮重
        /// </summary>
        public string tare_kg_sd { get; set; }
        /// <summary>
        /// 皮重
        /// </summary>
        public string tare_kg { get; set; }
        /// <summary>
        /// 皮重称时间
        /// </summary>
        public string tare_time { get; set; }
        /// <summary>
        /// 毛重
        /// </summary>
        public string gw_kg { get; set; }
        /// <summary>
        /// 毛重称时间
        /// </summary>
        public string gw_time { get; set; }
        /// <summary>
        /// 净重
        /// </summary>
        public string num_net { get; set; }
        /// <summary>
        /// 车斗方量
        /// </summary>
        public string num_bulk { get; set; }
        /// <summary>
        /// 地磅方量
        /// </summary>
        public string num_f_sd { get; set; }
        /// <summary>
        /// 差价
        /// </summary>
        public string weight { get; set; }
        /// <summary>
        /// 车辆装载方量
        /// </summary>
        public string num_f { get; set; }
        /// <summary>
        /// 皮重偏差
        /// </summary>
        public string deviation_tare { get; set; }
        /// <summary>
        /// 重量偏差
        /// </summary>
        public string deviation_weight { get; set; }
        /// <summary>
        /// 数量偏差
        /// </summary>
        public string deviation_num_f { get; set; }
        /// <summary>
        /// 皮重损耗率
        /// </summary>
        public string wcl_tare { get; set; }
        /// <summary>
        /// 重量损耗率
        /// </summary>
        public string wcl_weight { get; set; }
        /// <summary>
        /// 数量损耗率
        /// </summary>
        public string wcl_f { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        public string inputman { get; set; }
        /// <summary>
        /// 生产开盘记录ID
        /// </summary>
        public string yieldid { get; set; }
        /// <summary>
        /// 生产开盘通知单ID
        /// </summary>
        public string arrangeid { get; set; }
        /// <summary>
        /// 修改过生产开盘记录ID
        /// </summary>
        public string old_yieldid { get; set; }
        /// <summary>
        /// 修改过生产开盘记录车次
        /// </summary>
        public string old_yield_num { get; set; }
        /// <summary>
        /// 修改过生产开盘记录时间
        /// </summary>
        public string old_yield_time { get; set; }
        /// <summary>
        /// 弃磅原因
        /// </summary>
        public string rz { get; set; }
    }

    /// <summary>
    /// 车辆信息
    /// </summary>
    public class VehicleInfo
    {
        /// <summary>
        /// Every field is a string except tare_kg, which is a double.
        /// </summary>
        public VehicleInfo() { }
        public string vehicleid { get; set; }
        public string plate { get; set; }
        public string model { get; set; }
        public string driver1id { get; set; }
        public string driver1 { get; set; }
        public string driver2id { get; set; }
        public string driver2 { get; set; }
        public string Today_kg { get; set; }
        public string Today { get; set; }
        /// <summary>
        /// This tare is a double, while the tare fields in VehicleBang and TareFile are held as
        /// text.
        /// </summary>
        public double tare_kg { get; set; }
        public string old_yieldid { get; set; }
        public string old_yield_num { get; set; }
        public string old_yield_time { get; set; }
        public string rz { get; set; }
        public string part { get; set; }
    }

    /// <summary>
    /// 生产开盘信息
    /// </summary>
    public class YieldInfo
    {
        /// <summary>
        /// Quantities and IDs are all kept as strings, and nothing here checks their format.
        /// </summary>
        public YieldInfo() { }
        public string arrangeid { get; set; }
        public string yield_num { get; set; }
        public string num_f_sd { get; set; }
        public string part { get; set; }
        public string phbid { get; set; }
        public string num_bulk { get; set; }
        public string weight { get; set; }
        public string yieldid { get; set; }
        public string engineering { get; set; }
        public string pouring_place { get; set; }
        public string strength { get; set; }
        public string tld { get; set; }
    }
}
