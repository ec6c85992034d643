/*
 * Plain data holders for alarm information: WaringModel describes one alarm for a vehicle through
 * its number, exception and alarm kind, plate, weight, text and gate, and alarmMessage describes
 * an alarm entry with its details, time, handling state, station and kind. Each property only
 * reads and writes its own private backing field, with no checks, so strings stay null and numbers
 * and enums stay at zero until a caller sets them.
 */
namespace Weighing
{
    public class WaringModel
    {
        /// <summary>
        /// Takes no arguments and sets nothing; every field starts at its type's default.
        /// </summary>
        public WaringModel() { }

        private string _Serial_number;
        /// <summary>
        /// 编号
        /// </summary>
        public string Serial_number
        {
            get { return _Serial_number; }
            set { _Serial_number = value; }
        }
        private Entity.ExceptionTypeEnum _ExceptionType;
        /// <summary>
        /// 异常
        /// </summary>
        public Entity.ExceptionTypeEnum ExceptionType
        {
            get { return _ExceptionType; }
            set { _ExceptionType = value; }
        }
        private AlarmTypeEnum _AlarmTypeName;
        /// <summary>
        /// 警报名称
        /// </summary>
        public AlarmTypeEnum AlarmTypeName
        {
            get { return _AlarmTypeName; }
            set { _AlarmTypeName = value; }
        }
        private string _CarNumber;
        /// <summary>
        /// 车号
        /// </summary>
        public string CarNumber
        {
            get { return _CarNumber; }
            set { _CarNumber = value; }
        }
        /// <summary>
        /// Held as decimal, so the weight keeps its exact decimal digits; no unit is tied to the
        /// value here.
        /// </summary>
        private decimal _Weight;
        /// <summary>
        /// 重量
        /// </summary>
        public decimal Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        private string _AlarmContent;
        /// <summary>
        /// 报警内容
        /// </summary>
        public string AlarmContent
        {
            get { return _AlarmContent; }
            set { _AlarmContent = value; }
        }
        private string _GateName;
        /// <summary>
        /// 大门
        /// </summary>
        public string GateName
        {
            get { return _GateName; }
            set { _GateName = value; }
        }
    }

    public class alarmMessage
    {
        private string _detatils;
        /// <summary>
        /// 枚举
        /// </summary>
        public string detatils
        {
            get { return _detatils; }
            set { _detatils = value; }
        }
        /// <summary>
        /// Held as text rather than a DateTime; any format is accepted and nothing here parses or
        /// checks it.
        /// </summary>
        private string _alarmTime;
        /// <summary>
        /// 时间
        /// </summary>
        public string alarmTime
        {
            get { return _alarmTime; }
            set { _alarmTime = value; }
        }
        private AlarmStatus _isHandle;
        /// <summary>
        /// 1为已处理 0为未处理
        /// </summary>
        public AlarmStatus isHandle
        {
            get { return _isHandle; }
            set { _isHandle = value; }
        }
        /// <summary>
        /// Zero until assigned, so an unset station reads as id 0.
        /// </summary>
        private int _stationId;
        /// <summary>
        /// 告警地点
        /// </summary>
        public int stationId
        {
            get { return _stationId; }
            set { _stationId = value; }
        }
        private AlarmTypeEnum _type;
        /// <summary>
        /// 类型
        /// </summary>
        public AlarmTypeEnum type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
