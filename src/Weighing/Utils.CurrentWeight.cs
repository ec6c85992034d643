using System;

namespace Weighing
{
    public static partial class Utils
    {
        /// <summary>
        /// The current weight of a record of the WeighingMainForm version: the difference of its
        /// first and second weights, plus the offset (for example 30, 12 and 0 give 18).
        /// </summary>
        public static float GetCurrentWeight(float firstWeight, float secondWeight, float offset)
        {
            return Math.Abs(firstWeight - secondWeight) + offset;
        }
    }
}
