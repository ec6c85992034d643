/*
 * Describes a CarInfo row in which every column is a string. Because the Id key is marked as not
 * auto-incremented, Id has to be filled in before a row is stored, and Create is the code here
 * that does this with a new GUID while also stamping AddTime. Modify only refreshes UpdateTime, so
 * Create should run once for a new car, and Modify on each later change.
 */
using System;
using Weighing.Comm;

namespace Weighing.Entity
{
    [Table("CarInfo")]
    [PrimaryKey("Id", AutoIncrement = false)]
    public class CarInfoEntity: BaseEntity
    {
        private string id;
        [Column("Id")]
        public string Id { get => id; set => id = value; }
        
        private string cardNumber;
        [Column("CardNumber")]
        public string CardNumber { get => cardNumber; set => cardNumber = value; }
        
        private string carNumber;
        [Column("CarNumber")]
        public string CarNumber { get => carNumber; set => carNumber = value; }
        
        private string consigneeName;
        [Column("ConsigneeName")]
        public string ConsigneeName { get => consigneeName; set => consigneeName = value; }
        
        private string goodsName;
        [Column("GoodsName")]
        public string GoodsName { get => goodsName; set => goodsName = value; }
        
        private string sepcName;
        [Column("SepcName")]
        public string SepcName { get => sepcName; set => sepcName = value; }

        private string carType;
        [Column("CarType")]
        public string CarType { get => carType; set => carType = value; }

        private string poundType;
        [Column("PoundType")]
        public string PoundType { get => poundType; set => poundType = value; }

        private string axleNum;
        [Column("AxleNum")]
        public string AxleNum { get => axleNum; set => axleNum = value; }

        /// <summary>
        /// The tare weight is kept as text like every other column, so any arithmetic on it needs
        /// the caller to parse it first.
        /// </summary>
        private string tareWeight;
        [Column("TareWeight")]
        public string TareWeight { get => tareWeight; set => tareWeight = value; }

        private string status;
        [Column("Status")]
        public string Status { get => status; set => status = value; }

        /// <summary>
        /// ExpireTime is also text; checking it against a date needs parsing, or a string in the
        /// same fixed-width format that Create and Modify use.
        /// </summary>
        private string expireTime;
        [Column("ExpireTime")]
        public string ExpireTime { get => expireTime; set => expireTime = value; }

        private string updatePerson;
        [Column("UpdatePerson")]
        public string UpdatePerson { get => updatePerson; set => updatePerson = value; }

        private string addTime;
        [Column("AddTime")]
        public string AddTime { get => addTime; set => addTime = value; }

        private string addPerson;
        [Column("AddPerson")]
        public string AddPerson { get => addPerson; set => addPerson = value; }

        private string updateTime;
        [Column("UpdateTime")]
        public string UpdateTime { get => updateTime; set => updateTime = value; }

        private string openCardTime;
        [Column("OpenCardTime")]
        public string OpenCardTime { get => openCardTime; set => openCardTime = value; }
        
        private string repayCardTime;
        [Column("RepayCardTime")]
        public string RepayCardTime { get => repayCardTime; set => repayCardTime = value; }
        
        private string remark;
        [Column("Remark")]
        public string Remark { get => remark; set => remark = value; }

        /// <summary>
        /// Create overwrites any existing Id, so calling it on a car that is already stored gives
        /// it a different key. AddTime becomes a 19-character, 24-hour year-month-day
        /// hour:minute:second string taken from local time, which sorts correctly as plain text.
        /// </summary>
        public override void Create()
        {
            this.Id = Guid.NewGuid().ToString();
            this.AddTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// keyValue is ignored here: Id and AddTime stay unchanged, and only UpdateTime is set, in
        /// the same 19-character format that Create uses.
        /// </summary>
        public override void Modify(object keyValue)
        {
            this.UpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
