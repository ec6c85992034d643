namespace Weighing.Overload
{
    /// <summary>
    /// The register body of UpLoadHikVisionzcData (BuildDeviceContent): the device id.
    /// </summary>
    public class d<T>
    {
        public d(T deviceId)
        {
            this.deviceId = deviceId;
        }

        public T deviceId { get; }
    }
}
