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
                if (_instance == null)
                {
                    lock (_instanceLock)
                    {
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
            int _parstoer = 1000;
            string text = string.Empty;
            int num = 0;
            try
            {
                var till = DateTime.Now.ToString(bf.afp(1907798342));
                //获取数据
                var entity = weight_informationBLL.Instance.Get(a => a.serial_number == serial_number);
                if (entity != null)
                {
                    var poundType = entity.pound_type;
                    var pound_type = entity?.pound_type?.ToLower() == bf.afp(1907755876) ? bf.afp(1907813599) : bf.afp(1907813538);
                    text = string.Empty;
                    string value = entity.order_serial;
                    var title = bf.afp(1907815767);
                    Decimal? num2 = default(Decimal?);
                    Decimal? num3 = default(Decimal?);
                    string text2 = string.Empty;
                    if (opt.CarPlanMode)
                    {
                        title = bf.afp(1907816121);
                        value = entity.car_serial;
                    }

                    if (isFirst)
                    {
                        var type = 2;
                        num2 = entity.gross_weight;
                        if (entity.unit1 == bf.afp(1907801255))
                        {
                            Decimal num4 = Convert.ToDecimal(_parstoer);
                            num2 = ((entity.gross_weight == null) ? null : new Decimal?(entity.gross_weight.GetValueOrDefault() * num4));
                        }

                        text = string.Format(bf.afp(1907755880), new object[6]
                        {
                    title,
                    type,
                    pound_type,
                    num2,
                    till,
                    value
                        });
                        LogHelper.Trace(poundType + bf.afp(1907798852) + serial_number + bf.afp(1907755742) + text);
                        num = db.Execute(text);
                        text2 = string.Format(bf.afp(1907755773), value, pound_type, num2);
                    }
                    else
                    {
                        var type2 = 3;
                        num2 = entity.gross_weight;
                        num3 = entity.tare_weight;
                        if (entity.unit1 == bf.afp(1907801255))
                        {
                            Decimal num5 = Convert.ToDecimal(_parstoer);
                            num2 = ((entity.gross_weight == null) ? null : new Decimal?(entity.gross_weight.GetValueOrDefault() * num5));
                            Decimal num6 = Convert.ToDecimal(_parstoer);
                            num3 = ((entity.tare_weight == null) ? null : new Decimal?(entity.tare_weight.GetValueOrDefault() * num6));
                        }

                        Decimal? num7 = num2;
                        Decimal? num8 = num3;
                        Decimal? num9 = (num7 == null || num8 == null) ? null : new Decimal?(num7.GetValueOrDefault() - num8.GetValueOrDefault());
                        text = string.Format(bf.afp(1907755755), new object[7]
                        {
                    title,
                    type2,
                    num2,
                        till,
                    num3,
                    num9,
                    value
                        });
                        LogHelper.Trace(poundType + bf.afp(1907798852) + serial_number + bf.afp(1907755617) + text);
                        num = db.Execute(text);
                        if (opt.CarPlanMode && car_planBLL.Instance.Execute(bf.afp(1907755396), entity.card_id) > 0)
                        {
                            LogHelper.Trace(bf.afp(1907755477) + entity.card_id + bf.afp(1907755508) + ((MemoModel)entity).memo4);
                        }

                        text2 = string.Format(bf.afp(1907755519), value, num2, num3, num9);
                    }

                    LogHelper.Trace(string.Format(bf.afp(1907755271), serial_number, text, num));
                    DayLogBLL.Instance.WriteLog(string.Format(bf.afp(1907755348), serial_number, poundType, title, text2, num));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(bf.afp(1907755137) + serial_number + bf.afp(1907755188) + ex.Message);
            }

            return num > 0;
        }
    }

}
