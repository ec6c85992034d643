namespace Weighing
{/// <summary>
 /// 称重数据的表名，保存到不同的数据装
 /// 未识别，默认表，称重关联表1-10
 /// </summary>
    public enum WeighingTable
    {
        /// <summary>
        /// 未识别，默认保存到的集合
        /// </summary>
        Unknown = 0,
        /// <summary>
		/// 称重关联表1
		/// </summary>
        PresetInfo1 = 1,
        /// <summary>
		/// 称重关联表2
		/// </summary>
        PresetInfo2 = 2,
        /// <summary>
        /// 称重关联表3
        /// </summary>
        PresetInfo3 = 3,
        /// <summary>
        /// 称重关联表4
        /// </summary>
        PresetInfo4 = 4,
        /// <summary>
        /// 称重关联表5
        /// </summary>
        PresetInfo5 = 5,
        /// <summary>
        /// 称重关联表6
        /// </summary>
        PresetInfo6 = 6,
        /// <summary>
        /// 称重关联表7
        /// </summary>
        PresetInfo7 = 7,
        /// <summary>
        /// 称重关联表8
        /// </summary>
        PresetInfo8 = 8,
        /// <summary>
        /// 称重关联表9
        /// </summary>
        PresetInfo9 = 9,
        /// <summary>
        /// 称重关联表10
        /// </summary>
        PresetInfo10 = 10,


    }
}
