namespace Weighing
{
    /// <summary>
    /// Mutable holder for a single int.
    /// </summary>
    public sealed class SequenceHolder2
    {
        public int Rank;
        public SequenceHolder2(int value)
        {
            Rank = value;
        }
    }
}
