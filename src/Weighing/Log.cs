/*
 * Holds one log record as six strings, date, direction, pin, scenarios, status and verify_type,
 * each a plain get/set over its own private field. VisitlogParams carries an array of these.
 */
namespace Weighing
{
    public class Log
    {
        /// <summary>
        /// The date is kept as text and no format is checked here, so parsing falls to callers.
        /// </summary>
        private string _date;

        private string _direction;

        private string _pin;

        private string _scenarios;

        private string _status;

        private string _verify_type;

        /// <summary>
        /// No setter validates or converts, and any property left unset reads as null.
        /// </summary>
        public string date
        {
            get
            {
                return this._date;
            }
            set
            {
                this._date = value;
            }
        }

        public string direction
        {
            get
            {
                return this._direction;
            }
            set
            {
                this._direction = value;
            }
        }

        public string pin
        {
            get
            {
                return this._pin;
            }
            set
            {
                this._pin = value;
            }
        }

        public string scenarios
        {
            get
            {
                return this._scenarios;
            }
            set
            {
                this._scenarios = value;
            }
        }

        public string status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        public string verify_type
        {
            get
            {
                return this._verify_type;
            }
            set
            {
                this._verify_type = value;
            }
        }
    }
}
