// Stand-in for two types of the Dahua NetSDK (NetSDKCS) wrapper, which no registry serves:
// src/Weighing/Weighing.cs lays out ALARM_FIREWARNING_INFO_DETAIL and
// CITIZEN_PICTURE_COMPARE_IMAGE_INFO_EX with them. Nothing reads their contents.
namespace Weighing
{
    /// <summary>NetSDK fire-warning entry (ALARM_FIREWARNING_INFO_DETAIL.stuFireWarningInfo).</summary>
    public struct NET_FIREWARNING_INFO
    {
    }

    /// <summary>NetSDK citizen picture-compare image type (CITIZEN_PICTURE_COMPARE_IMAGE_INFO_EX.emType).</summary>
    public enum NET_EM_CITIZEN_PICTURE_COMPARE_TYPE
    {
    }
}
