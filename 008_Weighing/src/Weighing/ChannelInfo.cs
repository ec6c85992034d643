namespace Weighing
{
    /// <summary>
    /// Plain data holder; the constructor does no range checks on offset or length.
    /// </summary>
    public sealed class ChannelInfo
    {
        public short FirstCode;
        public short SecondCode;
        public int Offset;
        public int Length;

        public ChannelInfo(short firstCode, short secondCode, int offset, int length)
        {
            FirstCode = firstCode;
            SecondCode = secondCode;
            Offset = offset;
            Length = length;
        }
    }
}
