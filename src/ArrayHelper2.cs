/// <summary>
/// Compares two int arrays element by element: the same reference, including both null, is equal;
/// one null or differing lengths is unequal; otherwise the first mismatch decides, so {1,2} against
/// {1,3} fails at index 1.
/// </summary>
internal static class ArrayHelper2
{
    /// <summary>
    /// 比较2个数组int[]是否相等
    /// </summary>
    /// <param name="array1"></param>
    /// <param name="array2"></param>
    /// <returns></returns>
    public static bool AreIntArraysEqual(int[] array1, int[] array2)
    {
        if (array1 == array2)
        {
            return true;
        }
        if (array1 == null || array2 == null) return false;
        if (array1.Length != array2.Length) return false;

        for (var i = 0; i < array1.Length; i++)
        {
            if (array1[i] != array2[i])
            {
                return false;
            }
        }

        return true;
    }
}
