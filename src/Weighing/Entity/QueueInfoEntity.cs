/*
 * Holds one row of the manual queue table: which car, which goods, which lane and gate, which plan
 * and station, when it entered, and its queue and upload states. QueueNo is the auto-increment
 * key, so it is meant to be filled in by the database. Every other column is a plain property
 * tagged with [Column]. There is no Create or Modify override, so key handling comes from
 * BaseEntity.
 */
using Weighing.Comm;
using Newtonsoft.Json;
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace Weighing.Entity
{
    /// <summary>
    /// 人工排队表
    /// </summary>
    [TableAttribute("QueueInfo")]
    [PrimaryKey("QueueNo", AutoIncrement = true)]
    public class QueueInfoEntity : BaseEntity
    {
        private string carNumber = null;
        private string goods = null;
        private string passageName = null;
        /// <summary>
        /// Set from the local clock when the object is built, not when it is saved. An entity built
        /// at 08:00 and inserted at 08:05 therefore records 08:00 unless EnterTime is set again.
        /// </summary>
        private DateTime enterTime = DateTime.Now;
        /// <summary>
        /// 0 until the row is saved or loaded, because the key is generated by the database.
        /// </summary>
        private int queueNo;

        private string weightLaneName = null;
        private string entranceGuardNo = null;
        private string carPlanID;
        /// <summary>
        /// A string flag, not a bool: "0" means out of the queue and "1" means in it, and null
        /// means it has not been set.
        /// </summary>
        private string isInQueue;
        private string stationId;
        /// <summary>
        /// An int starts at 0, so a new entry counts as not yet uploaded without any explicit
        /// assignment.
        /// </summary>
        private int uploadKdState;
        private string consignee;

        /// <summary>
        /// 车牌号码
        /// </summary>
        [Column("CarNumber")]
        public string CarNumber
        {
            get { return carNumber; }
            set { carNumber = value; }
        }

        /// <summary>
        /// 货名
        /// </summary>
        [Column("Goods")]
        public string Goods
        {
            get { return goods; }
            set { goods = value; }
        }

        /// <summary>
        /// 通道名
        /// </summary>
        [Column("PassageName")]
        public string PassageName
        {
            get { return passageName; }
            set { passageName = value; }
        }

        /// <summary>
        /// 进入队列的时间
        /// </summary>
        [Column("EnterTime")]
        public DateTime EnterTime
        {
            get { return enterTime; }
            set { enterTime = value; }
        }

        /// <summary>
        /// 队伍号
        /// </summary>
        [Column("QueueNo")]
        public int QueueNo
        {
            get { return queueNo; }
            set { queueNo = value; }
        }

        /// <summary>
        /// 地磅名(配置文件)
        /// </summary>
        [Column("WeightLaneName")]
        public string WeightLaneName
        {
            get { return weightLaneName; }
            set { weightLaneName = value; }
        }

        /// <summary>
        /// 入厂卡口号
        /// </summary>
        [Column("EntranceGuardNo")]
        public string EntranceGuardNo
        {
            get { return entranceGuardNo; }
            set { entranceGuardNo = value; }
        }

        /// <summary>
        /// 计划ID
        /// </summary>
        [Column("CarPlanID")]
        public string CarPlanID
        {
            get { return carPlanID; }
            set { carPlanID = value; }
        }

        /// <summary>
        /// 是否在队列中：0-不在，1-在
        /// </summary>
        [Column("IsInQueue")]
        public string IsInQueue
        {
            get { return isInQueue; }
            set { isInQueue = value; }
        }

        /// <summary>
        /// 站点id
        /// </summary>
        [Column("StationId")]
        public string StationId
        {
            get { return stationId; }
            set { stationId = value; }
        }

        /// <summary>
        /// 上传控点状态：0-未上传，1-已上传
        /// </summary>
        [Column("UploadKdState")]
        public int UploadKdState
        {
            get { return uploadKdState; }
            set { uploadKdState = value; }
        }

        /// <summary>
        /// 收货人
        /// </summary>
        [Column("Consignee")]
        public string Consignee
        {
            get { return consignee; }
            set { consignee = value; }
        }

    }
}
