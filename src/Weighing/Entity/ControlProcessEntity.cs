/*
 * Holds one weighing-station control process as a single row of the ControlProcess table. The row
 * is keyed by ProcessName and carries 41 further string settings named after station devices and
 * steps, such as ground coils, gates, traffic lights, gratings, plate and VIN recognition, card
 * readers, stable weight, saving, printing and recording. Every value is stored and returned
 * unchanged through plain properties, with no parsing, defaults or checks, so what each string
 * means is decided only by the code that reads the record. Unlike CustGoodsInfoEntity and
 * DayLogEntity, it has no ExplicitColumns marker, no ColumnAttribute on any property and no Create
 * or Modify override.
 */
using Weighing.Comm;

namespace Weighing.Entity
{
    /// <summary>
    /// 流程参数 
    /// </summary>
    [TableAttribute("ControlProcess")]
    [PrimaryKey("ProcessName", AutoIncrement = false)]
    public class ControlProcessEntity: BaseEntity
    {
        #region 模型
        /// <summary>
        /// There is one backing field per property, 42 in all, and nothing in the class assigns
        /// them. Every setting therefore reads as null, not as an empty string, until a caller or a
        /// load sets it.
        /// </summary>
        private string _ProcessName;
        private string _GroundCoil_1;
        private string _GroundCoil_2;
        private string _GateOpen_1;
        private string _GateClose_1;
        private string _GateOpen_2;
        private string _GateClose_2;
        private string _TrafficLightOpen_1;
        private string _TrafficLightClose_1;
        private string _TrafficLightOpen_2;
        private string _TrafficLightClose_2;
        private string _Grating_1;
        private string _GratingTriggered_1;
        private string _Grating_2;
        private string _GratingTriggered_2;
        private string _Grating_3;
        private string _GratingTriggered_3;
        private string _Grating_4;
        private string _GratingTriggered_4;
        private string _car_numberRecognition1;
        private string _car_numberRecognition2;
        private string _vin_numberRecognition1;
        private string _vin_numberRecognition2;
        private string _RemoteCardRead1;
        private string _RemoteCardRead2;
        private string _CardRead1;
        private string _GoUp;
        private string _GoDown;
        private string _StableWeight;
        private string _WeighingSave;
        private string _Print;
        private string _Reset;
        private string _StartRecord;
        private string _StopRecord;
        private string _AxleDetection;
        private string _GroundCoilLost_1;
        private string _GroundCoilLostOnce_1;
        private string _GroundCoilLost_2;
        private string _GroundCoilLostOnce_2;
        private string _FaceRecognition;
        private string _scan;
        private string _isOr;

        #endregion

        #region 构造函数
        /// <summary>
        /// Leaves every field null, including the key. ProcessName must be assigned before the
        /// record is stored, because the key is declared with AutoIncrement false and is never
        /// generated.
        /// </summary>
        public ControlProcessEntity()
        {

        }
        #endregion

        #region 属性

