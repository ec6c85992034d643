/*
 * Provides the single shared data-access object for meter configuration rows. When that object is
 * first created, it seeds one ASCII meter protocol row if no row with that model exists. Creation
 * is lazy and guarded by a lock, so the seeding check runs once per process.
 */
using System;
using System.Collections.Generic;
using Weighing.Entity;

namespace Weighing.BLL
{
    /// <summary>
    /// 仪表配置主表
    /// </summary>
    public class MeterListBLL : BaseDB<MeterListEntity>
    {
        private MeterListBLL()
        {
            //创建通讯协议种子数据
            init();
        }

        private static MeterListBLL instance = null;
        private static readonly object lockHelper = new object();
        public static MeterListBLL Instance
        {
            get
            {
                // The second null check inside the lock stops two threads that both saw null from
                // each building an instance and seeding twice.
                if (instance == null)
                {
                    lock (lockHelper)
                    {
                        if (instance == null)
                            instance = new MeterListBLL();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 初始通讯协议种子数据
        /// </summary>
        private void init()
        {
            try
            {
                string model = "DEF_USR_ASCII";
                List<MeterListEntity> meterlists = new List<MeterListEntity>();
                // Presence is decided by Model, so the seed row is inserted only while no row
                // carries that model.
                MeterListEntity entity = Get(p => p.Model == model);
                if (entity == null)
                {
                    //创建自主协议
                    //特性：带校验和，数据头尾6 0A,BCC校验，无须重新计算数据长度
                    //范例：06 4D 53,00,00,30.25,20.05,10.10,5.20,95.55,25.20,25.10,2.02,007614.50,0800,0A,45
                    entity = new MeterListEntity
                    {
                        Id = 2,
                        Model = model,
                        frame = "ASCII",
                        @decimal= "7,5,2",
                        start = "06",
                        end = "0A",
                        dataorder ="Common",
                        LeftStart= "4D 53,00,00",
                        LeftCount="16",
                        HexEnable=true,
                        SerialNumber=model,
                        Protocol= "DEF_USR_ASCII",
                    };
                    meterlists.Add(entity);
                }
                // The list is non-empty only when the seed was missing, so later starts insert
                // nothing.
                if (meterlists.Count > 0)
                    InsertByList(meterlists);

            }
            catch (Exception ex)
            {
                // Only the message is logged and the error is swallowed, so Instance still returns
                // a usable object if seeding fails.
                LogHelper.Error(ex.Message);
            }
        }

    }
}
