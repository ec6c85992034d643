/*
 * Carries one weighing result: the final decimal weight, its time as text, an event id, a message
 * id and a sent time.
 */
namespace Weighing.Entity
{
    public class Weight
    {
        /// <summary>
        /// 地磅最终确认重量
        /// </summary>
        private decimal _weight;
        public decimal weight
        {
            get => _weight;
            set => _weight = value;
        }
        
        private string _time;
        public string time
        {
            get => _time;
            set => _time = value;
        }

        private string _eventId;
        public string eventId
        {
            get => _eventId;
            set => _eventId = value;
        }

        private string _messageId;
        public string messageId
        {
            get => _messageId;
            set => _messageId = value;
        }

        /// <summary>
        /// A long holds values beyond the int limit of 2,147,483,647, which an int field could not
        /// store.
        /// </summary>
        private long _sentTime;
        public long sentTime
        {
            get => _sentTime;
            set => _sentTime = value;
        }
    }
    
}
