/*
 * Maps one RobotCarType row with a string key, the car's plate, model and lane, a creation time, a
 * reliability value and four decimal measurements. Properties have no [Column] attributes, so
 * their lower-case names are the names that are mapped. The key is not auto-increment and there is
 * no Create override, so the caller must set id before inserting.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    [TableAttribute("RobotCarType")]
    [PrimaryKey("id", AutoIncrement = false)]
    public class RobotCarTypeEntity : BaseEntity
    {
        /// <summary>
        /// No value until set; an insert without one leaves the key empty.
        /// </summary>
        private string _id;
        private string _car_number;
        private string _car_model;
        private string _lane_num;
        /// <summary>
        /// Unset it is DateTime.MinValue, since DateTime is a value type.
        /// </summary>
        private System.DateTime _create_time;
        /// <summary>
        /// The decimal fields default to 0, so an unset measurement cannot be told apart from a
        /// real zero.
        /// </summary>
        private decimal _reliability;
        private decimal _width;
        private decimal _length;
        private decimal _height;
        private decimal _axle;

        public string id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        public string car_number
        {
            get { return this._car_number; }
            set { this._car_number = value; }
        }
        public string car_model
        {
            get { return this._car_model; }
            set { this._car_model = value; }
        }
        public string lane_num
        {
            get { return this._lane_num; }
            set { this._lane_num = value; }
        }
        public System.DateTime create_time
        {
            get { return this._create_time; }
            set { this._create_time = value; }
        }
        public decimal reliability
        {
            get { return this._reliability; }
            set { this._reliability = value; }
        }
        public decimal width
        {
            get { return this._width; }
            set { this._width = value; }
        }
        public decimal length
        {
            get { return this._length; }
            set { this._length = value; }
        }
        public decimal height
        {
            get { return this._height; }
            set { this._height = value; }
        }
        public decimal axle
        {
            get { return this._axle; }
            set { this._axle = value; }
        }
    }
}
