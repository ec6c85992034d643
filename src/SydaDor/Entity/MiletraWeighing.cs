/*
 * Declares three enums: five group choices, result codes in which several names share one value,
 * and twenty preset numbers from 1 to 20.
 */
using FreeSql.DataAnnotations;

namespace SydaDor.Entity {
    public enum OnlyGroupType {
        Group, Group2, Group3, Group4, Group5
    }

    public enum ResultCode {
        success = 0,
        error = -1,
        NotEnough = 1001,
        /// <summary>
        /// Success, OK, Error, Faild and Fail reuse the values 0 and -1, so they compare equal to
        /// success or error, and ToString may print any name that shares the value.
        /// </summary>
        Success = success,
        OK = success,
        Error = error,
        Faild = error,
        Fail = error
    }

    public enum PresetType {
        /// <summary>
        /// Numbering starts at 1, so default(PresetType), which is 0, matches no named member.
        /// </summary>
        PresetInfo1 = 1,
        PresetInfo2 = 2,
        PresetInfo3 = 3,
        PresetInfo4 = 4,
        PresetInfo5 = 5,
        PresetInfo6 = 6,
        PresetInfo7 = 7,
        PresetInfo8 = 8,
        PresetInfo9 = 9,
        PresetInfo10 = 10,
        PresetInfo11 = 11,
        PresetInfo12 = 12,
        PresetInfo13 = 13,
        PresetInfo14 = 14,
        PresetInfo15 = 15,
        PresetInfo16 = 16,
        PresetInfo17 = 17,
        PresetInfo18 = 18,
        PresetInfo19 = 19,
        PresetInfo20 = 20,
    }
}