        /// <summary>
        /// This is the primary key value, supplied by the caller. Two processes cannot be separate
        /// rows under the same name, so a second insert with an existing name conflicts with the
        /// key instead of adding a record.
        /// </summary>
        public string ProcessName
        {
            get { return _ProcessName; }
            set { _ProcessName = value; }
        }
        /// <summary>
        /// Ground coils, gates and traffic lights come in _1 and _2 pairs, one value for each of
        /// two numbered positions. The two halves of a pair are independent properties and nothing
        /// here keeps them consistent.
        /// </summary>
        public string GroundCoil_1
        {
            get { return _GroundCoil_1; }
            set { _GroundCoil_1 = value; }
        }
        public string GroundCoil_2
        {
            get { return _GroundCoil_2; }
            set { _GroundCoil_2 = value; }
        }
        /// <summary>
        /// Open and close are separate settings rather than one toggle, so either direction can be
        /// configured, or left null, without touching the other.
        /// </summary>
        public string GateOpen_1
        {
            get { return _GateOpen_1; }
            set { _GateOpen_1 = value; }
        }
        public string GateClose_1
        {
            get { return _GateClose_1; }
            set { _GateClose_1 = value; }
        }
        public string GateOpen_2
        {
            get { return _GateOpen_2; }
            set { _GateOpen_2 = value; }
        }
        public string GateClose_2
        {
            get { return _GateClose_2; }
            set { _GateClose_2 = value; }
        }
        /// <summary>
        /// Traffic lights follow the same split as the gates: an open and a close setting per
        /// position, each stored on its own.
        /// </summary>
        public string TrafficLightOpen_1
        {
            get { return _TrafficLightOpen_1; }
            set { _TrafficLightOpen_1 = value; }
        }
        public string TrafficLightClose_1
        {
            get { return _TrafficLightClose_1; }
            set { _TrafficLightClose_1 = value; }
        }
        public string TrafficLightOpen_2
        {
            get { return _TrafficLightOpen_2; }
            set { _TrafficLightOpen_2 = value; }
        }
        public string TrafficLightClose_2
        {
            get { return _TrafficLightClose_2; }
            set { _TrafficLightClose_2 = value; }
        }
        /// <summary>
        /// Gratings are numbered 1 to 4, each with a plain setting and a matching GratingTriggered
        /// setting. The two members of a pair are stored separately and may hold different values.
        /// </summary>
        public string Grating_1
        {
            get { return _Grating_1; }
            set { _Grating_1 = value; }
        }
        public string GratingTriggered_1
        {
            get { return _GratingTriggered_1; }
            set { _GratingTriggered_1 = value; }
        }
        public string Grating_2
        {
            get { return _Grating_2; }
            set { _Grating_2 = value; }
        }
        public string GratingTriggered_2
        {
            get { return _GratingTriggered_2; }
            set { _GratingTriggered_2 = value; }
        }
        public string Grating_3
        {
            get { return _Grating_3; }
            set { _Grating_3 = value; }
        }
        public string GratingTriggered_3
        {
            get { return _GratingTriggered_3; }
            set { _GratingTriggered_3 = value; }
        }
        public string Grating_4
        {
            get { return _Grating_4; }
            set { _Grating_4 = value; }
        }
        public string GratingTriggered_4
        {
            get { return _GratingTriggered_4; }
            set { _GratingTriggered_4 = value; }
        }
        /// <summary>
        /// These recognition properties use lower-case, underscored names with a bare 1 or 2
        /// suffix, unlike the _1/_2 style above. Any code that looks properties up by name must use
        /// this exact spelling.
        /// </summary>
        public string car_numberRecognition1
        {
            get { return _car_numberRecognition1; }
            set { _car_numberRecognition1 = value; }
        }
        public string car_numberRecognition2
        {
            get { return _car_numberRecognition2; }
            set { _car_numberRecognition2 = value; }
        }
        public string vin_numberRecognition1
        {
            get { return _vin_numberRecognition1; }
            set { _vin_numberRecognition1 = value; }
        }
        public string vin_numberRecognition2
        {
            get { return _vin_numberRecognition2; }
            set { _vin_numberRecognition2 = value; }
        }
        /// <summary>
        /// Remote card reading has two settings, while local card reading below has only CardRead1.
        /// </summary>
        public string RemoteCardRead1
        {
            get { return _RemoteCardRead1; }
            set { _RemoteCardRead1 = value; }
        }
        public string RemoteCardRead2
        {
            get { return _RemoteCardRead2; }
            set { _RemoteCardRead2 = value; }
        }
        public string CardRead1
        {
            get { return _CardRead1; }
            set { _CardRead1 = value; }
        }
        public string GoUp
        {
            get { return _GoUp; }
            set { _GoUp = value; }
        }
        public string GoDown
        {
            get { return _GoDown; }
            set { _GoDown = value; }
        }
        /// <summary>
        /// The declaration order of StableWeight, WeighingSave, Print, Reset, StartRecord and
        /// StopRecord implies nothing about the order in which the steps run; the record only
        /// stores one value for each.
        /// </summary>
        public string StableWeight
        {
            get { return _StableWeight; }
            set { _StableWeight = value; }
        }
        public string WeighingSave
        {
            get { return _WeighingSave; }
            set { _WeighingSave = value; }
        }
        public string Print
        {
            get { return _Print; }
            set { _Print = value; }
        }
        public string Reset
        {
            get { return _Reset; }
            set { _Reset = value; }
        }
        public string StartRecord
        {
            get { return _StartRecord; }
            set { _StartRecord = value; }
        }
        public string StopRecord
        {
            get { return _StopRecord; }
            set { _StopRecord = value; }
        }
        public string AxleDetection
        {
            get { return _AxleDetection; }
            set { _AxleDetection = value; }
        }
        /// <summary>
        /// Each coil position has both a Lost and a LostOnce setting, kept as separate columns like
        /// the grating pairs.
        /// </summary>
        public string GroundCoilLost_1
        {
            get { return _GroundCoilLost_1; }
            set { _GroundCoilLost_1 = value; }
        }
        public string GroundCoilLostOnce_1
        {
            get { return _GroundCoilLostOnce_1; }
            set { _GroundCoilLostOnce_1 = value; }
        }
        public string GroundCoilLost_2
        {
            get { return _GroundCoilLost_2; }
            set { _GroundCoilLost_2 = value; }
        }
        public string GroundCoilLostOnce_2
        {
            get { return _GroundCoilLostOnce_2; }
            set { _GroundCoilLostOnce_2 = value; }
        }
        public string FaceRecognition
        {
            get { return _FaceRecognition; }
            set { _FaceRecognition = value; }
        }
        public string scan
        {
            get { return _scan; }
            set { _scan = value; }
        }
        /// <summary>
        /// isOr is a string like every other setting; nothing in this class reads or interprets it.
        /// </summary>
        public string isOr
        {
            get { return _isOr; }
            set { _isOr = value; }
        }
        #endregion
      }
}
