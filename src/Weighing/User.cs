/*
 * Describes one person record as twelve properties, all strings except biodatas, each a plain
 * get/set over a matching private field. UserParams carries an array of these in users. Nothing is
 * validated, converted or defaulted, so any property left unset reads as null and any text,
 * including an empty string, is accepted.
 */
namespace Weighing
{
    public class User
    {
        private string _address;

        /// <summary>
        /// The field is typed as object[], so its elements have no fixed shape here and callers
        /// must cast or inspect them.
        /// </summary>
        private object[] _biodatas;

        /// <summary>
        /// Like validity_time, this is kept as text and no date format is enforced, so parsing and
        /// comparison fall to callers.
        /// </summary>
        private string _birth;

        /// <summary>
        /// card_number, identity_number and phone_number are strings, so leading zeros survive and
        /// no digit check is made.
        /// </summary>
        private string _card_number;

        private string _depart;

        private string _identity_number;

        private string _name;

        private string _nation;

        private string _phone_number;

        private string _pin;

        /// <summary>
        /// sex is free text with no fixed set of values.
        /// </summary>
        private string _sex;

        private string _validity_time;

        public string address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
            }
        }

        /// <summary>
        /// The getter returns the stored array itself rather than a copy, so element changes made
        /// through it affect this object.
        /// </summary>
        public object[] biodatas
        {
            get
            {
                return this._biodatas;
            }
            set
            {
                this._biodatas = value;
            }
        }

        public string birth
        {
            get
            {
                return this._birth;
            }
            set
            {
                this._birth = value;
            }
        }

        public string card_number
        {
            get
            {
                return this._card_number;
            }
            set
            {
                this._card_number = value;
            }
        }

        public string depart
        {
            get
            {
                return this._depart;
            }
            set
            {
                this._depart = value;
            }
        }

        public string identity_number
        {
            get
            {
                return this._identity_number;
            }
            set
            {
                this._identity_number = value;
            }
        }

        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public string nation
        {
            get
            {
                return this._nation;
            }
            set
            {
                this._nation = value;
            }
        }

        public string phone_number
        {
            get
            {
                return this._phone_number;
            }
            set
            {
                this._phone_number = value;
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

        public string sex
        {
            get
            {
                return this._sex;
            }
            set
            {
                this._sex = value;
            }
        }

        public string validity_time
        {
            get
            {
                return this._validity_time;
            }
            set
            {
                this._validity_time = value;
            }
        }
    }
}
