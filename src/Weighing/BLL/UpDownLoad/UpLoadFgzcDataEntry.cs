/*
 * Holds plain data-transfer classes nested inside UpLoadFgzcDataEntry, with settable members and
 * no logic. RequestParameter describes one weighed vehicle: plate, type, weight, speed, lane,
 * wheel and axle counts, four picture strings, a time string and the monitoring equipment.
 * ReturnDataMsg and ReturnFileMsg carry a success flag and a message.
 */
namespace Weighing.BLL.UpDownLoad
{
    /// <summary>
    /// 把数据解析成对象
    /// </summary>
    public class UpLoadFgzcDataEntry
    {
        public UpLoadFgzcDataEntry()
        { 
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public class RequestParameter
        {
            public string carPlateNum { get; set; }

            public string carType { get; set; }

            public string carLogo { get; set; }

            public double weight { get; set; }

            public double speed { get; set; }

            public int trackNo { get; set; }

            public int wheelsNum { get; set; }

            public int axle { get; set; }

            public double axleSplace { get; set; }

            public string pic1 { get; set; }

            public string pic2 { get; set; }

            public string pic3 { get; set; }

            public string pic4 { get; set; }

            /// <summary>
            /// The weighing time is kept as a string, and no format is checked here.
            /// </summary>
            public string weightTime { get; set; }

            /// <summary>
            /// Unlike every other member, this is a public field rather than a property, and it
            /// stays null until assigned.
            /// </summary>
            public equipMonitor equipMonitor;

        }

        public class ReturnDataMsg
        {
            public bool succeed { get; set; }

            public string resultMsg { get; set; }

            /// <summary>
            /// This path string is the only thing that sets ReturnDataMsg apart from ReturnFileMsg.
            /// </summary>
            public string path { get; set; }
        }

        public class ReturnFileMsg
        {
            public bool succeed { get; set; }

            public string resultMsg { get; set; }
        }


        /// <summary>
        /// 设备信息
        /// </summary>
        public class equipMonitor
        {
            public string monitorName { get; set; }


            public string monitorAddress { get; set; }


            public string longitude { get; set; }

            public string latitude { get; set; }
        }
    }
}
