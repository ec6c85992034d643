namespace Weighing.Pribera
{
    /// <summary>
    /// The keep-alive body of UpLoadHikVisionzcData (SerializeExample): the channel number.
    /// </summary>
    public class Body<T>
    {
        public Body(T channelNo)
        {
            this.channelNo = channelNo;
        }

        public T channelNo { get; }
    }
}
