/*
 * Carries four strings that link a face identifier to a car number, driver name and driver id,
 * each a private field behind a plain getter and setter with no checks.
 */
namespace Weighing
{
    public class FaceInfo
    {
        private string faceId;
        private string carNumber;
        private string driverName;
        private string driverId;

        /// <summary>
        /// Leaves all four values null; callers fill them through the setters one by one, so a
        /// half-filled instance is possible.
        /// </summary>
        public FaceInfo()
        {
        }

        public string FaceId
        {
            get
            {
                return this.faceId;
            }
            set
            {
                this.faceId = value;
            }
        }

        public string CarNumber
        {
            get
            {
                return this.carNumber;
            }
            set
            {
                this.carNumber = value;
            }
        }

        public string DriverName
        {
            get
            {
                return this.driverName;
            }
            set
            {
                this.driverName = value;
            }
        }

        public string DriverId
        {
            get
            {
                return this.driverId;
            }
            set
            {
                this.driverId = value;
            }
        }
    }
}
