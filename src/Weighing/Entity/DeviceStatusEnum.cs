/*
 * Device states; the converter on the enum writes and reads them in JSON as member names rather
 * than numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Weighing.Entity
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DeviceStatusEnum
    {
        Online = 1, //正常
        Exception = 2, //异常
        Offline = 3, //失联
        Disabled = 4,//禁用
        /// <summary>
        /// Follows the explicit 4, so Opened is 5, Closed 6 and WaitForStart 7.
        /// </summary>
        Opened,
        Closed,
        WaitForStart
    }
}
