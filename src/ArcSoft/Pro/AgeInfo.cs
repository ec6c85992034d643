/*
 * Holds an age array and a count set independently of its length.
 */
namespace ArcSoft.Pro
{
    public class AgeInfo
    {
        int[] _ageArray;
        private int _num;

        public int[] ageArray { get => _ageArray; set => _ageArray = value; }

        public int ArrayCount { get => _num; set => _num = value; }
    }
}
