namespace Customize.zenvovel
{
    /// <summary>
    /// data_status texts that JYExtention compares a weighing record against. The stored text is
    /// not shown in the code, so it is read through the hidden-string table.
    /// </summary>
    public static class CarState
    {
        /// <summary>
        /// 泥头车出场
        /// </summary>
        public static readonly string 泥头车出场 = az.sf(0);
    }
}
