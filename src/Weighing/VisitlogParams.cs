/*
 * Bundles an array of Log records with the context fields channelId, ip, cmpId and clientId and an
 * integer level, and VisitlogPayload carries it. It matches UserParams field for field, with logs
 * in place of users.
 */
namespace Weighing
{
    public class VisitlogParams
    {
        /// <summary>
        /// The array is null until assigned, and the getter returns the stored array itself, so
        /// edits to its elements change this object.
        /// </summary>
        private Log[] _logs;

        private string _channelId;

        /// <summary>
        /// ip is plain text, and no address format is checked.
        /// </summary>
        private string _ip;

        private string _cmpId;

        private string _clientId;

        /// <summary>
        /// level reads 0 when never set, while the other fields read null.
        /// </summary>
        private int _level;

        public Log[] logs
        {
            get
            {
                return this._logs;
            }
            set
            {
                this._logs = value;
            }
        }

        public string channelId
        {
            get
            {
                return this._channelId;
            }
            set
            {
                this._channelId = value;
            }
        }

        public string ip
        {
            get
            {
                return this._ip;
            }
            set
            {
                this._ip = value;
            }
        }

        public string cmpId
        {
            get
            {
                return this._cmpId;
            }
            set
            {
                this._cmpId = value;
            }
        }

        public string clientId
        {
            get
            {
                return this._clientId;
            }
            set
            {
                this._clientId = value;
            }
        }

        public int level
        {
            get
            {
                return this._level;
            }
            set
            {
                this._level = value;
            }
        }
    }
}
