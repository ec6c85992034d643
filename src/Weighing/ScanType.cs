/*
 * Enums for how a code is read, what a QR code refers to, and process steps; the Description texts
 * give display labels.
 */
using System;
using System.ComponentModel;

namespace Weighing
{
    public enum ScanType
    {
        [Description("扫二维码")]
        QRSCan,
        [Description("刷卡")]
        SwipeCard,
    }

    [Serializable]
    public enum QRCodeType
    {
        /// <summary>
        /// Starts at 1, so an unset QRCodeType, which is 0, matches no member.
        /// </summary>
        [Description("过磅记录")]
        WeighingRecord = 1,
    }

    public enum StepEnum
    {
        In,
        Weight,
        WeightSaved,
        Out,
        Arrival,
        Reset,
        Step1,
        Step2,
        Step3,
    }
}
