// Stands in for the managed wrapper source of the ArcSoft face SDK (FaceEngine, FaceUtil,
// MultiFaceInfo, FaceFeature, AFR_FSDKStruct, ASF_DetectMode, ASF_FaceOption and Const of the
// vendor's C# sample, for both the Pro and the Free engine; not served by any registry). It is compiled with the project because its members use the project's ArcSoft.Pro
// types (MRECT, ASF_*). No device or native SDK is present: detection finds no face, and no
// feature is extracted.
using System;
using System.Drawing;

namespace ArcSoft
{
    public static class Const
    {
        /// <summary>版本未知</summary>
        public const string UNKNOWN_VER = "unknown";
    }
}

namespace ArcSoft.Free
{
    public static class FaceUtil
    {
        /// <summary>人脸检测: finds no face (faceNum 0).</summary>
        public static ASF_MultiFaceInfo DetectFace(IntPtr pEngine, Image image)
        {
            return default(ASF_MultiFaceInfo);
        }

        /// <summary>提取人脸特征: finds no face, so no feature memory (IntPtr.Zero).</summary>
        public static IntPtr ExtractFeature(IntPtr pEngine, Image image, out ASF_SingleFaceInfo singleFaceInfo)
        {
            singleFaceInfo = default(ASF_SingleFaceInfo);
            return IntPtr.Zero;
        }
    }
}

namespace ArcSoft.Pro
{
    public static class ASF_DetectMode
    {
        public const int ASF_DETECT_MODE_IMAGE = unchecked((int)0xFFFFFFFF);
    }

    public static class ASF_FaceOption
    {
        public const int ASF_OP_0_ONLY = 1;
    }

    public class AFR_FSDKStruct
    {
        /// <summary>人脸特征数据</summary>
        public class FaceDataInfo
        {
        }
    }

    /// <summary>
    /// 多人脸检测结果
    /// </summary>
    public class MultiFaceInfo
    {
        public int faceNum;

        public MRECT[] faceRects = new MRECT[0];
    }

    /// <summary>
    /// 人脸特征
    /// </summary>
    public class FaceFeature
    {
        public byte[] feature = new byte[0];

        public int featureSize;
    }

    public class FaceEngine
    {
        /// <summary>引擎句柄</summary>
        public IntPtr pEngine { get; set; }

        /// <summary>人脸检测: finds no face (returns 0 with faceNum 0).</summary>
        public int ASFDetectFacesEx(Image image, out MultiFaceInfo multiFaceInfo, ASF_ImagePixelFormat format, ASF_DetectModel detectModel)
        {
            multiFaceInfo = new MultiFaceInfo();
            return 0;
        }

        /// <summary>设备指纹信息: none without the SDK (returns the SDK's unknown-error code 1).</summary>
        public int ASFGetActiveDeviceInfo(out string deviceInfo)
        {
            deviceInfo = string.Empty;
            return 1;
        }
    }

    public static class FaceUtil
    {
        /// <summary>提取人脸特征: finds no face, so an empty feature comes back with an error text.</summary>
        public static FaceFeature ExtractFeature(FaceEngine faceEngine, Image image, float compareThreshold, float threshold, ASF_RegisterOrNot registerOrNot, out SingleFaceInfo singleFaceInfo, out bool isOk, ref string error, out int faceError, int faceIndex)
        {
            singleFaceInfo = new SingleFaceInfo();
            isOk = false;
            faceError = 0;
            error = "未检测到人脸";
            return new FaceFeature();
        }
    }
}
