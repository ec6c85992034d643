/*
 * Holds the JSON shapes exchanged with the remote service, nested inside UpLoadIxreriaDataEntry.
 * RequestParameter, together with its equipMonitor, is serialized by Json.NET as the weighing
 * record that FsUpLoadData posts. ReturnDataMsg is deserialized from the picture upload reply.
 * ReturnFileMsg has the same succeed and resultMsg pair without a path.
 */
using ArxOne.MrAdvice.Annotation;
using Newtonsoft.Json;
using NLog;
using Weighing.BLL;

namespace Weighing.UpDownLoad
{
    /// <summary>
    /// 上传数据结构
    /// </summary>
    public class UpLoadIxreriaDataEntry
    {
        public UpLoadIxreriaDataEntry()
        {
        }
        /// <summary>
        /// Weighing record posted to DataUrl. Json.NET uses the lowercase property names as JSON
        /// keys, so renaming one changes the wire format.
        /// </summary>
        public class RequestParameter
        {
            private string _carPlateNum;
            private string _carType;
            private string _carLogo;
            private double _weight;
            private double _speed;
            private int _trackNo;
            private int _wheelsNum;
            private int _axle;
            private double _axleSplace;
            private string _pic1;
            private string _pic2;
            private string _pic3;
            private string _pic4;
            private string _weightTime;

            public string carPlateNum
            {
                get { return _carPlateNum; }
                set { _carPlateNum = value; }
            }

            public string carType
            {
                get { return _carType; }
                set { _carType = value; }
            }

            public string carLogo
            {
                get { return _carLogo; }
                set { _carLogo = value; }
            }

            public double weight
            {
                get { return _weight; }
                set { _weight = value; }
            }

            public double speed
            {
                get { return _speed; }
                set { _speed = value; }
            }

            public int trackNo
            {
                get { return _trackNo; }
                set { _trackNo = value; }
            }

            public int wheelsNum
            {
                get { return _wheelsNum; }
                set { _wheelsNum = value; }
            }

            /// <summary>
            /// Axle count parsed from the axleType column. It stays 0 when that column is null.
            /// </summary>
            public int axle
            {
                get { return _axle; }
                set { _axle = value; }
            }

            public double axleSplace
            {
                get { return _axleSplace; }
                set { _axleSplace = value; }
            }

            /// <summary>
            /// pic1 to pic4 hold the server paths returned by picture uploads, in upload order. Any
            /// that are not set serialize as null.
            /// </summary>
            public string pic1
            {
                get { return _pic1; }
                set { _pic1 = value; }
            }

            public string pic2
            {
                get { return _pic2; }
                set { _pic2 = value; }
            }

            public string pic3
            {
                get { return _pic3; }
                set { _pic3 = value; }
            }

            public string pic4
            {
                get { return _pic4; }
                set { _pic4 = value; }
            }

            public string weightTime
            {
                get { return _weightTime; }
                set { _weightTime = value; }
            }

            /// <summary>
            /// A public field rather than a property. Json.NET still serializes public fields by
            /// default, so it is sent as a nested equipMonitor object.
            /// </summary>
            public equipMonitor equipMonitor;
        }


        /// <summary>
        /// Reply to a picture upload. succeed decides success, resultMsg is logged on failure, and
        /// path becomes the FilePath stored in picList.
        /// </summary>
        public class ReturnDataMsg
        {
            private bool _succeed; //是否上报成功
            private string _resultMsg; //错误信息
            private string _path; //图片在服务器中的地址

            public bool succeed
            {
                get { return _succeed; }
                set { _succeed = value; }
            }

            public string resultMsg
            {
                get { return _resultMsg; }
                set { _resultMsg = value; }
            }

            public string path
            {
                get { return _path; }
                set { _path = value; }
            }
        }

        /// <summary>
        /// Reply shape with only a success flag and message, and no server path.
        /// </summary>
        public class ReturnFileMsg
        {
            private bool _succeed;
            private string _resultMsg;

            public bool succeed
            {
                get { return _succeed; }
                set { _succeed = value; }
            }

            public string resultMsg
            {
                get { return _resultMsg; }
                set { _resultMsg = value; }
            }
        }

        #region 检测设备参数

        /// <summary>
        /// Description of the reporting device, nested inside RequestParameter. FsUpLoadData sets a
        /// fixed monitorName and leaves the address and coordinates empty.
        /// </summary>
        public class equipMonitor
        {
            private string _monitorName;
            private string _monitorAddress;
            private string _longitude;
            private string _latitude;

            public string monitorName
            {
                get { return _monitorName; }
                set { _monitorName = value; }
            }

            public string monitorAddress
            {
                get { return _monitorAddress; }
                set { _monitorAddress = value; }
            }

            public string longitude
            {
                get { return _longitude; }
                set { _longitude = value; }
            }

            public string latitude
            {
                get { return _latitude; }
                set { _latitude = value; }
            }
        }

        #endregion

    }
}
