/*
 * Describes one weighbridge's stored configuration as a FreeSql entity mapped to the
 * WeighbridgeSetting table and derived from BaseEntity. Device flags are booleans and the
 * threshold values are strings, and each property only reads or writes its backing field.
 */
using FreeSql.DataAnnotations;
using SydaDor.Common;

namespace SydaDor.Entity
{
    [Table(Name = "WeighbridgeSetting")]
    public class WeighbridgeSetting : BaseEntity
    {
        private int _weighbridgeNum;
        private string _weighbridgeName;
        /// <summary>
        /// All flags default to false. A setting made with the parameterless constructor is
        /// therefore not enabled, and every coil, gate, light and grating is off until set.
        /// </summary>
        private bool _enble;
        private bool _groundCoil_1;
        private bool _groundCoil_2;
        private bool _gate_1;
        private bool _gate_2;
        private bool _trafficLight_1;
        private bool _trafficLight_2;
        private bool _grating_1;
        private bool _grating_2;
        private bool _grating_3;
        private bool _grating_4;
        private string _unit;
        private string _morethan;
        private string _lessthan;
        private string _oscillation;

        public WeighbridgeSetting() { }

        /// <summary>
        /// This is marked as an identity primary key, so on insert FreeSql leaves the number for
        /// the database to assign.
        /// </summary>
        [Column(IsIdentity = true, IsPrimary = true)]
        public int WeighbridgeNum { get => _weighbridgeNum; set => _weighbridgeNum = value; }
        public string WeighbridgeName { get => _weighbridgeName; set => _weighbridgeName = value; }
        public bool Enble { get => _enble; set => _enble = value; }
        public bool GroundCoil_1 { get => _groundCoil_1; set => _groundCoil_1 = value; }
        public bool GroundCoil_2 { get => _groundCoil_2; set => _groundCoil_2 = value; }
        public bool Gate_1 { get => _gate_1; set => _gate_1 = value; }
        public bool Gate_2 { get => _gate_2; set => _gate_2 = value; }
        public bool TrafficLight_1 { get => _trafficLight_1; set => _trafficLight_1 = value; }
        public bool TrafficLight_2 { get => _trafficLight_2; set => _trafficLight_2 = value; }
        public bool Grating_1 { get => _grating_1; set => _grating_1 = value; }
        public bool Grating_2 { get => _grating_2; set => _grating_2 = value; }
        public bool Grating_3 { get => _grating_3; set => _grating_3 = value; }
        public bool Grating_4 { get => _grating_4; set => _grating_4 = value; }
        /// <summary>
        /// The lower-case name unit stays as it is. Morethan, Lessthan and Oscillation are text, so
        /// any numeric comparison with them needs parsing by the caller.
        /// </summary>
        public string unit { get => _unit; set => _unit = value; }
        public string Morethan { get => _morethan; set => _morethan = value; }
        public string Lessthan { get => _lessthan; set => _lessthan = value; }
        public string Oscillation { get => _oscillation; set => _oscillation = value; }
    }
}
