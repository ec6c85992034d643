/*
 * Copies the weighing result for one serial number into another table with a single formatted SQL
 * statement. UpdateCarPlanInfo loads the weighing record through weight_informationBLL and chooses
 * which identifier and title to key on. It scales the weights when the record's unit matches a set
 * value, then executes the statement through the inherited db. A first weighing sends only the
 * gross weight; a later one sends gross, tare and their difference, and in car plan mode also runs
 * a statement through car_planBLL for the card. The outcome is traced and written to the day log,
 * with all callers sharing one Instance.
 */
using System;
using System.Collections.Generic;
using Weighing.DB;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 第三方软件 业务逻辑类
    /// </summary>
    public class ThirdPartyBLL : ThirdPartyDB<Entity.weight_informationEntity>
    {
        #region 静态变量定义
        /// <summary>
        /// 实例
        /// </summary>
        private static BLL.ThirdPartyBLL _instance = null;
        /// <summary>
        /// 初始化对象
        /// </summary>
        private static readonly object _instanceLock = new object();
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化数据
        /// </summary>
        private ThirdPartyBLL()
        {

        }
        /// <summary>
        /// 数据实例化，保证全局只有一份实例操作
        /// </summary>
        public static BLL.ThirdPartyBLL Instance
        {
            get
            {
                // Checked outside the lock so that, once the instance exists, later reads skip
                // locking.
                if (_instance == null)
                {
                    lock (_instanceLock)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance while this one waited.
                        if (_instance == null)
                        {
                            _instance = new BLL.ThirdPartyBLL();
                        }
                    }
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// 更新称重信息，
        /// </summary>
        /// <param name="serial_number">称重流水号</param>
        /// <param name="isFirst">
        /// true-表示毛重，false-表示皮重
        /// </param>
        public bool UpdateCarPlanInfo(string serial_number, bool isFirst)
        {
            // Multiplier applied to the weights when the record's unit1 matches the compared
            // value, e.g. 12.5 becomes 12500.
            int unitFactor = 1000;
            string sql = string.Empty;
            // Stays 0 if the record is missing or an exception occurs before the statement runs,
            // so the method then returns false.
            int affectedRows = 0;
            try
            {
                // Timestamp text is formatted once and written into whichever statement is built.
                var till = DateTime.Now.ToString(bf.afp(1907798342));
                //获取数据
                var entity = weight_informationBLL.Instance.Get(a => a.serial_number == serial_number);
                // With no matching record nothing is executed and the method returns false.
                if (entity != null)
                {
                    var poundType = entity.pound_type;
                    // Picks one of two values from a case-insensitive compare of the record's
                    // pound_type; a null pound_type takes the second value.
                    var pound_type = entity?.pound_type?.ToLower() == bf.afp(1907755876) ? bf.afp(1907813599) : bf.afp(1907813538);
                    sql = string.Empty;
                    string value = entity.order_serial;
                    var title = bf.afp(1907815767);
                    Decimal? grossWeight = default(Decimal?);
                    Decimal? tareWeight = default(Decimal?);
                    string logText = string.Empty;
                    // In car plan mode the statement keys on car_serial under a different title
                    // instead of order_serial.
                    if (opt.CarPlanMode)
                    {
                        title = bf.afp(1907816121);
                        value = entity.car_serial;
                    }

                    if (isFirst)
                    {
                        // Type code 2 marks the first weighing; the pound_type value is placed
                        // only in this statement.
                        var type = 2;
                        grossWeight = entity.gross_weight;
                        if (entity.unit1 == bf.afp(1907801255))
                        {
                            Decimal num4 = Convert.ToDecimal(unitFactor);
                            // A null gross weight stays null rather than becoming 0.
                            grossWeight = ((entity.gross_weight == null) ? null : new Decimal?(entity.gross_weight.GetValueOrDefault() * num4));
                        }

                        sql = string.Format(bf.afp(1907755880), new object[6]
                        {
                    title,
                    type,
                    pound_type,
                    grossWeight,
                    till,
                    value
                        });
                        LogHelper.Trace(poundType + bf.afp(1907798852) + serial_number + bf.afp(1907755742) + sql);
                        affectedRows = db.Execute(sql);
                        logText = string.Format(bf.afp(1907755773), value, pound_type, grossWeight);
                    }
                    else
                    {
                        // Type code 3 marks the later weighing.
                        var type2 = 3;
                        grossWeight = entity.gross_weight;
                        tareWeight = entity.tare_weight;
                        if (entity.unit1 == bf.afp(1907801255))
                        {
                            Decimal num5 = Convert.ToDecimal(unitFactor);
                            grossWeight = ((entity.gross_weight == null) ? null : new Decimal?(entity.gross_weight.GetValueOrDefault() * num5));
                            Decimal num6 = Convert.ToDecimal(unitFactor);
                            tareWeight = ((entity.tare_weight == null) ? null : new Decimal?(entity.tare_weight.GetValueOrDefault() * num6));
                        }

                        // Net is taken after scaling so all three weights share one unit; e.g.
                        // 12500 gross and 4000 tare give 8500, and a missing gross or tare leaves
                        // net null.
                        Decimal? netWeight = (grossWeight == null || tareWeight == null) ? null : new Decimal?(grossWeight.GetValueOrDefault() - tareWeight.GetValueOrDefault());
                        sql = string.Format(bf.afp(1907755755), new object[7]
                        {
                    title,
                    type2,
                    grossWeight,
                        till,
                    tareWeight,
                    netWeight,
                    value
                        });
                        LogHelper.Trace(poundType + bf.afp(1907798852) + serial_number + bf.afp(1907755617) + sql);
                        affectedRows = db.Execute(sql);
                        // Runs only after the main update, and its result only decides whether a
                        // trace line is written; it does not change the return value.
                        if (opt.CarPlanMode && car_planBLL.Instance.Execute(bf.afp(1907755396), entity.card_id) > 0)
                        {
                            LogHelper.Trace(bf.afp(1907755477) + entity.card_id + bf.afp(1907755508) + entity.memo4);
                        }

                        logText = string.Format(bf.afp(1907755519), value, grossWeight, tareWeight, netWeight);
                    }

                    LogHelper.Trace(string.Format(bf.afp(1907755271), serial_number, sql, affectedRows));
                    // The day log includes the row count, so a zero result is still recorded.
                    DayLogBLL.Instance.WriteLog(string.Format(bf.afp(1907755348), serial_number, poundType, title, logText, affectedRows));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown; if the update already ran, affectedRows
                // keeps its count.
                LogHelper.Error(bf.afp(1907755137) + serial_number + bf.afp(1907755188) + ex.Message);
            }

            // True when the executed statement reported at least one row.
            return affectedRows > 0;
        }
    }

}
