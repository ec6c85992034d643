/*
 * Picture kinds with fixed integer values: Delivery 0, First 1, Second 2.
 */
namespace Weighing
{
    /// <summary>
    /// 图片类型
    /// </summary>
    public enum PictureTypeEnum
    {
        Delivery = 0,
        First = 1,
        Second = 2
    }
}
